/*
 * Decides whether a notification message is shown when a node in the parameter list is selected.
 * Two messages are registered at construction, one for the DPAC node and one for the DPAC profile
 * node. A message is shown only when the base class allows it, the selected node is one of these
 * two, and the device brick reports that the DPAC module validator service exists.
 */
using System;
using System.Collections.Generic;
using CommonDtmComponent.Handlers;
using CommonDtmInterfaces;
using CommonDtmShared.ParameterList;

namespace NeraParametersManager
{
    /// <summary>
    /// NeraParameterListNodeNotificationHandler class
    /// </summary>
    public class NeraParameterListNodeNotificationHandler : SelectedNodeNotificationHandler
    {
        #region Private Fields
        /// <summary>
        /// Service name queried on the device brick; whether it exists decides if either DPAC
        /// message can appear.
        /// </summary>
        private const string DpacModuleValidaterServiceName = "DpacModuleValidaterService";
        private readonly Dictionary<string, NodeNotificationMessageModel> _messageDictionary;
        #endregion

        #region Properties
        /// <summary>
        /// Gets the message dictionary.
        /// </summary>
        protected override Dictionary<string, NodeNotificationMessageModel> MessageDictionary
        {
            get
            {
                return _messageDictionary;
            }
        }

        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the NeraParameterListNodeNotificationHandler class
        /// </summary>
        /// <param name="baseHandlerManager">The DTM base handler</param>
        public NeraParameterListNodeNotificationHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {
            // Created before InitializeMessages, which writes into it; MessageDictionary returns
            // this same instance.
            _messageDictionary = new Dictionary<string, NodeNotificationMessageModel>();
            InitializeMessages();
        }
        #endregion
        /// <summary>
        /// Determines whether the should show message.
        /// </summary>
        /// <param name="nodeValue">The node value.</param>
        /// <param name="messageModel">The message model.</param>
        /// <returns>
        ///   <c>true</c> if [is should show message] [the specified NodeValue]; otherwise, <c>false</c>.
        /// </returns>
        protected override bool ShouldShowMessage(string nodeValue, NodeNotificationMessageModel messageModel)
        {
            var result = false;

            if (base.ShouldShowMessage(nodeValue, messageModel))
            {
                // Both DPAC nodes use the same service check, and every other node yields false
                // even when the base class would show a message.
                if (nodeValue == Properties.Resources.DpacNode)
                {
                    result = IsDpacModuleValidatorServiceRegistered();
                }
                else if (nodeValue == Properties.Resources.DpacProfileNode)
                {
                    result = IsDpacModuleValidatorServiceRegistered();
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        #region Private Methods

        /// <summary>
        /// Initializes the messages.
        /// </summary>
        private void InitializeMessages()
        {
            // The DPAC node message is flagged to be shown once, while the profile node message
            // below is flagged as repeatable; both start as not shown.
            _messageDictionary[DpacHeaderNodeName] = new NodeNotificationMessageModel
            {
                NodeId = DpacHeaderNodeName,
                Message = Properties.Resources.Dpac_Ethernet_Node_Message,
                ShowMessageOnlyOnce = true,
                IsMessageShown = false
            };

            _messageDictionary[Properties.Resources.DpacProfileNode] = new NodeNotificationMessageModel
            {
                NodeId = Properties.Resources.DpacProfileNode,
                Message = Properties.Resources.Dpac_Profile_Node_Message,
                ShowMessageOnlyOnce = false,
                IsMessageShown = false
            };
        }

        private bool IsDpacModuleValidatorServiceRegistered()
        {
            bool result = false;
            // Any exception from the lookup counts as the service not being registered, so the
            // message is suppressed.
            try
            {
                result = BaseHandlerManager.GetDtmDeviceBrick().SynchronousServiceExists(DpacModuleValidaterServiceName);

            }
            catch (Exception)
            {

            }
            return result;
        }

        /// <summary>
        /// Static initializers run before any instance constructor, so this value is already set
        /// when InitializeMessages uses it as a key. It equals the DpacNode resource that
        /// ShouldShowMessage compares against.
        /// </summary>
        private static readonly string DpacHeaderNodeName = Properties.Resources.DpacNode;
        #endregion Private Methods
    }
}

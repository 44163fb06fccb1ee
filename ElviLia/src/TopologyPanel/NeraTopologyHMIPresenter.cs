/*
 * Connects the Nera topology panel to the message layer in both directions. For incoming traffic,
 * each EventInfo is dispatched by its InfoId. Reference-filtering content is handed to the panel
 * as a string, and the two option-board combo ids carry a List<string> of new combo items. The
 * full array then goes on to the base presenter. For outgoing traffic, the set and get helpers
 * each wrap a single request tagged with panelId and send it synchronously. They then read only
 * the first response.
 */
using System;
using System.Collections.Generic;
using HMIDeviceLibrary.TopologyPanel;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// Presenter for the NeraTopology panel.
    /// </summary>
    public class NeraTopologyHMIPresenter : TopologyHMIPresenter
    {
        private const string REFERENCE_FILTERING_CONTENT = "referenceFilteringContent";
        private const string SEND_PREVIOUS_SELECTION = "SEND_PREVIOUS_SELECTION";
        private const string COMBO_OPTION_BOARD1 = "comboBoxOptionBoard1";
        private const string COMBO_OPTION_BOARD2 = "comboBoxOptionBoard2";
        /// <summary>
        /// The reference to the Nera Topology panel.
        /// </summary>
        private readonly NeraTopology neraTopologyPanel;
        /// <summary>
        /// Initializes the Nera Topology presenter with the given panel identifier.
        /// </summary>
        /// <param name="panelId">The panel identifier.</param>
        /// <param name="neraTopologyPanel">The Nera Topology panel.</param>
        public NeraTopologyHMIPresenter(string panelId, NeraTopology neraTopologyPanel) : base(panelId, neraTopologyPanel)
        {
            // The panel is kept under its concrete type so that its own methods, not only those of
            // the base panel, can be called.
            this.neraTopologyPanel = neraTopologyPanel;
        }



        /// <summary>
        /// Set an array of event messages to the presenter.
        /// </summary>
        /// <param name="eventMessages">An event messages.</param>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if (eventMessages != null)
            {
                // An empty array skips the loop but is still forwarded to the base class. A null
                // array is not forwarded at all.
                if (eventMessages.Length != 0)
                {
                    for (int i = 0; i < eventMessages.Length; i++)
                    {
                        // Messages that are not EventInfo are skipped here but still reach the
                        // base presenter.
                        EventInfo eventInfo = eventMessages[i] as EventInfo;
                        if (eventInfo != null)
                        {
                            SetEventInfoIdValue(eventInfo.InfoId, eventInfo.Value);
                        }
                    }
                }
                base.SetMessagesFromExternal(eventMessages);
            }
        }

        private void SetEventInfoIdValue(string infoId, object value)
        {
            if (infoId == REFERENCE_FILTERING_CONTENT)
            {
                // A value that is not a string reaches the panel as null.
                neraTopologyPanel?.BuildReferenceFilteringObjects(value as string);
                
            }else if (infoId == COMBO_OPTION_BOARD1 || infoId == COMBO_OPTION_BOARD2)
            {
                // Values that are not a List<string> are ignored, so the combo items stay
                // unchanged.
                List<string> options = value as List<string>;
                if (options != null)
                {
                    neraTopologyPanel.ChangeComboItems(infoId, options);
                }
            }
        }
        /// <summary>
        /// Returns the boxed Success flag of the first response. It returns null when there is no
        /// response or the first one is not a SetInfoRsp, so callers must tell null apart from
        /// false.
        /// </summary>
        public Object SendSetInfoRequest(string infoId, Object arguments)
        {
            var request = new SetInfoRqst(panelId) { InfoId = infoId };

            // With null arguments the request's Value is left at whatever SetInfoRqst starts with.
            if (arguments != null)
            {
                request.Value = arguments;
            }

            var response = SendRequestsSync(new UiRequestMessage[] { request });

            if (response != null && response.Length != 0)
            {
                SetInfoRsp responseObj = response[0] as SetInfoRsp;
                if (responseObj != null)
                {
                    return responseObj.Success;
                }
            }
            return null;
        }

        public Object SendGetInfoRequest(string infoId)
        {
            var request = new GetInfoRqst(panelId) { InfoId = infoId };
            var response = SendRequestsSync(new UiRequestMessage[] { request });

            if (response != null && response.Length != 0)
            {
                // The first response is cast directly, so any type other than GetInfoRsp throws
                // InvalidCastException instead of yielding null.
                return ((GetInfoRsp)response[0]).Value;
            }

            return null;
        }
    }
}

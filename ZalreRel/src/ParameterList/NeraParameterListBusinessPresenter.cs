/*
 * Extends the parameter list presenter so the panel can store its selected tree node in the
 * environment model's SelectedTreeNode attribute. InitializePresenter subscribes to that attribute
 * and finds the function manager through the system device brick. A SetInfo
 * "UpdateSelectedNodeToAttribute" writes the node, and the change handler may then show an
 * information dialog through the function manager. ReleasePresenter removes the subscription and
 * rearms the dialog. Exceptions in initialization, request handling and release are caught and
 * discarded, so each method returns the response it held when the exception occurred.
 */
using GUIDeviceLibrary.TreeViewScreen;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using UIMessagesLibrary.UISpecificMessages;
using ParametersManager.Valorizations.Attributes;
using System;
using DD.FM;
using System.Collections.Generic;
using ZalreRel.Properties;

namespace ZalreRel.ParameterList
{
    public class NeraParameterListBusinessPresenter : ParameterListBusinessPresenter
    {
        /// <summary>
        /// The ExtraData model path is used as is, while SystemDeviceBrickPath is appended to
        /// kernel.DomainId before lookup.
        /// </summary>
        private const string Selected_Tree_Node = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#SelectedTreeNode";
        private const string EXTRADATA_PARAMETERMODEL_PATH = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string FunctionManagerBrickPath = "NERA#FunctionModule#FunctionModule.DD.UserFunctions";
        private const string SystemDeviceBrickPath = "#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice";

        private IAttribute currentTreeNodeAttributeChanged;
        private ParametersManagerBrick environmentPM;
        private DD.FM.Architecture.FunctionsManagerBrick _functionsManagerBrick;
        private DD.SysDev.Architecture.IDeviceBrick _systemDevice;

        /// <summary>
        /// Set once the dialog has been shown; only ReleasePresenter clears it.
        /// </summary>
        bool isNodeVisited;

        public override bool InitializePresenter(string panelId)
        {

            bool response = false;
            try
            {

                // The base result is the value returned. The lookups below only add the
                // subscription and the bricks; they do not change it.
                response = base.InitializePresenter(panelId);

                if (!string.IsNullOrEmpty(panelId))
                {
                    this.panelId = panelId;

                    if (kernel != null)
                    {
                        environmentPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(EXTRADATA_PARAMETERMODEL_PATH);

                        if (environmentPM != null)
                        {
                            currentTreeNodeAttributeChanged = environmentPM.GetElement(Selected_Tree_Node) as IAttribute;

                            if (currentTreeNodeAttributeChanged != null)
                            {
                                // ReleasePresenter removes this same subscription, which detaches
                                // the handler from the model attribute.
                                currentTreeNodeAttributeChanged.ValueChanged += this.CurrentTreeNodeAttributeChanged;
                            }
                        }

                      
                    }

                    _systemDevice = kernel.ElementsProvider.GetElement<DD.SysDev.Architecture.DeviceBrick>(
                           kernel.DomainId + SystemDeviceBrickPath);

                    if (_systemDevice != null)
                    {
                        // The function manager is looked up through the system device's own
                        // kernel. It stays null when the system device brick is not found, and the
                        // dialog is then never shown.
                        _functionsManagerBrick = _systemDevice.Kernel.ElementsProvider.GetElement<DD.FM.Architecture.FunctionsManagerBrick>(FunctionManagerBrickPath);
                    }
                }

            }
            catch (Exception e)
            {

            }
            return response;
        }

       

        /// <summary>
        /// The base class handles the request first; its response is replaced only for
        /// "UpdateSelectedNodeToAttribute".
        /// </summary>
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            try
            {
                response = base.TreatCurrentRequest(request);

        
                if (request != null)
                {
                    var setInfo = request as SetInfoRqst;
                    if (setInfo != null)
                    {
                        if (setInfo.InfoId == "UpdateSelectedNodeToAttribute")
                        {
                            response = ChangeAttributeValueBasedOnSelectedNode(setInfo.InfoId, setInfo.Value);
                        }
                      
                    }
                }
            }
            catch (Exception e)
            {

            }

            return response;
        }

        /// <summary>
        /// Unsubscribes before the base release and resets isNodeVisited, so a later initialization
        /// can show the dialog again.
        /// </summary>
        public override bool ReleasePresenter()
        {
            bool response = false;
            try
            {

                if (currentTreeNodeAttributeChanged != null)
                {
                    currentTreeNodeAttributeChanged.ValueChanged -= this.CurrentTreeNodeAttributeChanged;
                    currentTreeNodeAttributeChanged = null;
                }

                isNodeVisited = false;

                response = base.ReleasePresenter();
            }
            catch (Exception e)
            {

            }
            return response;
        }

        /// <summary>
        /// Writes only string values; any other value is ignored. The response carries just the id,
        /// with Success unset.
        /// </summary>
        private UiResponseMessage ChangeAttributeValueBasedOnSelectedNode(string infoId, object value)
        {
            var response = new SetInfoRsp(this.panelId)
            {
                InfoId = infoId
            };

            if (value is string)
            {
                currentTreeNodeAttributeChanged?.ChangeFrom(this, value);
            }

            return response;
        }

        /// <summary>
        /// Runs on every change of the selected node, but shows the dialog only once per presenter
        /// lifetime and only for the matching title. A null _functionsManagerBrick means no
        /// dialog is shown.
        /// </summary>
        private void CurrentTreeNodeAttributeChanged(object sender, IAttribute attribute)
        {
            DD.FM.MsgConf titleConfig = new DD.FM.MsgConf();
            titleConfig.defaultResultButton = MsgBt.OK;
            titleConfig.buttonsList = MsgStyle.OK;
            titleConfig.iconType = MsgIco.InformationIcon;
            // The dialog title is the same resource text that the node value is compared against
            // below.
            titleConfig.title = Resource.DpacHeader;

            if (isNodeVisited == false)
            {

                // Requires a StringAttribute whose Value equals Resource.DpacHeader under ordinal
                // comparison; other attribute types or values do nothing.
                if (_functionsManagerBrick != null && (attribute as StringAttribute) is StringAttribute strAttr && string.Equals(strAttr.Value, Resource.DpacHeader))
                {
                    _functionsManagerBrick.DisplayMessageDialogBox(titleConfig, new List<string>() {
                   Resource.Dpac_Ethernet_Node_Message });

                    // Set only after the dialog is shown, so changes to other nodes do not use up
                    // the single display.
                    isNodeVisited = true;
                }
            }
        }
    }
}

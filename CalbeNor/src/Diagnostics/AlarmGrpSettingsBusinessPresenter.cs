/*
 * Presents an alarm group settings dialog that passes UI requests on to the grid presenter of the
 * AlarmSettingsPanel panel and reports whether the motor is running. Initialization looks up the
 * GUI manager, which every later lookup of that panel needs. A MotorRunning GetInfo request finds
 * the running-state attribute in the extra-data parameter manager, subscribes to its changes and
 * answers with its value. Each later change is pushed to the HMI as a MotorRunning event, and
 * release drops that subscription.
 */
using System;
using ArchitectureLayer;
using GUILibraryInterfaces.UIPresenter;
using GUIManager.Architecture;
using GUIManager.Common;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Architecture;
using ZenvaRio;


namespace CalbeNor.Diagnostics
{
    public class AlarmGrpSettingsBusinessPresenter : PSDialogBoxGenericPresenter
    {
        GUIManagerBrick _guiManager;

        const string AlarmSettingsPanel = "AlarmSettingsPanel";
        const string ExtraDataPath = "SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        const string MotorRunningParamPath = "MDL#Environment|CFG#States|CFG#DeviceStates|PRM#MotorRunning|ATB#value";

        protected IAttribute MotorRunningAttribute;
        /// <summary>
        /// Answer for MotorRunning when the parameter manager or the attribute cannot be found; it
        /// stays true until an attribute value has been read.
        /// </summary>
        bool _runningState = true;

        public override bool InitializePresenter(string paramPanelId)
        {
            bool success = false;
            panelId = paramPanelId;
            // Takes the first GUI manager brick the kernel provides; it is needed to find the
            // AlarmSettingsPanel presenter.
            _guiManager = kernel.ElementsProvider.GetElements<GUIManagerBrick>()[0];
            if (_guiManager != null)
            {
                success = true;
            }
            // Short-circuit: the base initialization runs only when a GUI manager was found, and
            // both must succeed.
            return success && base.InitializePresenter(paramPanelId);
        }
        /// <summary>
        /// Release the presenter
        /// </summary>
        public override bool ReleasePresenter()
        {
            // The attribute is set only after a MotorRunning request has found it, so it may still
            // be null here.
            if (MotorRunningAttribute != null)
            {
                MotorRunningAttribute.ValueChanged -= MotorRunningChanged;
            }
            return base.ReleasePresenter();
        }
        /// <summary>
        /// Receives messages from the close panel or local GUI-Processes and
        /// handles them.
        /// </summary>
        /// <param name="request">UiRequestMessage.</param>
        /// <returns> The response for the request </returns>
        public override UiResponseMessage TreatCurrentExternalRequest(UiRequestMessage request)
        {
            UiResponseMessage response = null;

            SetInfoRqst setInfoRqst;            
            if ((setInfoRqst = (request as SetInfoRqst)) != null)
            {
                if(setInfoRqst.InfoId == "UpdateGridTable")
                {
                    // The value is cast with as, so a value of another type reaches the grid as
                    // null.
                    UpdateGridTable(setInfoRqst.InfoId, setInfoRqst.Value as AlarmGrpSetting);
                   
                }
                else if(setInfoRqst.InfoId == "UpdateParamModel")
                {
                    UpdateParamModel();
                }
               
            }
            else
            {
                GetInfoRqst getInfoRqst;
                if ((getInfoRqst = (request as GetInfoRqst)) != null && getInfoRqst.InfoId == "MotorRunning")
                {
                    _runningState = SubscribeToMotorRunning();
                    return new GetInfoRsp(panelId) { InfoId = getInfoRqst.InfoId, Value = _runningState };
                }
            }

            // SetInfo requests and any request that is not MotorRunning end here with a null
            // response.
            return response;
        }
        bool SubscribeToMotorRunning()
        {
            // The parameter manager element is addressed by the kernel's domain id, a '#' and the
            // fixed extra-data path.
            string extraDataUrl = kernel.DomainId + "#" + ExtraDataPath;
            ParametersManagerBrick extraDataPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(extraDataUrl);
            if (extraDataPm != null)
            {
                MotorRunningAttribute = extraDataPm.parameterManagerPort.GetAttribute(MotorRunningParamPath);
                if (MotorRunningAttribute != null)
                {
                    MotorRunningAttribute.ValueChanged += MotorRunningChanged;
                    _runningState = MotorRunningAttribute.AsBoolean();
                }
            }

            return _runningState;
        }
        void MotorRunningChanged(object sender, IAttribute attribute)
        {
            if (attribute != null)
            {
                // Sends the new boolean under the same MotorRunning id the request used, so the UI
                // follows the motor state.
                EventInfo motorRunningEvent = new EventInfo(panelId) { InfoId = "MotorRunning", Value = attribute.AsBoolean() };
                NotifyHMIEventOccured(new UiEventMessage[] { motorRunningEvent });
            }
        }
        void UpdateParamModel()
        {
            if (_guiManager != null)
            {
                // The grid presenter is looked up by panel name on each call, and nothing happens
                // if that panel is missing or its presenter is of another type.
                PanelData panelData = _guiManager.GetPanelData(AlarmSettingsPanel);
                if (panelData != null)
                {
                    (panelData.Presenter as AlarmGrpSettingsGridBusinessPresenter)?.UpdateParamModel();
                }
            }
        }
        void UpdateGridTable(string infoId, AlarmGrpSetting value)
        {
            if(_guiManager != null)
            {
                PanelData panelData = _guiManager.GetPanelData(AlarmSettingsPanel);
                if (panelData != null)
                {
                    (panelData.Presenter as AlarmGrpSettingsGridBusinessPresenter).UpdateGridData(value);
                   
                }
            }
        }
    }
}

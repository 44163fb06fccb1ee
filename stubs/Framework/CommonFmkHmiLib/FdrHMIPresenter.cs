// Stand-in for the maker's DTM framework: the HMI presenter of the FDR settings panel: it sends the panel's values and the transfer
// action, and gives the panel the events its business presenter pushes (values, modified marks, enabled states).
using System.Collections.Generic;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonFmkHmiLib
{
    public class FdrHMIPresenter : SketchViewBasePresenter, IFdrHMIPresenter
    {
        public FdrHMIPresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        public object GetInfo()
        {
            return GetInfo("GetFdrInfo");
        }

        public bool UpdateControlValueToModel(string id, object value)
        {
            return SetInfo(id, value) as bool? ?? false;
        }

        public void ExecuteFdrAction(string actionId, uint transferValue)
        {
            SendRequestAsync(new PerformActionRqst(panelId) { ActionId = actionId, Arguments = transferValue });
        }

        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
            var response = responseMessages != null && responseMessages.Length > 0 ? responseMessages[0] as PerformActionRsp : null;
            (Panel as FDRPanel)?.ExecuteFdrActionCallback(response != null && response.Success);
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            var panel = Panel as FDRPanel;
            if (panel == null || eventMessages == null)
            {
                return;
            }
            foreach (var message in eventMessages)
            {
                var hmiEvent = message as HMIEventMessage;
                if (hmiEvent == null)
                {
                    continue;
                }
                var values = hmiEvent.Value as Dictionary<string, object>;
                if (values != null)
                {
                    foreach (var pair in values)
                    {
                        panel.UpdateControlValue(pair.Key, pair.Value);
                    }
                }
                switch (hmiEvent.HmiEvent)
                {
                    case "ModifiedFSValueChange":
                        panel.UpdateModifiedValueForControl(hmiEvent.Value as ModifiedValueControlInfo);
                        break;
                    case "ModifiedCVValueChange":
                        panel.UpdateModifiedCvValueForControl(hmiEvent.Value as ModifiedValueControlInfo);
                        break;
                    case "EnableFdrControl":
                        panel.UpdateFdrControl(hmiEvent.Value is bool && (bool)hmiEvent.Value);
                        break;
                    case "EnableFDRAction":
                        panel.UpdateFDRAction(hmiEvent.Value is bool && (bool)hmiEvent.Value);
                        break;
                    case "IsMotorRunning":
                        panel.UpdatePushRestoreButtonStatesOnMotorRunning(hmiEvent.Value is bool && (bool)hmiEvent.Value);
                        break;
                }
            }
        }
    }
}

/*
 * Passes UI event messages to the base presenter and then pushes each "SetControlValue" payload
 * into the pump functions panel. It also sends named actions to the host synchronously and returns
 * the result. The panel is taken once in the constructor by casting the container, and both paths
 * depend on the panelId that the base class holds.
 */
using GUILibraryInterfaces.BaseClassContainer;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;
using NeraSketchViewCommon;
using HMIDeviceLibrary.SketchView;
namespace MimeRa.PumpFunctions
{
    class PumpFunctionHMIPresenter : SketchViewBasePresenter
    {
        private readonly PumpFunctionsPanel panelControl;
        public PumpFunctionHMIPresenter(string panelId, PanelContainer panelContainer) : base(panelId, panelContainer)
        {
            // The as cast gives null when the container is not a PumpFunctionsPanel, and
            // SetMessagesFromExternal calls the panel without a check, so this presenter expects
            // that panel type.
            this.panelControl = panelContainer as PumpFunctionsPanel;
        }
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if ((eventMessages != null) && (eventMessages.Length > 0))
            {
                // The base class sees every message first, before any panel-specific value is
                // applied.
                base.SetMessagesFromExternal(eventMessages);
                foreach (UiEventMessage current in eventMessages)
                {
                    EventInfo eventInfo = current as EventInfo;
                    if (eventInfo != null)
                    {
                        string infoId;
                        if (((infoId = eventInfo.InfoId) != null) && (infoId == "SetControlValue"))
                        {
                            // Only SettingParamControlInfo payloads reach the panel; any other
                            // value type under this InfoId is ignored without notice.
                            SettingParamControlInfo settingParamControlInfo = eventInfo.Value as SettingParamControlInfo;
                            if (settingParamControlInfo != null)
                            {
                                this.panelControl.SetControlValue(settingParamControlInfo);
                            }
                        }
                    }
                }
            }
        }
        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            if (!string.IsNullOrEmpty(actionId))
            {
                // The request carries the presenter's panelId, so the response is matched to this
                // panel.
                PerformActionRqst request = new PerformActionRqst(panelId)
                {
                    ActionId = actionId,
                    Arguments = arguments
                };
                // Exactly one request is sent, so only responses[0] is checked and any extra
                // responses are ignored.
                UiResponseMessage[] responses = base.SendRequestsSync(new UiRequestMessage[]{request});
                if ((responses != null) && (responses.Length > 0))
                {
                    PerformActionRspExt performActionRspExt;
                    if ((performActionRspExt = (responses[0] as PerformActionRspExt)) != null)
                    {
                        return performActionRspExt.Result;
                    }
                }
            }
            // Callers get null for an empty or null actionId, an empty or null response array, or
            // a first response that is not a PerformActionRspExt, and cannot tell these cases
            // apart.
            return null;
        }
    }
}

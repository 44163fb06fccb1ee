/*
 * Relays UI events to a pump characteristic points dialog and sends it actions on request.
 * Incoming message batches go to the base presenter first; then each EventInfo whose value is a
 * SettingParamControlInfo is passed to the dialog, either to set a control value or to update its
 * read-only/modified state. SendPerformActionRequest sends one action request tagged with this
 * panel's id synchronously and returns the result of the reply. Replies to asynchronous requests
 * are not acted on.
 */
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;

namespace MimeRa.PumpFunctions
{
    class PumpCharPointsDialogPresenter : HMIPresenter
    {
        /// <summary>
        /// The panel container viewed as the dialog type; set once in the constructor and used by
        /// both event cases.
        /// </summary>
        PumpCharPointsDialog panelControl;

        public PumpCharPointsDialogPresenter(string panelId, GUILibraryInterfaces.BaseClassContainer.PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
            panelControl = (object)panelContainer as PumpCharPointsDialog;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // Null or empty batches are dropped entirely, so the base class never sees them.
            if (eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);

                for (int i = 0; i < eventMessages.Length; i++)
                {
                    if (eventMessages[i] is UIMessagesLibrary.UISpecificMessages.EventInfo)
                    {
                        UIMessagesLibrary.UISpecificMessages.EventInfo uiEvent = eventMessages[i] as UIMessagesLibrary.UISpecificMessages.EventInfo;
                        // Only these two InfoIds are handled; any other InfoId, or a value that is
                        // not a SettingParamControlInfo, is ignored.
                        switch (uiEvent.InfoId)
                        {
                            case "SetControlValue":
                                if (uiEvent.Value as NeraSketchViewCommon.SettingParamControlInfo != null)
                                {
                                    panelControl.SetControlValue(uiEvent.Value as NeraSketchViewCommon.SettingParamControlInfo);
                                }
                                break;
                            case "UpdateOnReadOnlyModifiedFSChanged":
                                NeraSketchViewCommon.SettingParamControlInfo settingControlInfo = uiEvent.Value as NeraSketchViewCommon.SettingParamControlInfo;
                                if (settingControlInfo != null)
                                {
                                    panelControl.SetControlReadOnlyModifiedFs(settingControlInfo);
                                }
                                break;
                        }
                   }

                }
            }
        }

        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
        }

        internal object SendPerformActionRequest(string actionId, object arguments)
        {
            UIMessagesLibrary.UISpecificMessages.PerformActionRqst req = new UIMessagesLibrary.UISpecificMessages.PerformActionRqst(this.panelId);
            req.ActionId = actionId;
            req.Arguments = arguments;

            // Blocks until the reply arrives. Only the first response is read, and if there is
            // none or it is of another type, the method returns null.
            UiResponseMessage[] Rsp = SendRequestsSync(new UiRequestMessage[] { req });
            if (Rsp != null && Rsp.Length > 0)
            {
                UIMessagesLibrary.UISpecificMessages.PerformActionRspExt genAlRsp = Rsp[0] as UIMessagesLibrary.UISpecificMessages.PerformActionRspExt;
                if (genAlRsp != null)
                {
                    return genAlRsp.Result;
                }
            }
            return null;
        }
    }
}

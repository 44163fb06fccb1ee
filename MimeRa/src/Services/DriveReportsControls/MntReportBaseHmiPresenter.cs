/*
 * Connects a maintenance report page to the message system of its base presenter. Incoming event
 * messages are filtered for EventInfo items and routed by id into the page. The three Send methods
 * each wrap one request for this panel id, send it synchronously and unwrap the first matching
 * response, returning null when none comes back.
 */
using System;
using HMIDeviceLibrary.SketchView;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
namespace MimeRa.Services.DriveReportsControls
{
    public class MntReportBaseHmiPresenter : SketchViewBasePresenter
    {
        #region --- Fields ---
        /// <summary>
        /// Page given at construction, kept as the concrete page type so incoming events can call
        /// its report-specific methods.
        /// </summary>
        private MntReportBasePage mntReportBasePagePanel;
        #endregion

        #region ---- Constructors & Destructrors -----

        public MntReportBaseHmiPresenter(string panelId, MntReportBasePage SketchViewPanel) : base(panelId, SketchViewPanel)
        {
            this.mntReportBasePagePanel = SketchViewPanel;
        }
        #endregion

        #region ---- Response Method override ----

        public override void SetMessagesFromExternal(KernelInterfaces.Techno.UiEventMessage[] eventMessages)
        {
            // Messages other than EventInfo are skipped; EventInfo messages are handled in array
            // order.
            for (int messageCount = 0; messageCount < eventMessages.Length; messageCount++)
            {
                if (eventMessages[messageCount] is EventInfo)
                {
                    EventInfo eventInfo = (EventInfo)eventMessages[messageCount]; String infoId = eventInfo.InfoId; Object value = eventInfo.Value;
                    SetEventInfoIdValue(infoId, value);
                }
            }
        }

        private void SetEventInfoIdValue(String infoId, Object newValue)
        {

            switch (infoId)
            {
                case "SetControlValue":

                    // A value that is not a MntReportControlInfo becomes null through the as cast
                    // and is ignored.
                    MntReportControlInfo info = newValue as MntReportControlInfo;
                    if (info != null)
                    {
                        this.mntReportBasePagePanel.SetControlValue(info);
                    }
                    break;

                case "IsOnline":

                    // This unboxing cast needs a boxed bool; any other type throws
                    // InvalidCastException, and null throws NullReferenceException.
                    bool isOnline = (bool)newValue;
                    this.mntReportBasePagePanel.UpdateBtnStatus(isOnline);

                    break;

                default:
                    break;
            }

        }

        public Object SendPerformActionRequest(String actionId, Object arguments)
        {
            PerformActionRqst request = new PerformActionRqst(this.panelId);
            request.ActionId = actionId;
            request.Arguments = arguments;
            // Waits for the responses; any count other than exactly one, or a response of another
            // type, yields null instead of an action result.
            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { request });
            if (responses != null && responses.Length == 1)
            {
                PerformActionRspExt response = responses[0] as PerformActionRspExt;
                if (response != null)
                {
                    return response.Result;
                }
            }
            return null;
        }


        public Object SendSetInfoRequest(String infoId, Object arguments)
        {
            SetInfoRqst request = new SetInfoRqst(this.panelId);
            request.InfoId = infoId;
            request.Value = arguments;
            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { request });
            // Unlike the action request, any non-empty response array is accepted, and only its
            // first entry is read.
            if (responses != null && responses.Length != 0)
            {
                SetInfoRsp response = responses[0] as SetInfoRsp;
                if (response != null)
                {
                    // Returns the Success value, so a caller sees null when no valid response
                    // arrived, which differs from a reported result.
                    return response.Success;
                }
            }
            return null;
        }

        public object SendGetInfoRequest(String infoId)
        {
            GetInfoRqst request = new GetInfoRqst(this.panelId);
            request.InfoId = infoId;
            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { request });
            if (responses != null && responses.Length != 0)
            {
                GetInfoRsp response = responses[0] as GetInfoRsp;
                if (response != null)
                {
                    return response.Value;
                }
            }
            return null;
        }
        #endregion
    }
}

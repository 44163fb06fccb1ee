/*
 * Sends one request at a time for this panel's id synchronously and returns the value carried by
 * the first reply when that reply has the expected type.
 */
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using MimeRa.Services.DriveReportsControls;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services.DriveReportsControls
{
    internal class MntReportHmiPresenter : SketchViewBasePresenter
    {
        private MntReportTabPage panel;

        /// <summary>
        /// Keeps the panel reference and passes the id and panel to the base presenter.
        /// </summary>
        public MntReportHmiPresenter(string panelId, MntReportTabPage panelContainer)
            : base(panelId, panelContainer)
        {
            this.panel = panelContainer;
        }

        /// <summary>
        /// Returns null for a null or empty id, an empty reply, or a first reply that is not a
        /// GetInfoRsp; later replies are ignored.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            if (!string.IsNullOrEmpty(infoId))
            {
                GetInfoRqst getInfoRqst = new GetInfoRqst(this.panelId);
                getInfoRqst.InfoId = infoId;

                var rspMessages = this.SendRequestsSync(new UiRequestMessage[] { getInfoRqst });
                if (rspMessages != null && rspMessages.Length > 0)
                {
                    if (rspMessages[0] is GetInfoRsp)
                    {
                        GetInfoRsp rsp = rspMessages[0] as GetInfoRsp;
                        return rsp.Value;
                    }
                }
            }

            return null;
        }
        /// <summary>
        /// Passes the arguments through unchanged. It returns the Result only when the first reply
        /// is a PerformActionRspExt, and null otherwise.
        /// </summary>
        public virtual object SendPerformActionRequest(string actionId,object arguments)
        {
            if (!string.IsNullOrEmpty(actionId))
            {
                UIMessagesLibrary.UISpecificMessages.PerformActionRqst performActionRqst = new PerformActionRqst(this.panelId);
                performActionRqst.ActionId = actionId;
                performActionRqst.Arguments = arguments;
                var rspMessages = this.SendRequestsSync(new UiRequestMessage[] { performActionRqst });
                if (rspMessages!=null && rspMessages.Length > 0)
                {
                    if (rspMessages[0] is PerformActionRspExt)
                    {
                        PerformActionRspExt rsp = rspMessages[0] as PerformActionRspExt;
                        return rsp.Result;
                    }
                }
            }
            return null;
        }
    }
}

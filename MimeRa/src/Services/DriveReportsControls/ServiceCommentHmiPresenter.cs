/*
 * Relays messages between the service-comment view and the rest of the HMI. Incoming "IsOnline"
 * events switch the view's buttons, and SendPerformActionRequest sends one action synchronously
 * and unwraps its result.
 */
using GUILibraryInterfaces.UIPresenter;

using KernelInterfaces.Techno;

using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services.DriveReportsControls
{
    public class ServiceCommentHmiPresenter : HMIDeviceLibrary.SketchView.SketchViewBasePresenter
    {
        #region Members

        /// <summary>
        /// The view given to the constructor, kept typed so that events can call UpdateBtnStatus on
        /// it.
        /// </summary>
        private ServiceComments serviceComments;
        #endregion Members

        #region CTOR

        public ServiceCommentHmiPresenter(string panelId, ServiceComments SketchViewPanel)
            : base(panelId, SketchViewPanel)
        {
            this.serviceComments = SketchViewPanel;
        }
        #endregion  CTOR

        #region Public Methods
        /// <summary>
        /// Messages that are not EventInfo, and other info ids, are skipped. The "IsOnline" value
        /// is unboxed with a direct cast, so it must be a bool.
        /// </summary>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            for (int i = 0; i < eventMessages.Length; i++)
            {
                var eventInfo = eventMessages[i] as UIMessagesLibrary.UISpecificMessages.EventInfo;
                if (eventInfo != null)
                {
                    var infoId = eventInfo.InfoId;
                    var infoValue = eventInfo.Value;
                    switch (infoId)
                    {
                        case "IsOnline":
                            this.serviceComments.UpdateBtnStatus((bool)infoValue);
                            break;

                    }
                }
            }
        }


        /// <summary>
        /// Sends a single PerformActionRqst tagged with this panel id and waits for the reply. It
        /// returns Result only when exactly one response arrives and that response is a
        /// PerformActionRspExt. Otherwise it returns null, which callers cannot tell apart from a
        /// null Result.
        /// </summary>
        public object SendPerformActionRequest(string actionId, object arguments)
        {
            PerformActionRqst rqst = new PerformActionRqst(this.panelId);
            rqst.ActionId = actionId;
            rqst.Arguments = arguments;

            UiResponseMessage[] result = base.SendRequestsSync(new UiRequestMessage[] { rqst });

            if (result != null && result.Length == 1)
            {
                UIMessagesLibrary.UISpecificMessages.PerformActionRspExt rspExt = result[0] as UIMessagesLibrary.UISpecificMessages.PerformActionRspExt;

                if (rspExt != null)
                {
                    return rspExt.Result;
                }
            }

            return null;
        }
        #endregion Public Methods
    }
}

/*
 * A presenter that sends synchronous requests to the host for IGBTWithoutMotorUC and passes status
 * events back to it. SendGetInfoRequest and ExecuteAction each build a single request, send it
 * through SendRequestsSync and read only the first response. SetMessagesFromExternal hands events
 * to the base and forwards each "SetTestStatus" value to the control.
 */
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services.AutotestControls
{
    public class IgbtWoMotorUCPresenter : SketchViewBasePresenter
    {
        private readonly IGBTWithoutMotorUC _igbtWoMotorTestControl;

        public IgbtWoMotorUCPresenter(string panelId, IGBTWithoutMotorUC panelContainer) : base(panelId, panelContainer)
        {
            // A typed reference is kept next to the base one, so SetTestButtonStatus can be called
            // without a cast.
            _igbtWoMotorTestControl = panelContainer;
        }


        /// <summary>
        ///     Sending request to get the value of desired Id
        /// </summary>
        /// <param name="infoId"></param>
        /// <returns></returns>
        public virtual object SendGetInfoRequest(string infoId)
        {
            // An empty or null id returns null without sending anything.
            if (!string.IsNullOrEmpty(infoId))
            {
                var getInfoRqst = new GetInfoRqst(panelId)
                {
                    InfoId = infoId
                };

                var response = SendRequestsSync(new UiRequestMessage[] { getInfoRqst });
                if (response != null && response.Length > 0)
                {
                    // Only the first response is read; a response of another type gives null.
                    var getInfoRsp = response[0] as GetInfoRsp;
                    if (getInfoRsp != null)
                    {
                        return getInfoRsp.Value;
                    }
                }
            }

            return null;
        }


        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null or empty array skips the base handling too.
            if (eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);

                for (var index = 0; index < eventMessages.Length; index++)
                {
                    var messages = eventMessages[index];
                    // Every matching event in the array is forwarded, in array order.
                    if (messages is EventInfo eventInfo && eventInfo.InfoId == "SetTestStatus")
                    {
                        _igbtWoMotorTestControl?.SetTestButtonStatus(eventInfo.InfoId, eventInfo.Value);
                    }
                }
            }
        }


        /// <summary>
        ///     Sending request to Execute Launch Action in order to Activate the test
        /// </summary>
        /// <param name="infos"></param>
        /// <returns></returns>
        public object[] ExecuteAction(IgbtWoMotorTestsInfo infos)
        {
            // Both slots stay null when there is no response or it is not a PerformActionRspExt;
            // slot 1 is also null when Result is not a DiagnosticsInfo.
            var retValues = new object[2];
            var rqst = new PerformActionRqst(panelId)
            {
                ActionId = "LaunchTestAction",
                Arguments = infos
            };

            var response = SendRequestsSync(new UiRequestMessage[] { rqst });
            if (response != null && response.Length > 0)
            {
                if (response[0] is PerformActionRspExt performRspExt)
                {
                    retValues[0] = performRspExt.Success;
                    retValues[1] = performRspExt.Result as DiagnosticsInfo;
                }
            }

            return retValues;
        }
    }
}

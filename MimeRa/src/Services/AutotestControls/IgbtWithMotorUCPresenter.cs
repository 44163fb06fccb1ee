/*
 * Mediates between an IGBT-with-motor test control and the base presenter's request/response
 * messaging. Outgoing calls build get-info, set-info or action requests tagged with panelId, send
 * them synchronously and read only the first response. Incoming event messages get base treatment
 * first, then two EventInfo ids drive updates on the control. Both action overloads return a
 * two-element array of success flag and diagnostics, left null when no suitable response arrives.
 */
using System.Windows.Forms;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services.AutotestControls
{
    public class IgbtWithMotorUCPresenter:SketchViewBasePresenter
    {
        // IGBT with motor test user control, used to update control status
        private readonly IGBTWithMotorUC _igbtWithMotorTestControl;
        /// <summary>
        /// The same container handed to the base is kept with its concrete type, so event routing
        /// can call its test-specific update methods.
        /// </summary>
        public IgbtWithMotorUCPresenter(string panelId, IGBTWithMotorUC panelContainer) : base(panelId, panelContainer)
        {
            _igbtWithMotorTestControl = panelContainer;
        }
        /// <summary>
        /// Returns the Value of the first response only when it is a GetInfoRsp; a null or empty
        /// infoId, no responses or another response type all give null, as does a stored null
        /// Value.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            if (!string.IsNullOrEmpty(infoId))
            {
                var infoRequest = new GetInfoRqst(panelId) { InfoId = infoId };
                var infoRsps = this.SendRequestsSync(new UiRequestMessage[] { infoRequest });
                if (infoRsps != null && infoRsps.Length > 0)
                {
                    var infoRsp = infoRsps[0] as GetInfoRsp;
                    if (infoRsp != null)
                    {
                        return infoRsp.Value;
                    }
                }
            }
            return null;
        }
	
        /// <summary>
        /// Receive messages sent from external applications, route to the panel Specific Messages concerned (EventInfo)              
        /// </summary>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null or empty array skips the base treatment as well.
            if (eventMessages != null && eventMessages.Length > 0)
            {
                // Base treatment
                base.SetMessagesFromExternal(eventMessages);
                for (var i = 0; i < eventMessages.Length; i++)
                {
                    // Messages that are not EventInfo, and EventInfo ids other than the two below,
                    // get only the base treatment.
                    var infoMessage = eventMessages[i] as EventInfo;
                    if (infoMessage != null)
                    {
                        switch (infoMessage.InfoId)
                        {
                            case "SetTestStatus":
                                if (_igbtWithMotorTestControl != null)
                                    _igbtWithMotorTestControl.SetTestButtonStatus(infoMessage.InfoId, infoMessage.Value);
                                break;
                            case "SET_GET_CB_STATUS":
                                if (_igbtWithMotorTestControl != null)
                                {
                                    var objarr = infoMessage.Value as object[];
                                    // Only a pair shaped {bool, string} updates the breaker
                                    // status; the unboxing cast throws if the first element is not
                                    // a bool.
                                    if (objarr != null && objarr.Length == 2)
                                        _igbtWithMotorTestControl.UpdateCbStatus((bool)objarr[0], objarr[1] as string); 
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Launches a test for one IGBT, with Checked carried as SrtStop. Slot 0 holds Success and
        /// slot 1 the Result as DiagnosticsInfo, which is null for any other type; both stay null
        /// without a PerformActionRspExt.
        /// </summary>
        public object[] ExecuteAction(string clickedButton, bool Checked)
        {
            var res = new object[2];
            var action = new IgbtTestsInfo() { IgbtToTest = clickedButton, SrtStop = Checked };

            var request = new PerformActionRqst(panelId) { ActionId = "LaunchTestAction", Arguments = action };
            var response = SendRequestsSync(new UiRequestMessage[] { request });
            if (response != null && response.Length > 0)
            {
                var rspExt = response[0] as PerformActionRspExt;
                if (rspExt != null)
                {
                    res[0] = rspExt.Success;
                    res[1] = rspExt.Result as DiagnosticsInfo;
                }
            }
            return res;
        }

        /// <summary>
        /// Value is left unset when arguments is null; the result is the boxed Success of a
        /// SetInfoRsp, otherwise null.
        /// </summary>
        public object SendSetInfoRequest(string infoId, object arguments)
        {
            var infoRequest = new SetInfoRqst(panelId) {InfoId = infoId};
            if (arguments != null)
            {
                infoRequest.Value = arguments;
            }
            var infoRsps = this.SendRequestsSync(new UiRequestMessage[] { infoRequest });
            if (infoRsps != null && infoRsps.Length > 0)
            {
                var infoRsp = infoRsps[0] as SetInfoRsp;
                if (infoRsp != null)
                {
                    return infoRsp.Success;
                }
            }
            return null;
        }

        /// <summary>
        /// withMotor picks one of two action ids and no arguments are sent; the result has the same
        /// shape as the other overload, e.g. false gives LaunchAutoTestIGBTWithoutMotor.
        /// </summary>
        public object[] ExecuteAction(bool withMotor)
        {
            var res = new object[2];
            var request = new PerformActionRqst(panelId);
            if (withMotor)
                request.ActionId = "LaunchAutoTestIGBTWithMotor";
            else
                request.ActionId = "LaunchAutoTestIGBTWithoutMotor";

            var response = SendRequestsSync(new UiRequestMessage[] { request });
            if (response != null && response.Length > 0)
            {
                var rspExt = response[0] as PerformActionRspExt;
                if (rspExt != null)
                {
                    res[0] = rspExt.Success;
                    res[1] = rspExt.Result as DiagnosticsInfo;
                }
            }
            return res;
        }
    }
}

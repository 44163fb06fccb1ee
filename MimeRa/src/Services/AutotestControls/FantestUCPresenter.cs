/*
 * Connects FanTestControl to the backend. The control's BuildLayout reads the test status and the
 * expert level through SendGetInfoRequest, its checkbox writes its state through
 * SendSetInfoRequest, and its worker thread calls ExecuteAction to start the test. Each request is
 * addressed with panelId, and only the first response is read. Backend events arrive in
 * SetMessagesFromExternal and are forwarded to the control, whose handlers move them onto the UI
 * thread.
 */
namespace MimeRa.Services.AutotestControls
{
    using GUILibraryInterfaces.BaseClassContainer;
    using HMIDeviceLibrary.SketchView;
    using KernelInterfaces.Techno;
    using NeraSketchViewCommon;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// Responsible for the fan test specific communication from UserControl(UI Client)
    /// to the kernel (backend) as well as from backend to UI client.
    /// </summary>
    public class FantestUCPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// The control that receives forwarded events; it is the same object handed to the base
        /// constructor.
        /// </summary>
        private readonly FanTestControl _fanTestControl;
         

        public FantestUCPresenter(string panelId, FanTestControl panelContainer)
            : base(panelId, panelContainer)
        {
            _fanTestControl = panelContainer;
        }

        /// <summary>
        /// Called from cbFanReport_CheckedChanged with a one-element array holding the box state;
        /// returns the boxed Success of a SetInfoRsp, or null when none came back.
        /// </summary>
        public object SendSetInfoRequest(string infoId, object arguments)
        {
            SetInfoRqst setInfo = new SetInfoRqst(panelId);
            setInfo.InfoId = infoId;
            if (arguments != null)
            {
                setInfo.Value = arguments;
            }

            UiResponseMessage[] uiResponses = base.SendRequestsSync(setInfo);
            if (uiResponses != null && uiResponses.Length > 0)
            {
                SetInfoRsp setInfoResult = uiResponses[0] as SetInfoRsp;
                if (setInfoResult != null)
                {
                    return setInfoResult.Success;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns null for a null or empty id without sending. Otherwise it returns the first
        /// GetInfoRsp's Value untyped, and FanTestControl uses it only if it is a bool.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            if (!string.IsNullOrEmpty(infoId))
            {
                GetInfoRqst getInfo = new GetInfoRqst(panelId);
                getInfo.InfoId = infoId;
                UiResponseMessage[] uiResponses = base.SendRequestsSync(getInfo);
                if (uiResponses != null && uiResponses.Length > 0)
                {
                    GetInfoRsp getInfoResult = uiResponses[0] as GetInfoRsp;
                    if (getInfoResult != null)
                    {
                        return getInfoResult.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// All the unsolicited messages from backend will be routed through
        /// this method
        /// </summary>
        /// <param name="eventMessages"></param>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // Null or empty batches stop here and never reach the base class.
            if (eventMessages == null || eventMessages.Length == 0) return;

            base.SetMessagesFromExternal(eventMessages);
            foreach (UiEventMessage eventMessage in eventMessages)
            {
                EventInfo eventInfoMessage = eventMessage as EventInfo;
                if (eventInfoMessage != null)
                {
                    switch (eventInfoMessage.InfoId)
                    {
                        // Turns the test button on or off; SetTestButtonStatus queues the change
                        // onto the UI thread and casts Value to bool there.
                        case "SetTestStatus":
                            {
                                if (_fanTestControl != null)
                                    _fanTestControl.SetTestButtonStatus(eventInfoMessage.InfoId,
                                                                        eventInfoMessage.Value);
                                break;
                            }
                        // Value is cast here on the calling thread, so it must be a boxed bool. If
                        // the checkbox state changes, the control sends the value back through
                        // SendSetInfoRequest.
                        case "SET_GET_CB_STATUS":
                            {
                                if (_fanTestControl != null)
                                    _fanTestControl.UpdateCbStatus((bool)eventInfoMessage.Value);
                                break;
                            }
                    }
                }
            }
        }

        /// <summary>
        /// This method would be called to perform some action in the Kernel
        /// </summary>
        /// <returns></returns>
        public object[] ExecuteAction()
        {
            // Called from FanTestControl's worker thread, not the UI thread. The action id is
            // fixed and the result always has two slots: boxed Success, then the DiagnosticsInfo
            // or null. FanTestControl reads only slot 1.
            object[] result = new object[2];
            //send action request to kernel
            PerformActionRqst performactionrequest = new PerformActionRqst(panelId);
            performactionrequest.ActionId = "LaunchTestAction";
            UiResponseMessage[] response = base.SendRequestsSync(performactionrequest);
            if (response != null && response.Length > 0)
            {
                PerformActionRspExt performactionResponse = response[0] as PerformActionRspExt;
                if (performactionResponse != null)
                {
                    result[0] = performactionResponse.Success;
                    result[1] = performactionResponse.Result as DiagnosticsInfo;
                }
            }
            return result;
        }
    }
}

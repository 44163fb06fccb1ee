/*
 * Connects an IGBTWithMotorMCE panel to the synchronous request/response messaging of
 * SketchViewBasePresenter. Outgoing calls each build a get-info, set-info or perform-action
 * request tagged with this presenter's panelId, send it with SendRequestsSync and read only the
 * first response. Incoming event messages go to the base class first, then are routed by InfoId to
 * update methods on the stored panel control. That control reference is checked for null before
 * each routed call, so unhandled messages and a missing control are silently ignored.
 */
namespace MimeRa.Services.AutotestControls
{
    using System.Windows.Forms;
    using GUILibrary;
    using GUILibraryInterfaces;
    using HMIDeviceLibrary.SketchView;
    using KernelInterfaces.Techno;
    using NeraSketchViewCommon;
    using UIMessagesLibrary.UISpecificMessages;

    public class IgbtWithMotorMCEPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Typed copy of the panel given to the constructor, kept so incoming events can call the
        /// panel's own update methods; every event branch checks it for null before use.
        /// </summary>
        private readonly IGBTWithMotorMCE IgbtWithMotorTestControl;

        public IgbtWithMotorMCEPresenter(string panelId, IGBTWithMotorMCE panelContainer)
            : base(panelId, panelContainer)
        {
            IgbtWithMotorTestControl = panelContainer;
        }

        /************ GET services ***********/

        public virtual object SendGetInfoRequest(string infoId)
        {
            // A null or empty id sends nothing and returns null; null is also returned when there
            // are no responses or the first one is not a GetInfoRsp.
            if (!string.IsNullOrEmpty(infoId))
            {
                var activeChartLayoutChangedRqst = new GetInfoRqst(this.panelId) { InfoId = infoId };
                var activeChartLayoutChangedRsps = this.SendRequestsSync(activeChartLayoutChangedRqst);

                if (activeChartLayoutChangedRsps != null && activeChartLayoutChangedRsps.Length > 0)
                {
                    var activeChartLayoutChangedRsp = activeChartLayoutChangedRsps[0] as GetInfoRsp;

                    if (activeChartLayoutChangedRsp != null)
                    {
                        return activeChartLayoutChangedRsp.Value;
                    }
                }
            }

            return null;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null or empty array returns early, so the base class never sees it either.
            if (eventMessages == null || eventMessages.Length <= 0)
            {
                return;
            }

            // The base class handles the whole array first; the loop below then acts only on
            // EventInfo messages and skips all other types.
            base.SetMessagesFromExternal(eventMessages);

            for (var i = 0; i < eventMessages.Length; i++)
            {
                var infoMessage = eventMessages[i] as EventInfo;

                if (infoMessage == null)
                {
                    continue;
                }

                switch (infoMessage.InfoId)
                {
                    case "SetTestStatus":

                        // If user select anothe HMI that does not support current HMI to be updated
                        if (this.IgbtWithMotorTestControl == null)
                        {
                            break;
                        }

                        // The InfoId itself, always "SetTestStatus" here, is passed to the control
                        // together with the value.
                        this.IgbtWithMotorTestControl.SetTestButtonStatus(infoMessage.InfoId, infoMessage.Value);
                        break;

                    case "SET_GET_CB_STATUS":

                        // If user select anothe HMI that does not support current HMI to be updated
                        if (this.IgbtWithMotorTestControl == null)
                        {
                            break;
                        }

                        var args = infoMessage.Value as object[];

                        // The value must be exactly a two-element object array with a boxed bool
                        // first and a string second, for example {true, "text"}; a first element
                        // that is not a bool makes the cast throw.
                        if (args == null || args.Length != 2)
                        {
                            break;
                        }

                        IgbtWithMotorTestControl.UpdateCbStatus((bool)args[0], args[1] as string);

                        break;

                    case "UpdateBrickValues":

                        // If user select anothe HMI that does not support current HMI to be updated
                        if (this.IgbtWithMotorTestControl == null)
                        {
                            break;
                        }

                        this.IgbtWithMotorTestControl.UpdateBrickControl(infoMessage.Value);

                        break;

                    case "RearrangeBrick":

                        if (IgbtWithMotorTestControl != null)
                        {
                            // Positions are updated before the bricks are reversed.
                            IgbtWithMotorTestControl.UpdateBrickPosition();
                            IgbtWithMotorTestControl.RevereseBricks();
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// Sends "LaunchTestAction" with the clicked button name and the checked state as SrtStop.
        /// Always returns a two-element array: both entries stay null without a usable
        /// PerformActionRspExt, and the second entry is null when the result is not a
        /// DiagnosticsInfo, even if Success was filled in.
        /// </summary>
        public object[] ExecuteAction(string clickedButton, bool Checked)
        {
            object[] results = new object[2];
            var args = new IgbtTestsInfo() { IgbtToTest = clickedButton, SrtStop = Checked };

            var actionRqst = new PerformActionRqst(this.panelId) { ActionId = "LaunchTestAction", Arguments = args };
            var actionResults = this.SendRequestsSync(actionRqst);

            if (actionResults != null && actionResults.Length > 0)
            {
                var actionResult = actionResults[0] as PerformActionRspExt;

                if (actionResult != null)
                {
                    results[0] = actionResult.Success;
                    results[1] = actionResult.Result as DiagnosticsInfo;
                }
            }

            return results;
        }

        /// <summary>
        /// Returns null when there is no response, the first response is not a PerformActionRspExt,
        /// or its Result is not a BrickResultInfo.
        /// </summary>
        public BrickResultInfo PerformAction(string actionId, object arguments)
        {
            BrickResultInfo result = null;

            var actionRqst = new PerformActionRqst(this.panelId) { ActionId = actionId, Arguments = arguments };
            var actionResults = this.SendRequestsSync(actionRqst);

            if (actionResults != null && actionResults.Length > 0)
            {
                var actionResult = actionResults[0] as PerformActionRspExt;

                if (actionResult != null)
                {
                    result = actionResult.Result as BrickResultInfo;
                }
            }

            return result;
        }

        public object SendSetInfoRequest(string infoId, object arguments)
        {
            var request = new SetInfoRqst(this.panelId) { InfoId = infoId };

            // Value is assigned only for non-null arguments, so otherwise the request keeps
            // whatever default Value it was constructed with.
            if (arguments != null)
            {
                request.Value = arguments;
            }

            var responses = this.SendRequestsSync(request);

            if (responses != null && responses.Length > 0)
            {
                var response = responses[0] as SetInfoRsp;

                if (response != null)
                {
                    // Success comes back boxed, so a null return (no usable response) can be told
                    // apart from false.
                    return response.Success;
                }
            }

            return null;
        }

        /// <summary>
        /// Chooses "LaunchAutoTestIGBTWithMotor" or "LaunchAutoTestIGBTWithoutMotor" from withMotor
        /// and passes the arguments unchanged either way. The two-element result has the same
        /// layout and null rules as the other ExecuteAction overload.
        /// </summary>
        public object[] ExecuteAction(bool withMotor, object[] arguments)
        {
            object[] results = new object[2];

            var actionRqst = new PerformActionRqst(this.panelId);

            if (withMotor)
            {
                actionRqst.ActionId = "LaunchAutoTestIGBTWithMotor";
                actionRqst.Arguments = arguments;
            }
            else
            {
                actionRqst.ActionId = "LaunchAutoTestIGBTWithoutMotor";
                actionRqst.Arguments = arguments;
            }

            var actionResults = this.SendRequestsSync(actionRqst);

            if (actionResults != null && actionResults.Length > 0)
            {
                var actionResult = actionResults[0] as PerformActionRspExt;

                if (actionResult != null)
                {
                    results[0] = actionResult.Success;
                    results[1] = actionResult.Result as DiagnosticsInfo;
                }
            }

            return results;
        }
    }
}

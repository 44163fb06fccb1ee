/*
 * Talks to the business side for the thyristor test panel through synchronous requests and
 * forwards its events to that panel. Each request method sends one request and reads only the
 * first response. It returns null, or null elements, when no response arrives or the response has
 * another type. Incoming event messages go first to the base presenter and then, by info id, to
 * the panel's update methods.
 */
namespace MimeRa.Services.AutotestControls
{
    using System.Collections.Generic;
    using HMIDeviceLibrary.SketchView;
    using KernelInterfaces.Techno;
    using NeraSketchViewCommon;
    using UIMessagesLibrary.UISpecificMessages;

    /// <summary>
    /// Presenter of the thyristor (MCE) auto test panel: sends the panel's requests to the
    /// thyristor test business presenter and routes its events (test button state, brick values,
    /// brick order, counter check box) back to the panel.
    /// </summary>
    public class ThyristorMCEPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// The panel given to the constructor; events are routed to it.
        /// </summary>
        private readonly ThyristorMCE thyristorControl;

        public ThyristorMCEPresenter(string panelId, ThyristorMCE panelContainer)
            : base(panelId, panelContainer)
        {
            thyristorControl = panelContainer;
        }

        public virtual object SendGetInfoRequest(string infoId)
        {
            // A null or empty id sends nothing and returns null.
            if (!string.IsNullOrEmpty(infoId))
            {
                var responses = SendRequestsSync(new GetInfoRqst(panelId) { InfoId = infoId });
                if (responses != null && responses.Length > 0)
                {
                    var response = responses[0] as GetInfoRsp;
                    if (response != null)
                    {
                        return response.Value;
                    }
                }
            }
            return null;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // Null or empty batches are ignored before the base class sees them.
            if (eventMessages == null || eventMessages.Length <= 0)
            {
                return;
            }
            base.SetMessagesFromExternal(eventMessages);
            foreach (UiEventMessage message in eventMessages)
            {
                // Messages that are not EventInfo are skipped; info ids that match no case are
                // ignored.
                var infoMessage = message as EventInfo;
                if (infoMessage == null || thyristorControl == null)
                {
                    continue;
                }
                switch (infoMessage.InfoId)
                {
                    case "SetTestStatus":
                        thyristorControl.SetTestButtonStatus(infoMessage.InfoId, infoMessage.Value);
                        break;
                    case "UpdateBrickValues":
                        thyristorControl.UpdateBrickControl(infoMessage.Value);
                        break;
                    case "RearrangeBrick":
                        thyristorControl.RevereseBricks();
                        break;
                    case "SET_GET_CB_STATUS":
                        // A non-boolean value, null included, leaves the check box unchanged.
                        if (infoMessage.Value is bool)
                        {
                            thyristorControl.UpdateCbStatus((bool)infoMessage.Value);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Launches the thyristor test with the given arguments (exclusion mask, number of bricks).
        /// Returns { success, results by brick id }; both null when no answer came.
        /// </summary>
        public object[] ExecuteAction(object[] arguments)
        {
            // Always two elements, so callers can index both even when no answer came.
            object[] results = new object[2];
            var responses = SendRequestsSync(new PerformActionRqst(panelId) { ActionId = "LaunchTestAction", Arguments = arguments });
            if (responses != null && responses.Length > 0)
            {
                var response = responses[0] as PerformActionRspExt;
                if (response != null)
                {
                    results[0] = response.Success;
                    // A result that is not a map of ThyristorResultInfo by string key leaves the
                    // second element null, while the first still holds Success.
                    results[1] = response.Result as Dictionary<string, ThyristorResultInfo>;
                }
            }
            return results;
        }

        public ThyristorResultInfo PerformAction(string actionId, object arguments)
        {
            // Returns the single ThyristorResultInfo the action answers with, or null.
            var responses = SendRequestsSync(new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments });
            if (responses != null && responses.Length > 0)
            {
                var response = responses[0] as PerformActionRspExt;
                if (response != null)
                {
                    return response.Result as ThyristorResultInfo;
                }
            }
            return null;
        }

        public object SendSetInfoRequest(string infoId, object arguments)
        {
            var request = new SetInfoRqst(panelId) { InfoId = infoId };
            // With null arguments the request's Value is left as constructed.
            if (arguments != null)
            {
                request.Value = arguments;
            }
            var responses = SendRequestsSync(request);
            if (responses != null && responses.Length > 0)
            {
                var response = responses[0] as SetInfoRsp;
                if (response != null)
                {
                    // Returns the boxed Success flag; null means no SetInfoRsp came back, which is
                    // not the same as a failure.
                    return response.Success;
                }
            }
            return null;
        }
    }
}

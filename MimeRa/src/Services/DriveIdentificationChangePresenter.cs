/*
 * Connects the drive-identification panel to the UI message layer. It wraps info and action ids in
 * GetInfo and PerformAction requests tagged with the panel id, sends them synchronously, and
 * unwraps the first response. Incoming "SetReference" and "SetTestStatus" events are routed to the
 * panel's update methods, which marshal themselves onto the UI thread. Every request helper
 * returns null, or an array of nulls, when no response of the expected type arrives.
 */
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;
using NeraSketchViewCommon;


namespace MimeRa.Services
{
    public class DriveIdentificationChangePresenter : HMIDeviceLibrary.SketchView.SketchViewBasePresenter
    {
        /// <summary>
        /// The same panel passed to the base constructor; it is kept typed so event data can reach
        /// its update methods.
        /// </summary>
        private readonly DriveIdentificationChange _driveIdentificationChange;
        public DriveIdentificationChangePresenter(string panelId, DriveIdentificationChange panelContainer)
            : base(panelId, panelContainer)
        {
            _driveIdentificationChange = panelContainer;
        }

        public object SendGetInfoRequest(string infoId)
        {
            // A null or empty id sends no request and returns null.
            if (!string.IsNullOrEmpty(infoId))
            {
                var getInfoRequest = new GetInfoRqst(panelId) { InfoId = infoId };
                UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { getInfoRequest });
                if (responses != null && responses.Length > 0)
                {
                    // Only the first response is read; a response of any other type yields null.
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
            // Null or empty batches are not forwarded to the base handler either.
            if (eventMessages != null && eventMessages.Length != 0)
            {
                base.SetMessagesFromExternal(eventMessages);

                for (int i = 0; i < eventMessages.Length; i++)
                {
                    var utilityEvent = eventMessages[i] as EventInfo;
                    if (utilityEvent != null)
                    {
                        // Events with any other InfoId get only the base handling above.
                        switch (utilityEvent.InfoId)
                        { 
                            case "SetReference":
                                if (_driveIdentificationChange != null)
                                {
                                    object[] values = new object[2];
                                    object[] eventValues = utilityEvent.Value as object[];
                                    // The event value needs at least three elements; element 0, as
                                    // a string, becomes the displayed reference.
                                    if ((eventValues != null) && (eventValues.Length > 2))
                                    {
                                        _driveIdentificationChange.UpdateControl(eventValues[0] as string);
                                        values[0] = eventValues[1];
                                        values[1] = eventValues[2];
                                    }
                                }
                                break;
                            case "SetTestStatus":
                                if (_driveIdentificationChange != null)
                                {
                                    // A value that is not an object[] arrives as null, and the
                                    // panel then ignores it.
                                    _driveIdentificationChange.UpdateControlVisibility(utilityEvent.Value as object[]);
                                }
                                break;
                        }
                    }
                }
            }
        }

        public object SendPerformActionRequest(string actionId, object arguments)
        {
            var performActionRequest = new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments };
            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { performActionRequest });
            // This accepts exactly one response, unlike SendGetInfoRequest, which takes the first
            // of any non-empty set.
            if (responses != null && responses.Length == 1)
            {
                var response = responses[0] as PerformActionRspExt;
                if (response != null)
                {
                    return response.Result;
                }
            }

            return null;
        }

        public object[] ExecuteAction(string reference)
        {
            // Slot 0 holds Success and slot 1 holds the result as DiagnosticsInfo (null for other
            // types); both stay null when no PerformActionRspExt comes back.
            object[] result = new object[2];
            var performActionRequest = new PerformActionRqst(panelId) { ActionId = "LaunchTestAction", Arguments = reference };
            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { performActionRequest });
            if (responses != null && responses.Length > 0)
            {
                var response = responses[0] as PerformActionRspExt;
                if (response != null)
                {
                    result[0] = response.Success;
                    result[1] = response.Result as DiagnosticsInfo;
                }
            }

            return result;
        }
    }
}

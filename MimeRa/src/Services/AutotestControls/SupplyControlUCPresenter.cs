/*
 * Connects a SupplyControlUC panel to the message layer. It sends get-info, set-info and action
 * requests tagged with the panel id, waits for the answer and unwraps only the first response. It
 * also forwards incoming info events to the panel. The panel reference is captured in the
 * constructor and checked for null before each forward.
 */
using System.Windows.Forms;


#region Autres references

#endregion

#region Custom namespaces

using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.UIPresenter;
using NeraSketchViewCommon;
using ArchitectureLayer;

#endregion

namespace MimeRa.Services.AutotestControls
{
    internal class SupplyControlUCPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Panel kept with its concrete type so incoming events can call its own methods. The base
        /// constructor receives the same object.
        /// </summary>
        private readonly SupplyControlUC _supplyControl;

        public SupplyControlUCPresenter(string panelId, SupplyControlUC panelContainer)
            : base(panelId, panelContainer)
        {
            _supplyControl = panelContainer;
        }
        #region Communication

        /// <summary>
        /// Returns the Value of the first response when that response is a GetInfoRsp. It returns
        /// null for a null or empty id, for no responses, or for a first response of another type,
        /// so callers must check both for null and for the expected type.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            // Verifier le Info id
            if (!string.IsNullOrEmpty(infoId))
            {
                // Creer le message 
                GetInfoRqst getInfoRequest = new GetInfoRqst(panelId);
                getInfoRequest.InfoId = infoId;

                // Blocks until the response array arrives. Any element after the first is ignored.
                UiResponseMessage[] responseMessages = SendRequestsSync(getInfoRequest);
                if (responseMessages != null && responseMessages.Length > 0)
                {
                    GetInfoRsp getInfoResponse = responseMessages[0] as GetInfoRsp;
                    if (getInfoResponse != null)
                    {
                        return getInfoResponse.Value;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Unlike the get request, the id is not checked here. The result is the boxed Success flag
        /// of a SetInfoRsp, or null when no usable response comes back, so null means no answer
        /// rather than false.
        /// </summary>
        public object SendSetInfoRequest(string infoId, object arguments)
        {
            SetInfoRqst setInfoRequest = new SetInfoRqst(panelId);
            setInfoRequest.InfoId = infoId;
            // When arguments is null, Value keeps whatever default the request type gives it.
            if (arguments != null)
            {
                setInfoRequest.Value = arguments;
            }
            UiResponseMessage[] responseMessages = SendRequestsSync(setInfoRequest);
            if (responseMessages != null && responseMessages.Length > 0)
            {
                SetInfoRsp setInfoResponse = responseMessages[0] as SetInfoRsp;
                if (setInfoResponse != null)
                {
                    return setInfoResponse.Success;
                }
            }
            return null;
        }
        #endregion
        #region Interface

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if (eventMessages != null && eventMessages.Length > 0)
            {
                // The base presenter sees the whole batch first. Each EventInfo is then routed by
                // its InfoId, and other message types or ids are ignored.
                base.SetMessagesFromExternal(eventMessages);
                for (int i = 0; i < eventMessages.Length; i++)
                {
                    EventInfo eventInfo = eventMessages[i] as EventInfo;
                    if (eventInfo != null)
                    {
                        switch (eventInfo.InfoId)
                        {
                            case "SetTestStatus":
                                if (_supplyControl != null)
                                {
                                    _supplyControl.SetTestButtonStatus(eventInfo.InfoId, eventInfo.Value);
                                }
                                break;
                            case "SET_GET_CB_STATUS":
                                {
                                    if (_supplyControl != null)
                                    {
                                        // The value is cast to bool, so an event with this id
                                        // whose value is not a bool throws InvalidCastException
                                        // here.
                                        _supplyControl.UpdateCbStatus((bool)eventInfo.Value);
                                    }
                                }
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always returns a two-element array: slot 0 holds the boxed Success flag and slot 1 the
        /// Result as DiagnosticsInfo. Both stay null when the first response is missing or not a
        /// PerformActionRspExt, and slot 1 is also null when Result has another type.
        /// </summary>
        public object[] ExecuteAction(string actionId)
        {
            object[] arguments = new object[2];
            PerformActionRqst performActionRqst = new PerformActionRqst(panelId);
            performActionRqst.ActionId = actionId;

            UiResponseMessage[] responseMessages = SendRequestsSync(performActionRqst);
            if (responseMessages != null && responseMessages.Length > 0)
            {
                PerformActionRspExt performActionResponse = responseMessages[0] as PerformActionRspExt;
                if (performActionResponse != null)
                {
                    arguments[0] = performActionResponse.Success;
                    arguments[1] = performActionResponse.Result as DiagnosticsInfo;
                }
            }

            return arguments;
        }
        #endregion
    }
}

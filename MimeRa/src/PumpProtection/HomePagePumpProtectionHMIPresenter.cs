/*
 * Connects a pump-protection home page panel to the UI messaging layer. Incoming event messages
 * are narrowed to EventInfo items and routed by their info id to panel setters. The request
 * methods build action, set-info and get-info requests stamped with the panel id and send them
 * through the base presenter, either synchronously or asynchronously. Synchronous calls unwrap the
 * first response when it has the expected type and otherwise fall back to null, or to an empty
 * pair in ExecuteAction.
 */
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using static NeraSketchViewCommon.MessageIds.Actions;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.PumpProtection
{
    internal class HomePagePumpProtectionHMIPresenter : SketchViewBasePresenter
    {
        #region Fields
        /// <summary>
        /// Typed reference to the panel, kept so panel-specific setters can be called. The base
        /// class receives the same object cast to PanelContainer.
        /// </summary>
        private HomePagePumpProtectionPanel _HomePagePumpProtectionPanel;

        #endregion

        #region Constructors


        public HomePagePumpProtectionHMIPresenter(string panelID, HomePagePumpProtectionPanel HomePagePumpProtectionPanel)
            : base(panelID, (PanelContainer)HomePagePumpProtectionPanel)
        {
            _HomePagePumpProtectionPanel = HomePagePumpProtectionPanel;
        }
        #endregion

        #region Process Async Response Messages
        /// <summary>
        /// Empty override, so responses to SendPerformActionRequestAsync get no handling here.
        /// </summary>
        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {

        }
        #endregion

        #region Process External Event Messages
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            foreach (UiEventMessage eventMessage in eventMessages)
            {
                // Event messages of any other kind are skipped without error.
                if (eventMessage is EventInfo)
                {
                    EventInfo eventInfo = eventMessage as EventInfo;
                    string infoId = eventInfo.InfoId;
                    object newValue = eventInfo.Value;

                    SetEventInfoIdValue(infoId, newValue);



                }
            }
        }


        /// <summary>
        /// Ids that match no case fall through with no effect.
        /// </summary>
        private void SetEventInfoIdValue(string infoId, object newValue)
        {
            switch (infoId)
            {
                // Control events    
                case "SetControlValue":
                    {
                        PumpProtectionInfo MotorSettings;
                        // The as-cast means a value of any other type, or null, is silently
                        // ignored rather than throwing.
                        if ((MotorSettings = newValue as PumpProtectionInfo) != null)
                        {
                            _HomePagePumpProtectionPanel.SetControlValue(MotorSettings);
                        }
                    }
                    break;
                // Action events
                case "SetActionButtonsVisibility":
                    if (_HomePagePumpProtectionPanel != null)
                        _HomePagePumpProtectionPanel.SetActionButtonsVisiblity((bool)newValue);
                    break;
                case "SetApplyActionState":
                    if (_HomePagePumpProtectionPanel != null)
                        _HomePagePumpProtectionPanel.SetActionState(infoId, newValue);
                    break;
            }

        }
        #endregion

        #region Requests

        public object SendPerformActionRequest(string actionId, object arguments)
        {
            PerformActionRqst PerformActionRqst = new PerformActionRqst(panelId);
            PerformActionRqst.ActionId = actionId;
            PerformActionRqst.Arguments = arguments;

            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { PerformActionRqst });
            // Accepts only a single response of type PerformActionRspExt; two responses, or one of
            // another type, yield null.
            if (responses != null && responses.Length == 1 && responses[0] as PerformActionRspExt != null)
            {
                return (responses[0] as PerformActionRspExt).Result;
            }
            return null;

        }

        public object SendSetInfoRequest(string infoId, object arguments)
        {
            SetInfoRqst SetReadingInfoRqst = new SetInfoRqst(panelId);
            SetReadingInfoRqst.InfoId = infoId;
            SetReadingInfoRqst.Value = arguments;

            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { SetReadingInfoRqst });
            // Unlike the action request, extra responses are tolerated and only the first is
            // inspected. The boolean Success comes back boxed as object.
            if (responses != null && responses.Length > 0 && responses[0] as SetInfoRsp != null)
            {
                return (responses[0] as SetInfoRsp).Success;
            }
            return null;

        }

        public object SendGetInfoRequest(string infoId)
        {
            GetInfoRqst GetReadingInforRqst = new GetInfoRqst(panelId);
            GetReadingInforRqst.InfoId = infoId;

            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { GetReadingInforRqst });
            // Returns the reported Value, so a null result can mean either no usable response or a
            // genuinely null value.
            if (responses != null && responses.Length > 0 && responses[0] as GetInfoRsp != null)
            {
                return (responses[0] as GetInfoRsp).Value;
            }
            return null;
        }

        public void SendPerformActionRequestAsync(string actionId, object arguments)
        {
            PerformActionRqst PerformActionRqst = new PerformActionRqst(panelId);
            PerformActionRqst.ActionId = actionId;
            PerformActionRqst.Arguments = arguments;

            // No result is returned, and completion would arrive through NotifyAsyncRequestFinish.
            SendRequestAsync(new UiRequestMessage[] { PerformActionRqst });

        }

        public object[] ExecuteAction(GlobalActions globalAction)
        {
            // Slot 0 receives Success and slot 1 receives Result. Both stay null when no matching
            // response arrives, so callers must check slot 0 before casting.
            object[] result = new object[2];

            PerformActionRqst PerformActionRqst = new PerformActionRqst(panelId);
            // The global action is sent as the argument of a fixed action id instead of as its own
            // action id.
            PerformActionRqst.ActionId = "ExecuteGlobalAction";
            PerformActionRqst.Arguments = globalAction;

            UiResponseMessage[] responses = SendRequestsSync(new UiRequestMessage[] { PerformActionRqst });
            if (responses != null && responses.Length > 0 && responses[0] as PerformActionRspExt != null)
            {
                result[0] = (responses[0] as PerformActionRspExt).Success;
                result[1] = (responses[0] as PerformActionRspExt).Result;
            }
            return result;
        }
        #endregion

    }
}

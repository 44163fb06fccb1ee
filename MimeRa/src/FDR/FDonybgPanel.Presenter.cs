/*
 * Presenter for the FDR panel that carries messages between the panel and the model. Incoming HMI
 * events first push each key/value pair of a dictionary payload into the panel's controls. The
 * event name then selects a specific panel update. Get-info, perform-action and set-info requests
 * are sent synchronously and return their first response's value or success flag. FDR actions are
 * sent asynchronously, and their result reaches the panel through ExecuteFdrActionCallback.
 */
using GUILibraryInterfaces.BaseClassContainer;
using System.Collections.Generic;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;
using GUILibraryInterfaces.UIPresenter;
using CommonDtmShared.Ethernet;
using CommonFmkHmiLib;
using MimeRa.Properties;

namespace MimeRa.FDR
{
    internal class FDRPanelPresenter : SketchViewBasePresenter, IFdrHMIPresenter
    {
        #region Variables

        private readonly FDRPanel fdrPanel;

        #endregion Variables

        #region Constructor

        public FDRPanelPresenter(string panelId, FDRPanel panelContainer)
            : base (panelId, panelContainer)
        {
            fdrPanel = panelContainer;
        }

        #endregion Constructor

        #region Public Methods

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null panel makes the whole message batch be ignored, including the base-class
            // handling.
            if (eventMessages != null && this.fdrPanel != null && eventMessages.Length != 0)
            {
                base.SetMessagesFromExternal(eventMessages);

                for (uint eventMsgIndex = 0; eventMsgIndex < eventMessages.Length; eventMsgIndex++)
                {
                    HMIEventMessage hmiEventMsg = eventMessages[eventMsgIndex] as HMIEventMessage;
                    if (hmiEventMsg != null)
                    {
                        // Only dictionary payloads update individual controls; other payload types
                        // fall through to the event-name checks below.
                        Dictionary<string, object> dicItemIdToValue = hmiEventMsg.Value as Dictionary<string, object>;
                        if (dicItemIdToValue != null)
                        {
                            foreach (KeyValuePair<string, object> keyVal in dicItemIdToValue)
                            {
                                fdrPanel.UpdateControlValue(keyVal.Key, keyVal.Value);
                            }
                        }

                        // The two modified-value events pass their payload as
                        // ModifiedValueControlInfo, which becomes null if the payload has another
                        // type.
                        if (hmiEventMsg.HmiEvent == "ModifiedFSValueChange")
                        {
                            fdrPanel.UpdateModifiedValueForControl(hmiEventMsg.Value as ModifiedValueControlInfo);
                        }
                        else if (hmiEventMsg.HmiEvent == "ModifiedCVValueChange")
                        {
                            fdrPanel.UpdateModifiedCvValueForControl(hmiEventMsg.Value as ModifiedValueControlInfo);
                        }
                        else if (hmiEventMsg.HmiEvent == "EnableFdrControl")
                        {
                            // For the three enable and motor-state events the payload must be a
                            // boxed bool; any other type makes the cast throw
                            // InvalidCastException.
                            fdrPanel.UpdateFdrControl((bool)hmiEventMsg.Value);
                        }
                        else if (hmiEventMsg.HmiEvent == "EnableFDRAction")
                        {
                            fdrPanel.UpdateFDRAction((bool)hmiEventMsg.Value);
                        }
                        else if (hmiEventMsg.HmiEvent == "IsMotorRunning")
                        {
                            fdrPanel.UpdatePushRestoreButtonStatesOnMotorRunning((bool)hmiEventMsg.Value);
                        }
                    }
                }
            }
        }

        public object SendGetInfoRequest(string infoId)
        {
            // An empty or null id returns null without sending anything.
            if (!string.IsNullOrEmpty(infoId))
            {
                GetInfoRqst getInfoRqs = new GetInfoRqst(panelId) { InfoId = infoId };
                UiResponseMessage[] responses = base.SendRequestsSync(new UiRequestMessage[] { getInfoRqs });
                if (responses != null && responses.Length != 0)
                {
                    // Null is also returned when there is no response or the first one is not a
                    // GetInfoRsp, so callers cannot tell these cases apart from a null value.
                    GetInfoRsp getInfoRsp = responses[0] as GetInfoRsp;
                    if (getInfoRsp != null)
                    {
                        return getInfoRsp.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the boxed Success flag of the first response, or null when no request was sent
        /// or no PerformActionRspExt came back.
        /// </summary>
        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            if (!string.IsNullOrEmpty(actionId))
            {
                PerformActionRqst performActionRequest = new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments };
                UiResponseMessage[] responses = base.SendRequestsSync(new UiRequestMessage[] { performActionRequest });
                if (responses != null && responses.Length != 0)
                {
                    PerformActionRspExt performActionResponse = responses[0] as PerformActionRspExt;
                    if (performActionResponse != null)
                    {
                        return performActionResponse.Success;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The id is sent unchecked; false covers both a refused update and a missing or unexpected
        /// response.
        /// </summary>
        public bool UpdateControlValueToModel(string id, object value)
        {
            SetInfoRqst setInfoReq = new SetInfoRqst(this.panelId) { InfoId = id, Value = value };

            UiResponseMessage[] responses = base.SendRequestsSync(new UiRequestMessage[] { setInfoReq });
            if (responses != null && responses.Length != 0)
            {
                SetInfoRsp setInfoRsp = responses[0] as SetInfoRsp;
                if (setInfoRsp != null)
                {
                    return setInfoRsp.Success;
                }
            }

            return false;
        }

        public object GetInfo()
        {
            return SendGetInfoRequest("GetFdrInfo");
        }

        public void ExecuteFdrAction(string infoId, uint transferVal)
        {
            // Sent with the panel's own PanelId rather than this presenter's panelId, with the
            // transfer value boxed as a uint; the outcome arrives in NotifyAsyncRequestFinish.
            base.SendRequestAsync(new UiRequestMessage[] { new PerformActionRqst(this.fdrPanel.PanelId) { ActionId = infoId, Arguments = transferVal } });
        }

        #endregion Public Methods

        #region Protected Methods

        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
            if (responseMessages != null && responseMessages.Length != 0 && responseMessages[0] != null)
            {
                // ActionId is not checked, so every asynchronous PerformActionRsp that reaches
                // this presenter is reported to the panel's FDR callback.
                PerformActionRsp performActionRsp = responseMessages[0] as PerformActionRsp;
                if (performActionRsp != null)
                {
                    bool isSuccess = performActionRsp.Success;
                    fdrPanel.ExecuteFdrActionCallback(isSuccess);
                }
            }
        }

        #endregion Protected Methods
    }
}

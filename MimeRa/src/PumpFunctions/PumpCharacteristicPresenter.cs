/*
 * Connects a PumpCharacteristic panel to the UI message layer. Incoming EventInfo messages are
 * dispatched by InfoId to panel setters. Outgoing perform-action and get-info requests are sent
 * synchronously and reduced to the first response's result, or null. Action requests can also be
 * sent asynchronously; responses to the two curve-file upload actions are shown on the panel by
 * NotifyAsyncRequestFinish.
 */
using System.Collections.Generic;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using NeraSketchViewCommon;
using NeraSketchViewCommon.Json;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.PumpFunctions
{
    internal class PumpCharacteristicPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Null when the container passed in is not a PumpCharacteristic.
        /// </summary>
        private readonly PumpCharacteristic panelControl;

        public PumpCharacteristicPresenter(string panelId, PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
            panelControl = panelContainer as PumpCharacteristic;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null or empty batch is ignored completely, including the base handling.
            if (eventMessages != null && eventMessages.Length != 0)
            {
                base.SetMessagesFromExternal(eventMessages);
                for (int index = 0; index < eventMessages.Length; index++)
                {
                    // Messages that are not EventInfo, and InfoIds not listed below, are skipped.
                    EventInfo eventInfo = eventMessages[index] as EventInfo;
                    if (eventInfo != null)
                    {
                        switch (eventInfo.InfoId)
                        {
                            // IsOnline, SetActionButtonsVisibility and SetApplyActionState unbox
                            // Value as bool, so for these ids Value must be a boxed bool.
                            case "IsOnline":
                                panelControl.SetOnlineState((bool)eventInfo.Value);
                                continue;
                            case "SetControlValue":
                                // Entries whose Value is not a SettingParamControlInfo are dropped
                                // rather than passed on to the panel.
                                SettingParamControlInfo controlInfoLow = eventInfo.Value as SettingParamControlInfo;
                                if (controlInfoLow == null)
                                {
                                    continue;
                                }
                                panelControl.SetControlValue(controlInfoLow);
                                continue;
                            case "UpdateOnReadOnlyModifiedFSChanged":
                                SettingParamControlInfo controlInfo = eventInfo.Value as SettingParamControlInfo;
                                if (controlInfo == null)
                                {
                                    continue;
                                }
                                panelControl.SetControlReadOnlyModifiedFs(controlInfo);
                                continue;
                            case "SetActionButtonsVisibility":
                                var value = (bool)eventInfo.Value;
                                panelControl.SetActionButtonsVisiblity(value);
                                continue;
                            case "SetApplyActionState":
                                var setApplyActionState = (bool)eventInfo.Value;
                                panelControl.SetActionState(setApplyActionState);
                                continue;
                        }

                    }
                }
            }
        }

        internal object SendPerformActionRequest(string actionId, object arguments)
        {
            var actionRqst = new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments };
            // Waits for the responses and reads only the first one. Anything other than a
            // PerformActionRspExt yields null.
            UiResponseMessage[] responseMessages = SendRequestsSync(new UiRequestMessage[] { actionRqst });
            if (responseMessages != null && responseMessages.Length != 0)
            {
                PerformActionRspExt performActionResponse = responseMessages[0] as PerformActionRspExt;
                if (performActionResponse != null)
                {
                    return performActionResponse.Result;
                }
            }

            return null;
        }

        public object SendGetInfoRequest(string infoId)
        {
            // Uses the same pattern as SendPerformActionRequest: the result is null when there is
            // no response or the first one is not a GetInfoRsp.
            GetInfoRqst infoRqst = new GetInfoRqst(panelId) { InfoId = infoId };
            UiResponseMessage[] responseMessages = SendRequestsSync(new UiRequestMessage[] { infoRqst });
            if (responseMessages != null && responseMessages.Length != 0)
            {
                var getInfoResponse = responseMessages[0] as GetInfoRsp;
                if (getInfoResponse != null)
                {
                    return getInfoResponse.Value;
                }
            }

            return null;
        }

        internal void SendPerformActionRequestAsync(string actionId, object arguments)
        {
            var actionRqst = new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments };
            // Returns without a result, so the caller does not wait for the response.
            SendRequestAsync(new UiRequestMessage[] { actionRqst });
        }

        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
            if (responseMessages != null && responseMessages.Length != 0)
            {
                if (responseMessages[0] is PerformActionRspExt performActionResponse)
                {
                    // Only the two upload actions are handled. Result is cast with as, so a result
                    // of another type reaches the panel as null.
                    switch (performActionResponse.ActionId)
                    {
                        case "UploadStaticCurveFile":
                        {
                            panelControl.DisplayStaticCurve(performActionResponse.Result as List<StaticCurves>);
                            break;
                        }
                        case "UploadDynamicCurveFile":
                        {
                            panelControl.DisplayDynamicCurve(performActionResponse.Result as List<DynamicCurve>);
                            break;
                        }
                    }
                }
            }
        }
    }
}

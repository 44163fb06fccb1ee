/*
 * Connects the LEDs panel view to the UI messaging layer. Outgoing queries are sent as a single
 * request, and the caller waits synchronously for the answer. Incoming events are first handed to
 * the base presenter and then sent to the view. A synchronize-flag event toggles the view's
 * synchronize state, and any other event that carries a value refreshes the LED display.
 */
using System;
using System.Collections.Generic;
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.BaseClassContainer;
using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;

namespace MimeRa.Services.AutotestControls
{
    class LEDsStatusUCPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// This is the same object passed to the base constructor, kept with its concrete type so
        /// the view's LED update methods can be called.
        /// </summary>
        private readonly LEDsUC _ledsUC;

        public LEDsStatusUCPresenter(string panelId, LEDsUC panelContainer)
            : base(panelId, panelContainer)
        {
            _ledsUC = panelContainer;
        }

        #region HMIDeviceLibrary.SketchView.SketchViewBasePresenter Members

        /// <summary>
        /// Returns the Value of the reply, or null when infoId is null or empty, when no reply
        /// arrives, or when the first reply is not a GetInfoRsp.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            if (!String.IsNullOrEmpty(infoId))
            {
                GetInfoRqst request = new GetInfoRqst(this.panelId);
                request.InfoId = infoId;

                UiResponseMessage[] responses = base.SendRequestsSync(new UiRequestMessage[] { request });

                if (responses != null && responses.Length > 0)
                {
                    // Only the first response is examined, since exactly one request was sent.
                    GetInfoRsp response = responses[0] as GetInfoRsp;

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
            if ((eventMessages != null) && (eventMessages.Length > 0))
            {
                // The base handling runs before the view updates, for every non-empty batch.
                base.SetMessagesFromExternal(eventMessages);

                for (int i = 0; i < eventMessages.Length; i++)
                {
                    EventInfo eventInfo = eventMessages[i] as EventInfo;

                    if (eventInfo != null)
                    {
                        // Every other InfoId that carries a non-null value is treated as an LED
                        // map keyed by uint.
                        if (eventInfo.InfoId == "IsSynchronizeAttbChanged")
                        {
                            bool isSynchronizeValue = (bool) eventInfo.Value;
                            _ledsUC.UpdateOnSynchronizeValueChange(isSynchronizeValue);
                        }
                        else
                        {
                            object value = eventInfo.Value;
                            if (value != null)
                            {
                                _ledsUC.UpdateLEDs(value as Dictionary<uint, NeraSketchViewCommon.LED>);
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}

/*
 * Carries the panel's requests to the messaging layer: it wraps an info id or an action id with
 * arguments in a request tagged with the panel id, sends it synchronously and returns the value
 * from the first response, or null. Asynchronous completion notices are ignored, and incoming
 * event messages are handed to the base class only when there is at least one.
 */
using System;
using System.Linq;
using KernelInterfaces.Techno;



using UIMessagesLibrary.UISpecificMessages;
using HMIDeviceLibrary.SketchView;

namespace MimeRa.ParameterList
{
    /// <summary>
    /// Presenter Class for ModbusTCPIPAdvPanel 
    /// </summary>
    class ModbusTCPIPAdvPanelPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Modbus TCP/IP advanced panel object
        /// </summary>
        private ModbusTCPIPAdvPanel _modbusTcpipPanel;

        public ModbusTCPIPAdvPanelPresenter(string panelId, ModbusTCPIPAdvPanel panelContainer) : base (panelId, panelContainer)
        {
            // Keeps the panel it was created for; the panel itself creates this presenter once in
            // CreateHMIPresenter.
            _modbusTcpipPanel = panelContainer;
        }

        /// <summary>
        /// Left empty because every request here is sent synchronously and read from its direct
        /// response.
        /// </summary>
        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
            
        }

        public virtual object SendGetInfoRequest(String infoId)
        {
            // Returns null for an empty id, for no responses, or when the first response is not a
            // GetInfoRsp; any later responses are ignored.
            if (!String.IsNullOrEmpty(infoId))
            {
                GetInfoRqst getInfoRqst = new GetInfoRqst(panelId) { InfoId = infoId };
                UiResponseMessage[] responses = this.SendRequestsSync(getInfoRqst);
                if (responses != null && responses.Length > 0)
                {
                    GetInfoRsp getInfoRs;
                    getInfoRs = responses[0] as GetInfoRsp;
                    if (getInfoRs != null)
                        return getInfoRs.Value;
                }
            }
            return null;
        }

        /// <summary>
        /// Send  PerformAction Request 
        /// </summary>
        /// <param name="actionId">string</param>
        /// <param name="arguments">arguments</param>
        /// <returns>sendPerformActionRequest</returns>
        public virtual object SendPerformActionRequest(String actionId, object arguments)
        {
            // Returns the Result of the first response only if it is a PerformActionRspExt;
            // otherwise returns null, as it does for an empty action id.
            if (!String.IsNullOrEmpty(actionId))
            {
                PerformActionRqst performActionRequest = new PerformActionRqst(panelId) {ActionId = actionId, Arguments = arguments };
                UiResponseMessage[] responses = this.SendRequestsSync(performActionRequest);
                if (responses != null && responses.Length > 0)
                {
                    PerformActionRspExt performActionRes;
                    performActionRes = responses[0] as PerformActionRspExt;
                    if (performActionRes != null)
                        return performActionRes.Result;
                }
            }
            return null;
        }

        /// <summary>
        /// Set Messages from External 
        /// </summary>
        /// <param name="eventMessages">UiEventMessage[]</param>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null or empty array is not passed on to the base class at all.
            if (eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);
                for (int i = 0; i < eventMessages.Length; i++)
                {
                    EventInfo eventInfo = eventMessages[i] as EventInfo;
                }
            }
        }
    }
}

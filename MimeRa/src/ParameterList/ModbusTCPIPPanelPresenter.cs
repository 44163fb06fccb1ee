/*
 * Turns panel requests into synchronous UI request messages and unwraps their replies. A get-info
 * request returns the Value of a GetInfoRsp, and a perform-action request returns the Result of a
 * PerformActionRspExt. Both go through the base class's SendRequestsSync, and only the first
 * response is read.
 */
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.ParameterList
{
    using System;

    internal class ModbusTCPIPPanelPresenter : SketchViewBasePresenter
    {
        private readonly ModbusTCPIPPanel _modbusTcpipPanel;

        public ModbusTCPIPPanelPresenter(string panelId, ModbusTCPIPPanel panelContainer)
            : base(panelId, panelContainer)
        {
            this._modbusTcpipPanel = panelContainer;
        }

        /// <summary>
        /// Asynchronous responses are not handled, since this presenter sends every request
        /// synchronously.
        /// </summary>
        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        { 
        }  

        public virtual object SendGetInfoRequest(string infoId)
        {
            // An empty id, an empty response array or a first response of another type all yield
            // null.
            if(!String.IsNullOrEmpty(infoId))
            {
                GetInfoRqst getInfoRqst = new GetInfoRqst(this.panelId) {InfoId = infoId};
                var responseMessage = this.SendRequestsSync(new UiRequestMessage[] {getInfoRqst});
                if(responseMessage != null && responseMessage.Length > 0)
                {
                    var getInforesponseMessage = responseMessage[0] as GetInfoRsp;
                    if(getInforesponseMessage != null)
                    {
                        return getInforesponseMessage.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// ModbusTCPIPPanel sends "UpdateGridData", "DragDroped" and "ShowParameterSelection"
        /// through here and ignores the returned Result.
        /// </summary>
        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            if(!String.IsNullOrEmpty(actionId))
            {
                PerformActionRqst performActionRqst = new PerformActionRqst(this.panelId)
                                                          {ActionId = actionId, Arguments = arguments};
                var responseMessage = this.SendRequestsSync(new UiRequestMessage[] {performActionRqst});
                if(responseMessage != null && responseMessage.Length > 0)
                {
                    var performActionresponseMessage = responseMessage[0] as PerformActionRspExt;
                    if(performActionresponseMessage != null)
                    {
                        return performActionresponseMessage.Result;
                    }
                }
            }

            return null;
        }


        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // Null or empty event arrays are dropped before they reach the base class.
            if(eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);
            }
        }

    }
}

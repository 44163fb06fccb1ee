/*
 * Connects a QoS panel to the message channel. Incoming event messages first go to the base
 * presenter, and their payloads are then pushed into the panel's controls. Synchronous set and get
 * requests carry values back to the model, each reading only the first response. GetInfo is a
 * shortcut that asks for the fixed "GetQOSInfo" item.
 */
using System.Collections.Generic;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using static NeraSketchViewCommon.QOSInfo;
using UIMessagesLibrary.UISpecificMessages;
using CommonDtmShared.Ethernet;

namespace MimeRa.ParameterList.QOS
{
    internal class EthernetQOSPanelPrsenter : SketchViewBasePresenter
    {
        private readonly EthernetQOSPanel _ethernetQosPanel;

        public EthernetQOSPanelPrsenter(string panelId, EthernetQOSPanel panelContainer)
            : base(panelId, panelContainer)
        {
           // The constructor parameter is already typed as EthernetQOSPanel, so no cast is needed;
           // it may still be null.
           _ethernetQosPanel = panelContainer;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null panel also stops the batch from reaching the base presenter, not just the
            // panel updates below.
            if (eventMessages == null 
                || _ethernetQosPanel == null  
                || eventMessages.Length == 0)
            {
                return;
            }
            
            base.SetMessagesFromExternal(eventMessages);

            for (int i = 0; i < eventMessages.Length; i++)
            {
                var responseMessage = eventMessages[i] as HMIEventMessage;
                if (responseMessage != null)
                {
                    // A dictionary payload maps control names to values; for example {"A": 1, "B":
                    // true} causes two UpdateControlValue calls, one per entry.
                    var dictionary = responseMessage.Value as Dictionary<string, object>;
                    if (dictionary != null)
                    {
                        foreach (var param in dictionary)
                        {
                            _ethernetQosPanel.UpdateControlValue(param.Key, param.Value);
                        }
                    }
                    else
                    {
                        // Without a dictionary, the payload is tested separately as a
                        // QOSInfoObject and as a ModifiedValueControlInfo, and each match is
                        // handled on its own.
                        var qosInfo = responseMessage.Value as QOSInfoObject;
                        if(qosInfo != null)
                            _ethernetQosPanel.UpdateControlValue(qosInfo.uiControl, qosInfo);
      
                        //Modified Value
                        var modifiedValueControlInfo = responseMessage.Value as ModifiedValueControlInfo;
                        if (modifiedValueControlInfo != null)
                        {
                            _ethernetQosPanel.UpdateModifiedValueForControl(modifiedValueControlInfo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sends a SetInfoRqst carrying the string value and returns its Success flag. It returns
        /// false on an empty response or a response of another type; unlike the get request, the id
        /// is not checked before sending.
        /// </summary>
        public bool UpdateValueToModel(string updateRequestInfo, string paramValueToUpdate)
        {
            var setInfoRqst = new SetInfoRqst(panelId) { InfoId = updateRequestInfo, Value = paramValueToUpdate };
            UiResponseMessage[] response = SendRequestsSync(new UiRequestMessage[] { setInfoRqst });
            if (response != null && response.Length > 0)
            {
                var bndRsp = response[0] as SetInfoRsp;
                if (bndRsp != null)
                {
                    return bndRsp.Success;
                }
            }

            return false;
        }

        /// <summary>
        /// Returns the Value of the first GetInfoRsp, or null for an empty id, no response, or a
        /// different response type.
        /// </summary>
        public object SendGetInfoRequest(string infoId)
        {
            if (!string.IsNullOrEmpty(infoId))
            {
                var getInfoRqst = new GetInfoRqst(panelId) { InfoId = infoId };
                UiResponseMessage[] response = SendRequestsSync(new UiRequestMessage[] { getInfoRqst });
                if (response != null && response.Length > 0)
                {
                    var getInfoRsp = response[0] as GetInfoRsp;
                    if (getInfoRsp != null)
                    {
                        return getInfoRsp.Value;
                    }
                }
            }

            return null;
        }

        public object GetInfo()
        {
            return SendGetInfoRequest("GetQOSInfo");
        }
    }
}

/*
 * Event values flow in through SetMessagesFromExternal, which takes each EventInfo in a batch and
 * passes its InfoId and Value to SetEventInfoIdValue. That method then picks a panel update by
 * InfoId. Only after that is the whole batch handed to the base presenter. SendGetInfoRequest goes
 * the other way, sending one synchronous GetInfoRqst and returning the value from the reply.
 */
using System.Collections;
using System.Collections.Generic;
using CommonDtmShared;
using CommonDtmShared.PanelBuilder;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace ElviLia.InformationTopologyPanel
{
    /// <summary>
    /// Presenter that routes incoming event values to a DrarovoInformationTopologyPanel and
    /// fetches single values on request.
    /// </summary>
    public class DrarovoTopologyInformationHMIPresenter : HMIPresenter
    {
        #region Private Fields

        /// <summary>
        /// Null when the constructor gets a container of another type; every event is then dropped
        /// by SetEventInfoIdValue.
        /// </summary>
        private readonly DrarovoInformationTopologyPanel topologyInformationPanel;
        #endregion

        #region Constructors

        public DrarovoTopologyInformationHMIPresenter(string id, PanelContainer panelContainer)
            : base(id, panelContainer)
        {
            topologyInformationPanel = panelContainer as DrarovoInformationTopologyPanel;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Left empty because the only request shown, in SendGetInfoRequest, is sent synchronously.
        /// </summary>
        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
        }
        #endregion

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            for (var i = (ushort)0; i < eventMessages.Length; i++)
            {
                // Messages that are not EventInfo are skipped here but still reach the base
                // presenter below.
                var eventInformation = eventMessages[i] as EventInfo;
                if (eventInformation == null) continue;
                var infoId = eventInformation.InfoId;
                var newValue = eventInformation.Value;
                SetEventInfoIdValue(infoId, newValue);
            }

            base.SetMessagesFromExternal(eventMessages);
        }

        private void SetEventInfoIdValue(string infoId, object newValue)
        {
            // Guards against a container that was not a DrarovoInformationTopologyPanel.
            if (topologyInformationPanel == null)
            {
                return;
            }

            // List IDs replace the panel's lists, label IDs need a string, and registration status
            // needs a RegistrationStatusInfo. Any other ID with a string value goes to the grid. A
            // value of the wrong type is ignored, except for the list IDs.
            switch (infoId)
            {
                case "REFERENCES_LIST":
                    // A value that is not an IList sets the property to null instead of keeping
                    // the old list.
                    topologyInformationPanel.ReferenceList = newValue as IList;
                    break;
                case "FIRMWARE_VERSION_LIST":
                    topologyInformationPanel.FirmwareList = newValue as IList;
                    break;
                case "SUPPLY_VOLTAGE_PATH":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "NOMINAL_POWER_PATH":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "REFERENCE_PATH":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "HWTYPE_PATH":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "SoftwareRelease":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "DEVICE_TAG_PATH":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "DEVICE_NAME_PATH":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "NOMINAL_CURRENT_PATH":
                    if (newValue == null || !(newValue is string)) break;
                    topologyInformationPanel.ChangeLabelValue(infoId, newValue as string);
                    break;
                case "SET_REGISTRATION_STATUS":
                    if (newValue == null || !(newValue is RegistrationStatusInfo)) break;
                    var strDt = newValue as RegistrationStatusInfo;
                    topologyInformationPanel.SetRegistrationStatus(strDt);
                    break;
                default:
                    // Unknown IDs are treated as grid entries, so a new string-valued ID lands in
                    // the grid unless a case is added above.
                    if (newValue != null && newValue is string)
                        topologyInformationPanel.UpdateGridData(infoId, newValue as string);
                    break;
            }
        }

        /// <summary>
        /// Returns null when the reply array is null or empty; otherwise the first reply is cast
        /// directly to GetInfoRsp, so a reply of another type throws InvalidCastException.
        /// </summary>
        public object SendGetInfoRequest(string infoId)
        {
            var request = new GetInfoRqst(this.panelId) { InfoId = infoId };
            var result = SendRequestsSync(new UiRequestMessage[] { request });
            if (result == null || result.Length == 0) return null;
            var response = (GetInfoRsp)result[0];
            return response.Value;
        }
    }
}

/*
 * Event values from outside are pushed into a DrarovoInformationTopologyPanel2, and callers can
 * ask for actions to be run. SetMessagesFromExternal picks each EventInfo from a batch and hands
 * InfoId and Value to SetEventInfoIdValue. Only then is the whole batch passed to the base
 * presenter. PerformAction sends one synchronous PerformActionRqst and unwraps the reply.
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
    /// Presenter for DrarovoInformationTopologyPanel2. It routes events like the first presenter,
    /// but ignores registration status and can send action requests.
    /// </summary>
    public class DrarovoTopologyInformationHMIPresenter2 : HMIPresenter
    {
        #region Private Fields

        /// <summary>
        /// Null when the constructor gets a container of another type, in which case
        /// SetEventInfoIdValue drops every event.
        /// </summary>
        private readonly DrarovoInformationTopologyPanel2 topologyInformationPanel;
        #endregion

        #region Constructors

        public DrarovoTopologyInformationHMIPresenter2(string id, PanelContainer panelContainer)
            : base(id, panelContainer)
        {
            topologyInformationPanel = panelContainer as DrarovoInformationTopologyPanel2;
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Empty because PerformAction, the only request sender shown, waits for its reply
        /// synchronously.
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
            if (topologyInformationPanel == null)
            {
                return;
            }

            // Same ID table as DrarovoTopologyInformationHMIPresenter, except that registration
            // status is ignored and the default branch does not require a string.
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
                    // Registration status events are accepted and dropped without touching the
                    // panel.
                    break;
                default:
                    // Any non-null value reaches UpdateGridData, and a value that is not a string
                    // arrives there as null; the first presenter passes strings only.
                    if (newValue != null)
                        topologyInformationPanel.UpdateGridData(infoId, newValue as string);
                    break;
            }
        }

        /// <summary>
        /// Returns null without sending anything when actionId is null or empty. Also returns null
        /// when there is no reply or the first reply is not a PerformActionRspExt. Otherwise
        /// returns that reply's Result.
        /// </summary>
        public object PerformAction(string actionId, object arguments)
        {
            if (string.IsNullOrEmpty(actionId)) return null;
            var request = new PerformActionRqst(this.panelId) { ActionId = actionId, Arguments = arguments };
            var result = SendRequestsSync(new UiRequestMessage[] { request });
            if(result == null || result.Length == 0) return null;
            var response = result[0];
            if (response is PerformActionRspExt extResponse)
            {
                return extResponse.Result;
            }

            return null;
        }
    }
}

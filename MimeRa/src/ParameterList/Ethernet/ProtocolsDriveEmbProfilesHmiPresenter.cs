/*
 * Connects an embedded drive-profile panel to a request/response message channel. Two synchronous
 * helpers each send a single request and unwrap only the first response. Incoming event messages
 * go first to the base presenter and are then sorted by InfoId into calls that update the panel.
 * The panel is taken from the container once, in the constructor, and every panel call is guarded
 * against it being null.
 */
using System.Collections.Generic;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;
using CommonDtmShared.Ethernet;

namespace MimeRa.ParameterList.Ethernet
{
    internal class ProtocolsDriveEmbProfilesHmiPresenter : SketchViewBasePresenter
    {
        private readonly ProtocolsDriveProfilesEmbPanel _protocolsDriveProfiles;

        public ProtocolsDriveEmbProfilesHmiPresenter(string panelId, PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
            // The `as` cast yields null when the container is some other panel type, so each panel
            // update below checks for null first.
            _protocolsDriveProfiles = panelContainer as ProtocolsDriveProfilesEmbPanel;
        }

        /// <summary>
        /// Left empty because asynchronous completions are not handled here; both requests in this
        /// class go through SendRequestsSync instead.
        /// </summary>
        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
        }

        /// <summary>
        /// Returns the Value of the first response when that response is a GetInfoRsp. It returns
        /// null for a null or empty id, a null or empty response array, or any other response type,
        /// so callers cannot tell a missing value from a failed request.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            if (!string.IsNullOrEmpty(infoId))
            {
                var getInfoRqst = new GetInfoRqst(panelId) { InfoId = infoId };
                // The request array holds only the one request, so only response[0] is examined.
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

        /// <summary>
        /// Works like SendGetInfoRequest, but the first response must be a PerformActionRspExt for
        /// Result to come back; any other type gives null.
        /// </summary>
        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            if (!string.IsNullOrEmpty(actionId))
            {
                var performActionRqst = new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments };
                UiResponseMessage[] response = SendRequestsSync(new UiRequestMessage[] { performActionRqst });
                if (response != null && response.Length > 0)
                {
                    var performActionRsp = response[0] as PerformActionRspExt;
                    if (performActionRsp != null)
                    {
                        return performActionRsp.Result;
                    }
                }
            }

            return null;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            // A null or empty batch returns at once, so the base presenter never sees it.
            if (eventMessages == null || eventMessages.Length == 0)
            {
                return;
            }

            // The base presenter receives the whole batch before any panel-specific handling runs.
            base.SetMessagesFromExternal(eventMessages);

            for (int i = 0; i < eventMessages.Length; i++)
            {
                var eventInfo = eventMessages[i] as EventInfo;
                // Skips messages that are not EventInfo and those with a null Value or InfoId; an
                // unknown InfoId matches no case and is ignored.
                if (eventInfo == null || eventInfo.Value == null || eventInfo.InfoId == null)
                    continue;

                switch (eventInfo.InfoId)
                {
                    case "DisablePanel":
                        // Value must be a boxed bool here, and the unboxing cast runs even when
                        // the panel is null.
                        bool visible = (bool) eventInfo.Value;
                        if(_protocolsDriveProfiles != null)
                            _protocolsDriveProfiles.ChangeVisibility(visible);
                        break;
                    case "ModbusProfileChange":
                        //Update selection profile in UI
                        if (_protocolsDriveProfiles != null)
                        {
                            // The payload must be a ProtocolProfileInfo; any other type leaves the
                            // selected profile unchanged.
                            ProtocolProfileInfo profile = eventInfo.Value as ProtocolProfileInfo;

                            if(profile != null)
                                _protocolsDriveProfiles.ChangeSelectedProfile(profile);
                        }
                        break;
                    case "FallbackModeChange":
                        //Update fallback mode in UI
                        if (_protocolsDriveProfiles != null)
                        {
                            // Uses the same ProtocolProfileInfo payload type as a profile change,
                            // but routes it to the fallback-mode update.
                            ProtocolProfileInfo profile = eventInfo.Value as ProtocolProfileInfo;

                            if (profile != null)
                                _protocolsDriveProfiles.ChangeFallbackMode(profile);
                        }
                        break;
                    case "ModifiedPropertyChanged":
                        //Update modified value in UI
                        if (_protocolsDriveProfiles != null)
                        {
                            // Carries a list of property URI strings; a payload of any other type
                            // is dropped without notice.
                            var propertyUri = eventInfo.Value as List<string>;

                            if (propertyUri != null)
                                _protocolsDriveProfiles.ModifiedPropertyChanged(propertyUri);
                        }
                        break;
                    case "ModifiedCvPropertyChanged":
                        //Update modified value in UI
                        if (_protocolsDriveProfiles != null)
                        {
                            // Same list payload as the case above, but passed to the CV-specific
                            // modified-value handler.
                            var propertyUri = eventInfo.Value as List<string>;

                            if (propertyUri != null)
                                _protocolsDriveProfiles.ModifiedCvPropertyChanged(propertyUri);
                        }
                        break;
                    case "HoldupTimeChange":
                        //Update holdup time in UI
                        if (_protocolsDriveProfiles != null)
                        {
                        // The holdup time also arrives wrapped in a ProtocolProfileInfo rather
                        // than as a plain number.
                        ProtocolProfileInfo holdupTimeInfo = eventInfo.Value as  ProtocolProfileInfo;

                             if(holdupTimeInfo != null)
                            _protocolsDriveProfiles.ChangeHoldupTime(holdupTimeInfo);
                        }
                        break;
                }
            }
        }
    }
}

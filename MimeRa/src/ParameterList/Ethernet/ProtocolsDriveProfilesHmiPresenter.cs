/*
 * Connects a protocols-and-drive-profiles panel to the request and event messaging of its base
 * presenter. Two public methods wrap one info or action request, send it synchronously and unwrap
 * the first reply into a plain object, returning null when the id is empty or the reply is absent
 * or of another type. Incoming event messages flow the other way: after the base class handles
 * them, each EventInfo is routed by its InfoId string to the matching update method on the panel.
 * The panel reference is captured once in the constructor, and no event reaches the panel or the
 * base handler while it is null.
 */
using System.Collections.Generic;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.ParameterList.Ethernet
{
    internal class ProtocolsDriveProfilesHmiPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Target of all event updates; it stays null when the container is not a
        /// ProtocolsDriveProfilesPanel, and SetMessagesFromExternal then does nothing.
        /// </summary>
        private readonly ProtocolsDriveProfilesPanel protocolsDriveProfiles;

        public ProtocolsDriveProfilesHmiPresenter(string panelId, PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
            // The as cast yields null instead of throwing, so construction succeeds for any
            // PanelContainer type.
            protocolsDriveProfiles = panelContainer as ProtocolsDriveProfilesPanel;
        }

        /// <summary>
        /// Replies to asynchronous requests are ignored here; the requests this presenter makes go
        /// through SendRequestsSync and read their results directly.
        /// </summary>
        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
        }

        #region Requests

        #region Info Request message

        /// <summary>
        /// A null result can mean the info's value was null or that no usable reply came back;
        /// callers cannot tell these cases apart.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            // A null or empty id sends nothing and returns null.
            if (!string.IsNullOrEmpty(infoId))
            {
                var getInfoReq = new GetInfoRqst(panelId) { InfoId = infoId };
                // The request is sent alone in a one-element array, so only the first reply
                // element is examined.
                var rsp = SendRequestsSync(new UiRequestMessage[] { getInfoReq });
                if (rsp != null && rsp.Length > 0)
                {
                    // A first reply that is not a GetInfoRsp falls through to the null return.
                    var rspInfo = rsp[0] as GetInfoRsp;
                    if (rspInfo != null)
                    {
                        return rspInfo.Value;
                    }
                }
            }
            return null;
        }

        #endregion

        #region Action Request message

        /// <summary>
        /// The arguments object is passed to the request unchanged; the result is the Result of a
        /// PerformActionRspExt reply, or null on an empty id, a missing reply or a reply of another
        /// type.
        /// </summary>
        public virtual object SendPerformActionRequest(string actionId, object arguments)
        {
            if (!string.IsNullOrEmpty(actionId))
            {
                var performActionReq = new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments };
                var rsp = SendRequestsSync(new UiRequestMessage[] { performActionReq });
                if (rsp != null && rsp.Length > 0)
                {
                    // Only the extended reply type carries Result, so a reply of any other type
                    // yields null.
                    var rspInfo = rsp[0] as PerformActionRspExt;
                    if (rspInfo != null)
                    {
                        return rspInfo.Result;
                    }
                }
            }
            return null;
        }

        #endregion

        #endregion

        #region Events

        /// <summary>
        /// A missing panel or a null or empty array skips everything, including the base handler.
        /// </summary>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if (protocolsDriveProfiles != null && eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);
                // Events are applied to the panel in array order, one call per matching message.
                for (int i = 0; i < eventMessages.Length; i++)
                {
                    var eventInfo = eventMessages[i] as EventInfo;
                    // Messages that are not EventInfo, or that have no InfoId or no Value, are
                    // skipped.
                    if (eventInfo != null && eventInfo.InfoId != null && eventInfo.Value != null)
                    {
                        // The string switch matches exactly and case-sensitively; an InfoId with
                        // no case is ignored.
                        switch (eventInfo.InfoId)
                        {
                            case "ModbusProfileChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        // Inside the loop, continue skips to the next message;
                                        // since nothing follows the switch in the loop body, this
                                        // has the same effect as break.
                                        continue;
                                    }
                                    protocolsDriveProfiles.ChangeSelectedModbusProfile(value);
                                    break;
                                }
                            case "EthernetProfileChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.ChangeSelectedEthernetProfile(value);
                                    break;
                                }
                            case "RPIValueChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.ChangeRpiValue(value);
                                    break;
                                }
                            case "RPI2ValueChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.ChangeRpi2Value(value);
                                    break;
                                }
                            case "InputSizeValueChange":
                                {
                                    // No null check here: because Value is already non-null, a
                                    // value that is not a string reaches the panel as null.
                                    protocolsDriveProfiles.ChangeInputSizeValue(eventInfo.Value as string);
                                    break;
                                }
                            case "OutputModeValueChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.ChangeOutputModeValue(value);
                                    break;
                                }
                            case "InputModeValueChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.ChangeInputModeValue(value);
                                    break;
                                }
                            
                            case "OutputSizeValueChange":
                                {
                                    // As with the input size, a non-string value is passed on as
                                    // null instead of being skipped.
                                    protocolsDriveProfiles.ChangeOutputSizeValue(eventInfo.Value as string);
                                    break;
                                }
                            case "CurrentComChange":
                                {
                                    // A non-string value arrives at the panel as null.
                                    protocolsDriveProfiles.ChangeCurrentComSelection(eventInfo.Value as string);
                                    break;
                                }
                            case "FallbackModeChange":
                                {
                                    // Unlike the other profile cases, a value that is not a
                                    // ProtocolProfileInfo is not skipped but passed on as null.
                                    protocolsDriveProfiles.ChangeFallbackMode(eventInfo.Value as ProtocolProfileInfo);
                                    break;
                                }
                            case "ModifiedPropertyChanged":
                                {
                                    // The cast needs an actual List<string>; any other collection
                                    // type is skipped.
                                    var value = eventInfo.Value as List<string>;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.ModifiedPropertyChanged(value);
                                    break;
                                }
                            case "ModifiedCvPropertyChanged":
                                {
                                    // Same rule as the plain modified-property case: only a
                                    // List<string> value is forwarded.
                                    var value = eventInfo.Value as List<string>;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.ModifiedCvPropertyChanged(value);
                                    break;
                                }
                            case "InputPriorityChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.InputPriorityChange(value);
                                    break;
                                }
                            case "OutputPriorityChange":
                                {
                                    var value = eventInfo.Value as ProtocolProfileInfo;
                                    if (value == null)
                                    {
                                        continue;
                                    }
                                    protocolsDriveProfiles.OutputPriorityChange(value);
                                    break;
                                }
                            case "HoldupTimeChange":
                                {
                                    {
                                        // The extra braces only add a nested scope; the case
                                        // behaves like the other profile cases.
                                        var value = eventInfo.Value as ProtocolProfileInfo;
                                        if (value == null)
                                        {
                                            continue;
                                        }
                                        protocolsDriveProfiles.HoldupTimeChange(value);
                                        break;
                                    }
                                }
                        }
                    }
                }
            }
        }

        #endregion
    }
}

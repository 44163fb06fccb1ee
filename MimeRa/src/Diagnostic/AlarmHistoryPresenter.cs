/*
 * Links the alarm history panel to the message layer. Incoming "NewNotification" events and the
 * response to the asynchronous "UploadAlarmHistory" action both yield a list of AlarmInfo. That
 * list is passed to AlarmHistory.AddNewControl, which rebuilds the displayed alarms.
 */
using System.Collections.Generic;
using DiagnosticPanel.Panels;
using GUILibraryInterfaces.BaseClassContainer;
using UIMessagesLibrary.UISpecificMessages;
using CommonFmkHmiLib.ConstantsPanel;
using KernelInterfaces.Techno;
using DiagnosticCommon;
using DiagnosticCommon.ConstantsPanel;
using GUILibraryInterfaces.UIPresenter;

namespace MimeRa.Diagnostic
{
    public class AlarmHistoryPresenter : BaseNotificationPanelPresenter
    {
        private AlarmHistory alarmHistoryPanel;

        public AlarmHistoryPresenter(string panelId, PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
            // Holds null if the container is not an AlarmHistory.
            alarmHistoryPanel = panelContainer as AlarmHistory;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if (eventMessages != null && eventMessages.Length != 0)
            {
                // The base class handles the messages first; this method then scans the same array
                // for alarm lists.
                base.SetMessagesFromExternal(eventMessages);
                for (ushort eventMsgInd = 0; eventMsgInd < eventMessages.Length; eventMsgInd++)
                {
                    EventInfo eventInfo = eventMessages[eventMsgInd] as EventInfo;
                    // Each matching event rebuilds the panel from its own list, so with several in
                    // one array the display ends up showing the last one.
                    if (eventInfo != null && eventInfo.InfoId == "NewNotification" &&
                        eventInfo.Value != null && eventInfo.Value is List<AlarmInfo>)
                    {
                        List<AlarmInfo> newAlarmInfo = eventInfo.Value as List<AlarmInfo>;
                        alarmHistoryPanel.AddNewControl(newAlarmInfo);
                    }
                }
            }
        }

        #region Protected Methods

        /// <summary>
        /// Sends the perform action request asynchronous.
        /// </summary>
        /// <param name="actionId">The action identifier.</param>
        /// <param name="arguments">The arguments.</param>
        internal void SendPerformActionRequestAsync(string actionId, object arguments)
        {
            // The response arrives later in NotifyAsyncRequestFinish instead of being returned
            // here.
            PerformActionRqst performActionRequest = new PerformActionRqst(this.panelId) { ActionId = actionId, Arguments = arguments };
            this.SendRequestAsync(new UiRequestMessage[] { performActionRequest });
        }

        /// <summary>
        /// Notifies the async request finish.
        /// </summary>
        /// <param name="responseMessages">The response messages.</param>
        protected override void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
            if (responseMessages != null && responseMessages.Length != 0)
            {
                // Only the first response is examined.
                PerformActionRspExt performActionResponse = responseMessages[0] as PerformActionRspExt;
                PerformActionRspExt performActionRsp1 = performActionResponse;

                // Only the upload action is handled; responses with any other ActionId are
                // ignored.
                if (performActionResponse != null && performActionRsp1.ActionId == "UploadAlarmHistory")
                {
                    // If Result is not a List<AlarmInfo>, null is passed and the panel shows the
                    // "no alarms" label.
                    alarmHistoryPanel.AddNewControl(performActionRsp1.Result as List<AlarmInfo>);
                }
            }
        }
        #endregion Protected Methods
    }
}

// Stand-in for the maker's DTM framework: the HMI presenter of the notification history panel: a "NewNotification" its business
// presenter pushes (the notifications, or true: one changed) has the panel show the notifications anew.
using System.Linq;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace DiagnosticPanel.Panels
{
    public class NotificationHistoryPanelPresenter : BaseNotificationPanelPresenter
    {
        public NotificationHistoryPanelPresenter(string panelId, NotificationHistoryPanel panel)
            : base(panelId, panel)
        {
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            base.SetMessagesFromExternal(eventMessages);
            if (eventMessages != null && eventMessages.OfType<EventInfo>().Any(e => e.InfoId == "NewNotification" && !false.Equals(e.Value)))
            {
                (Panel as NotificationHistoryPanel)?.ShowNotifications();
            }
        }
    }
}

// Stand-in for the maker's DTM framework: the notification history panel (e.g. the drive's fault history): its business presenter
// (a DiagnosticPresenter.BaseNotificationBusinessPresenter) initializes ("Initialize") and answers its notifications (by slot, in
// slot order); for each the panel asks its probable cause, troubleshooting link and parameters ("GetProbableCause",
// "GetTroubleshootLink", "GetNotificationParameterList") and shows them one under the other; a "NewNotification" shows them anew.
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonFmkHmiLib.ConstantsPanel;
using DiagnosticPresenter;
using GUILibraryInterfaces.UIPresenter;

namespace DiagnosticPanel.Panels
{
    public class NotificationHistoryPanel : BaseNotificationPanel
    {
        private List<KeyValuePair<string, FontStyle>> shown = new List<KeyValuePair<string, FontStyle>>();

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new NotificationHistoryPanelPresenter(id, this);
            }
            return SketchViewPresenter;
        }

        protected override void InitializePanel()
        {
            base.InitializePanel();
            (SketchViewPresenter as BaseNotificationPanelPresenter)?.SendGetInfoRequest("Initialize");
            ShowNotifications();
        }

        /// <summary>
        /// Shows the notifications the business presenter answers, each with its details: asked on the caller's thread (where
        /// the business presenter's event comes from), shown on the panel's, only when they differ from those shown.
        /// </summary>
        public void ShowNotifications()
        {
            var presenter = SketchViewPresenter as BaseNotificationPanelPresenter;
            var notifications = presenter?.SendPerformActionRequest("GetNotification", null) as IDictionary<int, FaultInfo>;
            var lines = new List<KeyValuePair<string, FontStyle>>();
            foreach (var notification in notifications?.ToArray() ?? new KeyValuePair<int, FaultInfo>[0])
            {
                var fault = notification.Value;
                lines.Add(Line(fault.TimeStamp + "   " + fault.Code + "   " + fault.LongLabel + "   " + fault.ModuleId, FontStyle.Bold));
                lines.Add(Line("Probable cause: " + presenter.SendPerformActionRequest("GetProbableCause", new object[] { fault.Code }), FontStyle.Regular));
                var link = presenter.SendPerformActionRequest("GetTroubleshootLink", new object[] { fault.Code }) as string;
                if (!string.IsNullOrEmpty(link))
                {
                    lines.Add(Line("Troubleshooting: " + link, FontStyle.Regular));
                }
                var parameters = SupportsParameterList
                    ? presenter.SendPerformActionRequest("GetNotificationParameterList", new object[] { fault.Code, notification.Key }) as DataTable
                    : null;
                foreach (DataRow row in parameters?.Rows.Cast<DataRow>() ?? Enumerable.Empty<DataRow>())
                {
                    lines.Add(Line("      " + string.Join("   ", row.ItemArray), FontStyle.Regular));
                }
            }
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => Show(lines)));
                return;
            }
            Show(lines);
        }

        private static KeyValuePair<string, FontStyle> Line(string text, FontStyle style)
        {
            return new KeyValuePair<string, FontStyle>(text.Trim(), style);
        }

        private void Show(List<KeyValuePair<string, FontStyle>> lines)
        {
            if (IsDisposed || lines.SequenceEqual(shown))
            {
                return;
            }
            shown = lines;
            ClearControls();
            foreach (var line in lines)
            {
                AddControl(new LabelUserControl { Id = line.Key, LabelText = line.Key, LabelFont = new Font(Font, line.Value), Height = 22 });
            }
        }
    }
}

// Stand-in for the maker's DTM framework: the base of the notification history panels (alarms, faults): its headers, the padding of
// its list of notifications (AddControl, ClearControls), whether it shows a notification's parameters; InitializePanel runs on its first BuildLayout.
using System.Collections.Generic;
using System.Windows.Forms;
using CommonFmkHmiLib.ConstantsPanel;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;

namespace DiagnosticPanel.Panels
{
    public class BaseNotificationPanel : SketchViewBase
    {
        private readonly FlowLayoutPanel notificationArea = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private bool initialized;

        public BaseNotificationPanel()
        {
            Controls.Add(notificationArea);
            // The notifications stay as wide as the list when it is resized (e.g. once the panel is shown in its place).
            notificationArea.Resize += (sender, e) =>
            {
                foreach (Control control in notificationArea.Controls)
                {
                    control.Width = System.Math.Max(100, notificationArea.ClientSize.Width - 25);
                }
            };
        }

        public string Header { get; set; }

        public string Header2 { get; set; }

        public string TimeLabel { get; set; }

        public Padding NotificationAreaPadding
        {
            get { return notificationArea.Padding; }
            set { notificationArea.Padding = value; }
        }

        public bool SupportsParameterList { get; set; } = true;

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new BaseNotificationPanelPresenter(id, this);
            }
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            if (!initialized)
            {
                initialized = true;
                InitializePanel();
            }
        }

        public override void Unload()
        {
            initialized = false;
            base.Unload();
        }

        /// <summary>Removes the notifications shown.</summary>
        protected void ClearControls()
        {
            foreach (Control control in notificationArea.Controls)
            {
                control.Dispose();
            }
            notificationArea.Controls.Clear();
        }

        protected void AddControls(IEnumerable<INotificationControl> notifications)
        {
            foreach (var notification in notifications)
            {
                AddControl(notification);
            }
        }

        /// <summary>Shows a notification at the end of the list, as wide as the list.</summary>
        protected void AddControl(INotificationControl notification)
        {
            var control = notification as Control;
            if (control != null)
            {
                control.Width = System.Math.Max(100, notificationArea.ClientSize.Width - 25);
                notificationArea.Controls.Add(control);
            }
        }

        protected virtual void InitializePanel()
        {
            if (SketchViewPresenter == null)
            {
                CreateHMIPresenter(panelId);
            }
        }
    }
}

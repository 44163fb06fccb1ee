// Stand-in for the maker's DTM framework: the base of the notification history panels (alarms, faults): its headers, the padding of
// its notification area, whether it shows a notification's parameters; InitializePanel runs on its first BuildLayout.
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;

namespace DiagnosticPanel.Panels
{
    public class BaseNotificationPanel : SketchViewBase
    {
        private bool initialized;

        public string Header { get; set; }

        public string Header2 { get; set; }

        public string TimeLabel { get; set; }

        public Padding NotificationAreaPadding
        {
            get { return Padding; }
            set { Padding = value; }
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

        protected virtual void InitializePanel()
        {
            if (SketchViewPresenter == null)
            {
                CreateHMIPresenter(panelId);
            }
        }
    }
}

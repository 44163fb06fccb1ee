// Stand-in for the maker's DTM framework: the alarm group settings dialog box: whether the motor runs (its business presenter's
// "MotorRunning" answer, asked when the dialog is built, and its "MotorRunning" events), while the alarms' groups are set in
// the grid panel "AlarmSettingsPanel" it holds.
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.UIPresenter;

namespace CommonDtmPanels.Dialogs
{
    public class AlarmGroupSettingsDialog : PSDialogBoxGeneric
    {
        private const string MotorRunningInfoId = "MotorRunning";

        private const string AlarmSettingsPanelId = "AlarmSettingsPanel";

        private readonly CheckBox motorRunning = new CheckBox { Name = "MotorRunning", Text = "Motor running", Enabled = false, Dock = DockStyle.Top };

        private HMIPresenter presenter;

        public AlarmGroupSettingsDialog()
        {
            Title = "Alarm group settings";
            Controls.Add(motorRunning);
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            return presenter ?? (presenter = new AlarmGroupSettingsDialogPresenter(id, this));
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            var grid = GetPanel(AlarmSettingsPanelId);
            if (grid != null && grid.Parent != this)
            {
                grid.Dock = DockStyle.Fill;
                Controls.Add(grid);
                grid.BringToFront();
                grid.BuildLayout(context);
            }
            ShowMotorRunning(CreateHMIPresenter(panelId).GetInfo(MotorRunningInfoId));
        }

        /// <summary>Shows whether the motor runs (a bool), on the dialog's thread.</summary>
        public void ShowMotorRunning(object running)
        {
            if (!(running is bool))
            {
                return;
            }
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke((MethodInvoker)(() => ShowMotorRunning(running)));
                return;
            }
            motorRunning.Checked = (bool)running;
        }
    }
}

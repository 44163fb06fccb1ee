/*
 * Runs the drive's transistor tests through its presenter and shows the outcome of each. The
 * automatic test buttons call ExecuteAction with the motor flag and show the result next to the
 * button. Pressing a transistor toggle first asks the presenter for the manual-test precondition
 * and the safety acceptance, and only then starts or stops that transistor's test. The report
 * check boxes send their state to the presenter, and UpdateCbStatus sets them from the drive's
 * side under the settingCheckBoxes flag so those changes are not sent back. BuildLayout reads the
 * test status, so the presenter must exist before the layout is built.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using MimeRa.Properties;
using NeraSketchViewCommon;

namespace MimeRa.Services.AutotestControls
{
    /// <summary>
    /// Power transistor (IGBT) tests of the drive: the automatic tests with and without the motor,
    /// and the manual test that switches one transistor (T1 to T6) at a time, allowed once both
    /// automatic tests passed and the user accepted the safety warning. Each result is shown as the
    /// drive reports it; the check boxes put the tests in the drive report.
    /// </summary>
    public class IGBTWithMotorUC : SketchViewBase
    {
        /// <summary>
        /// Names of the manual test toggles; each name is also the id sent when that toggle starts
        /// or stops its test.
        /// </summary>
        private static readonly string[] Transistors = { "T1", "T2", "T3", "T4", "T5", "T6" };

        /// <summary>
        /// Null until CreateHMIPresenter runs; every click handler and BuildLayout dereference it.
        /// </summary>
        private IgbtWithMotorUCPresenter presenter;
        private readonly Button btnTestWithoutMotor = new Button { Text = "Test without motor", Size = new Size(160, 28) };
        private readonly Button btnTestWithMotor = new Button { Text = "Test with motor", Size = new Size(160, 28) };
        private readonly Label lblWithoutMotorResult = new Label { AutoSize = true };
        private readonly Label lblWithMotorResult = new Label { AutoSize = true };
        /// <summary>
        /// The Name of each report check box is the id exchanged with the presenter in both
        /// directions: WOM, WM or MAN.
        /// </summary>
        private readonly CheckBox cbWithoutMotor = new CheckBox { Name = "WOM", Text = "Add to drive report", AutoSize = true };
        private readonly CheckBox cbWithMotor = new CheckBox { Name = "WM", Text = "Add to drive report", AutoSize = true };
        private readonly CheckBox cbManual = new CheckBox { Name = "MAN", Text = "Add to drive report", AutoSize = true };
        private readonly Button btnClear = new Button { Text = "Clear", Size = new Size(60, 28) };
        private readonly GroupBox gbManual = new GroupBox { Text = "Manual test", Size = new Size(520, 100) };
        private readonly Label lblManualResult = new Label { AutoSize = true };
        /// <summary>
        /// True while UpdateCbStatus sets check boxes, so their CheckedChanged handlers do not echo
        /// the value back to the presenter.
        /// </summary>
        private bool settingCheckBoxes;

        public IGBTWithMotorUC()
        {
            panelId = "IGBTWithMotorUC";
            BackColor = Color.White;
            var image = new PictureBox { Image = Resources.IGBT_with_motor, SizeMode = PictureBoxSizeMode.Zoom, Size = new Size(200, 120) };
            // Three columns: each automatic test row is its button, result label and report check
            // box, while the picture and the manual group span all three.
            var layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, AutoScroll = true, Padding = new Padding(10) };
            layout.Controls.Add(image);
            layout.SetColumnSpan(image, 3);
            layout.Controls.AddRange(new Control[] { btnTestWithoutMotor, lblWithoutMotorResult, cbWithoutMotor, btnTestWithMotor, lblWithMotorResult, cbWithMotor });
            var transistors = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (string transistor in Transistors)
            {
                // A check box drawn as a button stays pressed while its transistor's test runs.
                var button = new CheckBox { Name = transistor, Text = transistor, Appearance = Appearance.Button, Size = new Size(50, 28), TextAlign = ContentAlignment.MiddleCenter };
                button.Click += Transistor_Click;
                transistors.Controls.Add(button);
            }
            transistors.Controls.Add(btnClear);
            transistors.Controls.Add(lblManualResult);
            transistors.Controls.Add(cbManual);
            gbManual.Controls.Add(transistors);
            layout.Controls.Add(gbManual);
            layout.SetColumnSpan(gbManual, 3);
            Controls.Add(layout);
            btnTestWithoutMotor.Click += (s, e) => ShowResult(lblWithoutMotorResult, presenter.ExecuteAction(false));
            btnTestWithMotor.Click += (s, e) => ShowResult(lblWithMotorResult, presenter.ExecuteAction(true));
            // Clear sends the CLEAR id with start false through the same manual action and shows
            // its result.
            btnClear.Click += (s, e) => LaunchManualTest("CLEAR", false);
            foreach (CheckBox cb in new[] { cbWithoutMotor, cbWithMotor, cbManual })
            {
                // Copied into a local so each handler sends the name and state of its own check
                // box.
                CheckBox checkBox = cb;
                checkBox.CheckedChanged += (s, e) =>
                {
                    if (!settingCheckBoxes)
                    {
                        presenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { checkBox.Name, checkBox.Checked });
                    }
                };
            }
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new IgbtWithMotorUCPresenter(id, this);
                presenter = SketchViewPresenter as IgbtWithMotorUCPresenter;
            }
            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            SetTestButtonStatus("GetTestStatus", presenter.SendGetInfoRequest("GetTestStatus"));
        }

        /// <summary>The tests can run only while the drive is online.</summary>
        public void SetTestButtonStatus(string infoId, object newValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetTestButtonStatus(infoId, newValue)));
                return;
            }
            // Anything but a boolean true, including null when no answer came, disables both
            // automatic tests and the manual group.
            bool enabled = newValue is bool && (bool)newValue;
            btnTestWithoutMotor.Enabled = btnTestWithMotor.Enabled = gbManual.Enabled = enabled;
        }

        /// <summary>Shows whether a test is in the drive report (the check box named by id: WOM, WM or MAN).</summary>
        public void UpdateCbStatus(bool value, string id)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => UpdateCbStatus(value, id)));
                return;
            }
            // The flag is cleared after the loop; an id that matches no check box changes nothing.
            settingCheckBoxes = true;
            foreach (CheckBox cb in new[] { cbWithoutMotor, cbWithMotor, cbManual })
            {
                if (cb.Name == id)
                {
                    cb.Checked = value;
                }
            }
            settingCheckBoxes = false;
        }

        private void Transistor_Click(object sender, EventArgs e)
        {
            var button = (CheckBox)sender;
            // AutoCheck has already toggled the box when Click fires, so Checked true means the
            // user just pressed it on; releasing it skips the checks and stops the test.
            if (button.Checked)
            {
                // The safety answer is asked for only after the precondition holds; a non-boolean
                // answer counts as false.
                bool preconditions = presenter.SendGetInfoRequest("GetManualTestPrecondition") is bool passed && passed;
                bool accepted = preconditions && presenter.SendGetInfoRequest("SafetyResult") is bool ok && ok;
                if (!accepted)
                {
                    button.Checked = false;
                    // A failed precondition shows the auto-test-not-done text; a refused safety
                    // warning only clears the result.
                    lblManualResult.Text = preconditions ? string.Empty : Resources.IGBT_Precondition_AutoTestNotDone;
                    return;
                }
            }
            LaunchManualTest(button.Name, button.Checked);
        }

        private void LaunchManualTest(string transistor, bool start)
        {
            object[] result = presenter.ExecuteAction(transistor, start);
            ShowResult(lblManualResult, result);
        }

        private static void ShowResult(Label label, object[] result)
        {
            // Expects { success, DiagnosticsInfo }. For example, a null result, a one-element
            // array or a second element of another type shows the not-completed text; otherwise
            // the reported State is shown.
            var info = result != null && result.Length > 1 ? result[1] as DiagnosticsInfo : null;
            label.Text = info == null ? Resources.IGBT_TEST_NOT_COMPLETED : info.State.ToString();
        }
    }
}

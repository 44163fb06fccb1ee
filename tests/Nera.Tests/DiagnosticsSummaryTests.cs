/*
 * Opens diagnostics panels and dialogs on a freshly loaded application and checks that they follow
 * changes to model and environment attributes. Each test sets attribute values with `ChangeFrom`,
 * opens the panel by id in a `MainForm` through `Open`, and reads the result from the panel's
 * controls, with `Row` used for the summary's value list. Changes made after the panel is shown
 * reach the controls only once `Application.DoEvents` has processed the pending messages, so each
 * such check pumps messages before asserting. The last test also pins how the last alarm's packed
 * date and time words are shown.
 */
using System.Linq;
using System.Windows.Forms;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class DiagnosticsSummaryTests
    {
        private const string DeviceId = "DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Returns a shown window whose current panel is the one with `panelId`; `Single` throws if
        /// no panel or more than one has that id. The caller owns the window and disposes it.
        /// </summary>
        private static MainForm Open(FrameApplication application, string panelId)
        {
            var window = new MainForm(application);
            window.Show();
            window.ShowPanel(application.Panels.Single(p => p.Id == panelId));
            // Lets the queued messages run so the panel is built before `CurrentPanel` is checked.
            Application.DoEvents();
            Assert.NotNull(window.CurrentPanel);
            return window;
        }

        internal static string Row(MainForm window, string id)
        {
            // Searches the panel's controls recursively for exactly one `ListView` named "Values".
            var values = window.CurrentPanel.Controls.Find("Values", true).OfType<ListView>().Single();
            // Items are looked up by key, and the second column holds the value; a missing key
            // gives null, so reading `SubItems` throws.
            return values.Items[id].SubItems[1].Text;
        }

        [Fact]
        public void TheDiagnosticsSummaryShowsTheLastAlarmAndFollowsTheDrivesState()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice(DeviceId).ParametersManager;
            // Set before the panel opens, so the first display already shows alarm 4's text.
            model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#LALR|ATB#Value").ChangeFrom(this, (ushort)4);

            using (var window = Open(application, "DiagnosticsSummaryPanel"))
            {
                Assert.Equal("Dry running alarm [DRYA]", Row(window, "LastAlarm"));
                // Offline the drive state shows "---" until the state changes.
                Assert.Equal("---", Row(window, "DriveState"));

                var state = model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#HMIS|ATB#Value");
                state.ChangeFrom(this, (ushort)3);
                Application.DoEvents();
                // The expected text is taken from the attribute's own displayed value rather than
                // from a fixed string.
                Assert.Equal(state.AsDisplayedValue(), Row(window, "DriveState"));
            }
        }

        [Fact]
        public void TheOperatePanelOpenedFromTheTreeBuildsItsPresentersOperateModel()
        {
            var application = new FrameApplication().Load();
            using (Open(application, "OperatePanel"))
            {
                var presenter = Assert.IsType<CalbeNor.Operate.DrarovoOperateBusinessPresenter>(application.GuiManager.GetPanelData("OperatePanel").Presenter);
                // The model's `Presenter` must be the very presenter that owns it, which checks
                // the back link between the two.
                Assert.Same(presenter, Assert.IsType<CalbeNor.Operate.DrarovoOperateModel>(presenter.Model).Presenter);
            }
        }

        [Fact]
        public void TheAlarmGroupSettingsDialogFollowsWhetherTheMotorRuns()
        {
            var application = new FrameApplication().Load();
            var running = application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#DeviceStates|PRM#MotorRunning|ATB#value");
            // The environment attribute is set before the dialog opens, so the check box starts
            // checked.
            running.ChangeFrom(this, true);
            using (var window = Open(application, "AlarmGrpSettingsDialog"))
            {
                var motorRunning = window.CurrentPanel.Controls.Find("MotorRunning", true).OfType<CheckBox>().Single();
                Assert.True(motorRunning.Checked);

                running.ChangeFrom(this, false);
                Application.DoEvents();
                Assert.False(motorRunning.Checked);
            }
        }

        [Fact]
        public void AnAlarmAssignedToAGroupInTheSettingsWritesTheGroupsDefinitionWord()
        {
            var application = new FrameApplication().Load();
            var group3 = application.FindDevice(DeviceId).ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#A3C0|ATB#Value");
            // Group 3's definition word holds one bit per alarm.
            group3.ChangeFrom(this, (ushort)1); // the first alarm (bit 0) is in group 3 already
            using (var window = Open(application, "AlarmGrpSettingsDialog"))
            {
                var dialog = window.CurrentPanel.GetHMIPresenter("AlarmGrpSettingsDialog");
                // The second alarm (row 1, bit 1) joins group 3 (column 4).
                dialog.SetInfo("UpdateGridTable", new ZenvaRio.AlarmGrpSetting { Rowno = 1, Columnno = 4, ValofCell = true });
                dialog.SetInfo("UpdateParamModel", null);
                // Bit 0 already set plus bit 1 added gives 1 | 1 << 1 = 3.
                Assert.Equal("3", group3.AsString());
            }
        }

        [Fact]
        public void TheLastAlarmShowsItsDateAndTimeOnceAfterTheAlarmAndThenItsDateChange()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice(DeviceId).ParametersManager;
            model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#LALR|ATB#Value").ChangeFrom(this, (ushort)4);
            // The date word packs day in the low five bits, month from bit 5 and year from bit 9:
            // 15 + 6·32 + 24·512 = 12495, shown as 15/06/24.
            model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#LAMD|ATB#Value").ChangeFrom(this, (ushort)(15 | 6 << 5 | 24 << 9));
            // The time word holds the hour in the high byte and the minute in the low byte: 10·256
            // + 30 = 2590, shown as 10:30.
            model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#LADM|ATB#Value").ChangeFrom(this, (ushort)(10 << 8 | 30));

            using (var window = Open(application, "DiagnosticsSummaryPanel"))
            {
                Assert.Equal("Dry running alarm [DRYA]   15/06/24   10:30", Row(window, "LastAlarm"));
                model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#LALR|ATB#Value").ChangeFrom(this, (ushort)1);
                // Only the day changes (16 instead of 15), so the row shows the new alarm with
                // 16/06/24 and the same time 10:30.
                model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#LAMD|ATB#Value").ChangeFrom(this, (ushort)(16 | 6 << 5 | 24 << 9));
                Application.DoEvents();
                Assert.Equal("Drive thermal state alarm [THA]   16/06/24   10:30", Row(window, "LastAlarm"));
            }
        }
    }
}

/*
 * Checks layout and behaviour of drive panels hosted in a MainForm: which controls show, where
 * they sit, and how typed or model-side changes travel. Tests set model values with
 * Value(...).ChangeFrom before or after opening a panel. Where the panel reacts later, they poll
 * with WaitFor before asserting. Open, Find, Validate, Value, WaitFor and All come from
 * PumpPanelTests.
 */
using System.Linq;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using Frame;
using Microsoft.VisualBasic.PowerPacks;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class PanelLayoutTests
    {
        [Fact]
        public void DryRunningShowsItsControlsAboveItsShapesAndTakesAValue()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "DryRunningUC");
                var dryd = Find<SketchviewUserControl>(panel, "drydsketchviewUserControl5");
                // With the shape container hidden, a point 2 pixels inside DRYD's corner must hit
                // DRYD itself, so no shape or sibling lies above it.
                Assert.False(Find<ShapeContainer>(panel, "shapeContainer1").Visible);
                Assert.Same(dryd, dryd.Parent.GetChildAtPoint(dryd.Location + new System.Drawing.Size(2, 2)));

                // DRYM is set to PWR before the edit, and DRYD must then take the validated text
                // as the same string.
                Value(application, "DRYM").ChangeFrom(this, "PWR");
                dryd.Value = "12";
                Validate(dryd);
                Assert.Equal("12", Value(application, "DRYD").AsString());
            }
        }

        [Fact]
        public void TheMultiDriveSlavesUpDownsKeepAUsableHeight()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var accp = Find<SketchviewUserControl>(Open(application, window, "BoosterControlSettingNvsdSlave"), "accpsketchviewUserControl");
                // The up-down inside ACCP must be at least 16 pixels high; the height is reported
                // on failure.
                Assert.True(accp.ValueControl.Height >= 16, "height " + accp.ValueControl.Height);
            }
        }

        [Fact]
        public void MotorControlsPagesFillThePanelBelowItsNavigation()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "MotorControlHMIPanel");
                var pages = Find<Panel>(panel, "pnlMotorParams");
                // DoEvents lets pending layout messages run so the docked panel's size is settled
                // before it is measured.
                Application.DoEvents();
                Assert.Equal(DockStyle.Fill, pages.Dock);
                // Fill docking alone does not prove space: the page area must exceed 320 by 120
                // pixels and start below the navigation panel.
                Assert.True(pages.Width > 320 && pages.Height > 120, pages.Size.ToString());
                Assert.True(pages.Top >= Find<Panel>(panel, "pnlPageNavigation").Bottom);
            }
        }

        [Fact]
        public void TheMultiDriveMasterShowsTheRowsOfItsMethodAndCondition()
        {
            var application = new FrameApplication().Load();
            // BCM is set before the window opens, so the master panel opens with it in place.
            Value(application, "BCM").ChangeFrom(this, "YES");
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "BoosterControlSettingNvsdMaster");
                var bsdh = Find<SketchviewUserControl>(panel, "bsdhSketchViewUserControl");
                Value(application, "MPST").ChangeFrom(this, "AMC");
                Value(application, "BSDC").ChangeFrom(this, "OPT");
                // The panel follows MPST and BSDC after they change, so the test waits for BSDH to
                // show; with BSDC at OPT the energy-optimised choice must be checked.
                WaitFor(() => bsdh.Visible);
                Assert.True(bsdh.Visible);
                Assert.True(Find<RadioButton>(panel, "rdEnergyOptimized").Checked);
            }
        }

        [Fact]
        public void TheMultiDriveMasterShowsTheRowsOfTheModelsMethodWhenOpened()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "BoosterControlSettingNvsdMaster");
                // Opened without MPST and BSDC changed, the panel must show rdSpeed and hide
                // rdEnergyOptimized.
                Assert.True(Find<RadioButton>(panel, "rdSpeed").Visible);
                Assert.False(Find<RadioButton>(panel, "rdEnergyOptimized").Visible);
            }
        }

        [Fact]
        public void TheLevelAndBoosterControlDisplaysLoadTheViewOfMpsa()
        {
            var application = new FrameApplication().Load();
            Value(application, "MPSA").ChangeFrom(this, "NVSD");
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "LevelControlDisplayBasePanel");
                var container = (Panel)panel.Controls.Find("panelContainer", true).First();
                // The display is added to panelContainer after the panel opens, so the test waits
                // for a child before requiring exactly one of the NVSD class.
                WaitFor(() => container.Controls.Count > 0);
                Assert.IsType<MimeRa.Diagnostic.LevelControlNVSDDisplay>(container.Controls.Cast<Control>().Single());

                Value(application, "MPSA").ChangeFrom(this, "VNDOL");
                // Changing MPSA while open swaps the display; the wait is for the new class, and
                // Single then requires the old one to be gone.
                WaitFor(() => container.Controls.Cast<Control>().Any(c => c is MimeRa.Diagnostic.LevelControlDisplayNDOL));
                Assert.IsType<MimeRa.Diagnostic.LevelControlDisplayNDOL>(container.Controls.Cast<Control>().Single());

                Value(application, "MPSA").ChangeFrom(this, "NVSDR");
                // NVSDR is checked through the booster base panel, opened after the change.
                container = (Panel)Open(application, window, "BoosterControlDisplayBasePanel").Controls.Find("panelContainer", true).First();
                WaitFor(() => container.Controls.Count > 0);
                Assert.IsType<MimeRa.Diagnostic.BoosterControlDisplayV2>(container.Controls.Cast<Control>().Single());
            }
        }

        [Fact]
        public void TheMultiDriveLevelControlsFlowSensorButtonFollowsAdvancedLcst()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "LevelControlHMIPanel2");
                // The flow sensor controls sit on the second tab, selected before the values
                // change.
                Find<TabControl>(panel, "tabControl1").SelectedIndex = 1;
                var button = Find<Button>(panel, "btnConfigureFS1A");
                Value(application, "LCST").ChangeFrom(this, "ADV");
                Value(application, "FS1A").ChangeFrom(this, "AI1");
                // The configure button must show with LCST at ADV and FS1A on AI1; going back to
                // BASIC must hide it and the FS1A control.
                WaitFor(() => button.Visible);
                Assert.True(button.Visible);
                Value(application, "LCST").ChangeFrom(this, "BASIC");
                WaitFor(() => !button.Visible);
                Assert.False(Find<SketchviewUserControl>(panel, "FS1ASketchviewUserControl").Visible);
            }
        }

        [Fact]
        public void BoosterVndolTakesANumberInItsSettingsAndRefusesOneOutOfRange()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var bsbt = Find<SketchviewUserControl>(Open(application, window, "BoosterControlSettingVndol"), "bsbtSketchViewUserControl");
                // BSBT must edit through a TextBox; 25 is stored, while 70000 is refused on
                // validation, leaving 25 in place.
                Assert.IsType<TextBox>(bsbt.ValueControl);
                bsbt.Value = "25";
                Validate(bsbt);
                Assert.Equal("25", Value(application, "BSBT").AsString());
                bsbt.Value = "70000";
                Validate(bsbt);
                Assert.Equal("25", Value(application, "BSBT").AsString());
            }
        }

        [Fact]
        public void TheMultimeterRecordsAComponentsResult()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "MultimeterControl");
                var model = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager;
                // Reads a result by id from MaintenanceReportCfg; "D3Res" reads the value of
                // PRM#D3Res.
                System.Func<string, string> result = id => model.GetAttribute("MDL#DeviceParameters|CFG#MaintenanceReportCfg|PRM#" + id + "|ATB#Value").AsString();
                Find<RadioButton>(panel, "D3_OK").PerformClick();
                Assert.Equal("Passed", result("D3Res"));
                Find<RadioButton>(panel, "T1_NOK").PerformClick();
                Assert.Equal("NotPassed", result("T1Res"));
                // One component marked not passed makes the overall MultimeterTestRes NotPassed.
                Assert.Equal("NotPassed", result("MultimeterTestRes"));

                // All OK on the MCE panel is found by its text in the table layout; it must set T1
                // and the overall result back to Passed.
                Open(application, window, "MultiMeterMCEControl").Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<Button>().First(b => b.Text == "All OK").PerformClick();
                Assert.Equal("Passed", result("T1Res"));
                Assert.Equal("Passed", result("MultimeterTestRes"));
            }
        }

        [Fact]
        public void TheMultiDriveDisplaysTakeMoreDrivesOrAHigherDeviceIdThanTheirSixTiles()
        {
            var application = new FrameApplication().Load();
            Value(application, "MPSA").ChangeFrom(this, "NVSD");
            using (var window = new MainForm(application))
            {
                // Feeds a display one diagnostic event as from outside: a DiagControlInfo with id
                // and value, wrapped in an EventInfo named after the display, handed to the HMI
                // presenter of the display cast to DiagCommonPanel.
                System.Action<Control, string, string> send = (display, id, value) =>
                    ((CommonDtmPanels.Ethernet.Diag.DiagCommonPanel)display).GetHMIPresenter(null).SetMessagesFromExternal(new KernelInterfaces.Techno.UiEventMessage[]
                    {
                        new UIMessagesLibrary.UISpecificMessages.EventInfo(display.Name) { InfoId = id, Value = new CommonDtmShared.Ethernet.DiagControlInfo { Id = id, Value = value } },
                    });
                var container = (Panel)Open(application, window, "LevelControlDisplayBasePanel").Controls.Find("panelContainer", true).First();
                WaitFor(() => container.Controls.Count > 0);
                // There are no assertions: each send must be taken without throwing, on the level
                // display and then the booster display.
                send(container.Controls[0], "MPGN", "0");
                send(container.Controls[0], "MGID", "7");

                Value(application, "MPSA").ChangeFrom(this, "NVSDR");
                container = (Panel)Open(application, window, "BoosterControlDisplayBasePanel").Controls.Find("panelContainer", true).First();
                WaitFor(() => container.Controls.Count > 0);
                send(container.Controls[0], "dtmCtrlD2DRegisteredDev", "254");

                var level = Open(application, window, "LevelControlDisplayV2");
                send(level, "dtmCtrlD2DRegisteredDev", "254");
                // The same display gets a registered count of 254 and then 0, so it must cope with
                // both a large and an empty count.
                send(level, "dtmCtrlD2DRegisteredDev", "0");
                send(level, "dtmCtrlD2DDeviceId", "7");
            }
        }
    }
}

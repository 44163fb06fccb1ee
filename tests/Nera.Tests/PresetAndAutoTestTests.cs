/*
 * Tests for the fault and alarm parameter configuration, the IGBT test without motor, preset
 * application and export, the parameter selection dialog used by the scanner and preset grids, and
 * the diagnostic panels. Dialog answers are scripted through the static DialogBoxAnswers.Provider,
 * which Dispose clears after each test. Tests that need a drive connect through the menu and
 * disconnect in a finally block. Panels are shown in a real MainForm, and Application.DoEvents
 * lets pending window messages run before the controls are checked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ArchitectureLayer.Services;
using DD.FM.Architecture;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    /// <summary>
    /// xUnit calls Dispose after each test, which runs on its own instance.
    /// </summary>
    public class PresetAndAutoTestTests : IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            // The provider is static; clearing it stops one test's scripted answers from reaching
            // the next test.
            DialogBoxAnswers.Provider = null;
        }

        /// <summary>
        /// Flattens the items of every menu; entries are picked by Text.
        /// </summary>
        private IEnumerable<MenuEntry> MenuItems
        {
            get { return application.Menu.SelectMany(m => m.Items); }
        }

        /// <summary>Runs a menu entry's function and waits (bounded) for its service's end.</summary>
        private void RunFunction(string text, string serviceId)
        {
            application.Run(MenuItems.First(i => i.Text == text));
            var service = (AsynchronousService)application.FindDevice("DEV#Drive#DeviceModule.DD.Device").GetService(serviceId);
            // Polls at most 200 × 50 ms; the assert below turns a timeout into a failure.
            for (int i = 0; i < 200 && service.IsRunning; i++)
            {
                Thread.Sleep(50);
            }
            Assert.False(service.IsRunning);
        }

        [Theory]
        [InlineData("Configure fault parameters", "ConfigureFaultParameterService", "ConfigureParametersDialog")]
        [InlineData("Configure alarm parameters", "ConfigureAlarmParameterService", "ConfigureAlarmParametersDialog")]
        public void TheParameterConfigurationOffersEachGroupOnceHoweverOftenReopened(string text, string serviceId, string dialogId)
        {
            var offered = new List<int>();
            DialogBoxAnswers.Provider = (id, data) =>
            {
                // Only the dialog under test is answered; the recorded count is the number of
                // ConfigureParams entries offered in data[0].
                if (id != dialogId) return null;
                offered.Add(((List<UIMessagesLibrary.ConfigureParams>)data[0]).Count);
                // Answering CANCEL leaves the model unchanged between the two runs.
                return new object[] { new object[] { "CANCEL" } };
            };

            RunFunction(text, serviceId);
            RunFunction(text, serviceId);

            Assert.Equal(2, offered.Count);
            Assert.True(offered[0] > 0);
            // The second opening must offer the same count as the first, not an accumulated one;
            // the check above rules out an empty list, which would make this trivially equal.
            Assert.Equal(offered[0], offered[1]);
        }
            [Fact]
        public void TheIgbtTestWithoutMotorRunsOnTheDriveAndShowsItsResult()
        {
            application.Run(MenuItems.First(i => i.Text == "Connect"));
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // PWI1 is set on the drive before the panel opens so the panel reads it.
            drive.GetParameter("PWI1").Value = 0x2;
            try
            {
                using (var window = new MainForm(application))
                {
                    window.Show();
                    window.ShowPanel(application.Panels.Single(p => p.Id == "IGBTWithoutMotorUC"));
                    System.Windows.Forms.Application.DoEvents();
                    var button = All(window.CurrentPanel).OfType<System.Windows.Forms.Button>().Single(b => b.Name == "btnSrtTest");
                    // With that drive state the start button must be enabled.
                    Assert.True(button.Enabled);

                    button.PerformClick();

                    var report = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters").GetConfiguration("MaintenanceReportCfg");
                    // The test result is read from the MaintenanceReportCfg configuration, and
                    // MODE from the drive itself.
                    Assert.Equal("NOK", report.GetParameter("IGBT TestResult-WOM").GetAttribute("Value").AsString());
                    Assert.Equal(0x4F4Bu, drive.GetParameter("MODE").Value);
                }
            }
            finally
            {
                application.Run(MenuItems.First(i => i.Text == "Disconnect"));
            }
        }

        [Fact]
        public void APresetAppliedOnTheDriveEnablesTheExportOfConfPresetIni()
        {
            // A unique temp file receives the export; it is deleted in the finally block.
            var target = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".ini");
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id == "MessageDialogBox") return DD.FM.MsgBt.Ok;
                if (id != "SaveFileDialog") return null;
                // Constructing a SaveFileDialog with the offered Filter throws ArgumentException
                // on a malformed filter string, which checks the filter's form.
                using (new System.Windows.Forms.SaveFileDialog { Filter = ((GUILibraryInterfaces.DialogBox.FileDialogSettings)data[0]).Filter })
                {
                }
                ((GUILibraryInterfaces.DialogBox.FileDialogSettings)data[0]).SelectedFile = target;
                // The answer pairs 1 with the settings that now carry the selected file.
                return new object[] { 1, data[0] };
            };
            application.Run(MenuItems.First(i => i.Text == "Connect"));
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            try
            {
                using (var window = new MainForm(application))
                {
                    window.Show();
                    window.ShowPanel(application.Panels.Single(p => p.Id == "PresetSettingPg2"));
                    System.Windows.Forms.Application.DoEvents();
                    var export = All(window.CurrentPanel).OfType<System.Windows.Forms.Button>().Single(b => b.Name == "btnExport");
                    // Export stays disabled until a preset has been applied.
                    Assert.False(export.Enabled);

                    All(window.CurrentPanel).OfType<System.Windows.Forms.Button>().Single(b => b.Name == "SupplyCtlBtn").PerformClick();

                    // The preset file on the drive must hold exactly this ASCII text, and the
                    // export copies it unchanged.
                    Assert.Equal("[Preset]\r\nDEC=30\r\n", System.Text.Encoding.ASCII.GetString(drive.GetFile(Drive.SimulatedDrive.PresetConfigPath)));
                    Assert.True(export.Enabled);
                    export.PerformClick();
                    Assert.Equal("[Preset]\r\nDEC=30\r\n", System.IO.File.ReadAllText(target));
                }
            }
            finally
            {
                application.Run(MenuItems.First(i => i.Text == "Disconnect"));
                System.IO.File.Delete(target);
            }
        }

        /// <summary>Once the parameter selection dialog box shows, checks the parameters <paramref name="codes"/> in it and clicks OK.</summary>
        internal static IDisposable PickInSelectionDialog(params string[] codes)
        {
            // The returned IDisposable is held in a using block around the action that opens the
            // dialog.
            return DialogBoxes.ActOnce(
                () => System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().SelectMany(All).OfType<CommonDtmPanels.Dialogs.ParameterSelectionDialog>().FirstOrDefault(),
                dialog =>
                {
                    var list = All(dialog).OfType<System.Windows.Forms.CheckedListBox>().Single();
                    foreach (var code in codes)
                    {
                        // Items are matched on "CODE " with an ordinal prefix test, so DEC does
                        // not match a longer code; FindIndex gives -1 when nothing matches, and
                        // SetItemChecked throws on that index.
                        list.SetItemChecked(list.Items.Cast<string>().ToList().FindIndex(t => t.StartsWith(code + " ", StringComparison.Ordinal)), true);
                    }
                    All(dialog).OfType<System.Windows.Forms.Button>().Single(b => b.Text == "OK").PerformClick();
                });
        }

        [Theory]
        [InlineData("ModbusTcpIpPanelAdv", "ScannerOutPutGridPanel", "AdvCurrentIOScanOutputParametersGroup")]
        [InlineData("ModbusTcpIpPanel", "ScannerOutPutGridPanelBase", "CurrentIOScanOutputParametersGroup")]
        public void AParameterPickedInTheSelectionDialogJoinsTheScannersGridAndTheModel(string panelId, string gridId, string currentGroup)
        {
            using (var window = new MainForm(application))
            using (PickInSelectionDialog("DEC"))
            {
                window.Show();
                window.ShowPanel(application.Panels.Single(p => p.Id == panelId));
                System.Windows.Forms.Application.DoEvents();
                var grid = (CommonFmkHmiLib.FlatGridPanel.FlatGridPanel)application.GuiManager.GetPanel(gridId);
                // Row 0 is selected first; the picked parameter is expected in that row's second
                // cell.
                grid.Grid.Rows[0].Selected = true;

                grid.Grid.ContextMenuStrip.Items["Add"].PerformClick();

                Assert.Equal("DEC", grid.Grid.Rows[0].Cells[1].Value);
                var model = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters");
                Assert.Contains(model.GetGroup(currentGroup).GetParameters(), p => p.Id == "DEC");
            }
        }

        [Fact]
        public void AParameterPickedInTheSelectionDialogJoinsThePresetGridAndGroup()
        {
            using (var window = new MainForm(application))
            using (PickInSelectionDialog("HSP"))
            {
                window.Show();
                window.ShowPanel(application.Panels.Single(p => p.Id == "PresetSettingPg2"));
                System.Windows.Forms.Application.DoEvents();

                All(window.CurrentPanel).OfType<System.Windows.Forms.Button>().Single(b => b.Name == "btnAdd").PerformClick();
                System.Windows.Forms.Application.DoEvents();

                var model = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters");
                // The preset group already holds DEC, and HSP is appended after it.
                Assert.Equal(new[] { "DEC", "HSP" }, model.GetGroup("PresetParameterGroup").GetParameters().Select(p => p.Id));
                var grid = (CommonFmkHmiLib.HierarchicalGridPanel.GridPanel)application.GuiManager.GetPanel("PS3PresetPanel");
                // The preset grid must list HSP in its Code column.
                Assert.Contains(grid.Grid.Rows.Cast<System.Windows.Forms.DataGridViewRow>(), r => (string)r.Cells["Code"].Value == "HSP");
            }
        }

        [Fact]
        public void TheDiagnosticPanelsShowTheDrivesValues()
        {
            application.Run(MenuItems.First(i => i.Text == "Connect"));
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // FSPD and LALR are set on the drive before the diagnostic panel opens.
            drive.GetParameter("FSPD").Value = 2950;
            drive.GetParameter("LALR").Value = 4;
            try
            {
                using (var window = new MainForm(application))
                {
                    window.Show();
                    window.ShowPanel(application.Panels.Single(p => p.Id == "DiagnosticParametersPanel"));
                    System.Windows.Forms.Application.DoEvents();
                    Assert.Equal("2950", window.CurrentPanel.Controls.Find("label20", true).Single().Text);
                    // Given these drive values, label20 is expected to show 2950 and SUP1Lbl 241.
                    Assert.Equal("241", window.CurrentPanel.Controls.Find("SUP1Lbl", true).Single().Text);

                    window.ShowPanel(application.Panels.Single(p => p.Id == "DiagnosticsSummaryPanel"));
                    var values = window.CurrentPanel.Controls.Find("Values", true).OfType<System.Windows.Forms.ListView>().Single();
                    // The summary fills in asynchronously, so the loop polls up to 100 × 50 ms
                    // with DoEvents; ?. lets the loop continue while an item does not exist yet.
                    for (int i = 0; i < 100 && (values.Items["LastAlarm"]?.SubItems[1].Text != "Dry running alarm [DRYA]" || values.Items["NumberOfMotorStarts"]?.SubItems[1].Text != "42"); i++)
                    {
                        System.Windows.Forms.Application.DoEvents();
                        Thread.Sleep(50);
                    }
                    // LALR 4 is expected to appear as the dry running alarm, and the start count
                    // comes from the drive.
                    Assert.Equal("Dry running alarm [DRYA]", values.Items["LastAlarm"].SubItems[1].Text);
                    Assert.Equal("42", values.Items["NumberOfMotorStarts"].SubItems[1].Text);
                }
            }
            finally
            {
                application.Run(MenuItems.First(i => i.Text == "Disconnect"));
            }
        }
    }
}

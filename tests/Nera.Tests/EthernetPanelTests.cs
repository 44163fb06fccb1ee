/*
 * Drives the Ethernet panels of the main window as a user would and checks the parameter model
 * they write into. Each test loads its own program, opens a panel through Open, finds controls by
 * name with Find, and fires the handlers that user input would raise through Raise. It then reads
 * model attributes by their full paths. Tests that use the IO scanner grid set the static
 * DialogBoxAnswers.Provider to answer the parameter selection dialog, and clear it in finally so
 * later tests see no answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonFmkHmiLib.FlatGridPanel;
using DD.FM.Architecture;
using EthetNet;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class EthernetPanelTests
    {
        private const string DeviceId = "DEV#Drive#DeviceModule.DD.Device";

        /// <summary>
        /// Searches all nested controls for the name; Single throws if no control of type T has it,
        /// or more than one does.
        /// </summary>
        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        /// <summary>
        /// Calls a non-public instance handler such as OnSelectionChangeCommitted by reflection,
        /// since setting SelectedItem or Text from code does not raise the commit or validation
        /// events that user input raises. A wrong handler name makes GetMethod return null and the
        /// call throw.
        /// </summary>
        private static void Raise(Control control, string handler)
        {
            control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// Shows the window before the panel and pumps pending messages with DoEvents so the
        /// panel's controls are created and filled before the test reads them.
        /// </summary>
        private static MainForm Open(FrameApplication application, string panelId)
        {
            var window = new MainForm(application);
            window.Show();
            window.ShowPanel(application.Panels.Single(p => p.Id == panelId));
            Application.DoEvents();
            Assert.NotNull(window.CurrentPanel);
            return window;
        }

        [Fact]
        public void TheQosPanelShowsTheModelsDscpValuesAndWritesTheUsersChoice()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice(DeviceId).ParametersManager;

            using (var window = Open(application, "EthernetQOSPanel"))
            {
                var enable = Find<ComboBox>(window.CurrentPanel, "EnableQOS");
                var urgent = Find<TextBox>(window.CurrentPanel, "UrgentPriority");
                // Screen texts and stored values differ: the panel shows "Disabled" while the
                // model is expected to hold "Disable".
                Assert.Equal("Enabled", enable.SelectedItem);
                Assert.Equal("55", urgent.Text);

                // Each change is followed by its handler; without Raise the model would keep the
                // old value.
                enable.SelectedItem = "Disabled";
                Raise(enable, "OnSelectionChangeCommitted");
                urgent.Text = "46";
                Raise(urgent, "OnValidated");

                Assert.Equal("Disable", model.GetAttribute("MDL#DeviceParameters|CFG#QOS|PRM#EnableQOS|ATB#Value").AsString());
                Assert.Equal("46", model.GetAttribute("MDL#DeviceParameters|CFG#QOS|PRM#UrgentPriority|ATB#Value").AsString());
            }
        }

        [Fact]
        public void TheDriveProfilesPanelWritesTheChosenProfileAndFallbackMode()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice(DeviceId).ParametersManager;

            using (var window = Open(application, "ProtocolsDriveProfilesEmbPanel"))
            {
                var profile = Find<ComboBox>(window.CurrentPanel, "cbIOProfile");
                var fallback = Find<ComboBox>(window.CurrentPanel, "cbFallbackMode");
                // Index 2 of the profile list is expected in the model as "Custom", and the
                // fallback text "Ramp stop" as "RMP" in ETHL.
                Assert.Equal(0, profile.SelectedIndex);
                Assert.Equal("Freewheel stop", fallback.SelectedItem);

                profile.SelectedIndex = 2;
                Raise(profile, "OnSelectionChangeCommitted");
                fallback.SelectedItem = "Ramp stop";
                Raise(fallback, "OnSelectionChangeCommitted");

                Assert.Equal("Custom", model.GetAttribute("MDL#DeviceParameters|CFG#IOScanningConfiguration|PRM#ModbusTCPIOProfile|ATB#Value").AsString());
                Assert.Equal("RMP", model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#ETHL|ATB#Value").AsString());
            }
        }

        [Fact]
        public void TheOptionBoardsDriveProfilesPanelWritesTheChosenFallbackMode()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice(DeviceId).ParametersManager;

            using (var window = Open(application, "ProtocolsDriveProfilesPanel"))
            {
                // The fallback list is not found by name; it is taken as the only DropDownList
                // combo among the direct children of the panel's first control, and Single throws
                // if there is not exactly one.
                var fallback = window.CurrentPanel.Controls[0].Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDownList);
                Assert.Equal("Freewheel stop", fallback.SelectedItem);

                fallback.SelectedItem = "Ramp stop";
                Raise(fallback, "OnSelectionChangeCommitted");

                // This panel writes the fallback mode to CLL, where the embedded panel writes
                // ETHL.
                Assert.Equal("RMP", model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#CLL|ATB#Value").AsString());
            }
        }

        [Fact]
        public void TheModbusTcpDiagnosticsAskTheDriveOverTheirOwnConnectionToTheSettingsAddress()
        {
            var application = new FrameApplication().Load();

            using (var window = Open(application, "ModbusTcpDiagnosticPanel"))
            {
                // ListView items are looked up by key, so "ipaddress" must be the item's name;
                // column 1 holds its value.
                var values = Find<ListView>(window.CurrentPanel, "Values");
                Assert.Equal("127.0.0.1", values.Items["ipaddress"].SubItems[1].Text);
            }
        }

        [Fact]
        public void TheDpacPasswordAccessManagementWritesTheModulesSecurityPolicy()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice(DeviceId).ParametersManager;

            using (var window = Open(application, "DpacPwdAccessManagementPanel"))
            {
                Assert.Equal("8", Find<TextBox>(window.CurrentPanel, "MinimumLength").Text);
                // Setting Checked from code raises CheckedChanged in WinForms, so no reflection
                // call is needed here.
                Find<CheckBox>(window.CurrentPanel, "SecurityEnabled").Checked = true;

                Assert.True(model.GetAttribute("MDL#DeviceParameters|CFG#SecurityPolicyConfiguration|PRM#SecurityPolicyPrmDpac|ATB#SecurityEnabled").AsBoolean());
            }
        }

        [Fact]
        public void AParameterAddedToTheIoScannerGridIsInTheModelAndTheOptionBoardsFile()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice(DeviceId).ParametersManager;
            // Every dialog gets the same answer: a list holding "ACC" and a null second element.
            DialogBoxAnswers.Provider = (id, data) => new object[] { new object[] { new List<string> { "ACC" }, null } };
            try
            {
                using (var window = Open(application, "ModbusTcpIpPanelAdv"))
                {
                    var grid = (FlatGridPanel)application.GuiManager.GetPanel("ScannerOutPutGridPanel");
                    // The output scanner grid starts with 32 rows.
                    Assert.Equal(32, grid.Grid.Rows.Count);
                    grid.Grid.Rows[0].Selected = true;
                    // Add acts on the selected row, which is why row 0 is selected first.
                    grid.Grid.ContextMenuStrip.Items["Add"].PerformClick();

                    Assert.Equal("ACC", grid.Grid.Rows[0].Cells[1].Value);
                    // The added parameter is expected as "9001" in P101 and, in the option card
                    // file, as a 16-bit value two bytes past the advanced scanning index.
                    Assert.Equal("9001", model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#P101|ATB#Value").AsString());
                    byte[] file = EthernetConfigurationFile.GetModel(application.FindDevice(DeviceId)).GetFileContent("ComOption", "V1", "");
                    Assert.Equal(9001, BitConverter.ToUInt16(file, new EtherNetConfConstantsV3().IoScanParam_Advanced_DataIndex + 2));
                }
            }
            finally
            {
                // Cleared in finally so a failing assertion cannot leave the answer in place for
                // later tests.
                DialogBoxAnswers.Provider = null;
            }
        }
        /// <summary>
        /// Runs for both the option card panel and the embedded panel, each with its own grid id.
        /// </summary>
        [Theory]
        [InlineData("ModbusTcpIpPanelAdv", "ScannerOutPutGridPanel")]
        [InlineData("ModbusTcpIpPanel", "ScannerOutPutGridPanelBase")]
        public void AParameterAddedAtAnOccupiedRowOfTheIoScannerMovesThatRowDown(string panelId, string gridId)
        {
            var application = new FrameApplication().Load();
            var picked = "ACC";
            // The lambda reads picked when the dialog is answered, so reassigning it before the
            // second Add makes that Add choose "DEC".
            DialogBoxAnswers.Provider = (id, data) => new object[] { new object[] { new List<string> { picked }, null } };
            try
            {
                using (var window = Open(application, panelId))
                {
                    var grid = (FlatGridPanel)application.GuiManager.GetPanel(gridId);
                    grid.Grid.Rows[0].Selected = true;
                    grid.Grid.ContextMenuStrip.Items["Add"].PerformClick();
                    picked = "DEC";
                    grid.Grid.Rows[0].Selected = true;
                    grid.Grid.ContextMenuStrip.Items["Add"].PerformClick();

                    // Adding at an occupied row 0 puts the new parameter there and moves ACC down
                    // to row 1.
                    Assert.Equal("DEC", grid.Grid.Rows[0].Cells[1].Value);
                    Assert.Equal("ACC", grid.Grid.Rows[1].Cells[1].Value);
                }
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }
    }
}

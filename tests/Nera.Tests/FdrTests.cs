/*
 * Exercises the FDR panels: the settings panel writing its enable choice into the model, the
 * transfer button asking a connected simulated drive and waiting for its answer, and the layout of
 * the status panel. Each test instance loads its own program, and Dispose disconnects it when a
 * test has connected, so the connection does not outlive the test.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Drive;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class FdrTests : IDisposable
    {
        private const string DeviceId = "DEV#Drive#DeviceModule.DD.Device";
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            if (application.IsConnected)
            {
                application.Run("Disconnect");
            }
        }

        private MainForm Open(string panelId)
        {
            var window = new MainForm(application);
            window.Show();
            window.ShowPanel(application.Panels.Single(p => p.Id == panelId));
            Application.DoEvents();
            return window;
        }

        [Fact]
        public void TheFdrPanelShowsTheModelsSettingsAndWritesTheUsersChoice()
        {
            using (var window = Open("FDRPanel"))
            {
                // The panel's presenter must be the FDR presenter type, checked by its full name.
                Assert.Equal("MimeRa.FDR.FDRPanelPresenter", application.GuiManager.GetPanelData("FDRPanel").HMIPresenter.GetType().FullName);
                var enable = (ComboBox)window.CurrentPanel.Controls.Find("EnableFDR", true).Single();
                Assert.Equal("Disabled", enable.SelectedItem);

                enable.SelectedItem = "Enabled";
                // Raised by reflection because setting SelectedItem from code does not raise
                // SelectionChangeCommitted.
                enable.GetType().GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(enable, new object[] { EventArgs.Empty });

                var model = application.FindDevice(DeviceId).ParametersManager;
                // "Enabled" on screen is expected in the model as "ENABLE".
                Assert.Equal("ENABLE", model.GetAttribute("MDL#DeviceParameters|CFG#BasicFDRConfiguration|PRM#EnableFDR|ATB#Value").AsString());
            }
        }

        [Fact]
        public void TheTransferButtonAsksTheDriveOverModbusTcpAndWaitsForItsFdrState()
        {
            // The simulated drive behind the connection brick is fetched before connecting so its
            // parameters can be read after the transfer.
            var drive = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            application.Run("Connect");
            using (var window = Open("FDRPanel"))
            {
                var transfer = (ComboBox)window.CurrentPanel.Controls.Find("TransferConfiguration", true).Single();
                var button = window.CurrentPanel.Controls.Find("Transfer", true).OfType<Button>().Single();
                Assert.True(button.Enabled);

                transfer.SelectedItem = "Yes";
                // The button is disabled while the request runs. The loop pumps messages until it
                // is enabled again or 10 seconds pass; after a timeout the assertions decide.
                button.PerformClick();
                var watch = Stopwatch.StartNew();
                while (!button.Enabled && watch.ElapsedMilliseconds < 10000)
                {
                    Application.DoEvents();
                }

                // The drive's FdrcAddress parameter must read 1, and the button's text colour must
                // be back to ControlText.
                Assert.Equal(1, Convert.ToInt32(drive.GetParameter(SimulatedDrive.FdrcAddress).Value));
                Assert.Equal(System.Drawing.SystemColors.ControlText, button.ForeColor);
            }
        }

        [Fact]
        public void TheFdrStatusPanelShowsItsFieldsApart()
        {
            using (var window = Open("FDRStatus"))
            {
                var status = window.CurrentPanel.Controls.Find("FDRStatusPnl", true).Single();
                // The status fields must start below the header panel, not overlap it.
                Assert.True(status.Top >= window.CurrentPanel.Controls.Find("FDRStatusHeaderPanel", true).Single().Bottom);
                var boxes = status.Controls.OfType<TextBox>().ToList();
                Assert.Equal(18, boxes.Count);
                Assert.All(boxes, b => Assert.True(b.Visible && b.Width > 0));
                // Distinct locations for all 18 boxes rule out two fields drawn at the same place.
                Assert.Equal(boxes.Count, boxes.Select(b => b.Location).Distinct().Count());
            }
        }
    }
}

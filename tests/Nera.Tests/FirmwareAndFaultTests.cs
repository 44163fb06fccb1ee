/*
 * Checks identifying a drive whose firmware is newer than supported, and that the diagnostics
 * summary keeps the drive's last fault through a reset. Identify answers the compatibility dialog
 * by clicking one of its named buttons. Open and WaitFor come from PumpPanelTests through the
 * using static directive.
 */
using System.Linq;
using System.Windows.Forms;
using Drive;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class FirmwareAndFaultTests
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>
        /// The simulated drive behind the connection brick, looked up again on each access.
        /// </summary>
        private SimulatedDrive Drive
        {
            get { return application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive; }
        }

        /// <summary>Identifies the drive, closing the firmware dialog with its <paramref name="button"/> as the user would.</summary>
        private object[] Identify(string button)
        {
            // ActOnce searches the open forms for the compatibility dialog and clicks the named
            // button once it appears; the scope ends after Run returns.
            using (DialogBoxes.ActOnce(() => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<ValteLix.Identification.CompatibilityErrorDialog>()).FirstOrDefault(),
                dialog => ((Button)dialog.Controls.Find(button, true).Single()).PerformClick()))
            {
                return application.Run("Identify the drive");
            }
        }

        [Fact]
        public void ANewerFirmwareIsRefusedOnCancelAndIdentifiedInDowngradedModeOnOk()
        {
            // Sets the firmware object the simulated drive reports before any identification runs.
            Drive.WriteObject(2, System.Text.Encoding.ASCII.GetBytes("0907"));
            var forward = application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#DeviceStates|PRM#ForwardCompatibility|ATB#value");
            var firmware = application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_DriveFirmware");

            // Cancel refuses the drive: Run returns false and neither forward compatibility nor
            // the firmware attribute is set.
            Assert.Equal(new object[] { false }, Identify("btnCancel"));
            Assert.False(forward.AsBoolean());
            Assert.Equal(string.Empty, firmware.AsString());

            Assert.Equal(new object[] { true }, Identify("btnOk"));
            Assert.True(forward.AsBoolean());
            Assert.Equal("V4.5IEXX", firmware.AsString());   // the latest the DTM supports, not the drive's V9.7
        }

        [Fact]
        public void TheDiagnosticsSummaryShowsTheDrivesLastFaultInFaultAndAfterReset()
        {
            using (var window = new MainForm(application))
            {
                application.Run("Connect");
                // Trips the drive before the panel opens, so the panel finds the fault on its
                // first reads.
                Drive.Trip(16);
                Open(application, window, "DiagnosticsSummaryPanel");
                // WaitFor polls until the row shows the fault; the assertion repeats the check so
                // a timeout fails with a message.
                WaitFor(() => DiagnosticsSummaryTests.Row(window, "LastFault").StartsWith("Drive overheating [OHF]"));
                Assert.StartsWith("Drive overheating [OHF]", DiagnosticsSummaryTests.Row(window, "LastFault"));
                // The drive state text shown in fault is kept to compare with after the reset.
                var inFault = DiagnosticsSummaryTests.Row(window, "DriveState");

                application.Run("Reset");
                // RunCycles lets the reset reach the simulated drive before FaultCode is checked.
                application.RunCycles();
                Assert.Equal(0, Drive.FaultCode);
                WaitFor(() => DiagnosticsSummaryTests.Row(window, "DriveState") != inFault);
                Assert.NotEqual(inFault, DiagnosticsSummaryTests.Row(window, "DriveState"));
                // The last fault stays shown after the reset clears the fault code.
                Assert.StartsWith("Drive overheating [OHF]", DiagnosticsSummaryTests.Row(window, "LastFault"));
                application.Run("Disconnect");
            }
        }
    }
}

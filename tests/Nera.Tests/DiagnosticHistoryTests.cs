/*
 * Checks what the panels show about an identified or faulted drive: the topology panel's power and
 * layout, the fault history's order and causes, and the extended diagnostic parameter. Each test
 * drives the application through its menu commands with `application.Run`, then opens a panel in a
 * `MainForm` and reads its controls through the helpers imported from `PumpPanelTests`. The
 * drive's fault is raised with `Trip` on the drive behind the connection element, and the model's
 * DP0 value is polled until it shows the matching code. `Dispose` disconnects any test that left
 * the kernel online, so the next test starts offline.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CommonFmkHmiLib.ConstantsPanel;
using Drive;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class DiagnosticHistoryTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test loads its own application.
        /// </summary>
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            // Only a test that connected leaves the kernel out of Offline mode; the others need no
            // disconnect.
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                application.Run("Disconnect");
            }
        }

        [Fact]
        public void AfterIdentifyingTheDriveTheTopologyPanelShowsItsNominalPowerAndFamiliesUncovered()
        {
            Assert.Equal(new object[] { true }, application.Run("Identify the drive"));
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "TopologyPanel");
                Assert.Equal("1.5kW", Find<ComboBox>(panel, "cmbBoxPower").Text);
                // No option button lies over the caption or the box beside it (the power box, each family's caption).
                var covered = All(panel).OfType<RadioButton>().Where(r => r.Visible).SelectMany(r => r.Parent.Controls.Cast<Control>()
                    .Where(c => c != r && c.Visible && (c is Label || c is ComboBox) && c.Bounds.IntersectsWith(r.Bounds)).Select(c => r.Name + "/" + c.Name));
                // Bounds are compared only among a button's siblings because they share the
                // parent's coordinates; on failure each overlap is listed as "button/control".
                Assert.Empty(covered);
            }
        }

        [Fact]
        public void TheFaultHistoryEntryListsTheDrivesFaultsNewestFirstWithTheirCauses()
        {
            var drive = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            using (var window = new MainForm(application))
            {
                // Tripping before connecting means the fault is already present when the
                // application first reads the drive.
                drive.Trip(16);
                Assert.Equal(new object[] { true }, application.Run("Connect"));
                WaitFor(() => Value(application, "DP0").AsString() == "OHF");
                application.Run("Take command");
                application.Run("Reset");
                // After the reset the drive's fault code must reach 0, so that the second trip is
                // recorded as a separate, newer entry.
                WaitFor(() => drive.FaultCode == 0);
                Assert.Equal(0, drive.FaultCode);
                drive.Trip(9);
                WaitFor(() => Value(application, "DP0").AsString() == "OCF");

                var lines = All(Open(application, window, "FaultHistory")).OfType<LabelUserControl>().Select(l => l.LabelText).ToList();
                // Newest first means the overcurrent line (raised second) must come before the
                // overheating line; the message lists all lines if not.
                var overcurrent = lines.FindIndex(l => l.Contains("OCF   Overcurrent"));
                var overheating = lines.FindIndex(l => l.Contains("OHF   Drive overheating"));
                Assert.True(overcurrent >= 0 && overheating > overcurrent, string.Join("\n", lines));
                // Each fault's probable cause is expected on the line right after the fault's own
                // line.
                Assert.StartsWith("Probable cause: Motor current far above its rating", lines[overcurrent + 1]);
                Assert.StartsWith("Probable cause: Drive temperature too high", lines[overheating + 1]);
            }
        }

        [Fact]
        public void TheExtendedDiagnosticParametersShowTheDrivesFaultAsTheLastFaultAndTheModelKeepsIt()
        {
            var drive = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.Trip(16);
            Assert.Equal(new object[] { true }, application.Run("Connect"));
            WaitFor(() => Value(application, "DP0").AsString() == "OHF");
            using (var window = new MainForm(application))
            {
                var last = Find<Label>(Open(application, window, "DiagnosticParameterPanelExtended"), "lblDP0");
                // The label shows the fault's description while the model keeps its code "OHF",
                // and both are checked.
                WaitFor(() => last.Text == "Drive overheating");
                Assert.Equal("Drive overheating", last.Text);
                Assert.Equal("OHF", Value(application, "DP0").AsString());
            }
        }
    }
}

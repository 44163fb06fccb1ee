using System;
using System.Windows.Forms;
using Drive;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class Issue27Tests : IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                application.Run("Disconnect");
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
                WaitFor(() => last.Text == "Drive overheating");
                Assert.Equal("Drive overheating", last.Text);
                Assert.Equal("OHF", Value(application, "DP0").AsString());
            }
        }
    }
}

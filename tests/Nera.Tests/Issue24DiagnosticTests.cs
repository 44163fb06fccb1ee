using System;
using System.Linq;
using System.Windows.Forms;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class Issue24DiagnosticTests : IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                Run("Disconnect");
            }
        }

        private object[] Run(string text)
        {
            return application.Run(application.Menu.SelectMany(m => m.Items).First(i => i.Text == text));
        }

        [Fact]
        public void AfterIdentifyingTheDriveTheTopologyPanelShowsItsNominalPowerAndFamiliesUncovered()
        {
            Assert.Equal(new object[] { true }, Run("Identify the drive"));
            using (var window = new MainForm(application))
            {
                var panel = Open(application, window, "TopologyPanel");
                Assert.Equal("1.5kW", Find<ComboBox>(panel, "cmbBoxPower").Text);
                // No option button lies over the caption or the box beside it (the power box, each family's caption).
                var covered = All(panel).OfType<RadioButton>().Where(r => r.Visible).SelectMany(r => r.Parent.Controls.Cast<Control>()
                    .Where(c => c != r && c.Visible && (c is Label || c is ComboBox) && c.Bounds.IntersectsWith(r.Bounds)).Select(c => r.Name + "/" + c.Name));
                Assert.Empty(covered);
            }
        }
    }
}

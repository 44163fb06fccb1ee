using System.Linq;
using System.Windows.Forms;
using ElviLia.InformationTopologyPanel;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class Issue16Tests : System.IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                application.Run(Entry("Disconnect"));
            }
        }

        /// <summary>Lets the window run until the condition holds (at most 15 s).</summary>
        private static void WaitFor(System.Func<bool> condition)
        {
            for (int i = 0; i < 300 && !condition(); i++)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        private MenuEntry Entry(string text)
        {
            return application.Menu.SelectMany(m => m.Items).Single(i => i.Text == text);
        }

        private static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheInformationPanelShowsTheIdentifiedDriveOpenedBeforeAndAfterTheIdentification()
        {
            using (var window = new MainForm(application))
            {
                window.Show();
                window.ShowPanel(application.Panels.Single(p => p.Id == "InformationPanel"));
                Assert.Equal(new object[] { true }, window.RunEntry(Entry("Identify the drive")));
                Application.DoEvents();
                Assert.Equal("ATV630U15N4", ((DrarovoInformationTopologyPanel)window.CurrentPanel).GetLabelValue("REFERENCE_PATH"));

                window.ShowPanel(application.Panels.Single(p => p.Id == "TopologyPanel"));
                window.ShowPanel(application.Panels.Single(p => p.Id == "InformationPanel"));
                Application.DoEvents();
                var information = (DrarovoInformationTopologyPanel)window.CurrentPanel;
                Assert.Equal("ATV630U15N4", information.GetLabelValue("REFERENCE_PATH"));
                Assert.Equal("380...480V/ThreePhase", information.GetLabelValue("SUPPLY_VOLTAGE_PATH"));
            }
        }

        [Fact]
        public void TheTopologyPanelOpensOnTheIdentifiedDrive()
        {
            using (var window = new MainForm(application))
            {
                window.Show();
                Assert.Equal(new object[] { true }, window.RunEntry(Entry("Identify the drive")));
                window.ShowPanel(application.Panels.Single(p => p.Id == "TopologyPanel"));
                for (int i = 0; i < 20; i++) Application.DoEvents();

                Assert.Equal("ATV630U15N4", Find<ListBox>(window.CurrentPanel, "lstBox").SelectedItem?.ToString());
            }
        }
    
        [Fact]
        public void EtherNetIpDiagnosticsShowTheDrivesDiagnosticsWhileConnected()
        {
            using (var window = new MainForm(application))
            {
                window.Show();
                Assert.Equal(new object[] { true }, window.RunEntry(Entry("Connect")));
                window.ShowPanel(application.Panels.Single(p => p.Id == "EthernetIpDiagnosticPanel"));
                var values = window.CurrentPanel.Controls.OfType<ListView>().Single();
                System.Func<string, string> value = id => values.Items[id]?.SubItems[1].Text;
                WaitFor(() => value("DiagIpAddress") == "127.0.0.1");
                Assert.Equal("127.0.0.1", value("DiagIpAddress"));

                // The node shown: 029's Ethernet diagnostics decode the drive's diagnostics file into the model.
                var mac = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager
                    .GetAttribute("MDL#DeviceParameters|CFG#DiagAdvancedNetworkData|PRM#DiagMacAddress|ATB#Value");
                WaitFor(() => mac.AsString() == "00-80-F4-00-00-01");
                Assert.Equal("00-80-F4-00-00-01", mac.AsString());
            }
        }
    }
}

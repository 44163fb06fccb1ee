/*
 * Runs menu entries through MainForm and checks what the panels, scope traces, print outputs and
 * conversion show. Each test gets its own loaded application, and Dispose disconnects it if a test
 * left it online. Entry finds a menu item by text across all menus. WaitFor and repeated DoEvents
 * calls let work that was posted to the UI thread reach the controls before reading them. Dialogs
 * are answered through DialogBoxAnswers.Provider or acted on with DialogBoxes.ActOnce, and the
 * provider is reset in finally blocks.
 */
using System.Linq;
using System.Windows.Forms;
using ElviLia.InformationTopologyPanel;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class InformationScopeAndPrintTests : System.IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>
        /// xUnit calls Dispose after each test. The disconnect runs only when the kernel is not
        /// Offline, so tests that never connected skip it.
        /// </summary>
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
            // 300 rounds of 50 ms give the 15 s limit. The loop returns as soon as the condition
            // holds; on timeout it returns silently and the caller's assertion fails.
            for (int i = 0; i < 300 && !condition(); i++)
            {
                // Processes the window's queued messages, so updates posted to the UI thread run
                // while the test waits.
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }
        }

        private MenuEntry Entry(string text)
        {
            // Searches the items of every menu. Single throws when no entry, or more than one, has
            // this text.
            return application.Menu.SelectMany(m => m.Items).Single(i => i.Text == text);
        }

        private static T Find<T>(Control panel, string name) where T : Control
        {
            // Searches all nested controls by name, and Single requires exactly one match before
            // the cast.
            return (T)panel.Controls.Find(name, true).Single();
        }

        [Fact]
        public void TheInformationPanelShowsTheIdentifiedDriveOpenedBeforeAndAfterTheIdentification()
        {
            using (var window = new MainForm(application))
            {
                // The information panel is already open when identification runs, so it has to
                // pick up the new reference itself. Switching to another panel and back then
                // checks a freshly shown panel as well.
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
                // Twenty DoEvents rounds let the panel's posted updates run before the selection
                // is read. The ?. turns a missing selection into null, so the assertion fails
                // instead of throwing.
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
                // Reads the second column of the item keyed by id, or null when no such item
                // exists yet.
                System.Func<string, string> value = id => values.Items[id]?.SubItems[1].Text;
                // The diagnostics arrive asynchronously after connecting, so the test waits for
                // the IP address before asserting.
                WaitFor(() => value("DiagIpAddress") == "127.0.0.1");
                Assert.Equal("127.0.0.1", value("DiagIpAddress"));

                // The node shown: NERADeviceServicesV1's Ethernet diagnostics decode the drive's diagnostics file into the model.
                var mac = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager
                    .GetAttribute("MDL#DeviceParameters|CFG#DiagAdvancedNetworkData|PRM#DiagMacAddress|ATB#Value");
                // The MAC address is written to the model later than the list, so it gets its own
                // wait.
                WaitFor(() => mac.AsString() == "00-80-F4-00-00-01");
                Assert.Equal("00-80-F4-00-00-01", mac.AsString());
            }
        }
    
        [Fact]
        public void TheAtv61ConversionFromTheMenuTakesTheChosenTargetAndStopsAtTheLibrariesHashCheck()
        {
            var file = System.IO.Path.GetTempFileName();
            // The project file holds a device with four configurations, each with ACC 50, followed
            // by a topology naming the source reference.
            System.IO.File.WriteAllText(file, "<Project><Device id='ATV61#DEV#Drive'><Model id='DeviceParameters'>" + string.Concat(new[] { "RAM", "Conf0", "Conf1", "Conf2" }.Select(c =>
                "<Configuration id='" + c + "'><Parameter id='ACC'><Attribute id='Value' type='UInt16' value='50'/></Parameter></Configuration>")) + "</Model></Device>"
                + "<Model id='Topology'><Configuration id='Drive_Current'><Parameter id='Drive_Identification'>"
                + "<Attribute id='Drive_Reference' type='String' value='ATV61HU15N4'/></Parameter></Configuration></Model></Project>");
            string warning = null;
            CommonDtmShared.DeviceConversion.SummaryScreenInputs summary = null;
            // OpenFileDialog is answered with 1 and settings whose SelectedFile is the temporary
            // project. DeviceConversionSummary stores data[0] in summary and replies true when it
            // is not null. Other ids get null.
            DD.FM.Architecture.DialogBoxAnswers.Provider = (id, data) => id == "OpenFileDialog"
                ? new object[] { 1, new GUILibraryInterfaces.DialogBox.FileDialogSettings(id, "", "", "", false) { SelectedFile = file } }
                : id == "DeviceConversionSummary" ? new object[] { (summary = (CommonDtmShared.DeviceConversion.SummaryScreenInputs)data[0]) != null } : null;
            try
            {
                // One hook clicks buttonOK in the topology conversion dialog; the other stores the
                // warning box title and closes the box. All three using blocks are disposed in
                // reverse order once RunEntry returns.
                using (var window = new MainForm(application))
                using (DialogBoxes.ActOnce(() => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<CommonDtmPanels.Dialogs.TopologyConversionDialog>()).FirstOrDefault(),
                    dialog => ((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick()))
                using (DialogBoxes.ActOnce(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == CommonDtmShared.Common.Utilities.Warning_Title),
                    box => { warning = box.Text; ((Form)box).Close(); }))
                {
                    window.RunEntry(Entry("Convert an ATV61 project"));
                }
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
                System.IO.File.Delete(file);
            }

            // After the menu run, the current topology holds the target reference that the
            // dialog's OK accepted.
            Assert.Equal("ATV630U15N4", application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference").AsString());
            Assert.Equal("Warning", warning);
            // The conversion stopped before converting anything, so the summary counts zero.
            Assert.Equal(0, summary.TotalConversion);
        }

        [Fact]
        public void TheTopologyPanelsHelpIsCheckedAndTheStandInHelpFileRefused()
        {
            string message = null;
            DD.FM.Architecture.DialogBoxAnswers.Provider = (id, data) =>
            {
                // Stores the first message line only for MessageDialogBox and keeps the earlier
                // value for other ids. Every dialog is answered OK.
                message = id == "MessageDialogBox" ? ((System.Collections.Generic.List<string>)data[1])[0] : message;
                return DD.FM.MsgBt.OK;
            };
            try
            {
                using (var window = new MainForm(application))
                {
                    window.Show();
                    window.ShowPanel(application.Panels.Single(p => p.Id == "TopologyPanel"));
                    // Clicking the panel's help button runs the help file check, which refuses the
                    // file and shows the message captured above.
                    Find<Button>(window.CurrentPanel, "psButtonHelp").PerformClick();
                }
            }
            finally
            {
                DD.FM.Architecture.DialogBoxAnswers.Provider = null;
            }
            Assert.Equal("The help file is not valid.", message);
        }

        [Fact]
        public void TheSlowScopeFromTheMenuShowsTheTracesValues()
        {
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // LCR is set before connecting. The slow trace's points are 100 ms apart, and the
            // first two both read 42.
            simulated.GetParameter("LCR").Value = 42;
            using (var window = new MainForm(application))
            {
                window.RunEntry(Entry("Connect"));
                var points = (string)window.RunEntry(Entry("Slow scope: motor current"))[0];
                Assert.StartsWith("0 ms: 42, 100 ms: 42", points);
            }
        }

        [Fact]
        public void TheFastScopeFromTheMenuCapturesOnTheDriveAndShowsEachCapturesValues()
        {
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            using (var window = new MainForm(application))
            {
                window.RunEntry(Entry("Connect"));
                // Here LCR is set after connecting. The fast capture has ten points 2 ms apart,
                // from 0 to 18 ms.
                simulated.GetParameter("LCR").Value = 42;
                Assert.Equal("0 ms: 42, 2 ms: 42, 4 ms: 42, 6 ms: 42, 8 ms: 42, 10 ms: 42, 12 ms: 42, 14 ms: 42, 16 ms: 42, 18 ms: 42",
                    (string)window.RunEntry(Entry("Fast scope: motor current"))[0]);

                // A second start captures anew.
                simulated.GetParameter("LCR").Value = 7;
                // The second capture shows 7 from its first point, so the earlier capture's values
                // are not reused.
                Assert.StartsWith("0 ms: 7, 2 ms: 7,", (string)window.RunEntry(Entry("Fast scope: motor current"))[0]);
            }
        }

        [Fact]
        public void ThePrintAndControlParametersEntriesGiveTheDrivesTables()
        {
            // Each entry returns its text in element 0. The drive print parses as XML whose root
            // id is Drive, the board print mentions ipaddress, and the control parameters list
            // IPAddress as locked for changes.
            var drive = (string)application.Run(Entry("Print the drive"))[0];
            var board = (string)application.Run(Entry("Print the option board"))[0];
            var control = (string)application.Run(Entry("Control parameters"))[0];

            Assert.Equal("Drive", (string)System.Xml.Linq.XElement.Parse(drive).Attribute("id"));
            Assert.Contains("ipaddress", board);
            Assert.Contains("<Parameter id='IPAddress' lockedForChanges='true' value='0.0.0.0'/>", control);
        }
    }
}

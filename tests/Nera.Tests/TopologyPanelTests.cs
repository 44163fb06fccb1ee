/*
 * Drives the topology, device and help panels through the GUI manager of a freshly loaded
 * application and checks what lands in the parameter model or on disk. Every test builds its own
 * application, so no model state carries over between tests. Tests that reach file dialogs answer
 * them through the static DialogBoxAnswers.Provider hook, keyed by dialog id, and reset it to null
 * in a finally block. Otherwise a later test would inherit stale answers. Paths to the topology
 * model are attribute keys of the form MDL#...|CFG#...|PRM#...|ATB#..., read back with AsString or
 * set with ChangeFromString.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DD.FM.Architecture;
using ElviLia.TopologyPanel;
using GUILibraryInterfaces.DialogBox;
using Frame;
using GUIManager.Architecture;
using ParametersManager.Architecture;
using Xunit;

namespace Nera.Tests
{
    public class TopologyPanelTests
    {
        /// <summary>
        /// Controls.Find with true searches nested containers too; Single throws when the name
        /// matches no control or more than one, and the cast throws when the match is another
        /// control type, so a renamed or duplicated control fails loudly.
        /// </summary>
        private static T Find<T>(Control panel, string name) where T : Control
        {
            return (T)panel.Controls.Find(name, true).Single();
        }

        [Fact]
        public void AReferenceAndAnOptionBoardPickedInTheTopologyPanelGoToTheModelsTopology()
        {
            var application = new FrameApplication().Load();
            var gui = application.Kernel.ElementsProvider.GetElement<GUIManagerBrick>("NERA#SystemDeviceModule#GUIManager");
            var panel = (NeraTopology)gui.OpenPanel("TopologyPanel");
            // The panel is hosted in a shown form and pending messages are pumped, so its controls
            // exist and are visible before they are clicked and read.
            using (var form = new Form())
            {
                form.Controls.Add(panel);
                form.Show();
                Application.DoEvents();

                Find<RadioButton>(panel, "radioBtnStd").PerformClick();
                var references = Find<ListBox>(panel, "lstBox");
                Assert.Contains("ATV630U15N4", references.Items.Cast<object>().Select(i => i.ToString()));
                references.SelectedItem = references.Items.Cast<object>().First(i => i.ToString() == "ATV630U15N4");
                var optionBoard = Find<ComboBox>(panel, "comboBoxOptionBoard1");
                optionBoard.SelectedItem = "EtherNet/IP - ModbusTCP";
                // The picks only land in the model's Temp configurations once ApplyTopology
                // returns true; the attribute reads below depend on that.
                Assert.True(panel.ApplyTopology());
            }

            var topology = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel");
            Assert.Equal("ATV630U15N4", topology.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference").AsString());
            Assert.Equal("EtherNet/IP - ModbusTCP", topology.GetAttribute("MDL#Topology|CFG#NERAOB1_Temp|PRM#NERAOB1_Identification|ATB#NERAOB1_Name").AsString());

            // Once the system applies the topology, the information panel shows the chosen drive.
            application.SystemDevice.ApplyTopology(false);
            // The information panel is opened after the system-level apply, so it reads the
            // applied drive rather than the pending Temp values.
            var information = (ElviLia.InformationTopologyPanel.DrarovoInformationTopologyPanel)gui.OpenPanel("InformationPanel");
            Application.DoEvents();
            Assert.Equal("ATV630U15N4", information.GetLabelValue("REFERENCE_PATH"));
        }

        [Fact]
        public void ApplyingATopologyLoadsTheDriveModuleOfItsVgpWithTheServicesModule()
        {
            var application = new FrameApplication().Load();
            var topology = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel");
            const string drive = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#";
            // With VGP 17 and family Standard written to the Temp drive identification, applying
            // the topology is expected to choose the module folder data\Drive.V18 in the Current
            // configuration.
            topology.GetAttribute(drive + "Drive_VGP").ChangeFromString(this, "17");
            topology.GetAttribute(drive + "Drive_Family").ChangeFromString(this, "Standard");

            application.SystemDevice.ApplyTopology(false);

            Assert.Equal("data\\Drive.V18", topology.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|ATB#DeviceModuleToLoad").AsString());
            // Element 1 of LastTopologyUpdate maps device paths to module folders; a nested
            // device's path joins its parent's path with $, as in DEV#Drive$DEV#Services.
            var loaded = (System.Collections.Generic.Dictionary<string, string>)application.SystemDevice.LastTopologyUpdate[1];
            Assert.Equal("data\\Drive.V18", loaded["DEV#Drive"]);
            Assert.Equal("data\\DriveServicesModule", loaded["DEV#Drive$DEV#Services"]);
        }

        [Theory]
        [InlineData(".txt")]
        [InlineData(".xls")]
        public void ExportTopologyWritesTheCurrentDrivesReferenceToTheChosenTextOrExcelFile(string extension)
        {
            var application = new FrameApplication().Load();
            var topology = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel");
            topology.GetAttribute("MDL#Topology|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference").ChangeFromString(this, "ATV630U15N4");
            // A GUID in the name keeps runs, including the two cases of this theory, from writing
            // to the same temp file.
            var file = Path.Combine(Path.GetTempPath(), "nera-topology-" + System.Guid.NewGuid().ToString("N") + extension);
            // The save dialog is answered with the temp file, any message box with Yes, and any
            // other dialog id with null.
            DialogBoxAnswers.Provider = (id, data) => id == "SaveFileDialog" ? new object[] { 1, new FileDialogSettings(id, "", "", "", false) { SelectedFile = file } }
                : id == "MessageDialogBox" ? (object)DD.FM.MsgBt.Yes : null;
            try
            {
                var gui = application.Kernel.ElementsProvider.GetElement<GUIManagerBrick>("NERA#SystemDeviceModule#GUIManager");
                Assert.True(((HMIDeviceLibrary.MyDevice.MyDeviceHMIPanel)gui.OpenPanel("MyDevice")).ExportTopology());
                Assert.Contains("ATV630U15N4", File.ReadAllText(file));
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
                File.Delete(file);
            }
        }

        [Fact]
        public void TheHelpDocumentDialogTakesTheManualChosenOnTheDisk()
        {
            var application = new FrameApplication().Load();
            DialogBoxAnswers.Provider = (id, data) => id == "OpenFileDialog" ? new object[] { 1, new FileDialogSettings(id, "", "", "", false) { SelectedFile = "/tmp/manual.pdf" } } : null;
            try
            {
                var gui = application.Kernel.ElementsProvider.GetElement<GUIManagerBrick>("NERA#SystemDeviceModule#GUIManager");
                var dialog = (HMIDeviceLibrary.HelpDocument.HelpDocumentDialogBox)gui.OpenPanel("HelpDocument");
                // Browse is expected to return the path from the open-dialog answer unchanged.
                Assert.Equal("/tmp/manual.pdf", dialog.Browse());
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void ExportTopologyToAFolderThatCannotBeWrittenReportsFailure()
        {
            var application = new FrameApplication().Load();
            // The GUID-named folder is never created, so the chosen file's parent directory does
            // not exist and the export has nowhere to write.
            var file = Path.Combine(Path.GetTempPath(), "nera-missing-" + System.Guid.NewGuid().ToString("N"), "topology.xls");
            DialogBoxAnswers.Provider = (id, data) => id == "SaveFileDialog" ? new object[] { 1, new FileDialogSettings(id, "", "", "", false) { SelectedFile = file } }
                : id == "MessageDialogBox" ? (object)DD.FM.MsgBt.Yes : null;
            try
            {
                var gui = application.Kernel.ElementsProvider.GetElement<GUIManagerBrick>("NERA#SystemDeviceModule#GUIManager");
                // A failed write is reported as false rather than thrown, and no partial file may
                // be left behind; nothing is created, so the finally block only resets the
                // provider.
                Assert.False(((HMIDeviceLibrary.MyDevice.MyDeviceHMIPanel)gui.OpenPanel("MyDevice")).ExportTopology());
                Assert.False(File.Exists(file));
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void TheHelpDocumentDialogRefusesADocumentThatIsNoPdf()
        {
            var application = new FrameApplication().Load();
            var gui = application.Kernel.ElementsProvider.GetElement<GUIManagerBrick>("NERA#SystemDeviceModule#GUIManager");
            var dialog = (HMIDeviceLibrary.HelpDocument.HelpDocumentDialogBox)gui.OpenPanel("HelpDocument");
            // No dialog answers are set here; the document path is assigned directly, and only its
            // .txt extension should cause AddToHelp to refuse it.
            dialog.Document = Path.Combine(Path.GetTempPath(), "manual.txt");
            Assert.False(dialog.AddToHelp());
        }
    }
}

using System.Linq;
using System.Windows.Forms;
using DD.FM;
using DD.FM.Architecture;
using Drive;
using Frame;
using GUILibraryInterfaces.DialogBox;
using ParametersManager.Architecture;
using Xunit;

namespace Nera.Tests
{
    public class IdentificationTests
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>The texts of the controls of the dialog box shown, by control name.</summary>
        private System.Collections.Generic.Dictionary<string, string> shown;

        private static System.Collections.Generic.IEnumerable<Control> All(Control control)
        {
            return control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        private object[] Identify()
        {
            return application.Run(application.Menu.SelectMany(m => m.Items).First(i => i.Text == "Identify the drive"));
        }

        /// <summary>Identifies the drive; the texts of the dialog box <paramref name="dialog"/> finds are kept in <see cref="shown"/> and it is
        /// closed with its <paramref name="button"/>, or its window's close.</summary>
        private object[] Identify(System.Func<Control> dialog, string button = null)
        {
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    var found = dialog();
                    if (found != null)
                    {
                        timer.Stop();
                        shown = All(found).GroupBy(c => c.Name).ToDictionary(g => g.Key, g => g.First().Text);
                        if (button != null)
                        {
                            ((Button)found.Controls.Find(button, true).Single()).PerformClick();
                        }
                        else
                        {
                            found.FindForm().Close();
                        }
                    }
                };
                timer.Start();
                return Identify();
            }
        }

        private string Topology(string path)
        {
            return application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel")
                .GetAttribute("MDL#Topology|" + path).AsString();
        }

        [Fact]
        public void IdentifyingTheDriveFillsTheTopologyWithWhatItReports()
        {
            Assert.Equal(new object[] { true }, Identify());

            const string drive = "CFG#Drive_Current|PRM#Drive_Identification|ATB#";
            Assert.Equal("ATV630U15N4", Topology(drive + "Drive_Reference"));
            Assert.Equal("V4.5IEXX", Topology(drive + "Drive_Firmware Version"));
            Assert.Equal("8B1234567890AB", Topology(drive + "Drive_Product serial number"));
            Assert.Equal("NERA", Topology(drive + "Drive_VendorName"));
            Assert.Equal("380...480V/ThreePhase", Topology(drive + "Drive_Supply Voltage"));

            // The device's print shows the identified drive in its topology table.
            var table = (string)application.Run(application.Menu.SelectMany(m => m.Items).First(i => i.Text == "Print the topology"))[0];
            Assert.Contains("<td>ATV630U15N4</td>", table);
            Assert.Contains("<td>8B1234567890AB</td>", table);
        }

        [Fact]
        public void ADriveOfAnotherPowerTypeGetsTheTopologyMismatchMessage()
        {
            var simulated = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            var compatibility = simulated.ReadObject(144).value;
            compatibility[29] = 6; // word 14: power type 6 (the project's drive is 4)
            simulated.WriteObject(144, compatibility);

            Assert.Equal(new object[] { false }, Identify(() => Application.OpenForms.Cast<Form>()
                .SelectMany(f => f.Controls.OfType<JalteMex.Common.CompatibilityDialogBoxes.CompatHyperlinkConfirmDialogBox>()).FirstOrDefault()));
            Assert.Equal("The drive connected does not match the project's topology.", shown["lblMessage"]);
        }

        [Fact]
        public void ConvertingAnAtv61TakesTheTargetReferenceChosenForItIntoTheTopology()
        {
            // The ATV61's saved topology, as the conversion receives it (its libraries' hash check is before this step).
            var atv61 = ParametersManager.ValorizationsImpl.ModelLoader.Load(System.Xml.Linq.XElement.Parse(
                "<Model id='Topology'><Configuration id='Drive_Current'><Parameter id='Drive_Identification'>" +
                "<Attribute id='Drive_Reference' type='String' value='ATV61HU15N4'/></Parameter></Configuration></Model>"));
            var source = new System.Collections.Generic.List<DD.SysDev.System.DeviceSavedPMStructure> { new DD.SysDev.System.DeviceSavedPMStructure { Model = atv61 } };
            DialogBoxAnswers.Provider = (id, data) =>
            {
                var offered = ((ValteLix.DeviceConversion.TopologyModel.TopologyInformations)data[0]).ReferenceFirmwareMapping.Single();
                var chosen = (ElviLia.TopologyPanel.ReferenceInfo)offered.Key.Clone();
                chosen.FirmwareVersion = offered.Value.Last();
                return id == "TopologyConversionDialog" ? new object[] { true, chosen } : null;
            };
            try
            {
                Assert.Equal(new object[] { true }, application.SystemDevice.ExecuteSynchronousDeviceService("DeviceConversion.SetTopology", "ATV61", null, null, source));
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }

            const string drive = "CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#";
            Assert.Equal("ATV630U15N4", Topology(drive + "Drive_Reference"));
            Assert.Equal("V4.5IEXX", Topology(drive + "Drive_Firmware Version"));
            Assert.Equal("4A", Topology(drive + "Drive_Nominal Current"));
        }

        [Fact]
        public void AHelpFileWhoseHashIsNotInTheListIsRefusedWithTheCodesWarning()
        {
            var file = System.IO.Path.GetTempFileName();
            string warning = null;
            DialogBoxAnswers.Provider = (id, data) =>
            {
                warning = ((System.Collections.Generic.List<string>)data[1])[0];
                return MsgBt.OK;
            };
            try
            {
                Assert.Equal(new object[] { false }, application.SystemDevice.ExecuteSynchronousDeviceService("ValidateHelpFileService", file));
                Assert.Equal("The help file is not valid.", warning);
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void ADriveNewerThanTheDtmGetsTheCompatibilityErrorDialogAndIsNotTakenIntoTheTopology()
        {
            var simulated = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            simulated.WriteObject(2, System.Text.Encoding.ASCII.GetBytes("0501"));
            var compatibility = simulated.ReadObject(144).value;
            compatibility[15] = 40; // word 7: VGP 40
            compatibility[17] = 40; // word 8: the lowest VGP it works with
            simulated.WriteObject(144, compatibility);

            // The user accepts to go on with the unsupported firmware (forward compatibility), then OK in the dialog.
            DialogBoxAnswers.Provider = (id, data) => id == "UpwardCompatibility" ? new object[] { DialogBoxResult.BTN_YES, null } : null;
            try
            {
                Assert.Equal(new object[] { false }, Identify(() => Application.OpenForms.Cast<Form>()
                    .SelectMany(f => f.Controls.OfType<ValteLix.Identification.CompatibilityErrorDialog>()).FirstOrDefault(), "btnOk"));
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }

            Assert.Equal("Drive firmware not supported", shown["lblHeader"]);
            Assert.Equal(string.Empty, Topology("CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference"));
        }
    }
}

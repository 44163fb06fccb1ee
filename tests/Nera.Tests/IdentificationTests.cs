/*
 * Tests identification of the simulated drive, conversion of another drive family's saved project,
 * help file validation and firmware compatibility dialogs. Dialogs are handled in two ways.
 * DialogBoxAnswers.Provider returns scripted answers keyed by dialog id and is reset to null in
 * finally blocks. DialogBoxes.ActOnce, or a polling timer, acts on real forms found in
 * Application.OpenForms. Before identifying, some tests alter the simulated drive behind the
 * DriveConnection brick with ReadObject and WriteObject. Results are read back through Topology
 * and Ram, and one test drives the conversion steps directly by reflection on non-public members.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DD.FM;
using DD.FM.Architecture;
using Drive;
using Frame;
using GUILibraryInterfaces.DialogBox;
using ParametersManager.Architecture;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class IdentificationTests
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>The texts of the controls of the dialog box shown, by control name.</summary>
        private System.Collections.Generic.Dictionary<string, string> shown;

        /// <summary>
        /// Runs the menu entry by its text. The returned array's first element is the success flag,
        /// { true } when the drive was identified.
        /// </summary>
        private object[] Identify()
        {
            return application.Run("Identify the drive");
        }

        /// <summary>Identifies the drive; the texts of the dialog box <paramref name="dialog"/> finds are kept in <see cref="shown"/> and it is
        /// closed with its <paramref name="button"/>, or its window's close.</summary>
        private object[] Identify(System.Func<Control> dialog, string button = null)
        {
            // ActOnce gets a finder for the control and an action to run once it is found. The
            // using block disposes the hook when Identify returns, so it cannot act on a later
            // dialog.
            using (DialogBoxes.ActOnce(dialog, found =>
            {
                // All is the helper imported from PumpPanelTests. Grouping by Name keeps only the
                // first Text among controls that share a name, instead of letting ToDictionary
                // throw on a duplicate key.
                shown = All(found).GroupBy(c => c.Name).ToDictionary(g => g.Key, g => g.First().Text);
                if (button != null)
                {
                    ((Button)found.Controls.Find(button, true).Single()).PerformClick();
                }
                else
                {
                    // With no button given, the test closes the form that holds the control, as a
                    // user closing the window would.
                    found.FindForm().Close();
                }
            }))
            {
                return Identify();
            }
        }

        /// <summary>
        /// Reads from the system device's parameter model element, prefixing the path with
        /// "MDL#Topology|" and returning the attribute as text.
        /// </summary>
        private string Topology(string path)
        {
            return application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel")
                .GetAttribute("MDL#Topology|" + path).AsString();
        }

        [Fact]
        public void IdentifyingTheDriveFillsTheTopologyWithWhatItReports()
        {
            // Identification succeeds as a whole; the topology attributes below are then filled
            // from what the simulated drive reports.
            Assert.Equal(new object[] { true }, Identify());

            const string drive = "CFG#Drive_Current|PRM#Drive_Identification|ATB#";
            Assert.Equal("ATV630U15N4", Topology(drive + "Drive_Reference"));
            Assert.Equal("V4.5IEXX", Topology(drive + "Drive_Firmware Version"));
            Assert.Equal("8B1234567890AB", Topology(drive + "Drive_Product serial number"));
            Assert.Equal("NERA", Topology(drive + "Drive_VendorName"));
            Assert.Equal("380...480V/ThreePhase", Topology(drive + "Drive_Supply Voltage"));

            // The device's print shows the identified drive in its topology table.
            var table = (string)application.Run("Print the topology")[0];
            Assert.Contains("<td>ATV630U15N4</td>", table);
            Assert.Contains("<td>8B1234567890AB</td>", table);
        }

        [Fact]
        public void ADriveOfAnotherPowerTypeGetsTheTopologyMismatchMessage()
        {
            // The simulated drive sits behind the connection brick. Object 144 is read as bytes,
            // one byte is changed and the bytes are written back, so the identification that
            // follows reads the altered data.
            var simulated = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            var compatibility = simulated.ReadObject(144).value;
            compatibility[29] = 6; // word 14: power type 6 (the project's drive is 4)
            simulated.WriteObject(144, compatibility);

            // Identification returns { false }. No button is named, so the captured compatibility
            // dialog is closed through its window.
            Assert.Equal(new object[] { false }, Identify(() => Application.OpenForms.Cast<Form>()
                .SelectMany(f => f.Controls.OfType<JalteMex.Common.CompatibilityDialogBoxes.CompatHyperlinkConfirmDialogBox>()).FirstOrDefault()));
            // lblMessage is the control name used as the key in shown.
            Assert.Equal("The drive connected does not match the project's topology.", shown["lblMessage"]);
        }

        [Fact]
        public void ConvertingAnAtv61TakesTheTargetReferenceChosenForItIntoTheTopology()
        {
            // The ATV61's saved topology, as the conversion receives it (its libraries' hash check is before this step).
            var atv61 = ParametersManager.ValorizationsImpl.ModelLoader.Load(System.Xml.Linq.XElement.Parse(
                "<Model id='Topology'><Configuration id='Drive_Current'><Parameter id='Drive_Identification'>" +
                "<Attribute id='Drive_Reference' type='String' value='ATV61HU15N4'/></Parameter></Configuration></Model>"));
            // The source list has one saved structure that carries only the topology model; no ids
            // are set on it.
            var source = new System.Collections.Generic.List<DD.SysDev.System.DeviceSavedPMStructure> { new DD.SysDev.System.DeviceSavedPMStructure { Model = atv61 } };
            // The provider answers only TopologyConversionDialog, with { true, chosen }, and
            // returns null for every other id. It takes the single offered reference, clones its
            // key so the offered entry stays unchanged, and picks the last firmware version listed
            // for it.
            DialogBoxAnswers.Provider = (id, data) =>
            {
                var offered = ((ValteLix.DeviceConversion.TopologyModel.TopologyInformations)data[0]).ReferenceFirmwareMapping.Single();
                var chosen = (ElviLia.TopologyPanel.ReferenceInfo)offered.Key.Clone();
                chosen.FirmwareVersion = offered.Value.Last();
                return id == "TopologyConversionDialog" ? new object[] { true, chosen } : null;
            };
            try
            {
                // The arguments are the service name, the source family id, two nulls and the
                // source list. { true } means the topology step accepted the chosen target.
                Assert.Equal(new object[] { true }, application.SystemDevice.ExecuteSynchronousDeviceService("DeviceConversion.SetTopology", "ATV61", null, null, source));
            }
            finally
            {
                // Provider is static, so it is cleared in finally; otherwise its answers would
                // reach later tests even when the call throws.
                DialogBoxAnswers.Provider = null;
            }

            // The converted target is written to the temporary System_Temp/Drive_Temp
            // configuration, not to Drive_Current.
            const string drive = "CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#";
            Assert.Equal("ATV630U15N4", Topology(drive + "Drive_Reference"));
            Assert.Equal("V4.5IEXX", Topology(drive + "Drive_Firmware Version"));
            Assert.Equal("4A", Topology(drive + "Drive_Nominal Current"));
        }

        /// <summary>An ATV61's saved parameters (configurations RAM, Conf0..2) and topology, as the conversion receives them.</summary>
        private static object[] Atv61Configuration()
        {
            // Builds one model with configurations RAM, Conf0, Conf1 and Conf2. ACC is 50 + 10 *
            // i, which gives RAM 50, Conf0 60 and Conf1 70, while Conf2 (i == 3) gets 10000. LSP
            // 20, HSP 5000 and XYZ 1 are the same in all four.
            var parameters = ParametersManager.ValorizationsImpl.ModelLoader.Load(System.Xml.Linq.XElement.Parse(
                "<Model id='DeviceParameters'>" + string.Concat(new[] { "RAM", "Conf0", "Conf1", "Conf2" }.Select((c, i) =>
                "<Configuration id='" + c + "'><Parameter id='ACC'><Attribute id='Value' type='UInt16' value='" + (i == 3 ? 10000 : 50 + 10 * i) + "'/></Parameter>" +
                "<Parameter id='LSP'><Attribute id='Value' type='UInt16' value='20'/></Parameter>" +
                "<Parameter id='HSP'><Attribute id='Value' type='UInt16' value='5000'/></Parameter>" +
                "<Parameter id='XYZ'><Attribute id='Value' type='UInt16' value='1'/></Parameter></Configuration>")) + "</Model>"));
            // The topology model holds only the source drive's reference under Drive_Current.
            var topology = ParametersManager.ValorizationsImpl.ModelLoader.Load(System.Xml.Linq.XElement.Parse(
                "<Model id='Topology'><Configuration id='Drive_Current'><Parameter id='Drive_Identification'>" +
                "<Attribute id='Drive_Reference' type='String' value='ATV61HU15N4'/></Parameter></Configuration></Model>"));
            // Element 0 is the device parameter list, tagged with its model and device ids, and
            // element 1 is the topology list. Callers pass them as two separate service arguments.
            return new object[]
            {
                new System.Collections.Generic.List<DD.SysDev.System.DeviceSavedPMStructure> { new DD.SysDev.System.DeviceSavedPMStructure { Model = parameters, ModelId = "DeviceParameters", DeviceId = "ATV61#DEV#Drive" } },
                new System.Collections.Generic.List<DD.SysDev.System.DeviceSavedPMStructure> { new DD.SysDev.System.DeviceSavedPMStructure { Model = topology } }
            };
        }

        /// <summary>
        /// Reads an attribute's text from the drive's RAM configuration. The default "Value" is the
        /// default configuration; the extra configurations are read through attributes such as
        /// CusConf1Value.
        /// </summary>
        private string Ram(string parameter, string attribute = "Value")
        {
            return application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM").GetParameter(parameter).GetAttributeValue(attribute);
        }

        [Fact]
        public void ConvertingAnAtv61StopsAtItsLibrariesHashCheckAndTheSummaryShowsNothingConverted()
        {
            var pms = Atv61Configuration();
            string warning = null;
            CommonDtmShared.DeviceConversion.SummaryScreenInputs summary = null;
            // Only DeviceConversionSummary is answered. The lambda stores data[0] in summary and
            // replies true when it is not null; other ids get null.
            DialogBoxAnswers.Provider = (id, data) => id == "DeviceConversionSummary" ? new object[] { (summary = (CommonDtmShared.DeviceConversion.SummaryScreenInputs)data[0]) != null } : null;
            // The warning box is a real form that has to be closed while the synchronous
            // conversion runs on the test thread. A thread-pool timer therefore polls every 50 ms,
            // starting after 50 ms.
            using (new System.Threading.Timer(state =>
            {
                try
                {
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == CommonDtmShared.Common.Utilities.Warning_Title);
                    // Acts only on a visible box. Its title is stored and the box closed through
                    // BeginInvoke, so both happen on the form's own thread.
                    if (box != null && box.Visible)
                    {
                        box.BeginInvoke((System.Action)(() =>
                        {
                            warning = box.Text;
                            box.Close();
                        }));
                    }
                }
                catch (System.InvalidOperationException)
                {
                    // The forms changed (or the box closed) on their own thread meanwhile: the next tick looks again.
                }
            }, null, 50, 50))
            {
                try
                {
                    // The two lists from Atv61Configuration are passed as the device parameters
                    // and the topology.
                    application.SystemDevice.ExecuteSynchronousDeviceService("DeviceConversion.SystemConvert", "ATV61", null, null, pms[0], pms[1]);
                }
                finally
                {
                    // The provider is cleared before the using block disposes the timer.
                    DialogBoxAnswers.Provider = null;
                }
            }

            // The captured text is the box title. No conversion and no failure are reported, and
            // RAM ACC still reads 30, a value found in none of the source's configurations, so
            // nothing was written.
            Assert.Equal("Warning", warning);
            Assert.Equal(0, summary.TotalConversion);
            Assert.Empty(summary.FailedConversionData);
            Assert.Equal("30", Ram("ACC"));
        }

        /// <summary>The ATV61's parameter model as its libraries would give it once they passed their hash check: units and decimals.</summary>
        private class Atv61Model : Atv61Interpreter.IPs2InterpreterAtv61
        {
            /// <summary>
            /// Holds the values set through SetParameterCurrentValue. GetParameterCurrentValue
            /// returns 0 for any mnemonic never set.
            /// </summary>
            private readonly System.Collections.Generic.Dictionary<string, int> values = new System.Collections.Generic.Dictionary<string, int>();
            public bool InitializePam(string table, string dll, System.Collections.Generic.Dictionary<string, ushort> values) { return true; }
            public bool EnableConsistency() { return true; }
            public bool DisableConsistency() { return true; }
            /// <summary>
            /// Only LSP has the unit "rpm"; the others get an empty unit. That unit mismatch is
            /// what keeps LSP from being converted in the test below.
            /// </summary>
            public string GetParameterUnitId(string mnemo) { return mnemo == "LSP" ? "rpm" : string.Empty; }
            /// <summary>
            /// Reports success only for the four mnemonics IsParameterExists knows, while still
            /// filling the unit.
            /// </summary>
            public bool GetParameterUnitId(string mnemo, out string unit) { unit = GetParameterUnitId(mnemo); return IsParameterExists(mnemo); }
            public bool SetParameterCurrentValue(string mnemo, int value) { values[mnemo] = value; return true; }
            public System.Collections.Generic.Dictionary<int, string> GetParameterPossibleValues(string mnemo) { return null; }
            public void UpdateParametersProperties() { }
            /// <summary>
            /// Divides by 10 and formats with one decimal in the invariant culture, so 600 gives
            /// "60.0".
            /// </summary>
            public string TransformRealValueToDisplayedValue(string mnemo, int value) { return (value / 10m).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture); }
            public bool IsParameterExists(string mnemo) { return mnemo == "ACC" || mnemo == "LSP" || mnemo == "HSP" || mnemo == "XYZ"; }
            public void FinalizePam() { }
            /// <summary>
            /// HSP has two decimals and every other parameter one. This is what rescales HSP: 5000
            /// read with two decimals is 50.00, which the drive stores with one decimal as 500.
            /// </summary>
            public uint GetParameterNumberOfDecimal(string mnemo) { return mnemo == "HSP" ? 2u : 1u; }
            public int GetNumericalParameterDefaultValue(string mnemo) { return 0; }
            public int GetParameterCurrentValue(string mnemo) { return values.TryGetValue(mnemo, out var value) ? value : 0; }
        }

        [Fact]
        public void AnAtv61ConfigurationConvertsIntoTheDrivesModelAndTheSummaryReportListsWhatFailed()
        {
            // Behind the ATV61 libraries' hash check (InstantiateConfigurationGp): the conversion's steps that follow it.
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var pms = Atv61Configuration();
            // Takes the parameter model of the first saved device structure. Only its Conf0, Conf1
            // and Conf2 configurations are used as sources; RAM is left out.
            var source = ((System.Collections.Generic.List<DD.SysDev.System.DeviceSavedPMStructure>)pms[0])[0].Model;
            var sources = new[] { "Conf0", "Conf1", "Conf2" }.Select(source.GetConfiguration).ToList();
            // The manager is built with null as its second argument. Its private _ps3Interpreter
            // field is then replaced by Atv61Model, so interpreter calls go to the in-memory
            // model.
            var atv61 = new Atv61Interpreter.Atv61ParametersManager(application.Kernel, null);
            typeof(Atv61Interpreter.Atv61ParametersManager).GetField("_ps3Interpreter", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(atv61, new Atv61Model());
            // The conversion type is looked up by name in the assembly of ConversionDriveService.
            // It is built through a public constructor taking the drive, the target family
            // "ATV6xx" and the kernel, then cast to NeraDeviceConversionModel.
            var conversion = (NeraDeviceServicesV1.DeviceConversion.DeviceModelConversion.NeraDeviceConversionModel)System.Activator.CreateInstance(
                typeof(NeraDeviceServicesV1.DeviceConversion.ConversionDriveService).Assembly.GetType("NeraDeviceServicesV1.DeviceConversion.DeviceModelConversion.DeviceParameterConversion"),
                BindingFlags.Instance | BindingFlags.Public, null, new object[] { drive, "ATV6xx", application.Kernel }, null);
            var type = conversion.GetType();
            // set writes a public property by name. step invokes a non-public instance method by
            // name; an exception thrown inside that method surfaces as a
            // TargetInvocationException.
            System.Action<string, object> set = (name, value) => type.GetProperty(name).SetValue(conversion, value);
            System.Action<string, object[]> step = (name, args) => type.GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(conversion, args);
            set("ParametersConvertedWithScaled", new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<string>>());
            set("ParametersManagerPort", drive.ParametersManager);
            set("Atv61ParametersManager", atv61);
            // This long label is what the failure entry for XYZ carries in the checks below.
            conversion.DiscontinuedParametersLongLabel = new System.Collections.Generic.Dictionary<string, string> { { "XYZ", "Discontinued function" } };
            ((System.Collections.Generic.List<ParametersManager.Valorizations.Configurations.IConfiguration>)type.GetField("_SourceConfList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(conversion)).AddRange(sources);
            var ram = drive.ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM");
            // The steps run in this order: find non-modified parameters, pre-treat, convert the
            // default configuration from Conf0's parameters into RAM, then build that
            // configuration's summary.
            step("GetNonModifiedParameters", new object[] { sources, ram });
            step("PreTreatmentConversion", new object[] { sources, ram });
            step("ConvertDefaultConfiguration", new object[] { ram, sources[0].GetParameters() });
            step("InitializeDefaultConfigParameterSummary", new object[] { ram });

            // The default configuration is in RAM, the first and second extra ones in their slots.
            Assert.Equal("60", Ram("ACC"));
            // Conf1's 70 lands in the first extra slot.
            Assert.Equal("70", Ram("ACC", "CusConf1Value"));
            Assert.Equal("70", Ram("ACC", "CusConf2Value")); // Conf2's 1000.0 s is beyond the drive's range: it keeps the value it had
            // Each configuration has its own failure list; ACC's failure is in the Conf2 list.
            Assert.Equal(CommonDtmShared.DeviceConversion.FailureRemarkOptions.OutOfRange, conversion.FailedConf2ConversionList.Single(f => f.ParameterCode == "ACC").FailureReason);
            Assert.Equal("0", Ram("LSP")); // its unit differs from the ATV61's: not converted
            Assert.Equal("500", Ram("HSP")); // 50.00 Hz on the ATV61 (two decimals), 50.0 Hz on the drive
            // FailedConversionList holds the default configuration's failures. XYZ carries the
            // label set above, and LSP the NonConvertableOptions reason.
            var failed = conversion.FailedConversionList;
            Assert.Equal("Discontinued function", failed.Single(f => f.ParameterCode == "XYZ").LongLabel);
            Assert.Equal(CommonDtmShared.DeviceConversion.FailureRemarkOptions.NonConvertableOptions, failed.First(f => f.ParameterCode == "LSP").FailureReason);

            // Failures are keyed by slot attribute name, and the same dictionary is passed both as
            // failures and as discontinued parameters.
            var failures = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<CommonDtmShared.DeviceConversion.FailedConversionData>>
            {
                { "CusConf0Value", failed }, { "CusConf1Value", conversion.FailedConf1ConversionList }, { "CusConf2Value", conversion.FailedConf2ConversionList }
            };
            // The report service gets the summary inputs and the interpreter-backed manager.
            // Element 0 of its result is cast to ConfigurationReport.
            var report = (CommonDtmShared.DeviceConversion.ConversionSummary.ConfigurationReport)drive.ExecuteSynchronousDeviceService("ConversionSummaryReportService",
                new NERADeviceServicesV1.DeviceConversion.NeraSummaryReport
                {
                    DevicePmStructureList = (System.Collections.Generic.IList<DD.SysDev.System.DeviceSavedPMStructure>)pms[0],
                    TopologyPmStructureList = (System.Collections.Generic.IList<DD.SysDev.System.DeviceSavedPMStructure>)pms[1],
                    FailedConversionList = failures, DiscontinuedParameters = failures, SourceCurrentRating = "4A",
                    NonModifiedParametersdict = conversion.NonModifiedParametersList, TargetParameters = conversion.TargetParameters,
                    ConvertedParametersWhithScaled = conversion.ParametersConvertedWithScaled
                }, atv61)[0];

            // The default configuration's groups are under "Configuration0". ACC has no remark,
            // LSP has NoConvertedValue, XYZ is listed under Discontinued, and the header keeps the
            // source reference under its format-string key.
            var groups = report.Configurations["Configuration0"];
            var ramps = groups.Single(g => g.GroupId == "Ramps").Parameters;
            Assert.Equal(CommonDtmShared.DeviceConversion.FailureRemarkOptions.NoRemarks, ramps.Single(p => p.Code == "ACC").Remarks);
            Assert.Equal(CommonDtmShared.DeviceConversion.FailureRemarkOptions.NoConvertedValue, groups.Single(g => g.GroupId == "Speeds").Parameters.Single(p => p.Code == "LSP").Remarks);
            Assert.Contains(groups.Single(g => g.GroupId == "Discontinued").DiscontinuedParameters, f => f.ParameterCode == "XYZ");
            Assert.Equal("ATV61HU15N4", report.HeaderSourceConfiguration["Commercial reference : {0}"]);
        }

        [Fact]
        public void AHelpFileWhoseHashIsNotInTheListIsRefusedWithTheCodesWarning()
        {
            // GetTempFileName creates an empty file. Its hash is not among those the service
            // accepts, so validation returns { false }.
            var file = System.IO.Path.GetTempFileName();
            string warning = null;
            DialogBoxAnswers.Provider = (id, data) =>
            {
                // The warning text is the first line of the message list passed in data[1]; every
                // dialog is answered OK.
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
                // The temporary file is removed even when an assertion fails.
                System.IO.File.Delete(file);
            }
        }

        [Fact]
        public void ADriveNewerThanTheDtmGetsTheCompatibilityErrorDialogAndIsNotTakenIntoTheTopology()
        {
            var simulated = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // Object 2 is overwritten with the four ASCII bytes of "0501", and object 144 is
            // changed as noted below, before identifying.
            simulated.WriteObject(2, System.Text.Encoding.ASCII.GetBytes("0501"));
            var compatibility = simulated.ReadObject(144).value;
            compatibility[15] = 40; // word 7: VGP 40
            compatibility[17] = 40; // word 8: the lowest VGP it works with
            simulated.WriteObject(144, compatibility);

            // The user accepts to go on with the unsupported firmware (forward compatibility), then OK in the dialog.
            DialogBoxAnswers.Provider = (id, data) => id == "UpwardCompatibility" ? new object[] { DialogBoxResult.BTN_YES, null } : null;
            // Only UpwardCompatibility is answered, with BTN_YES; other ids get null.
            try
            {
                // The compatibility error dialog's texts are captured and it is closed by clicking
                // btnOk. Identification still returns { false }.
                Assert.Equal(new object[] { false }, Identify(() => Application.OpenForms.Cast<Form>()
                    .SelectMany(f => f.Controls.OfType<ValteLix.Identification.CompatibilityErrorDialog>()).FirstOrDefault(), "btnOk"));
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }

            Assert.Equal("Drive firmware not supported", shown["lblHeader"]);
            // The rejected drive leaves Drive_Current's reference as an empty string.
            Assert.Equal(string.Empty, Topology("CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference"));
        }
    }
}

/*
 * Tests the application's menu functions end to end on a loaded FrameApplication: online compare,
 * fault-parameter configuration, export and import of configuration packages, DTM data import and
 * export, and the offline PRM transfer. Dialog boxes are answered through the static
 * DialogBoxAnswers.Provider, which Dispose clears so one test's answers never reach the next; real
 * WinForms dialogs are driven on their own thread through DialogBoxes.ActOnce. RunFunction starts
 * a menu entry and polls its asynchronous service until it ends, closing a named warning box
 * whenever it shows. Export builds on that: the export halts at minizip's hash check, and while
 * the warning is open the test zips the written files into the package itself, which the import
 * tests then read back.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ArchitectureLayer.Services;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using Frame;
using GUILibraryInterfaces.DialogBox;
using ParametersManager.Services;
using Xunit;

namespace Nera.Tests
{
    public class ElveViaTests : IDisposable
    {
        private readonly FrameApplication application;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test starts from a freshly loaded
        /// application and its own parameter values.
        /// </summary>
        public ElveViaTests() : this(new FrameApplication().Load())
        {
        }

        /// <summary>The helpers (Export) on another test's program.</summary>
        internal ElveViaTests(FrameApplication application)
        {
            // The caller's application is used as it stands, with whatever values and dialog
            // answers it already holds.
            this.application = application;
        }

        public void Dispose()
        {
            // Provider is static and shared by every test; leaving a test's answers installed
            // would answer the next test's dialogs.
            DialogBoxAnswers.Provider = null;
        }

        private DeviceBrick Drive
        {
            // The device is looked up again on each access rather than cached.
            get { return application.FindDevice("DEV#Drive#DeviceModule.DD.Device"); }
        }

        /// <summary>Runs a menu entry's function and waits for its end, closing the warning box titled <paramref name="warningTitle"/>; true when that box was shown.</summary>
        private bool RunFunction(string text, string serviceId, string warningTitle, Action whileWarned = null)
        {
            application.Run(text);
            // The cast throws if the service under serviceId is not an AsynchronousService;
            // IsRunning is what ends the wait below.
            var service = (AsynchronousService)Drive.GetService(serviceId);
            var warned = false;
            // The wait is bounded at 600 polls of 50 ms, about 30 seconds; the function may still
            // be running when the loop gives up.
            for (int i = 0; i < 600 && service.IsRunning; i++)
            {
                // Only a visible form with exactly this title counts, so a box that is closing and
                // already hidden is not closed twice.
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == warningTitle && f.Visible);
                if (box != null)
                {
                    // whileWarned runs once, on the test thread, while the function is still
                    // halted at its first warning, which is the moment Export uses to pack the
                    // written files.
                    if (!warned) whileWarned?.Invoke();
                    warned = true;
                    // Close is posted to the box's own thread, because the box runs its own
                    // message loop; the next poll may still see the box before it closes.
                    box.BeginInvoke((Action)box.Close);
                }
                Thread.Sleep(50);
            }
            // Fails if the 30 seconds ran out while the function was still running.
            Assert.False(service.IsRunning);
            return warned;
        }

        [Fact]
        public void TheOnlineCompareListsExactlyTheParametersThatDifferWithTheirDisplayedDriveValue()
        {
            var model = Drive.ParametersManager.GetModel("DeviceParameters");
            // The drive holds the configuration as it is now (ACC raw 30); the project's ACC then becomes 55.
            var driveFile = model.GetFileContent("CfgCommonPrm", "V1");
            model.GetConfiguration("RAM").GetParameter("ACC").GetAttribute("Value").ChangeFrom(this, 55);

            // The encoder compares (use case OnlineCompare) and formats the drive's value through "ParametersManagerServices".
            Assert.True(model.SetFileContent("CfgCommonPrm", "V1", driveFile, "Custom/ConfCmn/CfgCommonPrm.cfg", "OnlineCompare"));

            // The compare panel lists exactly the parameters marked different.
            var panel = application.OpenPanel(application.Panels.First(p => p.Id == "OnlineCompare"));
            var grid = panel.Controls.OfType<ExtGUILibrary.Controls.Syncfusion.ExtPSGridGrouping.ExtPSGridGrouping>().Single();
            // Only ACC was changed, so exactly one row is expected; any other listed parameter
            // would mean a false difference.
            Assert.Equal(new[] { "ACC" }, grid.RowIds);
            var acc = model.GetConfiguration("RAM").GetParameter("ACC");
            Assert.Equal("55", acc.GetAttribute("Value").AsString());
            // Converts the drive's raw "30" into its display form the same way the encoder does;
            // the first element of the result is compared with the stored CompareValue.
            var shown = application.Kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetDisplayModeValueFromRawValue, acc.GetAttribute("Value"), "30");
            Assert.Equal(shown[0], acc.GetAttribute("CompareValue").AsString());
            // Releases the panel so it does not stay open in the application.
            application.GuiManager.ReleasePanel("OnlineCompare");
        }

        [Fact]
        public void TheFaultParameterConfigurationSavesTheChosenParameters()
        {
            object[] offered = null;
            // Answers only the configure dialog and records the data it was given; any other id
            // gets null.
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != "ConfigureParametersDialog") return null;
                offered = data;
                // The answer is "OK" plus the chosen ids, listed HSP then ACC, so the saved order
                // shows whether the group keeps the dialog's order.
                return new object[] { new object[] { "OK", new System.Collections.Generic.Dictionary<string, string> { { "HSP", "HSP" }, { "ACC", "ACC" } } } };
            };

            // A null title means no warning box is looked for; the function is only waited for.
            RunFunction("Configure fault parameters", "ConfigureFaultParameterService", null);

            // The dialog's second data item holds the parameters that were configured before the
            // answer.
            var chosenBefore = (System.Collections.Generic.List<UIMessagesLibrary.ConfigureParams>)offered[1];
            Assert.Equal(new[] { "ACC", "DEC", "HSP", "LSP" }, chosenBefore.Select(p => p.ParamId));
            var group = Drive.ParametersManager.GetModel("DeviceParameters").GetGroup("DiagnosticCurrentFaultParameters");
            // The group now holds exactly the two chosen ids, in the dictionary's order HSP then
            // ACC.
            Assert.Equal(new[] { "HSP", "ACC" }, group.GetParameters().Select(p => p.Id));
        }

        [Fact]
        public void TheExportStopsAtTheHashCheckOfMinizipAndWritesNoFile()
        {
            // A fresh GUID name ensures no earlier run left a file at this path.
            var target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != "SaveFileDialog") return null;
                var settings = (FileDialogSettings)data[0];
                // The save dialog is answered with 1 and the same settings object, its
                // SelectedFile set to the target.
                settings.SelectedFile = target;
                return new object[] { 1, settings };
            };

            Assert.True(RunFunction("Export configuration file", "ExportService", CommonDtmShared.Common.Utilities.Warning_Title));
            // Stopping at the warning must leave the chosen path unwritten.
            Assert.False(File.Exists(target));
        }

        private ParametersManager.Valorizations.Configurations.IConfiguration Ram
        {
            get { return Drive.ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM"); }
        }

        /// <summary>The temporary folder the last export or transfer wrote its Conf.pck to.</summary>
        private static string WrittenFolder()
        {
            // Picks the newest temporary folder holding a Conf.pck by write time; First throws
            // when there is none, and another folder written later with a Conf.pck would be taken
            // instead.
            return new DirectoryInfo(Path.GetTempPath()).GetDirectories().Where(d => File.Exists(Path.Combine(d.FullName, "Conf.pck")))
                .OrderByDescending(d => d.LastWriteTimeUtc).First().FullName;
        }

        /// <summary>Exports the project to <paramref name="package"/>: the export writes Conf.pck, MANIFEST.MF and
        /// PrdConfigPackCompat.cfg, then stops at minizip's hash check; while its warning is shown the test packs those
        /// files itself (as minizip -j would). The file dialogs choose the package, message boxes are answered OK, other boxes as before.</summary>
        internal void Export(string package)
        {
            // The earlier provider is kept so that dialogs Export does not answer itself keep
            // their previous answers.
            var before = DialogBoxAnswers.Provider;
            DialogBoxAnswers.Provider = (id, data) =>
            {
                // Non-file dialogs: "MessageDialogBox" gets Ok, any other id is forwarded to the
                // earlier provider, or null when there was none.
                if (!id.EndsWith("FileDialog")) return id == "MessageDialogBox" ? (object)MsgBt.Ok : before?.Invoke(id, data);
                ((FileDialogSettings)data[0]).SelectedFile = id == "SaveFileDialog" ? package + ".export" : package;
                return new object[] { 1, data[0] };
            };
            // The provider is not restored afterwards, so a later import's open-file dialog picks
            // this same package until Dispose clears it.
            RunFunction("Export configuration file", "ExportService", CommonDtmShared.Common.Utilities.Warning_Title, () =>
            {
                var written = WrittenFolder();
                using (var zip = new Ionic.Zip.ZipFile())
                {
                    foreach (var name in new[] { "PrdConfigPackCompat.cfg", "MANIFEST.MF", "Conf.pck" })
                        zip.AddFile(Path.Combine(written, name), string.Empty);
                    zip.Save(package);
                }
            });
        }

        [Fact]
        public void AnExportedConfigurationImportsBackWithTheSameValues()
        {
            // The values change before export so the package holds 55 and 420 rather than the
            // defaults.
            Ram.GetParameter("ACC").GetAttribute("Value").ChangeFrom(this, 55);
            Ram.GetParameter("HSP").GetAttribute("Value").ChangeFrom(this, 420);
            var package = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            Export(package);
            // The values are moved away again so that reading 55 and 420 afterwards can only come
            // from the import.
            Ram.GetParameter("ACC").GetAttribute("Value").ChangeFrom(this, 30);
            Ram.GetParameter("HSP").GetAttribute("Value").ChangeFrom(this, 500);
            // Pending edits refuse an import until they are applied or cancelled.
            application.Run("Apply changes");

            // The open dialog is still answered by the provider Export left installed, so the
            // import reads the package just written.
            RunFunction("Import configuration file", "ImportService", null);

            Assert.Equal("55", Ram.GetParameter("ACC").GetAttribute("Value").AsString());
            Assert.Equal("420", Ram.GetParameter("HSP").GetAttribute("Value").AsString());
            File.Delete(package);
        }

        /// <summary>A package from another calibre (its compatibility word NCV differs from the project's) is refused.</summary>
        [Fact]
        public void APackageOfAnotherCalibreIsNotImported()
        {
            var package = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            Export(package);
            // Changing NCV after the export makes the project's NCV differ from the package's.
            Ram.GetParameter("NCV").GetAttribute("Value").ChangeFrom(this, 7);
            // ACC is set after the export, so 55 survives only if the refused import changes
            // nothing.
            Ram.GetParameter("ACC").GetAttribute("Value").ChangeFrom(this, 55);

            RunFunction("Import configuration file", "ImportService", null);

            Assert.Equal("55", Ram.GetParameter("ACC").GetAttribute("Value").AsString());
            File.Delete(package);
        }

        [Fact]
        public void AnImportIntoTheConnectedProjectIsWrittenToTheDriveWhenTheUserSaysSo()
        {
            Ram.GetParameter("ACC").GetAttribute("Value").ChangeFrom(this, 66);
            var package = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            Export(package);
            // The drive object is fetched before connecting and read directly afterwards,
            // bypassing the project's values.
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            application.Run("Connect");
            var provider = DialogBoxAnswers.Provider;
            // Yes to the message box asks for the write to the drive; the status dialog gets an
            // empty answer; everything else, including the open dialog, goes to the provider
            // Export left.
            DialogBoxAnswers.Provider = (id, data) => id == "MessageDialogBox" ? MsgBt.Yes : id == "ImportStatusDialog" ? new object[0] : provider(id, data);

            RunFunction("Import configuration file", "ImportService", null);

            // The drive holds the raw 66 from the package; 66u matches the unsigned type of its
            // Value.
            Assert.Equal(66u, drive.GetParameter("ACC").Value);
            application.Run("Disconnect");
            File.Delete(package);
        }

        /// <summary>Exports the project with the identification words NCV and VCAL of a standard drive (PWT 4), then has the frame
        /// import the package as the DTM's data ("SetDataFromImport"); the topology's reference then.</summary>
        private string ImportAsDtmData(int ncv, int vcal)
        {
            Ram.GetParameter("NCV").GetAttribute("Value").ChangeFrom(this, ncv);
            Ram.GetParameter("VCAL").GetAttribute("Value").ChangeFrom(this, vcal);
            Ram.GetParameter("PWT").GetAttribute("Value").ChangeFrom(this, 4);
            var package = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            Export(package);
            // The package's bytes are handed to the system device synchronously, so the reference
            // has been chosen by the time this returns.
            application.SystemDevice.ExecuteSynchronousDeviceService("SetDataFromImport", File.ReadAllBytes(package));
            // The package is deleted before the reference is read; the import has already consumed
            // its bytes.
            File.Delete(package);
            // The result is read from the current drive configuration, not the temporary one.
            return application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Reference").AsString();
        }

        /// <summary>The package's calibre 11 and voltage 4 fit two references of its family: the user chooses one in the dialog box.</summary>
        [Fact]
        public void ImportingDtmDataOfAnAmbiguousReferenceTakesTheOneChosenInTheDialogBox()
        {
            string[] offered = null;
            // The finder returns the first select-reference control on any open form; ActOnce acts
            // once the control is visible, on its own thread.
            using (DialogBoxes.ActOnce(
                () => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<ElviLia.ImportConfigurationPanel.SelectReferenceForImport>()).FirstOrDefault(),
                dialog =>
                {
                    var references = (ComboBox)dialog.Controls.Find("cmbReference", true).Single();
                    // The offered keys are recorded on the dialog's thread and checked only after
                    // the import has returned.
                    offered = references.Items.Cast<System.Collections.Generic.KeyValuePair<string, ElviLia.TopologyPanel.ReferenceInfo>>().Select(r => r.Key).ToArray();
                    references.SelectedIndex = 1;   // as the user picks it: the combo box then raises SelectionChangeCommitted
                    // OnSelectionChangeCommitted is protected, so it is reached through
                    // reflection; the panel's handler takes the pick from that event.
                    typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(references, new object[] { EventArgs.Empty });
                    // Apply sits one level down, inside a child container; Single throws unless
                    // exactly one such button exists.
                    dialog.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "Apply").PerformClick();
                }))
            {
                // The using block keeps the timer polling for the whole import and stops it once
                // the import returns.
                Assert.Equal("ATV650D11N4", ImportAsDtmData(11, 4));
            }
            // Index 1 was picked, so the expected result is the second of these two offered keys.
            Assert.Equal(new[] { "ATV630D11N4", "ATV650D11N4" }, offered);
        }

        /// <summary>Calibre 3 stands in the table for two voltages: the package's voltage 3 leaves one reference, taken without asking.</summary>
        [Fact]
        public void ImportingDtmDataOfAUniqueReferenceTakesItWithoutTheDialogBox()
        {
            var asked = false;
            // The |= keeps asked true once the selection dialog has been requested; only that id
            // gets an answer, every other id gets null.
            DialogBoxAnswers.Provider = (id, data) => (asked |= id == "SelectReferenceForImportDialog") ? new object[] { new object[] { true, null, "" } } : null;
            // With calibre 3 and voltage 3 the reference is expected without any dialog being
            // asked.
            Assert.Equal("ATV630U07M3", ImportAsDtmData(3, 3));
            Assert.False(asked);
        }

        [Fact]
        public void ThePrmHeaderHoldsTheReferenceFormatVersionAndSectionCountAtTheirOffsets()
        {
            // The header takes the project's reference as it was last applied (its persisted value).
            var reference = application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference");
            // The change is made on the Temp configuration, and ApplyChanges below makes it the
            // persisted value the header reads.
            reference.ChangeFromString(this, "ATV630U07N4");
            reference.ApplyChanges();
            var header = new ElveViaFunctions.PRMFileTransfer.PrmStandardHeader();
            // The first section count is set to a known value so its offset in the header can be
            // checked.
            header.SectionCount[0] = 18;

            var data = header.GetData(application.Kernel);

            Assert.Equal(80, data.Length);
            // The reference fills a 16-byte ASCII field from offset 4; TrimEnd removes the NUL
            // padding after "ATV630U07N4".
            Assert.Equal("ATV630U07N4", System.Text.Encoding.ASCII.GetString(data, 4, 16).TrimEnd('\0'));
            // Bytes 58 and 59 hold the format version as the two bytes 1 and 0.
            Assert.Equal(new byte[] { 1, 0 }, data.Skip(58).Take(2));
            Assert.Equal(18, data[68]);   // after the 4-byte file size (60) and signature (64) as GetData copies them
        }

        [Fact]
        public void TheDtmDataExportStopsAtTheSameHashCheckAndGivesNoPackage()
        {
            // The synchronous service blocks until its warning closes, so it runs on a pool task
            // while the test thread finds and closes the box.
            var run = System.Threading.Tasks.Task.Run(() => application.SystemDevice.ExecuteSynchronousDeviceService("NeraExportDtmDataService"));
            Form box = null;
            // The loop polls every 50 ms for up to 30 seconds, and stops early if the service ends
            // without showing the box.
            for (int i = 0; i < 600 && box == null && !run.IsCompleted; i++)
            {
                Thread.Sleep(50);
                box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == CommonDtmShared.Common.Utilities.Warning_Title && f.Visible);
            }
            Assert.NotNull(box);
            // Close is posted to the box's own thread; the service then continues and returns.
            box.BeginInvoke((Action)box.Close);
            Assert.True(run.Wait(30000));
            // With the hash check stopping the export, the service's result is an empty package.
            Assert.Empty(run.Result);
        }

        [Fact]
        public void TheOfflinePrmTransferStopsAtTheSameHashCheckAndHandsTheFrameNothing()
        {
            Assert.True(RunFunction("Offline FDR transfer (PRM file)", "PrmFileTransferService", CommonDtmShared.Common.Utilities.Warning_Title));
            // Stopping at the warning leaves the frame's download slot without a saved file.
            Assert.Null(application.Downloads.LastSavedFile);
        }

        [Fact]
        public void AnOemPrmTransferPacksTheCommonFilesUnderOemConfCmn()
        {
            // CGTY is built by hand, with UInt16 value 10, and added to RAM so the transfer takes
            // the OEM layout.
            var cgty = new ParametersManager.ValorizationsImpl.ParameterElement("CGTY");   // the configuration type: 10 is OEM
            cgty.AddChild(ParametersManager.ValorizationsImpl.AttributeFactory.Create("Value", ParametersManager.ValorizationsImpl.ModelLoader.CreateDataType("UInt16"), 10));
            ((ParametersManager.ValorizationsImpl.Element)Ram).AddChild(cgty);
            var package = string.Empty;

            RunFunction("Offline FDR transfer (PRM file)", "PrmFileTransferService", CommonDtmShared.Common.Utilities.Warning_Title, () =>
                package = System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(Path.Combine(WrittenFolder(), "Conf.pck"))));
            // The common parameter file appears under /OEM/ConfCmn rather than a non-OEM folder.
            Assert.Contains("/OEM/ConfCmn/CfgCommonPrm.cfg", package);
        }

        /// <summary>The user picks the second reference, then goes back to the first one.</summary>
        [Fact]
        public void ImportingDtmDataTakesTheReferenceChosenLastInTheDialogBox()
        {
            using (DialogBoxes.ActOnce(
                () => Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.OfType<ElviLia.ImportConfigurationPanel.SelectReferenceForImport>()).FirstOrDefault(),
                dialog =>
                {
                    var references = (ComboBox)dialog.Controls.Find("cmbReference", true).Single();
                    var committed = typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    references.SelectedIndex = 1;
                    // Each SelectedIndex change is committed separately, as two user picks would
                    // be, so the dialog sees index 1 then index 0.
                    committed.Invoke(references, new object[] { EventArgs.Empty });
                    references.SelectedIndex = 0;
                    committed.Invoke(references, new object[] { EventArgs.Empty });
                    dialog.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<Button>()).Single(b => b.Text == "Apply").PerformClick();
                }))
            {
                // The last pick, index 0, wins: the first offered reference, ATV630D11N4.
                Assert.Equal("ATV630D11N4", ImportAsDtmData(11, 4));
            }
        }
    }
}

/*
 * Runs the Commands menu against the simulated drive and checks both the drive's parameters and
 * the model's values afterwards. Menu entries are found by their text across all menus and run
 * through `application.Run`; entries that open a dialog box are answered by a
 * `DialogBoxes.ActOnce` timer, and `RunToEnd` waits on a launcher for long transfers. Commands
 * that act on the drive need Connect first, and Run and Command value also need Take command. One
 * test starts the application on a copied data folder, so `application` is replaced and `dataCopy`
 * records the folder. `Dispose` clears the dialog answer provider, disconnects if still online and
 * deletes the copy.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DD.FM;
using DD.FM.Architecture;
using Drive;
using Frame;
using Xunit;

namespace Nera.Tests
{
    /// <summary>The drive stand-in and the Commands menu, from the program's start.</summary>
    public class DriveCommandsTests : IDisposable
    {
        private const string DeviceId = "DEV#Drive#DeviceModule.DD.Device";
        /// <summary>
        /// Not readonly: the fault test reloads it from a copied data folder, and `Dispose` then
        /// acts on the reloaded one.
        /// </summary>
        private FrameApplication application = new FrameApplication().Load();
        /// <summary>
        /// Set only by the test that copies the data folder; null otherwise, so `Dispose` deletes
        /// nothing.
        /// </summary>
        private string dataCopy;

        public void Dispose()
        {
            // Clears the automatic dialog answers so they do not carry into later code using the
            // same static provider.
            DialogBoxAnswers.Provider = null;
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                Run("Disconnect");
            }
            if (dataCopy != null)
            {
                Directory.Delete(dataCopy, true);
            }
        }

        /// <summary>
        /// Looked up on each access, so after `application` is reloaded it reaches the reloaded
        /// application's drive.
        /// </summary>
        private SimulatedDrive Drive
        {
            get { return application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive; }
        }

        /// <summary>
        /// Takes the first item with that text across all menus; `First` throws if no entry
        /// matches.
        /// </summary>
        private MenuEntry Entry(string text)
        {
            return application.Menu.SelectMany(m => m.Items).First(i => i.Text == text);
        }

        private object[] Run(string text)
        {
            return application.Run(Entry(text));
        }

        /// <summary>
        /// Polls every 50 ms for up to 10 s and returns silently on timeout, which is why callers
        /// assert the condition again afterwards.
        /// </summary>
        private static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition() && watch.ElapsedMilliseconds < milliseconds)
            {
                System.Threading.Thread.Sleep(50);
            }
        }

        /// <summary>Runs Command value from the window's menu, typing <paramref name="typed"/> in its input dialog box.</summary>
        private object[] CommandValue(MainForm window, string typed)
        {
            // The timer is set up before the entry runs so it can answer the modal input dialog;
            // disposing it once `RunEntry` returns stops it.
            using (DialogBoxes.ActOnce(() => Application.OpenForms.OfType<ValueInputDialog>().FirstOrDefault(), found =>
            {
                ((ValueInputDialog)found).Value.Text = typed;
                ((Button)found.Controls.Find("OK", true).Single()).PerformClick();
            }))
            {
                return window.RunEntry(Entry("Command value"));
            }
        }

        [Fact]
        public void CommandValueSetsTheDrivesSpeedTargetAndAValueTheModelRefusesIsRefused()
        {
            using (var window = new MainForm(application))
            {
                window.Show();
                Run("Connect");
                Run("Take command");
                // "300" is accepted, and after the cycles the drive's LFR parameter reads 300.
                Assert.Equal(new object[] { true }, CommandValue(window, "300"));
                application.RunCycles();
                Assert.Equal(300u, Drive.GetParameter("LFR").Value);

                // Refused: the dialog box stays open and says so; the user cancels.
                string refusal = null;
                // This second timer matches only a dialog already showing an error, so it acts
                // after `CommandValue`'s own timer has typed 40000 and clicked OK.
                using (DialogBoxes.ActOnce(() => Application.OpenForms.OfType<ValueInputDialog>().FirstOrDefault(d => d.Error.Text != string.Empty), found =>
                {
                    refusal = ((ValueInputDialog)found).Error.Text;
                    ((Button)found.Controls.Find("Cancel", true).Single()).PerformClick();
                }))
                {
                    // Cancelling the dialog makes the entry return null instead of a result array.
                    Assert.Null(CommandValue(window, "40000"));
                }
                Assert.Equal("Value refused: 40000", refusal);
                application.RunCycles();
                // The refused value never reached the drive: LFR still holds the 300 set earlier.
                Assert.Equal(300u, Drive.GetParameter("LFR").Value);
            }
        }

        [Fact]
        public void AutotuneRunsOnTheDriveAndClearAutotuneClearsIt()
        {
            Run("Connect");
            Run("Autotune");
            // While the autotune runs, TUS reads in progress and TUN stays Yes.
            WaitFor(() => Drive.GetParameter("TUS").Value == SimulatedDrive.TuneInProgress);
            Assert.Equal(SimulatedDrive.TuneYes, Drive.GetParameter("TUN").Value);
            Assert.Equal(0u, Drive.GetParameter("HMIS").Value);                 // HMIS: TUN
            // When it ends TUN drops back to No and TUS stays done.
            WaitFor(() => Drive.GetParameter("TUS").Value == SimulatedDrive.TuneDone);
            Assert.Equal(SimulatedDrive.TuneNo, Drive.GetParameter("TUN").Value);
            Assert.Equal(SimulatedDrive.TuneDone, Drive.GetParameter("TUS").Value);
            Assert.Equal(2u, Drive.GetParameter("HMIS").Value);                 // RDY

            Run("Clear autotune");
            // Clear autotune resets TUS to not done.
            WaitFor(() => Drive.GetParameter("TUS").Value == SimulatedDrive.TuneNotDone);
            Assert.Equal(SimulatedDrive.TuneNotDone, Drive.GetParameter("TUS").Value);
            Assert.Equal(SimulatedDrive.TuneNo, Drive.GetParameter("TUN").Value);
        }

        [Fact]
        public void AfterReleaseCommandRunNoLongerMovesTheMotor()
        {
            Run("Connect");
            Run("Take command");
            Run("Run");
            application.RunCycles();
            // With command taken, Run makes the drive run after the cycles.
            Assert.True(Drive.Running);

            Run("Release command");
            Run("Run");
            application.RunCycles();
            // After Release command the same Run entry leaves the drive stopped.
            Assert.False(Drive.Running);
        }

        [Fact]
        public void ADriveStartedInAFaultShowsItInTheLiveStateAndFaultContextAndResetClearsIt()
        {
            // The frame started on a data folder whose drive setting holds a fault code.
            dataCopy = Path.Combine(Path.GetTempPath(), "drivecommands-" + Guid.NewGuid().ToString("N"));
            // Every file of the program's data folder is copied to a unique temporary folder,
            // keeping the subfolder layout.
            var data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            foreach (var file in Directory.GetFiles(data, "*", SearchOption.AllDirectories))
            {
                // Skips the folder path and its separator: with data ".../data" and file
                // ".../data/a/b.xml", the target is dataCopy/data/a/b.xml.
                var target = Path.Combine(dataCopy, "data", file.Substring(data.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            var driveXml = Path.Combine(dataCopy, "data", "Drive.xml");
            // If the drive file lacks the exact `<Fault code="0"/>` text, `Replace` changes
            // nothing and the fault code check below fails.
            File.WriteAllText(driveXml, File.ReadAllText(driveXml).Replace("<Fault code=\"0\"/>", "<Fault code=\"16\"/>"));
            // Reloading from the copy makes the simulated drive start with fault code 16.
            application = new FrameApplication(dataCopy).Load();
            Assert.Equal(16, Drive.FaultCode);

            Run("Connect");
            var environment = application.SystemDevice.ExtraDataParametersManager;
            var model = application.FindDevice(DeviceId).ParametersManager;
            // Both the environment's InFault flag and the model's DP0 must be updated before the
            // checks run.
            WaitFor(() => environment.GetAttribute("MDL#Environment|CFG#DeviceStates|PRM#InFault|ATB#value").AsBoolean()
                && model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DP0|ATB#Value").AsString() == "OHF");
            Assert.True(environment.GetAttribute("MDL#Environment|CFG#DeviceStates|PRM#InFault|ATB#value").AsBoolean());
            Assert.Equal("OHF", environment.GetAttribute("MDL#Environment|CFG#DeviceStates|PRM#CurrentFault|ATB#value").AsString());
            Assert.Equal("OHF", model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DP0|ATB#Value").AsString());
            // The fault history's latest record is this fault.
            Assert.Equal("OHF", model.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DP1|ATB#Value").AsString());

            // Reset clears the drive's fault directly; the environment flag follows later, hence
            // the wait.
            Run("Reset");
            application.RunCycles();
            Assert.Equal(0, Drive.FaultCode);
            WaitFor(() => !environment.GetAttribute("MDL#Environment|CFG#DeviceStates|PRM#InFault|ATB#value").AsBoolean());
            Assert.False(environment.GetAttribute("MDL#Environment|CFG#DeviceStates|PRM#InFault|ATB#value").AsBoolean());
        }

        [Theory]
        [InlineData(1u, "EthernetEmbV2")]
        [InlineData(2u, "EthernetEmbV3")]
        public void ADriveOfVgp1Or2ReachesItsEthernetFileEncoder(uint vgp, string fileKey)
        {
            // VGP is written on the drive before identification, and each case selects a different
            // Ethernet file key.
            Drive.GetParameter("VGP").Value = vgp;
            Assert.Equal(new object[] { true }, Run("Identify the drive"));

            var file = Path.GetTempFileName();
            try
            {
                var export = Entry("Export Ethernet configuration file");
                // A new entry reuses the export entry's device and service but passes the
                // temporary file path as its argument.
                var exported = application.Run(new MenuEntry { Device = export.Device, ServiceId = export.ServiceId, Arguments = new object[] { file } });
                // The export answers success, the file path and the key of the encoder used.
                Assert.Equal(new object[] { true, file, fileKey }, exported);
                var read = Entry("Read Ethernet configuration file");
                // Reading the same file back must report the same encoder key.
                Assert.Equal(new object[] { true, fileKey }, application.Run(new MenuEntry { Device = read.Device, ServiceId = read.ServiceId, Arguments = new object[] { file } }));
            }
            finally
            {
                // The temporary file is removed even when an assertion fails.
                File.Delete(file);
            }
        }

        [Fact]
        public void TheFdrTransferReportsTheDrivesAnswer()
        {
            Run("Connect");
            using (var window = new MainForm(application))
            {
                window.Show();
                window.ShowPanel(application.Panels.Single(p => p.Id == "FDRPanel"));
                Application.DoEvents();
                var transfer = (ComboBox)window.CurrentPanel.Controls.Find("TransferConfiguration", true).Single();
                var button = window.CurrentPanel.Controls.Find("Transfer", true).OfType<Button>().Single();
                // Clicks Transfer, then pumps messages until the button is enabled again or 10 s
                // pass, and returns the button's text colour, which reports the outcome.
                Func<System.Drawing.Color> transferAndWait = () =>
                {
                    button.PerformClick();
                    var watch = Stopwatch.StartNew();
                    while (!button.Enabled && watch.ElapsedMilliseconds < 10000) Application.DoEvents();
                    return button.ForeColor;
                };

                // No transfer asked: not a valid action for the drive.
                transfer.SelectedItem = "No";
                // A red colour goes with the drive's invalid-action status in FDRS.
                Assert.Equal(System.Drawing.Color.Red, transferAndWait());
                Assert.Equal(SimulatedDrive.FdrInvalidAction, Drive.GetParameter("FDRS").Value);

                transfer.SelectedItem = "Yes";
                // A successful transfer restores the normal text colour and the drive reports
                // done.
                Assert.Equal(System.Drawing.SystemColors.ControlText, transferAndWait());
                Assert.Equal(SimulatedDrive.FdrDone, Drive.GetParameter("FDRS").Value);
            }
        }

        [Fact]
        public void AfterADownloadAnUploadBringsEachConfigurationFileBackThroughItsEncoder()
        {
            // Every dialog box raised during the transfers is answered Yes.
            DialogBoxAnswers.Provider = (id, data) => MsgBt.Yes;
            var model = application.FindDevice(DeviceId).ParametersManager;
            // Each tuple holds an attribute, the value to download, and the value set before the
            // upload, which the upload must overwrite.
            var values = new[]
            {
                Tuple.Create("MDL#DeviceParameters|CFG#RAM|PRM#M001|ATB#Value", "1234", "0"),                // FileCfgFBUserPrgPrmFileEncoder
                Tuple.Create("MDL#DeviceParameters|CFG#RAM|PRM#PCD|ATB#Value", "7", "0"),                    // CfgParametersProtectionVarFilesEncoder
                Tuple.Create("MDL#DeviceParameters|CFG#RAM|PRM#LastModifiedParam1|ATB#Value", "3104", "0"),  // CfgHmiLastModifiedParamVarFileEncoder
                Tuple.Create("MDL#DeviceParameters|CFG#RAM|PRM#Conf1Name|ATB#Value", "Pumps", "Configuration 01"), // CfgHmiConfigurationsNameVarFileEncoder (16 bytes: the name, then zeros)
            };
            foreach (var value in values)
            {
                Assert.True(model.GetAttribute(value.Item1).ChangeFromString(this, value.Item2));
            }
            // Policy lengths 12 and 10 are downloaded, replaced by 8 locally, and must come back
            // as 12 and 10 after the upload.
            SetPolicy("Option", "MinimumLength", "12"); // AdvancedSecurityPolicyFileEncoder (the option card's IPCL file)
            SetPolicy("Dpac", "MinimumLength", "10");   // SecurityPolicyFileEncoderForDpac
            Assert.Equal(new object[] { true }, RunToEnd("Download to the drive"));

            foreach (var value in values)
            {
                // Overwriting locally proves the values checked later came from the drive, not
                // from the model.
                model.GetAttribute(value.Item1).ChangeFromString(this, value.Item3);
            }
            SetPolicy("Option", "MinimumLength", "8");
            SetPolicy("Dpac", "MinimumLength", "8");
            Assert.Equal(new object[] { true }, RunToEnd("Upload from the drive"));
            foreach (var value in values)
            {
                // The configuration name is padded with zeros, so trailing NUL characters are
                // trimmed before comparing.
                Assert.Equal(value.Item2, model.GetAttribute(value.Item1).AsString().TrimEnd('\0'));
            }
            // Null attribute arguments make `SetPolicy` only read the policies.
            Assert.Equal(new[] { "12", "10" }, new[] { SetPolicy("Option", null, null).GetAttribute("MinimumLength").AsString(), SetPolicy("Dpac", null, null).GetAttribute("MinimumLength").AsString() });

            // SecurityFileEncoder.SecurityPolicyFileEncoderForProfinet: a Profinet V2 board's file, whose encoder gives the password history 1.
            application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#NERAOB1_Current|PRM#NERAOB1_Identification|ATB#NERAOB1_Name").ChangeFromString(this, "Profinet (VW3A3647)");
            // The board's name is changed before downloading, so the Profinet encoder is used.
            Assert.Equal(new object[] { true }, RunToEnd("Download to the drive"));
            SetPolicy("Option", "PasswordHistory", "5");
            Assert.Equal(new object[] { true }, RunToEnd("Upload from the drive"));
            // PasswordHistory was set to 5 locally, yet the upload brings back 1, which is the
            // value that encoder gives.
            Assert.Equal("1", SetPolicy("Option", null, null).GetAttribute("PasswordHistory").AsString());
        }

        /// <summary>Sets and applies an attribute of the security policy (none when <paramref name="attribute"/> is null); returns the policy.</summary>
        private CommonParameterTemplates.CALSecurityPolicyParameters SetPolicy(string which, string attribute, string value)
        {
            // `which` selects the policy element by suffix, here "Option" or "Dpac"; the cast
            // throws if the element is of another type.
            var policy = (CommonParameterTemplates.CALSecurityPolicyParameters)application.FindDevice(DeviceId).ParametersManager
                .GetElement("MDL#DeviceParameters|CFG#SecurityPolicyConfiguration|PRM#SecurityPolicyPrm" + which);
            if (attribute != null)
            {
                policy.SetAttributeValue(attribute, value);
                // A set value reaches the model only once the changes are applied.
                policy.ApplyAttributeChanges();
            }
            return policy;
        }

        private object[] RunToEnd(string text)
        {
            // The launcher reports when the transfer ends; `Run` returns before that, hence the
            // wait.
            var launcher = new TransferTests.Launcher();
            application.Run(Entry(text), launcher);
            // Fails the test if the transfer has not finished within 30 s.
            Assert.True(launcher.Finished.Wait(30000));
            return launcher.Result;
        }

        [Fact]
        public void ADriveOfNewerFirmwareShowsTheCompatibilityErrorDialog()
        {
            // Writes an ASCII string to the drive's object 2 before identification.
            Drive.WriteObject(2, System.Text.Encoding.ASCII.GetBytes("0907"));
            Control shown = null;
            // The dialog is found as a control inside any open form, and closing that form ends
            // its modal loop so Identify can return.
            using (DialogBoxes.ActOnce(() => Application.OpenForms.Cast<Form>()
                .SelectMany(f => f.Controls.OfType<ValteLix.Identification.CompatibilityErrorDialog>()).FirstOrDefault(), found =>
                {
                    shown = found;
                    found.FindForm().Close();
                }))
            {
                // Identification fails when the compatibility error is raised.
                Assert.Equal(new object[] { false }, Run("Identify the drive"));
            }
            // `shown` is set only if the timer found the dialog, which proves it appeared.
            Assert.NotNull(shown);
        }
    }
}

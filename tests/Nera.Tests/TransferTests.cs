/*
 * Tests the upload and download menu services against the simulated drive. The constructor
 * installs a static dialog answer provider that records each dialog id and answers Yes, or "1234"
 * for the password dialog; Dispose removes it again. The Run helper starts a menu item with a
 * Launcher and blocks until the asynchronous service reports its result, failing after 30 seconds.
 * Each test sets values on one side, either the simulated drive or the model, then checks them on
 * the other side.
 */
using System.Collections.Generic;
using System.Linq;
using DD.FM;
using DD.FM.Architecture;
using DD.SysDev.Architecture;
using Drive;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class TransferTests : System.IDisposable
    {
        private const string HspPath = "MDL#DeviceParameters|CFG#RAM|PRM#HSP|ATB#Value";
        private readonly FrameApplication application = new FrameApplication().Load();
        /// <summary>
        /// Dialog ids in the order they were asked, in a thread-safe queue.
        /// </summary>
        private readonly System.Collections.Concurrent.ConcurrentQueue<string> asked = new System.Collections.Concurrent.ConcurrentQueue<string>();

        /// <summary>The warnings are answered Yes; the drive's password (when asked) is 1234.</summary>
        public TransferTests()
        {
            DialogBoxAnswers.Provider = (id, data) =>
            {
                asked.Enqueue(id);
                // The cast to object gives both branches of the conditional a common type.
                return id == CommonDtmShared.Protection.PasswordDialogBox.DialogId ? "1234" : (object)MsgBt.Yes;
            };
        }

        public void Dispose()
        {
            DialogBoxAnswers.Provider = null;
        }

        private SimulatedDrive Drive
        {
            get { return application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive; }
        }

        private IDeviceBrick DriveDevice
        {
            get { return application.FindDevice("DEV#Drive#DeviceModule.DD.Device"); }
        }

        /// <summary>The menu starts an asynchronous service: its result is the one the launcher is told at the end.</summary>
        private object[] Run(string text)
        {
            var launcher = new Launcher();
            // Takes the first item whose text matches, across all the menus. First throws if there
            // is none.
            application.Run(application.Menu.SelectMany(m => m.Items).First(i => i.Text == text), launcher);
            // Waits at most 30 seconds so a service that never finishes fails the test instead of
            // hanging it.
            Assert.True(launcher.Finished.Wait(30000));
            return launcher.Result;
        }

        internal class Launcher : ArchitectureLayer.Services.IAsynchronousServiceLauncher
        {
            public readonly System.Threading.ManualResetEventSlim Finished = new System.Threading.ManualResetEventSlim();
            public object[] Result;

            public void NotifyAsynchronousServiceExecutionFinished(string serviceId, ArchitectureLayer.Services.IServiceOwner ownerService, object[] result)
            {
                // Result is stored before the event is set, so Run reads it only after it has been
                // written.
                Result = result;
                Finished.Set();
            }
        }

        [Fact]
        public void AConfigurationChangedOnTheDriveUploadsIntoTheModel()
        {
            Drive.GetParameter("HSP").Value = 555;
            // 70000 is above 65535, so the upload is checked with a value too large for 16 bits.
            Drive.GetParameter("NCR").Value = 70000;

            Assert.Equal(new object[] { true }, Run("Upload from the drive"));
            Assert.Equal("555", DriveDevice.ParametersManager.GetAttribute(HspPath).AsString());
            Assert.Equal("70000", DriveDevice.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#NCR|ATB#Value").AsString());
        }

        [Fact]
        public void AValueChangedInTheModelDownloadsToTheDrive()
        {
            DriveDevice.ParametersManager.GetAttribute(HspPath).ChangeFromString(this, "455");

            Assert.Equal(new object[] { true }, Run("Download to the drive"));
            Assert.Equal(455u, Drive.GetParameter("HSP").Value);
        }

        [Fact]
        public void ADownloadTheUserAnswersNoToIsNotMade()
        {
            // Replaces the constructor's provider with one that answers No to every dialog;
            // Dispose still clears it.
            DialogBoxAnswers.Provider = (id, data) => MsgBt.No;
            DriveDevice.ParametersManager.GetAttribute(HspPath).ChangeFromString(this, "455");

            // Unlike the other tests, this calls application.Run with the text directly and
            // expects { false } from it.
            Assert.Equal(new object[] { false }, application.Run("Download to the drive"));
            Assert.NotEqual(455u, Drive.GetParameter("HSP").Value);
        }

        [Fact]
        public void AnUploadFromALockedDriveAsksForItsPassword()
        {
            // Locks the drive with the password the constructor's provider gives.
            Drive.SetPassword("1234", true);
            Drive.GetParameter("HSP").Value = 333;

            Assert.Equal(new object[] { true }, Run("Upload from the drive"));
            Assert.Contains(CommonDtmShared.Protection.PasswordDialogBox.DialogId, asked.ToArray());
            Assert.Equal("333", DriveDevice.ParametersManager.GetAttribute(HspPath).AsString());
            // The drive is locked again after the upload.
            Assert.Equal(SimulatedDrive.Locked, Drive.ProtectionState);
        }

        [Fact]
        public void AnUploadWithTheControlInterfaceAndUnchangedEthernetFilesLoadsTheParameters()
        {
            // Sets the kernel's IsControlInterfacePlus flag before an upload whose Ethernet files
            // are unchanged.
            application.Kernel.IsControlInterfacePlus = true;
            Drive.GetParameter("HSP").Value = 444;

            Assert.Equal(new object[] { true }, Run("Upload from the drive"));
            Assert.Equal("444", DriveDevice.ParametersManager.GetAttribute(HspPath).AsString());
        }
    }
}

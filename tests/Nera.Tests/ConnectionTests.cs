/*
 * Each test class instance loads a fresh FrameApplication in its field initializer, and xUnit
 * creates one instance per test. A test drives the application by menu text, through Run,
 * RunCycles or a MainForm. It then checks the result on the simulated drive reached through its
 * DriveConnectionBrick, or on the model's attributes. Dispose runs after each test and disconnects
 * whenever the kernel is not offline. Tests that must answer dialogs set the static
 * DialogBoxAnswers.Provider and reset it to null in finally, so no answers carry over to later
 * tests. Work done in the background, such as the live state and the monitoring loop, is awaited
 * by polling with 100 ms sleeps up to a fixed bound.
 */
using System.Collections.Generic;
using System.Linq;
using DD.FM.Architecture;
using Drive;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class ConnectionTests : System.IDisposable
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>Each test ends offline: the live state and command cycle stop with the connection.</summary>
        public void Dispose()
        {
            // Only a test still online is disconnected, so a test that already disconnected, or
            // never connected, is not disconnected twice.
            if (application.Kernel.DtmMode != KernelInterfaces.Architecture.DtmMode.Offline)
            {
                application.Run("Disconnect");
            }
        }

        private SimulatedDrive Drive
        {
            // Looked up again on each use rather than stored; it is the drive behind the kernel's
            // connection brick.
            get { return application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive; }
        }

        [Fact]
        public void ConnectFromTheMenuConnectsAndDisconnectReturnsToOffline()
        {
            using (var window = new MainForm(application))
            {
                // RunEntry returns the entry's result; a successful connection answers a single
                // true.
                Assert.Equal(new object[] { true }, window.RunEntry(application.Menu.SelectMany(m => m.Items).First(i => i.Text == "Connect")));
                Assert.Equal("Connected", window.ConnectionLabel.Text);
                // While connected the simulated drive holds at least one open session; after
                // Disconnect it must hold none.
                Assert.True(Drive.OpenSessions > 0);

                window.RunEntry(application.Menu.SelectMany(m => m.Items).First(i => i.Text == "Disconnect"));
                Assert.Equal("Offline", window.ConnectionLabel.Text);
                Assert.False(application.IsConnected);
                Assert.Equal(0, Drive.OpenSessions);
            }
        }

        [Fact]
        public void CommandsReachTheDriveAndItsStatusWordFollows()
        {
            application.Run("Connect");
            // Command must be taken before the run orders below reach the drive.
            Assert.Equal(new object[] { true }, application.Run("Take command"));
            // The speed command of 300 is written to the command state attribute; the drive's SPD
            // of 300 below shows it arrived.
            application.SystemDevice.ExtraDataParametersManager
                .GetAttribute("MDL#Environment|CFG#ATVCommandState|PRM#Command_Value|ATB#command.value").ChangeFrom(this, (short)300);

            application.Run("Run");
            application.Run("Reverse");
            // Runs the command cycle so the run and reverse orders are written to the drive before
            // it is checked.
            application.RunCycles();
            Assert.True(Drive.Running);
            Assert.Equal(0x14, Drive.StatusWord & 0x14);              // running, in reverse
            Assert.Equal(300u, Drive.GetParameter("SPD").Value);

            // A fault is forced on the drive; Reset followed by a command cycle must clear its
            // fault code to 0.
            Drive.Trip(16);
            application.Run("Reset");
            application.Run("Forward");
            application.RunCycles();
            Assert.Equal(0, Drive.FaultCode);
            Assert.Equal(0x04, Drive.StatusWord & 0x34);              // running forward, no fault

            application.Run("Stop");
            application.RunCycles();
            Assert.False(Drive.Running);
        }

        [Fact]
        public void TheLiveStateFollowsTheDrive()
        {
            var errors = new List<string>();
            // Errors the services report are collected and shown in the assertion message if the
            // running state never turns true.
            application.Kernel.ServicesManager.ErrorNotified += (s, e) => errors.Add(e.Data as string);
            application.Run("Connect");
            var running = application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#DeviceStates|PRM#MotorRunning|ATB#value");
            application.Run("Take command");
            application.Run("Run");
            // The command cycle writes the run order, the live state reads the drive back.
            for (int i = 0; i < 50 && !running.AsBoolean(); i++) System.Threading.Thread.Sleep(100);
            Assert.True(running.AsBoolean(), string.Join("; ", errors));
            application.Run("Stop");
            for (int i = 0; i < 50 && running.AsBoolean(); i++) System.Threading.Thread.Sleep(100);
            Assert.False(running.AsBoolean());
        }

        [Fact]
        public void AValueChangedOnTheDriveWhileConnectedShowsInTheModel()
        {
            application.Run("Connect");
            var current = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager
                .GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#LCR|ATB#Value");
            // Changed on the drive itself, not through the model, so only the monitoring loop can
            // bring 123 into the attribute.
            Drive.GetParameter("LCR").Value = 123;
            // The monitoring loop (started once connected) reads the monitored parameters each second.
            for (int i = 0; i < 50 && current.AsString() != "123"; i++) System.Threading.Thread.Sleep(100);
            Assert.Equal("123", current.AsString());
        }

        [Fact]
        public void TheRegistrationFileOfAnApmDriveGivesItsDeviceStatus()
        {
            application.Run("Connect");
            // Makes the drive an APM drive, which is the case in which the registration file is
            // read.
            Drive.GetParameter("PWT").Value = (uint)CommonDtmShared.PanelBuilder.APMFamily.APMStandard;
            // Five CRLF-separated lines. The first carries the status "Black"; the expected
            // registration text is the third and fifth lines, "Drive A" and "Site B", joined by
            // NewLine, while "uniqueCode" and "-" are left out.
            Drive.DownloadFile("Service:/Registration.txt", System.Text.Encoding.UTF8.GetBytes("DeviceStatus§Black\r\nuniqueCode\r\nDrive A\r\n-\r\nSite B"), out _);

            var result = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ExecuteSynchronousDeviceService("CheckDeviceStatusService");
            // The service's third result is the device status parsed from the file.
            Assert.Equal(CommonDtmShared.PanelBuilder.DeviceStatusDrive.Black, result[2]);
            var states = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#";
            Assert.Equal("Black", application.SystemDevice.ExtraDataParametersManager.GetAttribute(states + "DeviceStatusPanelBuilder").AsString());
            Assert.Equal("Drive A" + System.Environment.NewLine + "Site B", application.SystemDevice.ExtraDataParametersManager.GetAttribute(states + "RegistrationTxtData").AsString());
        }

        [Fact]
        public void ADriveWithNewerFirmwareIsReportedAndDisconnected()
        {
            // Firmware values newer than the project's, so the live state raises the compatibility
            // question.
            Drive.GetParameter("VGP").Value = 5;
            Drive.GetParameter("VFD").Value = 5;
            var asked = new System.Collections.Concurrent.ConcurrentQueue<object>();
            // Answers only the compatibility question, with 1, and records the messages it was
            // shown. The concurrent queue lets the answer be recorded by whichever thread asks it.
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != "CompatConfirmationId") return null;
                asked.Enqueue(data[0]);
                return 1;
            };
            try
            {
                // Connect itself succeeds; the disconnection comes afterwards, from the live
                // state.
                Assert.Equal(new object[] { true }, application.Run("Connect"));
                // The live state finds the drive's firmware newer than the project's: the question, then offline.
                for (int i = 0; i < 50 && application.IsConnected; i++) System.Threading.Thread.Sleep(100);
                Assert.False(application.IsConnected);
                Assert.True(asked.TryPeek(out var messages));
                // The expected message is taken from the connect assembly's resources, so the
                // check does not depend on the text's language.
                var resources = new System.Resources.ResourceManager("JalteMex.Properties.Resources", typeof(JalteMex.Connect.BeforeSynchroDriveV1).Assembly);
                Assert.Contains(resources.GetString("FWC_STMT_CONNECTED_DRIVE_INCONSISTENT"), (IEnumerable<string>)messages);
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void ADriveWithNewerFirmwareIsDisconnectedWhenTheCommandDisconnectIsNotConfirmed()
        {
            // Command taken (as the framework's command panel sets it): nothing here confirms the command disconnect.
            application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#ATVCommandState|PRM#State_IsConnected|ATB#command.state").ChangeFrom(this, true);
            Drive.GetParameter("VGP").Value = 5;
            Drive.GetParameter("VFD").Value = 5;
            DialogBoxAnswers.Provider = (id, data) => id == "CompatConfirmationId" ? (object)1 : null;
            try
            {
                Assert.Equal(new object[] { true }, application.Run("Connect"));
                // A longer bound, up to 45 seconds, than the other waits.
                for (int i = 0; i < 450 && application.IsConnected; i++) System.Threading.Thread.Sleep(100);
                Assert.False(application.IsConnected);
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void AnOnlineWriteChangesTheDrivesValue()
        {
            application.Run("Connect");
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var acc = drive.ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM").GetParameter("ACC");
            // The model's value is changed first; the service then writes that parameter to the
            // drive.
            acc.GetAttribute("Value").ChangeFrom(this, (ushort)55);

            var result = drive.ExecuteSynchronousDeviceService("WriteSynchronizedParameter", acc);
            // The service reports success as true in its first result, and the drive's ACC then
            // holds 55.
            Assert.Equal(true, result[0]);
            Assert.Equal(55u, Drive.GetParameter("ACC").Value);
        }

        [Fact]
        public void ALockedDriveRefusesAWrongPasswordAndIsRelockedAfterTheRightOne()
        {
            // The drive is given a password and locked.
            Drive.SetPassword("1234", true);
            // A wrong password, then Cancel; on the next connection the right one.
            var answers = new Queue<object>(new object[] { "9999", System.Windows.Forms.DialogResult.Cancel, "1234" });
            DialogBoxAnswers.Provider = (id, data) => id == CommonDtmShared.Protection.PasswordDialogBox.DialogId ? answers.Dequeue() : null;
            try
            {
                Assert.Equal(new object[] { false }, application.Run("Connect"));
                Assert.False(application.IsConnected);
                Assert.Equal(SimulatedDrive.Locked, Drive.ProtectionState);

                Assert.Equal(new object[] { true }, application.Run("Connect"));
                Assert.Equal(SimulatedDrive.Unlocked, Drive.ProtectionState);
                application.Run("Disconnect");
                // Disconnecting locks the drive again after the right password unlocked it.
                Assert.Equal(SimulatedDrive.Locked, Drive.ProtectionState);
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void ADriveWhoseVgpAndVfdAreEachNewerThanTheProjectsIsDisconnected()
        {
            // The project's VGP 3 and VFD 0, the drive's VGP 4 and VFD 2: each of the drive's values is the newer one.
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager
                .GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#VGP|ATB#Value").ChangeFromString(this, "3");
            Drive.GetParameter("VGP").Value = 4;
            Drive.GetParameter("VFD").Value = 2;
            DialogBoxAnswers.Provider = (id, data) => id == "CompatConfirmationId" ? (object)1 : null;
            try
            {
                Assert.Equal(new object[] { true }, application.Run("Connect"));
                for (int i = 0; i < 50 && application.IsConnected; i++) System.Threading.Thread.Sleep(100);
                Assert.False(application.IsConnected);
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }

        [Fact]
        public void AConnectionTheUserCancelsAtTheLockedDrivesPasswordLeavesNoSessionOpen()
        {
            Drive.SetPassword("1234", true);
            // Every password prompt is cancelled, so the connection fails and every session it
            // opened must be closed again.
            DialogBoxAnswers.Provider = (id, data) => id == CommonDtmShared.Protection.PasswordDialogBox.DialogId ? (object)System.Windows.Forms.DialogResult.Cancel : null;
            try
            {
                Assert.Equal(new object[] { false }, application.Run("Connect"));
                Assert.False(application.IsConnected);
                Assert.Equal(0, Drive.OpenSessions);
            }
            finally
            {
                DialogBoxAnswers.Provider = null;
            }
        }
    }
}

/*
 * Starts a fresh application, looks up the system device and the drive device by element key, and
 * checks that they are linked parent to child both ways; it then opens the main window on that
 * application and checks its tree and connection label.
 */
using System.Linq;
using DD.SysDev.Architecture;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheStartCreatesTheSystemAndDriveDevicesAndOpensTheMainWindow()
        {
            var application = new FrameApplication().Load();
            var kernel = application.Kernel;

            var system = kernel.ElementsProvider.GetElement<SystemDeviceBrick>("NERA#SystemDeviceModule#SystemDeviceModule.DD.SystemDevice");
            var drive = kernel.ElementsProvider.GetElement<DeviceBrick>("DRAROVO#DEV#Drive#DeviceModule.DD.Device");
            Assert.NotNull(system);
            Assert.Same(system, drive.ParentDevice);
            Assert.Same(drive, system.SubDevices["Drive"]);

            using (var window = new MainForm(application))
            {
                // Only the tree's top-level nodes are compared, in order, so a third node or a
                // swapped order fails the test; the label is expected to read Offline because
                // nothing is connected.
                Assert.Equal(new[] { "System", "Drive" }, window.Tree.Nodes.Cast<System.Windows.Forms.TreeNode>().Select(n => n.Text));
                Assert.Equal("Offline", window.ConnectionLabel.Text);
            }
        }
    }
}

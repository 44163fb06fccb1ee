/*
 * Tests how attributes of the system device change which functions, tabs and menu items are
 * enabled, and how a parameter write reaches the simulated drive. Each test writes attributes with
 * ChangeFrom and then reads the result from a function manager, the tab service or the main
 * window. Environment builds the full attribute path in the extra-data parameter manager. xUnit
 * creates a new class instance for each Fact, so each test runs against the application returned
 * by its own Load call.
 */
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Services;
using DD.FM.Architecture;
using Drive;
using Frame;
using ParametersManager.Valorizations.Parameters;
using Xunit;

namespace Nera.Tests
{
    public class FunctionsTests
    {
        /// <summary>
        /// Built per test instance, because xUnit makes a fresh FunctionsTests object for every
        /// Fact.
        /// </summary>
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>
        /// Adds the environment model prefix to the path:
        /// "CFG#ApplicativeStates|ATB#AllowModification" becomes
        /// "MDL#Environment|CFG#ApplicativeStates|ATB#AllowModification". The lookup goes to
        /// ExtraDataParametersManager, not to the ParametersManager that the topology tests read.
        /// </summary>
        private ParametersManager.Valorizations.Attributes.IAttribute Environment(string path)
        {
            return application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|" + path);
        }

        [Fact]
        public void SynchronizingInContinueInLockModeDisablesTheFunctionsAndTheMenuFollows()
        {
            // The user function manager, found by its full element id. IsFunctionEnabled is asked
            // straight after each attribute change, with no refresh call before it.
            var functions = application.Kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("NERA#FunctionModule#FunctionModule.DD.UserFunctions");
            using (var window = new MainForm(application))
            {
                // Searches only the second-level items of the main menu, by text. First throws if
                // no item has that text, so renaming the entry makes the test fail here.
                var import = window.MainMenu.Items.OfType<System.Windows.Forms.ToolStripMenuItem>().SelectMany(m => m.DropDownItems.OfType<System.Windows.Forms.ToolStripMenuItem>())
                    .First(i => i.Text == "Import configuration file");
                // ContinueInLockMode is turned on first and Synchronized goes to YES after it. The
                // final check shows the flag reads false again once Synchronized is set back to
                // NO.
                Environment("CFG#ProtectionStates|PRM#ContinueInLockMode|ATB#value").ChangeFrom(this, true);
                Environment("CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value").ChangeFrom(this, "YES");
                Assert.False(functions.IsFunctionEnabled("ImportService"));
                // The tab service for this kernel is queried per device id and tab page name.
                // ActiveTab reports the monitoring page as the one left active while the
                // parameters list tab is disabled.
                var tabs = DeviceView.TabsPanel.EnableTabService.Of(application.Kernel);
                Assert.False(tabs.IsEnabled("DEV#Drive", "ParametersListTabPage"));
                Assert.Equal("MonitoringTabPage", tabs.ActiveTab("DEV#Drive"));
                // The window does not follow the function and tab states by itself.
                // RefreshFunctions and RefreshTabs copy them in, so the menu item and node colour
                // checks must come after these calls.
                window.RefreshFunctions(functions);
                Assert.False(import.Enabled);
                window.RefreshTabs();
                // Find searches every tree level for nodes named Parameters, and Single keeps the
                // one whose parent reads Drive. GrayText is how the disabled tab shows in the
                // tree.
                Assert.Equal(System.Drawing.SystemColors.GrayText, window.Tree.Nodes.Find("Parameters", true).Single(n => n.Parent.Text == "Drive").ForeColor);

                // Setting Synchronized back to NO re-enables import and the parameters tab, and
                // also clears ContinueInLockMode.
                Environment("CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value").ChangeFrom(this, "NO");
                Assert.True(functions.IsFunctionEnabled("ImportService"));
                Assert.True(tabs.IsEnabled("DEV#Drive", "ParametersListTabPage"));
                Assert.False(Environment("CFG#ProtectionStates|PRM#ContinueInLockMode|ATB#value").AsBoolean());
            }
        }

        [Fact]
        public void APresenterWriteWithTheDriveAsOwnerChangesTheDrivesValue()
        {
            // The connection is opened through the menu entry. The finally block disconnects even
            // when an assertion fails.
            application.Run("Connect");
            try
            {
                var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
                var acc = drive.ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM").GetParameter("ACC");
                // Only the model attribute changes here; the simulated drive still holds its old
                // value until the service writes it.
                acc.GetAttribute("Value").ChangeFrom(this, (ushort)77);

                // The drive is cast to IServiceOwner so that it is the service's owner. The
                // argument array holds one list with the single parameter. result[0] is true on
                // success, after which the simulated drive behind the DriveConnection brick reads
                // 77, compared as a uint.
                var result = application.Kernel.ServicesManager.ExecuteInternalService("WriteSynchronizedParameters", (IServiceOwner)drive, new object[] { new List<IParameter> { acc } });
                Assert.Equal(true, result[0]);
                Assert.Equal(77u, application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive.GetParameter("ACC").Value);
            }
            finally
            {
                application.Run("Disconnect");
            }
        }

        [Fact]
        public void SynchronizingAnApmDriveWithItsLockOnHidesTheServicesTabAndDisablesTheDrivesFunctions()
        {
            // Sets the drive family in the new topology to APMStandard, then the lock flag, then
            // Synchronized. The services tab then is not visible at all, and the drive's own
            // function manager disables Autotune.
            application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Family").ChangeFrom(this, "APMStandard");
            Environment("CFG#States|CFG#ApplicativeStates|ATB#APMLockEnabled").ChangeFrom(this, true);
            Environment("CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value").ChangeFrom(this, "YES");

            Assert.False(DeviceView.TabsPanel.EnableTabService.Of(application.Kernel).IsVisible("DEV#Drive", "ServicesTabPage"));
            Assert.False(application.FindDevice("DEV#Drive#DeviceModule.DD.Device").FunctionManager.IsFunctionEnabled("Autotune"));
        }

        [Fact]
        public void ThePasswordFunctionsFollowTheRightToModifyAndTheDrivesPasswordCode()
        {
            var functions = application.Kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("NERA#FunctionModule#FunctionModule.DD.UserFunctions");
            // AllowModification sits directly under CFG#ApplicativeStates, not under CFG#States
            // like the other environment attributes.
            var allowModification = Environment("CFG#ApplicativeStates|ATB#AllowModification");
            allowModification.ChangeFrom(this, false);
            Assert.False(functions.IsFunctionEnabled("RemovePasswordService"));

            // ChangeFromString writes "1234" into the RAM CODA value. With a code present and
            // modification allowed, removing the password is enabled and creating one is not.
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#CODA|ATB#Value").ChangeFromString(this, "1234", true);
            allowModification.ChangeFrom(this, true);
            Assert.True(functions.IsFunctionEnabled("RemovePasswordService"));
            Assert.False(functions.IsFunctionEnabled("CreatePasswordService"));
        }
    }
}

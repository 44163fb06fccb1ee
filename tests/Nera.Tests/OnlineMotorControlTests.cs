/*
 * Checks end to end that an edit made in the motor control panel while connected reaches the
 * simulated drive. The test connects through the frame's menu, selects rdo2, types 18 into the UFR
 * control and validates it. The panel helpers come from PumpPanelTests through the static using.
 */
using System.Linq;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using Drive;
using Frame;
using Xunit;
using static Nera.Tests.PumpPanelTests;

namespace Nera.Tests
{
    public class OnlineMotorControlTests
    {
        [Fact]
        public void AValueTypedInMotorControlWhileConnectedIsOnTheDrive()
        {
            var application = new FrameApplication().Load();
            var drive = application.Kernel.ElementsProvider.GetElement<DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            using (var window = new MainForm(application))
            {
                Assert.Equal(new object[] { true }, application.Run("Connect"));
                var panel = Open(application, window, "MotorControlHMIPanel");
                Find<RadioButton>(panel, "rdo2").Checked = true;
                var ufr = Find<SketchviewUserControl>(panel, "ufrSketchViewUserControl");
                ufr.Value = "18";
                Validate(ufr);
                // The drive holds UFR as an unsigned number, so the expected value is 18u and not
                // the typed string.
                Assert.Equal(18u, drive.GetParameter("UFR").Value);
                application.Run("Disconnect");
            }
        }
    }
}

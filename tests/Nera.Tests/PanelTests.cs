using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using Frame;
using Xunit;

namespace Nera.Tests
{
    public class PanelTests
    {
        private const string NcrPath = "MDL#DeviceParameters|CFG#RAM|PRM#NCR|ATB#Value";

        private static T Find<T>(Control parent, string name) where T : Control
        {
            return parent.Controls.Find(name, true).OfType<T>().Single();
        }

        [Fact]
        public void MotorControlShowsTheModelsValueAndWritesTheUsersChange()
        {
            var application = new FrameApplication().Load();
            var model = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager;
            model.GetAttribute(NcrPath).ChangeFrom(this, 250u);

            using (var window = new MainForm(application))
            {
                window.Show();
                window.ShowPanel(application.Panels.Single(p => p.Id == "MotorControlHMIPanel"));
                Application.DoEvents();

                var ncr = Find<SketchviewUserControl>(window.CurrentPanel, "ncrSketchViewUserControl");
                Assert.True(ncr.Visible);
                Assert.Equal(model.GetAttribute(NcrPath).AsDisplayedValue(), ncr.Value.ToString());

                ncr.Value = "320";
                typeof(Control).GetMethod("OnValidated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ncr, new object[] { EventArgs.Empty });
                Assert.Equal(320u, Convert.ToUInt32(model.GetAttribute(NcrPath).AsObject()));
            }
        }

        private static Control Open(FrameApplication application, MainForm window, string panelId)
        {
            window.Show();
            window.ShowPanel(application.Panels.Single(p => p.Id == panelId));
            Application.DoEvents();
            return window.CurrentPanel;
        }

        [Fact]
        public void DryRunningShowsTheModelsDryRunningMode()
        {
            var application = new FrameApplication().Load();
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DRYM|ATB#Value").ChangeFrom(this, (ushort)2);
            using (var window = new MainForm(application))
            {
                var drym = Find<SketchviewUserControl>(Open(application, window, "DryRunningUC"), "slslSketchViewUserControl");
                Assert.Equal("2", drym.Value.ToString());
            }
        }

        [Fact]
        public void LevelControlDisplayShowsTheLevelControlMonitoring()
        {
            var application = new FrameApplication().Load();
            application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#LevelControlConfig|PRM#LCM_Monitoring|ATB#Value").ChangeFrom(this, (ushort)3);
            using (var window = new MainForm(application))
            {
                Assert.Equal("3", Find<TextBox>(Open(application, window, "LevelControlDisplay"), "txtLcm_Monitoring").Text);
            }
        }

        [Fact]
        public void BoosterControlDisplayOpensWithItsTraceParameters()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                Assert.NotNull(Open(application, window, "BoosterControlDisplayPanelV2"));
                Assert.Equal("Booster control display: multi-drive", window.MessageLabel.Text);
            }
        }

        [Fact]
        public void PumpCharacteristicListsTheActivationModesOfTheModel()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                var mode = Find<ComboBox>(Open(application, window, "PumpCharacteristic"), "cbActivationMode");
                Assert.Equal(new[] { "HQ", "PQ", "PHQ" }, mode.Items.Cast<object>().Select(i => i.ToString()).ToArray());
                Assert.Equal("HQ", mode.SelectedItem);
            }
        }

        [Fact]
        public void DriveIdentificationShowsTheDrivesNewReference()
        {
            var application = new FrameApplication().Load();
            application.SystemDevice.ParametersManager.GetAttribute("MDL#Topology|CFG#System_New|CFG#Drive_New|PRM#Drive_Identification|ATB#Drive_Reference").ChangeFrom(this, "ATV630D11N4");
            using (var window = new MainForm(application))
            {
                Assert.Equal("ATV630D11N4", Find<Label>(Open(application, window, "DriveIdentificationChange"), "lblprereference").Text);
            }
        }

        [Theory]
        [InlineData("AlarmHistory")]
        [InlineData("IgbtPreConditionUC")]
        [InlineData("MultimeterControl")]
        public void DiagnosticPanelOpensFromTheTree(string panelId)
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                Assert.NotNull(Open(application, window, panelId));
                Assert.Equal(application.Panels.Single(p => p.Id == panelId).Text, window.MessageLabel.Text);
            }
        }

        [Fact]
        public void ADriveReportPageIsReleasedWhenAnotherPanelOpens()
        {
            var application = new FrameApplication().Load();
            using (var window = new MainForm(application))
            {
                Open(application, window, "MntReport1");
                Open(application, window, "DriveCounters");
                Assert.Equal("Drive counters", window.MessageLabel.Text);
            }
        }

        [Fact]
        public void TheErrorDialogShowsTheTextOfTheErrorCodeItIsGiven()
        {
            var application = new FrameApplication().Load();
            var dialog = application.GuiManager.GetPanel("ErrorMessageDialog");

            dialog.SetUserData("Error2001", " ", "at Upload()");

            Assert.Equal("Error2001", dialog.Controls.Find("labelErrorCode", true).Single().Text);
            Assert.Equal("An error occurred while the configuration was uploaded from the drive.", dialog.Controls.Find("labelErrorText", true).Single().Text);
            Assert.Equal("at Upload()", dialog.Controls.Find("textBoxMoreInformation", true).Single().Text);
        }
    }
}

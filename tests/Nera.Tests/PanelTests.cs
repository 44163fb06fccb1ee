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

using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ArchitectureLayer.Services;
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
        private readonly FrameApplication application = new FrameApplication().Load();

        public void Dispose()
        {
            DialogBoxAnswers.Provider = null;
        }

        private DeviceBrick Drive
        {
            get { return application.FindDevice("DEV#Drive#DeviceModule.DD.Device"); }
        }

        /// <summary>Runs a menu entry's function and waits for its end, closing the warning box titled <paramref name="warningTitle"/>; true when that box was shown.</summary>
        private bool RunFunction(string text, string serviceId, string warningTitle)
        {
            application.Run(application.Menu.SelectMany(m => m.Items).First(i => i.Text == text));
            var service = (AsynchronousService)Drive.GetService(serviceId);
            var warned = false;
            for (int i = 0; i < 600 && service.IsRunning; i++)
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == warningTitle);
                if (box != null)
                {
                    warned = true;
                    box.BeginInvoke((Action)box.Close);
                }
                Thread.Sleep(50);
            }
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
            Assert.Equal(new[] { "ACC" }, grid.RowIds);
            var acc = model.GetConfiguration("RAM").GetParameter("ACC");
            Assert.Equal("55", acc.GetAttribute("Value").AsString());
            var shown = application.Kernel.ServicesManager.ExecuteInternalService("ParametersManagerServices", PMServicesType.GetDisplayModeValueFromRawValue, acc.GetAttribute("Value"), "30");
            Assert.Equal(shown[0], acc.GetAttribute("CompareValue").AsString());
            application.GuiManager.ReleasePanel("OnlineCompare");
        }

        [Fact]
        public void TheFaultParameterConfigurationSavesTheChosenParameters()
        {
            object[] offered = null;
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != "ConfigureParametersDialog") return null;
                offered = data;
                return new object[] { new object[] { "OK", new System.Collections.Generic.Dictionary<string, string> { { "HSP", "HSP" }, { "ACC", "ACC" } } } };
            };

            RunFunction("Configure fault parameters", "ConfigureFaultParameterService", null);

            var chosenBefore = (System.Collections.Generic.List<UIMessagesLibrary.ConfigureParams>)offered[1];
            Assert.Equal(new[] { "ACC", "DEC", "HSP", "LSP" }, chosenBefore.Select(p => p.ParamId));
            var group = Drive.ParametersManager.GetModel("DeviceParameters").GetGroup("DiagnosticCurrentFaultParameters");
            Assert.Equal(new[] { "HSP", "ACC" }, group.GetParameters().Select(p => p.Id));
        }

        [Fact]
        public void TheExportStopsAtTheHashCheckOfMinizipAndWritesNoFile()
        {
            var target = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".cfg");
            DialogBoxAnswers.Provider = (id, data) =>
            {
                if (id != "SaveFileDialog") return null;
                var settings = (FileDialogSettings)data[0];
                settings.SelectedFile = target;
                return new object[] { 1, settings };
            };

            Assert.True(RunFunction("Export configuration file", "ExportService", CommonDtmShared.Common.Utilities.Warning_Title));
            Assert.False(File.Exists(target));
        }

        [Fact]
        public void TheOfflinePrmTransferStopsAtTheSameHashCheckAndHandsTheFrameNothing()
        {
            Assert.True(RunFunction("Offline FDR transfer (PRM file)", "PrmFileTransferService", CommonDtmShared.Common.Utilities.Warning_Title));
            Assert.Null(application.Downloads.LastSavedFile);
        }
    }
}

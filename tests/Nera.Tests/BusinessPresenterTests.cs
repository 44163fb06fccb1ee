using CalbeNor.Diagnostics;
using Frame;
using ParametersManager.Architecture;
using UIMessagesLibrary.UISpecificMessages;
using Xunit;
using ZalreRel;

namespace Nera.Tests
{
    public class BusinessPresenterTests
    {
        [Fact]
        public void TheMotorControlPresenterAnswersTheDrivesVgpFromTheTopology()
        {
            var application = new FrameApplication().Load();
            var topology = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel");
            topology.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP").ChangeFrom(this, "V2.4");

            // As the GUI manager creates a panel's business presenter.
            var presenter = new MotorControlBusinessPresenter();
            presenter.SetContext(application.Kernel, application.FindDevice("DEV#Drive#DeviceModule.DD.Device"), application.GuiManager);
            Assert.True(presenter.InitializePresenter("MotorControlPanel"));

            var response = presenter.TreatCurrentRequest(new GetInfoRqst("MotorControlPanel") { InfoId = "GetCurrentVgp" });
            Assert.Equal("V2.4", Assert.IsType<GetInfoRsp>(response).Value);
            Assert.Null(presenter.TreatCurrentRequest(new GetInfoRqst("MotorControlPanel") { InfoId = "Other" }));
        }

        [Fact]
        public void TheEthernetDiagnosticPresenterAnswersTheNetworkDataOfTheModel()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#DiagBasicNetworkData|PRM#DiagIpAddress|ATB#Value").ChangeFrom(this, "127.0.0.1");

            application.GuiManager.GetPanel("EthernetIpDiagnosticPanel");
            var presenter = application.GuiManager.GetPanelData("EthernetIpDiagnosticPanel").Presenter;
            var response = presenter.TreatCurrentRequest(new GetInfoRqst("EthernetIpDiagnosticPanel") { InfoId = "GenericEthernetDiagnosticInfo" });

            var data = Assert.IsType<System.Collections.Generic.Dictionary<string, string>>(Assert.IsType<GetInfoRsp>(response).Value);
            Assert.Equal("127.0.0.1", data["DiagIpAddress"]);
            Assert.Equal("0", data["DiagEtherRecOk"]);
            application.GuiManager.ReleasePanel("EthernetIpDiagnosticPanel");
        }

        [Fact]
        public void AnAlarmNamesItsGroupsAndOnlyTheGroupWhoseFlagChanges()
        {
            var alarm = new Alarm { group1Active = true, group3Active = true };

            Assert.Equal(new[] { "Group 1", "Group 3" }, alarm.GetAssignedGroups());
            Assert.Equal(3, alarm.GetUnAssignedGroupsCount());
            Assert.Equal(new[] { "Group 3" }, alarm.GetGroupsToBeUpdated("Group3", false));
            Assert.Empty(alarm.GetGroupsToBeUpdated("Group3", true));
            Assert.Empty(alarm.GetGroupsToBeUpdated("Group 3", false));
        }
    }
}

/*
 * Each test loads its own FrameApplication, then reaches a device's presenter in one of two ways:
 * it builds the presenter and calls SetContext and InitializePresenter, or it opens the panel
 * through the GUI manager and takes the presenter from the panel's data. It sends GetInfoRqst or
 * PerformActionRqst requests through TreatCurrentRequest, with the panel id and an InfoId or
 * ActionId. Values are set first on the model or on the simulated drive. The test then checks the
 * response, and also the report parameters the presenter writes into the device's DeviceParameters
 * model. Tests that need the drive connect and then disconnect in a finally block, so a failed
 * assertion still leaves the application offline. UnansweredStatusPort wraps the device's protocol
 * port to hold back diagnostic status reads for a second.
 */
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
            // The VGP is written into the system module's topology model, not the drive's
            // parameters, so the "V2.4" answered below can only have come from the topology.
            topology.GetAttribute("MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_VGP").ChangeFrom(this, "V2.4");

            // As the GUI manager creates a panel's business presenter.
            var presenter = new MotorControlBusinessPresenter();
            // SetContext hands the presenter the kernel, the drive device and the GUI manager.
            // InitializePresenter, called after it with the panel id, must return true before any
            // request is sent.
            presenter.SetContext(application.Kernel, application.FindDevice("DEV#Drive#DeviceModule.DD.Device"), application.GuiManager);
            Assert.True(presenter.InitializePresenter("MotorControlPanel"));

            var response = presenter.TreatCurrentRequest(new GetInfoRqst("MotorControlPanel") { InfoId = "GetCurrentVgp" });
            Assert.Equal("V2.4", Assert.IsType<GetInfoRsp>(response).Value);
            // An InfoId the presenter does not know gives a null response, not an exception or an
            // empty GetInfoRsp.
            Assert.Null(presenter.TreatCurrentRequest(new GetInfoRqst("MotorControlPanel") { InfoId = "Other" }));
        }

        [Fact]
        public void TheEthernetDiagnosticPresenterAnswersTheNetworkDataOfTheModel()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            // The IP address is set on the drive device's own parameter model, which the Ethernet
            // presenter reads from. No connection is made in this test.
            drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#DiagBasicNetworkData|PRM#DiagIpAddress|ATB#Value").ChangeFrom(this, "127.0.0.1");

            // GetPanel creates the panel and its presenter; GetPanelData only returns the
            // presenter once the panel exists, so this call must come first.
            application.GuiManager.GetPanel("EthernetIpDiagnosticPanel");
            var presenter = application.GuiManager.GetPanelData("EthernetIpDiagnosticPanel").Presenter;
            var response = presenter.TreatCurrentRequest(new GetInfoRqst("EthernetIpDiagnosticPanel") { InfoId = "GenericEthernetDiagnosticInfo" });

            // The response value is a dictionary keyed by the parameter names of the
            // DiagBasicNetworkData configuration, each value given as text.
            var data = Assert.IsType<System.Collections.Generic.Dictionary<string, string>>(Assert.IsType<GetInfoRsp>(response).Value);
            Assert.Equal("127.0.0.1", data["DiagIpAddress"]);
            // DiagEtherRecOk is not set by the test, so its "0" is the model's own value, passed
            // through as text.
            Assert.Equal("0", data["DiagEtherRecOk"]);
            // Releasing the panel ends the test's use of the presenter that GetPanel created.
            application.GuiManager.ReleasePanel("EthernetIpDiagnosticPanel");
        }

        [Fact]
        public void AThyristorTestRunOnTheDriveRecordsTheDrivesResultInTheReport()
        {
            var application = new FrameApplication().Load();
            // The items of every menu are flattened so that an entry can be found by its text
            // alone, whatever menu it sits in.
            var menu = System.Linq.Enumerable.SelectMany(application.Menu, m => m.Items);
            application.Run(System.Linq.Enumerable.First(menu, i => i.Text == "Connect"));
            // The simulated drive behind the connection brick, whose parameters the test sets
            // directly to shape what the test reads back.
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // Written after connecting and before the test runs. The assertions below expect this
            // value to give a Passed test with thyristor 1 reported open.
            drive.GetParameter("PWR1").Value = 0x3;
            try
            {
                var device = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
                // Built directly rather than through a panel, so it needs SetContext and
                // InitializePresenter like the first test.
                var presenter = new ZalreRel.Services.DriveAutoTest.DATThyrisotrBusineesPresenter();
                presenter.SetContext(application.Kernel, device, application.GuiManager);
                Assert.True(presenter.InitializePresenter("ThyristorTest"));

                var response = presenter.TreatCurrentRequest(new PerformActionRqst("ThyristorTest") { ActionId = "LaunchTestAction" });

                // The action's result is a DiagnosticsInfo carried in the Result of a
                // PerformActionRspExt.
                var result = Assert.IsType<NeraSketchViewCommon.DiagnosticsInfo>(Assert.IsType<PerformActionRspExt>(response).Result);
                Assert.Equal(NeraSketchViewCommon.DiagnosticTestInfo.TestStatus.Passed, result.TestResult);
                Assert.Equal(NeraSketchViewCommon.DiagnosticTestInfo.TestStatus.ThyristorOpen, result.Thyristor1);
                // The thyristor results are written to the "Thyristor Test" group of the
                // DeviceParameters model.
                var report = device.ParametersManager.GetModel("DeviceParameters").GetGroup("Thyristor Test");
                // The report keeps the enum name of the test result as text, so it is compared
                // with ToString of the same value.
                Assert.Equal(result.TestResult.ToString(), report.GetParameter("Thyristor Test Result").GetAttribute("Value").AsString());
                // The test action also leaves this value in the drive's MODE parameter; it is
                // compared as an unsigned number.
                Assert.Equal(0x4F4Bu, drive.GetParameter("MODE").Value);
                // The presenter is released while still connected; the disconnect waits for the
                // finally block.
                presenter.ReleasePresenter();
            }
            finally
            {
                // Runs even when an assertion fails, so the simulated drive's sessions do not stay
                // open for later tests.
                application.Run(System.Linq.Enumerable.First(menu, i => i.Text == "Disconnect"));
            }
        }

        [Fact]
        public void AnIgbtTestWithoutMotorRecordsTheDrivesShortCircuitsInTheReport()
        {
            var application = new FrameApplication().Load();
            var menu = System.Linq.Enumerable.SelectMany(application.Menu, m => m.Items);
            application.Run(System.Linq.Enumerable.First(menu, i => i.Text == "Connect"));
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // Set before the action. The report checks below expect this value to give a failed
            // test with T2 shorted and T1 not shorted.
            drive.GetParameter("PWI1").Value = 0x2 | 0x10;
            try
            {
                application.GuiManager.GetPanel("IGBTWithoutMotorUC");
                var presenter = application.GuiManager.GetPanelData("IGBTWithoutMotorUC").Presenter;
                // The response is not checked; the results are read back from the report
                // configuration instead.
                presenter.TreatCurrentRequest(new PerformActionRqst("IGBTWithoutMotorUC") { ActionId = "LaunchAutoTestIGBTWithoutMotor" });

                // IGBT results go to the MaintenanceReportCfg configuration, not to a group as the
                // thyristor and fan results do.
                var report = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters").GetConfiguration("MaintenanceReportCfg");
                Assert.Equal("NOK", report.GetParameter("IGBT TestResult-WOM").GetAttribute("Value").AsString());
                Assert.Equal("Yes", report.GetParameter("T2 ShortCircuit-WOM").GetAttribute("Value").AsString());
                Assert.Equal("No", report.GetParameter("T1 ShortCircuit-WOM").GetAttribute("Value").AsString());
                application.GuiManager.ReleasePanel("IGBTWithoutMotorUC");
            }
            finally
            {
                application.Run(System.Linq.Enumerable.First(menu, i => i.Text == "Disconnect"));
            }
        }

        [Fact]
        public void AnAlarmNamesItsGroupsAndOnlyTheGroupWhoseFlagChanges()
        {
            // An alarm with groups 1 and 3 flagged and every other group flag left at its default.
            var alarm = new Alarm { group1Active = true, group3Active = true };

            Assert.Equal(new[] { "Group 1", "Group 3" }, alarm.GetAssignedGroups());
            // Two groups assigned and three unassigned, so the alarm covers five groups in all.
            Assert.Equal(3, alarm.GetUnAssignedGroupsCount());
            // The id "Group3" (no space) with a new flag of false differs from group 3's current
            // true. Only that group is returned, under its display name "Group 3".
            Assert.Equal(new[] { "Group 3" }, alarm.GetGroupsToBeUpdated("Group3", false));
            // The same group with true, its current flag, is no change, so nothing is returned.
            Assert.Empty(alarm.GetGroupsToBeUpdated("Group3", true));
            // The display name with a space is not taken as a group id, so even a real change
            // gives nothing.
            Assert.Empty(alarm.GetGroupsToBeUpdated("Group 3", false));
        }

        [Fact]
        public void ACabinetFanTestRecordsTheDrivesFanSpeedAndOperatingTimeInTheReport()
        {
            var application = new FrameApplication().Load();
            var menu = System.Linq.Enumerable.SelectMany(application.Menu, m => m.Items);
            application.Run(System.Linq.Enumerable.First(menu, i => i.Text == "Connect"));
            try
            {
                // No drive value is set here; the values checked below come from the simulated
                // drive as it stands once connected.
                application.GuiManager.GetPanel("FanMceTestControl");
                var presenter = application.GuiManager.GetPanelData("FanMceTestControl").Presenter;
                var response = presenter.TreatCurrentRequest(new PerformActionRqst("FanMceTestControl") { ActionId = "LaunchTestAction" });

                // The panel shows a result of four entries: operating time, then the bricks' samples.
                var result = Assert.IsType<NeraSketchViewCommon.DiagnosticsInfo>(Assert.IsType<PerformActionRspExt>(response).Result);
                Assert.Equal(4, result.DiagnosticResult.Length);
                var report = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters").GetGroup("FAN Test");
                // The report stores the value with its unit appended: a speed of 2900 is written
                // as "2900rpm", and an operating time of 320 as "320h".
                Assert.Equal("2900rpm", report.GetParameter("FAN Speed").GetAttribute("Value").AsString());
                Assert.Equal("320h", report.GetParameter("FAN Operation Time").GetAttribute("Value").AsString());
                application.GuiManager.ReleasePanel("FanMceTestControl");
            }
            finally
            {
                application.Run(System.Linq.Enumerable.First(menu, i => i.Text == "Disconnect"));
            }
        }

        [Theory]
        [InlineData("IGBTWithMotorUC", "LaunchAutoTestIGBTWithMotor")]
        [InlineData("IGBTWithoutMotorUC", "LaunchAutoTestIGBTWithoutMotor")]
        public void AnIgbtTestWhileTheDriveIsInTimeoutFailsAndEndsTheTestInProgress(string panelId, string actionId)
        {
            var application = new FrameApplication().Load();
            // Run with the entry's text finds the menu entry without the manual search used above.
            application.Run("Connect");
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            try
            {
                application.GuiManager.GetPanel(panelId);
                var presenter = application.GuiManager.GetPanelData(panelId).Presenter;
                // Made unreachable only after the panel is built, so the panel and presenter are
                // created while the drive still answers. Only the test action then meets the
                // timeout.
                drive.Reachable = false;

                var response = presenter.TreatCurrentRequest(new PerformActionRqst(panelId) { ActionId = actionId });

                var result = Assert.IsType<NeraSketchViewCommon.DiagnosticsInfo>(Assert.IsType<PerformActionRspExt>(response).Result);
                Assert.Equal(NeraSketchViewCommon.DiagnosticTestInfo.DiagnosticTestState.FAILED, result.State);
                var environment = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");
                // The system module's AutoTestProgress flag must be false after the failure, so a
                // failed test does not leave a test marked as in progress.
                Assert.False(environment.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AutoTestProgress").AsBoolean());
                application.GuiManager.ReleasePanel(panelId);
            }
            finally
            {
                // Reachability is restored before disconnecting, so the disconnect can reach the
                // drive.
                drive.Reachable = true;
                application.Run("Disconnect");
            }
        }

        [Theory]
        [InlineData("IGBTWithMotorUC")]
        [InlineData("IGBTWithMotorMCE")]
        public void ClearingTheManualIgbtTestEmptiesItsResultsAndLeavesItNotDone(string panelId)
        {
            // No connection is made: the manual IGBT results are only report values set from the
            // panel's arguments.
            var application = new FrameApplication().Load();
            application.GuiManager.GetPanel(panelId);
            var presenter = application.GuiManager.GetPanelData(panelId).Presenter;
            // A first result for T1, so that the CLEAR below has something to empty.
            presenter.TreatCurrentRequest(new PerformActionRqst(panelId) { ActionId = "UpdateManualTest", Arguments = new object[] { "T1", "OK" } });

            presenter.TreatCurrentRequest(new PerformActionRqst(panelId) { ActionId = "UpdateManualTest", Arguments = new object[] { "CLEAR", "true" } });

            var report = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters").GetConfiguration("MaintenanceReportCfg");
            Assert.False(report.GetParameter("TestDone-Manual").GetAttribute("Value").AsBoolean());
            // T1's result no longer holds the earlier "OK"; the test expects the text that was
            // passed with CLEAR.
            Assert.Equal("true", report.GetParameter("T1Res-Manual").GetAttribute("Value").AsString());
            application.GuiManager.ReleasePanel(panelId);
        }

        [Fact]
        public void AFanTestWhoseStatusReadGoesUnansweredWaitsBetweenItsReads()
        {
            var application = new FrameApplication().Load();
            application.Run("Connect");
            var device = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            // The wrapper keeps the device's real port in Inner, so it can be put back in the
            // finally block.
            var port = new UnansweredStatusPort(device.ProtocolsManager);
            try
            {
                application.GuiManager.GetPanel("FanTestControl");
                var presenter = application.GuiManager.GetPanelData("FanTestControl").Presenter;
                // Swapped in only after the panel is built, so only the test's own reads go
                // through the wrapper.
                device.ProtocolsManager = port;

                presenter.TreatCurrentRequest(new PerformActionRqst("FanTestControl") { ActionId = "LaunchTestAction" });

                // A second of unanswered reads, one each 100 ms, then the drive's status.
                Assert.InRange(port.StatusReads, 2, 30);
                application.GuiManager.ReleasePanel("FanTestControl");
            }
            finally
            {
                // The real port is put back before disconnecting, so the disconnect and later
                // tests use the device's own port.
                device.ProtocolsManager = port.Inner;
                application.Run("Disconnect");
            }
        }

        [Fact]
        public void ACabinetIgbtTestWhoseStatusReadGoesUnansweredWaitsBetweenItsReads()
        {
            var application = new FrameApplication().Load();
            application.Run("Connect");
            var drive = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // A cabinet drive: its bricks' selection (DPBS) too.
            drive.AddParameter(new Drive.DriveParameter { Address = 13708, Mnemonic = "DPBS" });
            var device = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var port = new UnansweredStatusPort(device.ProtocolsManager);
            try
            {
                application.GuiManager.GetPanel("IGBTWithMotorMCE");
                var presenter = application.GuiManager.GetPanelData("IGBTWithMotorMCE").Presenter;
                device.ProtocolsManager = port;

                // Two integer arguments are passed with the action, as zeros.
                var response = presenter.TreatCurrentRequest(new PerformActionRqst("IGBTWithMotorMCE") { ActionId = "LaunchAutoTestIGBTWithMotor", Arguments = new object[] { 0, 0 } });

                // The test ends Done even though its first status reads went unanswered, so it
                // retried rather than failing on the first null.
                Assert.Equal(NeraSketchViewCommon.DiagnosticTestInfo.DiagnosticTestState.Done, Assert.IsType<NeraSketchViewCommon.DiagnosticsInfo>(Assert.IsType<PerformActionRspExt>(response).Result).State);
                Assert.InRange(port.StatusReads, 2, 30);
                application.GuiManager.ReleasePanel("IGBTWithMotorMCE");
            }
            finally
            {
                device.ProtocolsManager = port.Inner;
                application.Run("Disconnect");
            }
        }

        /// <summary>The drive's port, but a read of the diagnostic status (DIAS) gets no answer for a second from the first.</summary>
        private class UnansweredStatusPort : DD.ProtMgr.Architecture.IProtocolsManagerPort
        {
            /// <summary>
            /// The Environment.TickCount of the first status read, in milliseconds; it is set only
            /// when StatusReads goes from 0 to 1.
            /// </summary>
            private int firstStatusRead;

            public UnansweredStatusPort(DD.ProtMgr.Architecture.IProtocolsManagerPort inner)
            {
                Inner = inner;
            }

            public DD.ProtMgr.Architecture.IProtocolsManagerPort Inner { get; }

            public int StatusReads { get; private set; }

            public object[] ExecuteCommunicationService(string serviceId, params object[] arguments)
            {
                // A status read is a ReadParamsNonCons call whose arguments include the DIAS
                // address as a ushort. OfType skips arguments of any other type, so an int with
                // the same value does not match.
                if (serviceId == "ReadParamsNonCons" && System.Linq.Enumerable.Contains(System.Linq.Enumerable.OfType<ushort>(arguments), Drive.SimulatedDrive.DiasAddress))
                {
                    // The post-increment counts every status read, answered or not, and records
                    // the time only on the first one.
                    if (StatusReads++ == 0) firstStatusRead = System.Environment.TickCount;
                    // Within 1000 ms of the first read the call gets null, as if unanswered; after
                    // that it goes to the real port. For example, with a first read at 5000, a
                    // read at 5300 gets null and one at 6050 is forwarded.
                    if (System.Environment.TickCount - firstStatusRead < 1000) return null;
                }
                // Every other service, and any status read after the first second, passes through
                // unchanged.
                return Inner.ExecuteCommunicationService(serviceId, arguments);
            }

            /// <summary>
            /// The remaining members forward straight to the wrapped port, so connection state and
            /// locks stay those of the real port.
            /// </summary>
            public bool IsInTimeout() => Inner.IsInTimeout();
            public bool IsPrepareToReleaseCommunicationInProgress() => Inner.IsPrepareToReleaseCommunicationInProgress();
            public bool Connect() => Inner.Connect();
            public object[] Connect(bool physical, object[] arguments) => Inner.Connect(physical, arguments);
            public void Disconnect() => Inner.Disconnect();
            public object[] Disconnect(bool physical, object[] arguments) => Inner.Disconnect(physical, arguments);
            public object[] ExecutePhysicalRequest(string requestId, object[] arguments) => Inner.ExecutePhysicalRequest(requestId, arguments);
            public string GetActiveProtocol() => Inner.GetActiveProtocol();
            public string GetWorkingPhysicalProtocol() => Inner.GetWorkingPhysicalProtocol();
            public object[] GetUserConnectionInfoAsObjects() => Inner.GetUserConnectionInfoAsObjects();
            public bool SetUserConnectionInfo(string connectionInfo) => Inner.SetUserConnectionInfo(connectionInfo);
            public bool LockProtocol() => Inner.LockProtocol();
            public void ReleaseProtocolLock() => Inner.ReleaseProtocolLock();
            public void SetCommunicationFrameSizeReduced(bool reduced) => Inner.SetCommunicationFrameSizeReduced(reduced);
        }
    }
}

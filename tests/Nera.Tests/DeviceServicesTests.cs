/*
 * Exercises the drive's device services end to end: each test loads a new FrameApplication and
 * finds the drive device, and most also take the simulated drive from its connection brick and
 * call Connect. A test changes the simulated drive's objects, parameters, files or I/O, or sets
 * model attributes, then runs a service and checks the attributes it fills in. Many of these
 * attributes are filled in after the call returns, so the tests poll, mostly through WaitFor or
 * loops of up to 100 sleeps of 50 ms. The launcher, scope and monitoring services a test starts
 * are ended or stopped in a finally block, which runs even when an assertion fails.
 */
using System;
using System.Linq;
using System.Threading;
using DD.SysDev.Architecture;
using Frame;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using Xunit;

namespace Nera.Tests
{
    public class DeviceServicesTests
    {
        /// <summary>
        /// Polls the attribute's string up to 100 times, 50 ms apart (about five seconds), and
        /// stops as soon as it equals expected. It then returns the current string instead of
        /// asserting, so on a timeout the caller's Assert.Equal shows the actual value, for example
        /// "SYNC" when "NOSYNC" never came.
        /// </summary>
        private static string WaitFor(IAttribute attribute, string expected)
        {
            for (int i = 0; i < 100 && attribute.AsString() != expected; i++) Thread.Sleep(50);
            return attribute.AsString();
        }

        [Fact]
        public void TheConfigurationStateFollowsAChangeMadeOnTheDrive()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            // The simulated drive is taken from the connection brick; the test writes to it to
            // change what the connected device later reads back.
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            // Connect comes before the services that read from the drive. The print, channel and
            // control-parameter tests, which only set and read model values, never call it.
            drive.ProtocolsManager.Connect();
            // DtmSynchronized sits in the system device's extra-data parameter model, not in the
            // drive's ParametersManager; the tests expect it to read SYNC or NOSYNC.
            var synchronized = (IAttribute)application.Kernel.ElementsProvider
                .GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel")
                .GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmSynchronized|ATB#value");
            try
            {
                // The launcher returns { true } at once, and the state attribute is set
                // afterwards, hence WaitFor.
                Assert.Equal(new object[] { true }, drive.ExecuteSynchronousDeviceService("DeviceConfigStateServiceLauncher"));
                Assert.Equal("SYNC", WaitFor(synchronized, "SYNC"));

                // The configuration is saved on the drive: its saved counter and signature change.
                simulated.WriteObject(Drive.SimulatedDrive.CountersObjectId, new byte[] { 0, 0, 0, 1, 0, 1, 0, 0, 0 });
                // Writing both the counters object and the signature object is the change the
                // running state service is expected to detect, turning the state from SYNC to
                // NOSYNC.
                simulated.WriteObject(Drive.SimulatedDrive.SignatureObjectId, new byte[] { 0x12, 0x34, 0x56, 0x78 });
                Assert.Equal("NOSYNC", WaitFor(synchronized, "NOSYNC"));
            }
            finally
            {
                // Ends the launcher even when an assertion above fails.
                drive.EndSynchronousDeviceService("DeviceConfigStateServiceLauncher");
            }
        }

        [Fact]
        public void AnEthernetConfigurationOfTheDriveThatDiffersFromTheProjectsBreaksTheSynchronization()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.ProtocolsManager.Connect();
            ((ArchitectureLayer.Services.AsynchronousServiceLoop)drive.GetService("EthernetConfigSignatureService")).ChangeWaitTime(100);
            var environment = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");
            var synchronized = (IAttribute)environment.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmSynchronized|ATB#value");
            // Unlike DtmSynchronized, IsEthSignatureDifferent is an attribute of ApplicativeStates
            // itself, not of a parameter.
            var signatureDifferent = (IAttribute)environment.GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEthSignatureDifferent");
            try
            {
                // The drive's embedded Ethernet configuration is not the one the project sent.
                simulated.DownloadFile("Proc:/Mod/Conf/1/BAS/IPCL/Config.sig", new byte[] { 0xCA, 0xFE }, out _);
                // After the launch, the flag is polled as a boolean, up to 100 times 50 ms, and
                // must end up true.
                drive.ExecuteSynchronousDeviceService("EthernetConfigSignatureServiceLauncher");
                for (int i = 0; i < 100 && !signatureDifferent.AsBoolean(); i++) Thread.Sleep(50);
                Assert.True(signatureDifferent.AsBoolean());

                // Forcing SYNC first means the NOSYNC checked below can only come from the config
                // state service, which must take the differing Ethernet signature into account.
                synchronized.ChangeFromString(this, "SYNC");
                drive.ExecuteSynchronousDeviceService("DeviceConfigStateServiceLauncher");
                Assert.Equal("NOSYNC", WaitFor(synchronized, "NOSYNC"));
            }
            finally
            {
                // Both launchers started in the try are ended here, whichever assertion fails.
                drive.EndSynchronousDeviceService("EthernetConfigSignatureServiceLauncher");
                drive.EndSynchronousDeviceService("DeviceConfigStateServiceLauncher");
            }
        }

        [Fact]
        public void AFaultRaisedOnTheDriveShowsItsContext()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.ProtocolsManager.Connect();
            // Trips the simulated drive with code 16 before the fault context service runs.
            simulated.Trip(16);

            // The RAM parameters below are read right after this call returns, with no polling.
            Assert.Equal(new object[] { true }, drive.ExecuteSynchronousDeviceService("FaultContextData", "PS30", "FLT"));
            // After the trip above, DP0 is expected to read OHF.
            Assert.Equal("OHF", drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DP0|ATB#Value").AsString());
            // HS0 and EP0 are compared with the simulated drive's own HMIS and ETA values,
            // whatever they are, rather than with fixed numbers.
            Assert.Equal(simulated.GetParameter("HMIS").Value.ToString(), drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#HS0|ATB#Value").AsString());
            Assert.Equal(simulated.GetParameter("ETA").Value.ToString(), drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#EP0|ATB#Value").AsString());
        }

        [Fact]
        public void AFastScopeCaptureReturnsTheDrivesSamples()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.ProtocolsManager.Connect();
            // The scope panel's settings: the fast scope, its first channel the drive's motor current, drawn on "Current".
            var scope = new DD.SysDev.Scope.ScopeInterface.ScopeInterfaceAttributes();
            // The fast sub-config must be stored under the same "FastScope" key that
            // SelectedScopeAttr names.
            var fast = new DD.SysDev.Scope.ScopeInterface.ScopeSubConfigAttributes();
            scope.ScopeConfig.SelectedScopeAttr.ChangeFromString(this, "FastScope");
            scope.ScopeConfig.ScopeSubConfigDic["FastScope"] = fast;
            fast.ChannelsConfig.ChannelsArray[0].ParameterDeviceName.ChangeFromString(this, "Drive");
            fast.ChannelsConfig.ChannelsArray[0].ParameterPath.ChangeFromString(this, "MDL#DeviceParameters|CFG#RAM|PRM#LCR");
            // Channel 0 is linked to a trace by name. The trace created next is stored under the
            // same "Current" key, and its Points are what the test checks.
            scope.ScopeTraceChannelLinks.ChannelsLinksArray[0].TracesAttrsDic[0] = new StringAttribute("Trace", new ParametersManager.Descriptors.DataTypes.StringType(), "Current");
            var trace = scope.ScopeTraces.TracesDic["Current"] = new DD.SysDev.Scope.ScopeInterface.ScopeTraceAttributes();

            // Setting LCR to 42 before the capture makes every expected sample 42.
            simulated.GetParameter("LCR").Value = 42;
            // Captures on the simulated drive with the arguments 3204, an empty array, 2000 and 5.
            // Five points are expected below, with keys 0 to 8 in steps of 2.
            Assert.True(new Drive.FastScope(simulated).Capture(new ushort[] { 3204 }, new ushort[0], 2000, 5));
            // InitSynchronousDeviceService must return true before Execute is called, and the End
            // in finally pairs with it.
            Assert.True(drive.InitSynchronousDeviceService("DeviceGetScopeData"));
            try
            {
                Assert.Equal(true, drive.ExecuteSynchronousDeviceService("DeviceGetScopeData", scope)[0]);
                // Points arrive after Execute returns, so the loop waits up to about five seconds
                // for five of them.
                for (int i = 0; i < 100 && trace.Points.Count < 5; i++) Thread.Sleep(50);
                Assert.Equal(new[] { "0:42", "2:42", "4:42", "6:42", "8:42" }, trace.Points.Select(p => p.Key + ":" + p.Value));
                // Once the fast capture has been read, the acquisition state is expected to be
                // STOPPED.
                Assert.Equal("STOPPED", scope.ScopeAcquisition.ScopeStateCurrentAttr.AsString());
            }
            finally
            {
                drive.EndSynchronousDeviceService("DeviceGetScopeData");
            }
        }

        [Fact]
        public void TheSlowScopeSamplesTheDrivesValueUntilItsDurationEnds()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.ProtocolsManager.Connect();
            var scope = new DD.SysDev.Scope.ScopeInterface.ScopeInterfaceAttributes();
            var slow = scope.ScopeConfig.ScopeSubConfigDic["SlowScope"] = new DD.SysDev.Scope.ScopeInterface.ScopeSubConfigAttributes();
            scope.ScopeConfig.SelectedScopeAttr.ChangeFromString(this, "SlowScope");
            // Rate 20000 and duration 100000 go with the 20 ms step and 100 ms end described
            // below; the last point's key is expected to be 100.
            slow.SelectedRateAttr.Value = 20000;
            slow.SelectedDurationAttr.Value = 100000;
            slow.TriggersConfig.TriggersSubConfigDic[""] = new DD.SysDev.Scope.ScopeInterface.ScopeTriggersSubConfigAttributes();
            slow.ChannelsConfig.ChannelsArray[0].ParameterDeviceName.ChangeFromString(this, "Drive");
            slow.ChannelsConfig.ChannelsArray[0].ParameterPath.ChangeFromString(this, "MDL#DeviceParameters|CFG#RAM|PRM#LCR");
            scope.ScopeTraceChannelLinks.ChannelsLinksArray[0].TracesAttrsDic[0] = new StringAttribute("Trace", new ParametersManager.Descriptors.DataTypes.StringType(), "Current");
            var trace = scope.ScopeTraces.TracesDic["Current"] = new DD.SysDev.Scope.ScopeInterface.ScopeTraceAttributes();
            simulated.GetParameter("LCR").Value = 42;
            drive.InitSynchronousDeviceService("DeviceGetScopeData");
            try
            {
                // The first Execute runs before TRIGGERING is requested, and the trace is only
                // checked once the state has reached READY.
                drive.ExecuteSynchronousDeviceService("DeviceGetScopeData", scope);
                // Triggered: the first sample at once, the next ones each 20 ms until 100 ms, then READY.
                scope.ScopeAcquisition.ScopeStateNewAttr.ChangeFromString(this, "TRIGGERING");
                drive.ExecuteSynchronousDeviceService("DeviceGetScopeData", scope);
                // LCR changes to 43 after the triggering call. The first point therefore keeps 42,
                // and the last, at key 100, reads 43.
                simulated.GetParameter("LCR").Value = 43;
                // Execute is called again every 5 ms, up to 200 times (about one second), until
                // the current state reads READY. The check after the loop fails if it never does.
                for (int i = 0; i < 200 && scope.ScopeAcquisition.ScopeStateCurrentAttr.AsString() != "READY"; i++)
                {
                    Thread.Sleep(5);
                    drive.ExecuteSynchronousDeviceService("DeviceGetScopeData", scope);
                }
                Assert.Equal("READY", scope.ScopeAcquisition.ScopeStateCurrentAttr.AsString());
                Assert.Equal("0:42", trace.Points.First().Key + ":" + trace.Points.First().Value);
                Assert.Equal("100:43", trace.Points.Last().Key + ":" + trace.Points.Last().Value);
            }
            finally
            {
                drive.EndSynchronousDeviceService("DeviceGetScopeData");
            }
        }

        [Fact]
        public void NetworkDiagnosticsShowTheDrivesIpData()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            drive.ProtocolsManager.Connect();
            // The IP address attribute is in the DiagBasicNetworkData group of the drive's own
            // parameters, not in the environment model.
            var ipAddress = drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#DiagBasicNetworkData|PRM#DiagIpAddress|ATB#Value");
            try
            {
                Assert.Equal(new object[] { true }, drive.ExecuteSynchronousDeviceService("DiagnosticServiceLauncher"));
                Assert.Equal("127.0.0.1", WaitFor(ipAddress, "127.0.0.1"));
                // The loop waits up to about five seconds for MbMsgReceived to read anything other
                // than "0".
                var received = drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#DiagBasicNetworkData|PRM#MbMsgReceived|ATB#Value");
                for (int i = 0; i < 100 && received.AsString() == "0"; i++) Thread.Sleep(50);
                Assert.NotEqual("0", received.AsString());
            }
            finally
            {
                drive.EndSynchronousDeviceService("DiagnosticServiceLauncher");
            }
        }

        [Fact]
        public void EachPrintEntryReturnsItsTableOfTheModelsValues()
        {
            var application = new FrameApplication().Load();
            var device = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var ram = "MDL#DeviceParameters|CFG#RAM|PRM#";
            foreach (var value in new[] { "IC01=192", "IC02=168", "IC03=1", "IC04=10", "IC11=192", "IC12=168", "IC13=2", "IC14=20", "P051=3201" })
            {
                // Each entry is split at '=' into a parameter id and a value, which is set through
                // ChangeFromString.
                device.ParametersManager.GetAttribute(ram + value.Split('=')[0] + "|ATB#Value").ChangeFromString(this, value.Split('=')[1]);
            }
            // The drive entry is run on the drive device and the board entry on the system device.
            // Element 0 of each result is the table as an XML string.
            var drive = device.ExecuteSynchronousDeviceService("CustomDataToPrint", false, "Drive", "ModbusTCPCustom", "r", null);
            var optionBoard = application.SystemDevice.ExecuteSynchronousDeviceService("CustomDataToPrint", false, "Board", "EtherNetIPModbusTCPCustom", "r", null);

            var driveTable = System.Xml.Linq.XElement.Parse((string)drive[0]);
            Assert.Equal("Drive", (string)driveTable.Attribute("id"));
            // The drive table's ipaddress parameter must contain the IC01 to IC04 values joined
            // with dots.
            Assert.Contains(driveTable.Descendants("Parameter"), e => (string)e.Attribute("id") == "ipaddress" && e.ToString().Contains("192.168.1.10"));
            Assert.Contains(driveTable.Descendants("Parameter"), e => e.ToString().Contains("ETA : Status word : 3201"));
            var boardTable = System.Xml.Linq.XElement.Parse((string)optionBoard[0]);
            Assert.Contains(boardTable.Descendants("Parameter"), e => (string)e.Attribute("id") == "ipaddress" && e.ToString().Contains("192.168.2.20"));
        }

        [Fact]
        public void TheEtherNetIpProcessChannelsListTheParametersTheScannerMaps()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            // P051 is set in the OutPutEmbbededScanningParameters group here, not in RAM as in the
            // print test.
            drive.ParametersManager.GetAttribute("MDL#DeviceParameters|GRP#OutPutEmbbededScanningParameters|PRM#P051|ATB#Value").ChangeFromString(this, "3201");

            // Single throws unless exactly one menu item has the service id GetEtherNetIPChannels.
            // Element 0 of Run's result is cast to the channel info.
            var channels = (DD.SysGer.Configurator.EtherNetProcessChannelInfo)application.Run(application.Menu.SelectMany(m => m.Items).Single(i => i.ServiceId == "GetEtherNetIPChannels"))[0];

            // With P051 set to 3201, exactly one assembly member is expected: input_0, code ETA,
            // label Status word, 16 bits long.
            var member = Assert.Single(channels.AssemblyMemberDefinitions);
            Assert.Equal(new object[] { "input_0", "ETA", "Status word", 16 }, new object[] { member.Id, member.Code, member.Label, member.BitLength });
            // The current connection's target-to-originator side is expected to have size 2 and
            // direction input.
            Assert.Equal(2, channels.CurrentConnection.Target2OriginatorParameters.Size);
            Assert.Equal("input", channels.CurrentConnection.Target2OriginatorParameters.ChannelInfo.Direction);
        }

        [Fact]
        public void TheOperateServiceShowsTheDrivesIOStates()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.ProtocolsManager.Connect();
            ((ArchitectureLayer.Services.AsynchronousServiceLoop)drive.GetService("OperateMonitoringService")).ChangeWaitTime(100);
            var ram = "MDL#DeviceParameters|CFG#RAM|PRM#";
            var ai1 = drive.ParametersManager.GetAttribute(ram + "AI1A|ATB#AnalogValue");
            try
            {
                // The service is found by the menu text "Monitor the I/O"; Single throws unless
                // exactly one item has that text.
                Assert.Equal(new object[] { true }, application.Run(application.Menu.SelectMany(m => m.Items).Single(i => i.Text == "Monitor the I/O")));
                // Before any input changes, AI1 is expected to read 0V and L1H must not be
                // activated.
                Assert.Equal("0V", WaitFor(ai1, "0V"));
                Assert.False(drive.ParametersManager.GetAttribute(ram + "L1H|ATB#Activated").AsBoolean());

                // Input L1 goes high and AI1 reads 5.7 V: L1 assigned at high level (forward) is active, not at low level.
                simulated.IO.Set("L1", 1);
                // The raw AI1 value 57 is expected to read back as "5.7V".
                simulated.IO.Set("AI1", 57);
                Assert.Equal("5.7V", WaitFor(ai1, "5.7V"));
                // With L1 high, the high-level assignment L1H is active and L1L is not, and L1H's
                // AssignedValues reads Forward(LIFRD).
                Assert.True(drive.ParametersManager.GetAttribute(ram + "L1H|ATB#Activated").AsBoolean());
                Assert.False(drive.ParametersManager.GetAttribute(ram + "L1L|ATB#Activated").AsBoolean());
                Assert.Equal("Forward(LIFRD)", drive.ParametersManager.GetAttribute(ram + "L1H|ATB#AssignedValues").AsString());
            }
            finally
            {
                // The menu item started an asynchronous service, so it is stopped by its id rather
                // than ended like the launchers.
                drive.StopAsynchronousDeviceService("OperateMonitoringService");
            }
        }

        [Fact]
        public void EthernetDiagnosticsShowTheDiagnosticsFileOfTheNodeTheUserShows()
        {
            var application = new FrameApplication().Load();
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            drive.ProtocolsManager.Connect();
            // ActiveNode, in the system device's extra-data parameters, is set before the launcher
            // starts, so the service runs with that node already chosen.
            application.SystemDevice.ExtraDataParametersManager.GetAttribute("MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#ActiveNode")
                .ChangeFromString(this, "DiagnosticDataSources.TVDiagnostic.GenericSettings");
            var data = "MDL#DeviceParameters|CFG#DiagAdvancedNetworkData|PRM#";
            try
            {
                // After the launch, the IP address, the MAC address and DiagEtherRecOk each get up
                // to about five seconds to reach their expected values.
                Assert.Equal(new object[] { true }, drive.ExecuteSynchronousDeviceService("EthernetDiagnosticsServiceLauncher"));
                Assert.Equal("127.0.0.1", WaitFor(drive.ParametersManager.GetAttribute(data + "DiagIpAddress|ATB#Value"), "127.0.0.1"));
                Assert.Equal("00-80-F4-00-00-01", WaitFor(drive.ParametersManager.GetAttribute(data + "DiagMacAddress|ATB#Value"), "00-80-F4-00-00-01"));
                Assert.Equal("1000", WaitFor(drive.ParametersManager.GetAttribute(data + "DiagEtherRecOk|ATB#Value"), "1000"));
            }
            finally
            {
                drive.EndSynchronousDeviceService("EthernetDiagnosticsServiceLauncher");
            }
        }

        [Fact]
        public void TheFramesControlParametersSetTheEmbeddedEthernetAddressesAndTheDeviceName()
        {
            var application = new FrameApplication().Load();
            // The XML carries the EthernetParameters group: address, gateway, subnet, DHCP flag
            // and device name.
            var xml = "<ControlParameters><ParameterGroup id='EthernetParameters'><Parameter id='IPAddress' value='192.168.10.20'/>"
                + "<Parameter id='GatewayAddress' value='192.168.10.1'/><Parameter id='Subnet' value='255.255.255.0'/>"
                + "<Parameter id='DHCPEnabled' value='false'/><Parameter id='DeviceName' value='PUMP1'/></ParameterGroup></ControlParameters>";
            // SetCurrentControlParameters is an internal service of the kernel's ServicesManager,
            // not a drive service, and it is expected to return { true }.
            Assert.Equal(new object[] { true }, application.Kernel.ServicesManager.ExecuteInternalService("SetCurrentControlParameters", xml));

            var ram = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ParametersManager.GetModel("DeviceParameters").GetConfiguration("RAM");
            Assert.Equal(new[] { "192", "168", "10", "20" }, new[] { "IC01", "IC02", "IC03", "IC04" }.Select(id => ram.GetParameter(id).GetAttributeValue("Value")));
            // IM01 is expected to hold the first octet of the subnet 255.255.255.0.
            Assert.Equal("255", ram.GetParameter("IM01").GetAttributeValue("Value"));
            var environment = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");
            // The device name goes to the environment model's ProjectInformation, not to the
            // drive's RAM.
            Assert.Equal("PUMP1", ((IAttribute)environment.GetElement("MDL#Environment|CFG#ProjectInformation|ATB#DeviceName")).AsString());
        }

        [Fact]
        public void AControlParametersDeviceNameLongerThanTheDrivesSixteenCharactersIsCut()
        {
            var application = new FrameApplication().Load();
            var xml = "<ControlParameters><ParameterGroup id='EthernetParameters'><Parameter id='IPAddress' value='192.168.10.20'/>"
                + "<Parameter id='GatewayAddress' value='192.168.10.1'/><Parameter id='Subnet' value='255.255.255.0'/>"
                + "<Parameter id='DHCPEnabled' value='false'/><Parameter id='DeviceName' value='PUMPSTATION-NORTH-1'/></ParameterGroup></ControlParameters>";
            Assert.Equal(new object[] { true }, application.Kernel.ServicesManager.ExecuteInternalService("SetCurrentControlParameters", xml));

            var environment = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");
            // The 19-character name PUMPSTATION-NORTH-1 keeps only its first 16 characters,
            // PUMPSTATION-NORT.
            Assert.Equal("PUMPSTATION-NORT", ((IAttribute)environment.GetElement("MDL#Environment|CFG#ProjectInformation|ATB#DeviceName")).AsString());
        }
    }
}

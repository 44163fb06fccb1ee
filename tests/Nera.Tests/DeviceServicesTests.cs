using System;
using System.IO;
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
        /// <summary>A data folder with the program's drive and connection and this test's devices and models.</summary>
        private static FrameApplication Load(string dataName)
        {
            var root = Path.Combine(Path.GetTempPath(), "nera-" + Guid.NewGuid().ToString("N"));
            var data = Path.Combine(root, "data");
            var source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "tests", "Nera.Tests", "Data", dataName);
            foreach (var file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(data, file.Substring(source.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            foreach (var name in new[] { "Connection.xml", "Drive.xml" })
            {
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name), Path.Combine(data, name));
            }
            return new FrameApplication(root).Load();
        }

        private static string WaitFor(IAttribute attribute, string expected)
        {
            for (int i = 0; i < 100 && attribute.AsString() != expected; i++) Thread.Sleep(50);
            return attribute.AsString();
        }

        [Fact]
        public void TheConfigurationStateFollowsAChangeMadeOnTheDrive()
        {
            var application = Load("DeviceServices");
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.ProtocolsManager.Connect();
            var synchronized = (IAttribute)application.Kernel.ElementsProvider
                .GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel")
                .GetElement("MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#DtmSynchronized|ATB#value");
            try
            {
                Assert.Equal(new object[] { true }, drive.ExecuteSynchronousDeviceService("DeviceConfigStateServiceLauncher"));
                Assert.Equal("SYNC", WaitFor(synchronized, "SYNC"));

                // The configuration is saved on the drive: its saved counter and signature change.
                simulated.WriteObject(2465, new byte[] { 0, 0, 0, 1, 0, 1, 0, 0, 0 });
                simulated.WriteObject(2466, new byte[] { 0x12, 0x34, 0x56, 0x78 });
                Assert.Equal("NOSYNC", WaitFor(synchronized, "NOSYNC"));
            }
            finally
            {
                drive.EndSynchronousDeviceService("DeviceConfigStateServiceLauncher");
            }
        }

        [Fact]
        public void AFaultRaisedOnTheDriveShowsItsContext()
        {
            var application = Load("DeviceServices");
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            var simulated = application.Kernel.ElementsProvider.GetElement<Drive.DriveConnectionBrick>("NERA#DEV#Drive#DriveConnection").Drive;
            drive.ProtocolsManager.Connect();
            simulated.Trip(16);

            Assert.Equal(new object[] { true }, drive.ExecuteSynchronousDeviceService("FaultContextData", "PS30", "FLT"));
            Assert.Equal("16", drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#DP0|ATB#Value").AsString());
            Assert.Equal(simulated.GetParameter("HMIS").Value.ToString(), drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#HS0|ATB#Value").AsString());
            Assert.Equal(simulated.GetParameter("ETA").Value.ToString(), drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#RAM|PRM#EP0|ATB#Value").AsString());
        }

        [Fact]
        public void NetworkDiagnosticsShowTheDrivesIpData()
        {
            var application = Load("DeviceServices");
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device");
            drive.ProtocolsManager.Connect();
            var ipAddress = drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#DiagBasicNetworkData|PRM#DiagIpAddress|ATB#Value");
            try
            {
                Assert.Equal(new object[] { true }, drive.ExecuteSynchronousDeviceService("DiagnosticServiceLauncher"));
                Assert.Equal("127.0.0.1", WaitFor(ipAddress, "127.0.0.1"));
                Assert.NotEqual("0", drive.ParametersManager.GetAttribute("MDL#DeviceParameters|CFG#DiagBasicNetworkData|PRM#MbMsgReceived|ATB#Value").AsString());
            }
            finally
            {
                drive.EndSynchronousDeviceService("DiagnosticServiceLauncher");
            }
        }

        [Fact]
        public void EachPrintEntryReturnsItsTableOfTheModelsValues()
        {
            var application = Load("Print");
            var drive = application.FindDevice("DEV#Drive#DeviceModule.DD.Device").ExecuteSynchronousDeviceService("CustomDataToPrint", false, "Drive", "ModbusTCPCustom", "r", null);
            var optionBoard = application.FindDevice("DEV#NERAOB1#OptionBoard.DD.Device").ExecuteSynchronousDeviceService("CustomDataToPrint", false, "Board", "EtherNetIPModbusTCPCustom", "r", null);

            var driveTable = System.Xml.Linq.XElement.Parse((string)drive[0]);
            Assert.Equal("Drive", (string)driveTable.Attribute("id"));
            Assert.Contains(driveTable.Descendants("Parameter"), e => (string)e.Attribute("id") == "ipaddress" && e.ToString().Contains("192.168.1.10"));
            Assert.Contains(driveTable.Descendants("Parameter"), e => e.ToString().Contains("ETA : Status word : 3201"));
            var boardTable = System.Xml.Linq.XElement.Parse((string)optionBoard[0]);
            Assert.Contains(boardTable.Descendants("Parameter"), e => (string)e.Attribute("id") == "ipaddress" && e.ToString().Contains("192.168.2.20"));
        }
    }
}

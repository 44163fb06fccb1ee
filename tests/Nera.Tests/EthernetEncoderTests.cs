/*
 * Round-trips the drive's Ethernet configuration files through the parameter model: each test sets
 * attribute values, has the model encode a file by key, then reads the bytes back and checks that
 * the values return. RoundTrip holds the set, encode, reset and import steps shared by the file
 * tests. The version constants classes give the byte offsets at which single values are checked.
 * AssertHeader checks the header fields and checksum of files whose constants carry a header
 * layout. Other tests cover the security policy files, validating files in a fresh program, and
 * exporting and reading a file through the menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ArchitectureLayer.SecureCommunication;
using CommonParameterTemplates;
using EthetNet;
using Frame;
using KernelInterfaces.Techno;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;
using Xunit;

namespace Nera.Tests
{
    /// <summary>
    /// The Ethernet configuration files: encoded from the drive's model by the encoder data/ names for
    /// the file key, and read back through IModel into the same values.
    /// </summary>
    public class EthernetEncoderTests
    {
        /// <summary>
        /// One loaded program per test class instance; xUnit creates a new instance for each test,
        /// so values set by one test do not reach another.
        /// </summary>
        private readonly FrameApplication application = new FrameApplication().Load();

        /// <summary>
        /// Looks up the drive device and its Ethernet file model again on every access rather than
        /// keeping one.
        /// </summary>
        private IModel Model
        {
            get { return EthernetConfigurationFile.GetModel(application.FindDevice("DEV#Drive#DeviceModule.DD.Device")); }
        }

        /// <summary>Values of the embedded port's sections (V1..V4).</summary>
        private static readonly Dictionary<string, string> Embedded = new Dictionary<string, string>
        {
            { "CFG#RAM|PRM#IM00", "DHCP" }, { "CFG#RAM|PRM#IC01", "192" }, { "CFG#RAM|PRM#IC04", "20" },
            { "CFG#RAM|PRM#IM02", "255" }, { "CFG#RAM|PRM#IG04", "254" }, { "CFG#RAM|PRM#PAN0", "20037" },
            { "CFG#GenericInformation|PRM#RDS1", "100F" }, { "CFG#GenericInformation|PRM#StormProtection", "True" },
            { "CFG#GenericInformation|PRM#EnableIPMaster", "True" }, { "CFG#GenericInformation|PRM#Master2IPAddress4", "9" },
            { "CFG#BasicDNS|PRM#DNSEnabled", "True" }, { "CFG#BasicDNS|PRM#PreferredDNSServerIP1", "10" },
            { "CFG#SNTP|PRM#SntpPrimaryServer", "10.0.0.123" }, { "CFG#SNTP|PRM#PollingInterval", "30" },
            { "CFG#SNMP|PRM#SystemName", "pump-7" }, { "CFG#SNMP|PRM#ColdStartTrap|ATB#TrapEnable", "True" },
            { "CFG#WhiteListConfiguration|PRM#WhiteListAddress1", "10.0.0.0" },
            { "CFG#BasicFDRConfiguration|PRM#EnableFDR", "ENABLE" }, { "CFG#BasicFDRConfiguration|PRM#AutomaticSynchroCycle", "1500" },
            { "GRP#InPutEmbbededScanningParameters|PRM#P001", "8501" }, { "GRP#OutPutEmbbededScanningParameters|PRM#P052", "3201" },
        };

        /// <summary>Values of the option card's sections (ComOption).</summary>
        private static readonly Dictionary<string, string> Advanced = new Dictionary<string, string>
        {
            { "CFG#RAM|PRM#IM10", "BOOTP" }, { "CFG#RAM|PRM#IC11", "172" }, { "CFG#RAM|PRM#IG14", "1" },
            { "CFG#GenericInformationAdvanced|PRM#RDS2", "10H" }, { "CFG#GenericInformationAdvanced|PRM#Master1IPAddress1", "172" },
            { "CFG#AdvanceDNS|PRM#AlternateDNSServerIP4", "53" }, { "CFG#SNTPAdvanced|PRM#SntpSecondaryServer", "172.16.0.2" },
            { "CFG#SNMPAdvanced|PRM#SystemContact", "maintenance" }, { "CFG#AdvanceWhiteListConfiguration|PRM#EnableWhiteList", "True" },
            { "GRP#InPutAdvanceScanningParameters|PRM#P102", "3202" },
        };

        /// <summary>
        /// Resolves a model path to its attribute. A path that already names one, such as
        /// "CFG#SNMP|PRM#ColdStartTrap|ATB#TrapEnable", is used as is; otherwise "|ATB#Value" is
        /// appended, so "CFG#RAM|PRM#IM00" becomes "CFG#RAM|PRM#IM00|ATB#Value". A child that is
        /// not an IAttribute gives null, which fails at the caller's first use.
        /// </summary>
        private IAttribute Attribute(string path)
        {
            return Model.GetChild(path.Contains("|ATB#") ? path : path + "|ATB#Value") as IAttribute;
        }

        /// <summary>Sets the values, encodes the file, sets the values back to their defaults, reads the
        /// file back: the values return. Returns the file.</summary>
        private byte[] RoundTrip(string fileKey, Dictionary<string, string> values, int size)
        {
            // Records each attribute's current string before any change so the values can be put
            // back after encoding; this must run before the loop below.
            var defaults = values.Keys.ToDictionary(p => p, p => Attribute(p).AsString());
            // Each change must be accepted; the key is the failure message, so a rejected value
            // names its path.
            foreach (var value in values) Assert.True(Attribute(value.Key).ChangeFromString(this, value.Value), value.Key);

            // Encodes the file from the changed model; the length check guards the fixed size each
            // key has, such as 2166 bytes for EthernetEmb.
            byte[] file = Model.GetFileContent(fileKey, "V1", "");
            Assert.Equal(size, file.Length);

            // Putting the defaults back before importing means a passing check below proves the
            // values came from the file and not from the model left as it was.
            foreach (var value in defaults) Attribute(value.Key).ChangeFromString(this, value.Value);
            // Import must report success before the values are compared.
            Assert.True(Model.SetFileContent(fileKey, "V1", file, fileKey, "Import"));
            // Compared ignoring case, so a value read back as "true" for "True" still matches.
            foreach (var value in values) Assert.Equal(value.Value, Attribute(value.Key).AsString(), StringComparer.OrdinalIgnoreCase);
            return file;
        }

        /// <summary>
        /// The first four bytes must read "KALA" in ASCII, followed by a 16-bit version at byte 4,
        /// a 32-bit length at byte 16 and, at byte 24, the CRC32 of everything after the first
        /// FileHeader_DataSize bytes, all read by BitConverter in the machine's byte order.
        /// </summary>
        private static void AssertHeader(byte[] file, EtherNetConfConstantsV3 constants, uint length, ushort version)
        {
            Assert.Equal("KALA", Encoding.ASCII.GetString(file, 0, 4));
            Assert.Equal(version, BitConverter.ToUInt16(file, 4));
            Assert.Equal(length, BitConverter.ToUInt32(file, 16));
            Assert.Equal(CRC32.CalculateCRC(file.Skip(constants.FileHeader_DataSize).ToArray()), BitConverter.ToUInt32(file, 24));
        }

        /// <summary>
        /// One row per embedded file version: the key, its expected byte length and the version
        /// that picks the matching constants class.
        /// </summary>
        [Theory]
        [InlineData("EthernetEmb", 2166, 1)]
        [InlineData("EthernetEmbV2", 2330, 2)]
        [InlineData("EthernetEmbV3", 2386, 3)]
        [InlineData("EthernetEmbV4", 2440, 4)]
        public void EmbeddedFileRoundTripsAtItsVersionsOffsets(string fileKey, int size, int version)
        {
            byte[] file = RoundTrip(fileKey, Embedded, size);

            // The cast gives the nested conditional a common type, EtherNetConfConstants, so any
            // of the four classes can be held in the variable.
            EtherNetConfConstants constants = version == 1 ? new EtherNetConfConstants()
                : version == 2 ? new EtherNetConfConstantsV2()
                : version == 3 ? (EtherNetConfConstants)new EtherNetConfConstantsV3() : new EtherNetConfConstantsV4();
            // The three bytes at the basic Internet Protocol index are expected as 2, 0 and 192,
            // the last matching the 192 set for IC01.
            Assert.Equal(new byte[] { 2, 0, 192 }, file.Skip(constants.InternetProtocol_Basic_DataIndex).Take(3));
            Assert.Equal(2, file[constants.IPAM_Basic_DataIndex]);
            // The SNTP server string begins two bytes past its index and ends in a zero byte: 10
            // characters plus the terminator make the 11 read.
            Assert.Equal("10.0.0.123\0", Encoding.ASCII.GetString(file, constants.SNTP_Basic_DataIndex + 2, 11));
            // The first input scanning entry is a 16-bit value two bytes past its index and
            // matches the 8501 set for P001.
            Assert.Equal(8501, BitConverter.ToUInt16(file, constants.IoScanParam_Basic_DataIndex + 2));
            // Only constants that are EtherNetConfConstantsV3, or derive from it, expose a header
            // layout, so the header is checked only then.
            if (constants is EtherNetConfConstantsV3 v3)
            {
                AssertHeader(file, v3, v3.FileHeader_Length, v3.FileHeader_Version);
            }
        }

        [Fact]
        public void OptionCardFileRoundTripsWithItsHeaderAndChecksum()
        {
            // The option card file has one size, 3046 bytes, and its advanced offsets come from
            // the V3 constants.
            byte[] file = RoundTrip("ComOption", Advanced, 3046);

            var constants = new EtherNetConfConstantsV3();
            Assert.Equal(new byte[] { 1, 0, 172 }, file.Skip(constants.InternetProtocol_Advanced_DataIndex).Take(3));
            // The system contact string starts 210 bytes past the advanced SNMP index (2 + 40 + 40
            // + 64 + 64) and is 11 characters plus a zero byte.
            Assert.Equal("maintenance\0", Encoding.ASCII.GetString(file, constants.SNMP_Advanced_DataIndex + 2 + 40 + 40 + 64 + 64, 12));
            // Here the header length equals the whole file size, 3046, and the version is expected
            // as 18.
            AssertHeader(file, constants, 3046, 18);
        }

        /// <summary>
        /// Each row pairs a security policy file key with the model parameter it encodes, the slot
        /// byte expected first in the file and the PasswordHistory value expected after import.
        /// </summary>
        [Theory]
        [InlineData("SecurityPolicyFileEncoderForProfinetV2", "SecurityPolicyPrmOption", SlotId.Ethernet1, "1")]
        [InlineData("SecurityPolicyFileEncoderForDpac", "SecurityPolicyPrmDpac", SlotId.SECURITY_POLICY_DPAC, "5")]
        [InlineData("SecurityPolicyFileEncoderAdvEthOption", "SecurityPolicyPrmOption", SlotId.SlotAdvancedSecurityPolicy, "5")]
        public void SecurityPolicyRoundTripsForItsSlot(string fileKey, string policyId, SlotId slot, string passwordHistory)
        {
            // Cast to the concrete policy type to reach SetAttributeValue and
            // ApplyAttributeChanges; a child of another type makes the cast throw.
            var policy = (CALSecurityPolicyParameters)Model.GetChild("CFG#SecurityPolicyConfiguration|PRM#" + policyId);
            policy.SetAttributeValue("MinimumLength", "12");
            // The change is committed before encoding so the file carries MinimumLength 12.
            policy.ApplyAttributeChanges();

            byte[] file = Model.GetFileContent(fileKey, "V1", "");
            Assert.Equal((byte)slot, file[0]);
            // The last four bytes of the file must equal the CRC that CheckCRC.CRC32 computes for
            // the file.
            Assert.Equal(CheckCRC.CRC32.ComputeCRC(file), file.Skip(file.Length - 4));

            // Setting MinimumLength to 8 before import makes the 12 read afterwards come from the
            // file.
            policy.SetAttributeValue("MinimumLength", "8");
            policy.ApplyAttributeChanges();
            Assert.True(Model.SetFileContent(fileKey, "V1", file, fileKey, "Import"));
            Assert.Equal(new[] { "12", passwordHistory }, new[] { policy.GetAttribute("MinimumLength").AsString(), policy.GetAttribute("PasswordHistory").AsString() });
        }

        [Fact]
        public void AFreshProgramValidatesFilesBeforeEncodingAny()
        {
            // Both files are encoded in this program; a second program is then loaded in which
            // nothing has been encoded.
            byte[] embedded = Model.GetFileContent("EthernetEmb", "V1", "");
            byte[] option = Model.GetFileContent("ComOption", "V1", "");
            var fresh = EthernetConfigurationFile.GetModel(new FrameApplication().Load().FindDevice("DEV#Drive#DeviceModule.DD.Device"));

            // The fresh program gives different results per key: the embedded file reports
            // HARDWARE_CHANGE and the option card file NoChange.
            Assert.Equal(TypeOfDatasetChange.HARDWARE_CHANGE, fresh.ValidateFileContent("EthernetEmb", "V1", embedded, ""));
            Assert.Equal(TypeOfDatasetChange.NoChange, fresh.ValidateFileContent("ComOption", "V1", option, ""));
        }

        [Fact]
        public void MenuExportsTheDrivesEthernetFileByItsVgpAndReadsItBack()
        {
            // A new GUID in the name gives each run its own temporary file.
            string path = Path.Combine(Path.GetTempPath(), "nera-" + Guid.NewGuid().ToString("N") + ".eth");
            var items = application.Menu.SelectMany(m => m.Items).ToList();
            var export = items.First(i => i.Text == "Export Ethernet configuration file");
            var read = items.First(i => i.Text == "Read Ethernet configuration file");
            // The system's VGP attribute set to "1" selects which file export writes; with it,
            // export names EthernetEmbV2, whose 2330 bytes match the embedded theory row.
            application.SystemDevice.ParametersManager.GetAttribute(EthernetConfigurationFile.VGPPath).ChangeFromString(this, "1");
            Attribute("CFG#RAM|PRM#IC04").ChangeFromString(this, "77");
            // The menu item takes the target path as its argument; Run returns success, the path
            // and the file key written.
            export.Arguments = new object[] { path };
            Assert.Equal(new object[] { true, path, "EthernetEmbV2" }, application.Run(export));
            Assert.Equal(2330, new FileInfo(path).Length);

            // A fresh program (nothing encoded yet) reads the file.
            var other = new FrameApplication().Load();
            // The reading program needs the same VGP value to pick the same file key.
            other.SystemDevice.ParametersManager.GetAttribute(EthernetConfigurationFile.VGPPath).ChangeFromString(this, "1");
            var otherRead = other.Menu.SelectMany(m => m.Items).First(i => i.Text == read.Text);
            otherRead.Arguments = new object[] { path };
            Assert.Equal(new object[] { true, "EthernetEmbV2" }, other.Run(otherRead));
            // The IC04 value set to 77 before export must appear in the other program's model
            // after the read.
            Assert.Equal("77", EthernetConfigurationFile.GetModel(other.FindDevice("DEV#Drive#DeviceModule.DD.Device"))
                .GetChild("CFG#RAM|PRM#IC04|ATB#Value").ToString());
            // Runs only after every assertion passes, so a failing one leaves the temporary file
            // behind.
            File.Delete(path);
        }

        /// <summary>
        /// RSTP bridge and port settings go through RoundTrip on the option card file; its size
        /// stays 3046 bytes with them.
        /// </summary>
        [Fact]
        public void OptionCardFileRoundTripsItsRstpPortSettings()
        {
            RoundTrip("ComOption", new Dictionary<string, string>
            {
                { "CFG#RSTP|PRM#BridgePriority", "4096" }, { "CFG#RSTP|PRM#Port1Priority", "16" }, { "CFG#RSTP|PRM#Port1PathCost", "200" },
                { "CFG#RSTP|PRM#Port1Select", "1" }, { "CFG#RSTP|PRM#Port2Priority", "32" }, { "CFG#RSTP|PRM#Port2PathCost", "300" },
            }, 3046);
        }
    }
}

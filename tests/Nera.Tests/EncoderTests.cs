/*
 * Checks, for each configuration file kind, that the drive's parameter model encodes the RAM
 * values into a byte file through GetFileContent and reads it back through SetFileContent. Set and
 * Get reach a RAM attribute by parameter id, and AssertHeaderAndCrc checks the frame shared by
 * every kind: an 8-byte header, the payload, and a trailing 4-byte CRC. Each test changes the
 * values between encoding and decoding, so a matching read-back can only have come from the file.
 * xUnit builds a new instance for each test, so each test works on its own freshly loaded
 * application.
 */
using System;
using System.Linq;
using System.Text;
using Frame;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Model;
using Xunit;

namespace Nera.Tests
{
    /// <summary>
    /// Each configuration file kind the drive's model defines, encoded through IModel by the encoder
    /// data/ names for it, and decoded back through IModel.
    /// </summary>
    public class EncoderTests
    {
        private readonly FrameApplication application = new FrameApplication().Load();

        private IModel Model
        {
            get { return application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#DEV#Drive#DeviceModule.CD.ParameterModel").GetModel("DeviceParameters"); }
        }

        private void Set(string parameter, object value, string attribute = "Value")
        {
            var target = Model.GetConfiguration("RAM").GetParameter(parameter).GetAttribute(attribute);
            // ChangeFrom returns false when the value is refused; the message then names the
            // parameter, the value and the attribute's range.
            Assert.True(target.ChangeFrom(this, value), parameter + " refused " + value + " (range " + target.Range + ")");
        }

        private string Get(string parameter, string attribute = "Value")
        {
            return Model.GetConfiguration("RAM").GetParameter(parameter).GetAttribute(attribute).AsString();
        }

        private static void AssertHeaderAndCrc(byte[] file, int payload, int objectId, int items)
        {
            // 8 header bytes plus 4 CRC bytes: a 16-byte payload gives a 28-byte file.
            Assert.Equal(payload + 12, file.Length);
            // Header bytes: 0 and 1, the object id big-endian, payload + 2 big-endian, then the
            // item count; with 16, 4352 and 7 this gives 0, 1, 0x11, 0x00, 0, 18, 0, 7.
            Assert.Equal(new byte[] { 0, 1, (byte)(objectId >> 8), (byte)objectId, (byte)((payload + 2) >> 8), (byte)(payload + 2), (byte)(items >> 8), (byte)items },
                file.Take(8).ToArray());
            // The CRC is computed over the file as passed and must equal its last four bytes.
            Assert.Equal(CheckCRC.CRC32.ComputeCRC(file), file.Skip(file.Length - 4).ToArray());
        }

        [Fact]
        public void ParameterFileIsEncodedBigEndianWithHeaderAndCrcAndDecodedBack()
        {
            Set("ACC", 123); Set("UFR", -20); Set("TCC", 1); Set("NCR", 70000u);

            var file = Model.GetFileContent("CfgCommonPrm", "V1", "");

            AssertHeaderAndCrc(file, 16, 4352, 7);
            // Values are big-endian: ACC 123 gives 0, 123; UFR -20 gives 0xFF, 0xEC in 16-bit
            // two's complement; NCR 70000 = 0x00011170 takes four bytes; seven items fill 16
            // bytes.
            Assert.Equal(new byte[] { 0, 123, 0, 30, 1, 244, 0, 0, 0xFF, 0xEC, 0, 1, 0, 1, 0x11, 0x70 }, file.Skip(8).Take(16).ToArray());
            Set("ACC", 1); Set("UFR", 5); Set("TCC", 0); Set("NCR", 3u);
            Assert.True(Model.SetFileContent("CfgCommonPrm", "V1", file, "Custom/Conf0", ""));
            // TCC's raw 1 reads back through AsString as "3C", not as "1".
            Assert.Equal(new[] { "123", "-20", "3C", "70000" }, new[] { Get("ACC"), Get("UFR"), Get("TCC"), Get("NCR") });
        }

        [Fact]
        public void ParameterFileWithAWrongCrcIsRefusedAndChangesNothing()
        {
            Set("ACC", 77);
            var file = Model.GetFileContent("CfgCommonPrm", "V1", "");
            // Byte 9 is the low byte of ACC, so 77 becomes 178 in the file while the CRC still
            // covers the old contents.
            file[9] ^= 0xFF;
            Set("ACC", 5);

            Assert.False(Model.SetFileContent("CfgCommonPrm", "V1", file, "Custom/Conf0", ""));
            // The refused file must leave ACC at the 5 set after encoding.
            Assert.Equal("5", Get("ACC"));
        }

        [Fact]
        public void AFileReadIntoAnotherConfigurationKeepsItsValuesThereAndIsWrittenBackFromThem()
        {
            Set("ACC", 123); Set("TCC", 1);
            var file = Model.GetFileContent("CfgCommonPrm", "V1", "");
            Set("ACC", 10); Set("TCC", 0);

            Assert.True(Model.SetFileContent("CfgCommonPrm", "V1", file, "Custom/Conf1", ""));

            // Reading into Custom/Conf1 writes the CusConf1Value attributes and leaves the live
            // Value at 10.
            Assert.Equal(new[] { "10", "123", "3C" }, new[] { Get("ACC"), Get("ACC", "CusConf1Value"), Get("TCC", "CusConf1Value") });
            // Encoding under "Export/Custom/Conf1" takes its values from those attributes and
            // reproduces the file byte for byte.
            Assert.Equal(file, Model.GetFileContent("CfgCommonPrm", "V1", "Export/Custom/Conf1"));
        }

        [Fact]
        public void AParameterFileWrittenWithoutAConfigurationNameSetsTheLiveValues()
        {
            Set("ACC", 123);
            var file = Model.GetFileContent("CfgCommonPrm", "V1", "");
            Set("ACC", 5);

            // Called with only the file kind and version, the file sets the live Value attributes.
            Assert.True(Model.SetFileContent("CfgCommonPrm", "V1", file));
            Assert.Equal("123", Get("ACC"));
        }

        [Fact]
        public void InDriveLessModeAShorterParameterFileUpdatesItsLeadingParametersAndALongerOneIsRefused()
        {
            var environment = application.Kernel.ElementsProvider.GetElement<ParametersManagerBrick>("NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");
            environment.GetAttribute("MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value").ChangeFrom(this, true);
            environment.GetAttribute("MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value").ChangeFrom(this, "DRIVE_LESS");
            Set("ACC", 99); Set("UFR", -3);
            var file = Model.GetFileContent("CfgCommonPrm", "V1", "");
            Set("ACC", 1); Set("UFR", 0);

            // A file two bytes longer than the model's layout is refused in drive-less mode.
            Assert.False(Model.SetFileContent("CfgCommonPrm", "V1", file.Concat(new byte[2]).ToArray(), "Custom/Conf0", ""));
            // Keeps the header and the first 8 payload bytes, with four zero bytes where the CRC
            // stood; ACC lies inside them, UFR at payload offset 8 does not.
            Assert.True(Model.SetFileContent("CfgCommonPrm", "V1", file.Take(8 + 8).Concat(new byte[4]).ToArray(), "Custom/Conf0", ""));
            // ACC takes the file's 99, while UFR keeps the 0 set after encoding because the short
            // file stops before it.
            Assert.Equal(new[] { "99", "0" }, new[] { Get("ACC"), Get("UFR") });
        }

        [Fact]
        public void FunctionBlockFileUsesTheParameterFileEncoding()
        {
            Set("M001", -5); Set("M002", 100000);

            var file = Model.GetFileContent("CfgFBUserPrgPrm", "V1", "");

            AssertHeaderAndCrc(file, 8, 4368, 2);
            // Each value takes four bytes: -5 is 0xFFFFFFFB and 100000 is 0x000186A0.
            Assert.Equal(new byte[] { 0xFF, 0xFF, 0xFF, 0xFB, 0, 1, 0x86, 0xA0 }, file.Skip(8).Take(8).ToArray());
            Set("M001", 0); Set("M002", 0);
            Assert.True(Model.SetFileContent("CfgFBUserPrgPrm", "V1", file, "Custom/Conf0", ""));
            Assert.Equal(new[] { "-5", "100000" }, new[] { Get("M001"), Get("M002") });
        }

        [Fact]
        public void LastModifiedParametersFileHoldsTwoAddressesAtTheirOffsets()
        {
            Set("LastModifiedParam1", 9001); Set("LastModifiedParam2", 3104);

            var file = Model.GetFileContent("CfgHmiLastModifiedParamVar", "V1", "");

            AssertHeaderAndCrc(file, 4, 4432, 2);
            // Each address takes two bytes: 9001 = 0x2329 and 3104 = 0x0C20.
            Assert.Equal(new byte[] { 0x23, 0x29, 0x0C, 0x20 }, file.Skip(8).Take(4).ToArray());
            Set("LastModifiedParam1", 0); Set("LastModifiedParam2", 0);
            Assert.True(Model.SetFileContent("CfgHmiLastModifiedParamVar", "V1", file, "Custom/Conf0", ""));
            Assert.Equal(new[] { "9001", "3104" }, new[] { Get("LastModifiedParam1"), Get("LastModifiedParam2") });
        }

        [Fact]
        public void ConfigurationNamesFileHoldsFourSixteenByteNames()
        {
            Set("Conf1Name", "Pump station 01A");

            var file = Model.GetFileContent("CfgHmiConfigurationsNameVar", "V1", "");

            AssertHeaderAndCrc(file, 64, 4416, 4);
            // Names sit in 16-byte slots, so Conf1Name starts 16 bytes into the payload; this one
            // is exactly 16 characters long.
            Assert.Equal(Encoding.UTF8.GetBytes("Pump station 01A"), file.Skip(8 + 16).Take(16));
            Set("Conf1Name", "Another name 16c");
            Assert.True(Model.SetFileContent("CfgHmiConfigurationsNameVar", "V1", file, "Custom/Conf0", ""));
            // The file restores Conf1Name; the other names read back as the file held them.
            Assert.Equal(new[] { "Configuration 00", "Pump station 01A", "Configuration 03" }, new[] { Get("Conf0Name"), Get("Conf1Name"), Get("Conf3Name") });
        }

        [Fact]
        public void ProtectionFileHoldsItsItemsThenOneBitPerProtectableParameter()
        {
            Set("ULR", 1); Set("DLR", 2); Set("PCD", 0x0304); Set("LAC", 5);
            Set("ACC", true, "Hidden"); Set("HSP", true, "Hidden");

            var file = Model.GetFileContent("CfgParametersProtectionVar", "V1", "");

            AssertHeaderAndCrc(file, 7, 4384, 5);
            // ULR, DLR, PCD 0x0304 as 3, 4, and LAC give five bytes; setting Hidden on ACC and HSP
            // gives the two following bytes 0x01 and 0x02.
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 0x01, 0x02 }, file.Skip(8).Take(7).ToArray());
            Set("PCD", 0); Set("ACC", false, "Hidden"); Set("DEC", true, "Hidden"); Set("HSP", false, "Hidden");
            Assert.True(Model.SetFileContent("CfgParametersProtectionVar", "V1", file, "Custom/Conf0", ""));
            // PCD reads back 772 = 0x0304, and the Hidden bits come from the file: DEC, set after
            // encoding, is cleared again.
            Assert.Equal(new[] { "772", "True", "False", "True" }, new[] { Get("PCD"), Get("ACC", "Hidden"), Get("DEC", "Hidden"), Get("HSP", "Hidden") });
        }

        [Fact]
        public void UserMenuFileHoldsItsFieldsTheDeviceNameAndTheMyMenuPositions()
        {
            Set("MDT", 3); Set("SUP", 0x1234);
            var name = "ATV Pump Line 01";
            // Each PAN word packs two characters, high byte first: PAN0 = ('A' << 8) | 'T' =
            // 0x4154.
            for (int i = 0; i < 8; i++) Set("PAN" + i, (name[2 * i] << 8) | name[2 * i + 1]);

            var file = Model.GetFileContent("CfgHmiParamUserMenuCustomVar", "V1", "");

            AssertHeaderAndCrc(file, 1304, 4400, 7);
            // MDT's 3 leads, and SUP's 0x1234 follows big-endian in bytes 2 and 3.
            Assert.Equal(new byte[] { 3, 0, 0x12, 0x34 }, file.Skip(8).Take(4).ToArray());
            Assert.Equal(name, Encoding.ASCII.GetString(file, 8 + 104, 16));
            Assert.Equal(new byte[] { 2, 1, 0, 3, 0 }, file.Skip(8 + 52).Take(5).ToArray());
            Set("MDT", 0); Set("SUP", 0);
            Model.GetGroup("MyMenu").RemoveParameter("HSP");
            Assert.True(Model.SetFileContent("CfgHmiParamUserMenuCustomVar", "V1", file, "Custom/Conf0", ""));
            Assert.Equal(new[] { "3", "4660" }, new[] { Get("MDT"), Get("SUP") });
            // HSP, removed from MyMenu after encoding, returns from the file's positions, in the
            // order ACC then HSP.
            Assert.Equal(new[] { "ACC", "HSP" }, Model.GetGroup("MyMenu").GetParameters().Select(p => p.Id));
        }

        [Fact]
        public void AMyMenuPositionTwiceInTheUserMenuFileKeepsTheEntriesAfterIt()
        {
            var file = Model.GetFileContent("CfgHmiParamUserMenuCustomVar", "V1", "");
            // The edited positions repeat a value, and the entries after the repeat must still be
            // read.
            new byte[] { 3, 1, 0, 1, 0, 3, 0 }.CopyTo(file, 8 + 52);
            // The CRC is recomputed into the last four bytes so the edited file is accepted.
            CheckCRC.CRC32.ComputeCRC(file).CopyTo(file, file.Length - 4);
            // Clearing MyMenu first means its contents afterwards come only from the file.
            Model.GetGroup("MyMenu").Clear();

            Assert.True(Model.SetFileContent("CfgHmiParamUserMenuCustomVar", "V1", file, "Custom/Conf0", ""));
            Assert.Equal(new[] { "ACC", "HSP" }, Model.GetGroup("MyMenu").GetParameters().Select(p => p.Id));
        }

        [Fact]
        public void AByteAbove127InAVariableFileReadBackStaysWhenTheFileIsWrittenAgain()
        {
            var file = Model.GetFileContent("CfgHmiParamUserMenuCustomVar", "V1", "");
            // Sets payload byte 4 to 200, a value above the signed and 7-bit ranges.
            file[8 + 4] = 0xC8;
            CheckCRC.CRC32.ComputeCRC(file).CopyTo(file, file.Length - 4);

            Assert.True(Model.SetFileContent("CfgHmiParamUserMenuCustomVar", "V1", file, "Custom/Conf0", ""));
            // 200 must come back unchanged after a read and a second encoding.
            Assert.Equal(0xC8, Model.GetFileContent("CfgHmiParamUserMenuCustomVar", "V1", "")[8 + 4]);
        }

        [Fact]
        public void AValueShorterThanItsFieldIsWrittenBigEndianAtTheFieldsEnd()
        {
            Set("LastModifiedParam1", 9001);
            var attribute = Model.GetConfiguration("RAM").GetParameter("LastModifiedParam1").GetAttribute("Value");

            // Asked for a 4-byte field, the 16-bit 9001 is padded with leading zeros: 0, 0, 0x23,
            // 0x29.
            Assert.Equal(new byte[] { 0, 0, 0x23, 0x29 }, new CfgHmiLastModifiedParamVarFileEncoder.CfgHmiLastModifiedParamVarEncoder().GetBytesOfAttribute(attribute, 4));
        }
    }
}

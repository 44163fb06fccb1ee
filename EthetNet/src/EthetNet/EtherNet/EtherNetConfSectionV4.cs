/*
 * Three section codecs that read and write byte buffers placed by offsets from a constants object.
 * ACL only sizes and places a 130-byte block. BasicFileHeader writes an ASCII tag, version, date,
 * time, product bytes, file size, section count, extended header size and checksum into the first
 * 28 bytes of its buffer before the base encode. It parses them back after the base decode, and
 * takes its checksum from outside through SetCRC. SwitchControl translates a port rate string such
 * as AUTO, 100F or 10H to and from five bits of Data[10..11].
 */
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using System.Collections;
using ParametersManager.Valorizations.Parameters;
using EtherNet;
using System;

namespace EthetNet.EtherNet
{
    /// <summary>
    /// Basic-layout counterpart of AdvancedACL: the same 130-byte size, but placed with the
    /// ACL_Basic offsets.
    /// </summary>
    public class ACL : EtherNetSection
    {
        #region Constructor

        public ACL(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        #endregion Constructor

        #region Private or Protected Methods

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[130];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get
            {
                return EtherNetConfConstants.ACL_Basic_HeaderIndex;
            }
        }

        protected override ushort DataIndex
        {
            get
            {
                return EtherNetConfConstants.ACL_Basic_DataIndex;
            }
        }

        #endregion Private or Protected Methods
    }

    /// <summary>
    /// EncodeData and DecodeData share fixed offsets: tag at 0, version 4, date 6, time 10, product
    /// type 14, subtype 15, file size 16, section count 20, extended header size 22, checksum 24.
    /// That is 28 bytes in all.
    /// </summary>
    public class BasicFileHeader : EtherNetSection
    {
        #region Variables

        /// <summary>
        /// These initial values are replaced by the constructor with values from the constants
        /// object, so they never reach an encoded header.
        /// </summary>
        private UInt32 configFileSize = 0x0952;
        private UInt16 configVersion = 0x0010;
        /// <summary>
        /// Written as its ASCII bytes at offset 0. Its length of 4 fixes where every following
        /// field lands.
        /// </summary>
        private string fieldIdentifier = "KALA";
        private UInt16 sectionCount = 0x0011;
        private byte[] reserved = new byte[28];
        /// <summary>
        /// Zero until SetCRC or DecodeData assigns it. EncodeData writes whatever value it holds.
        /// </summary>
        private UInt32 checksum;

        /// <summary>
        /// Date, time, product bytes and extended header size are set only by DecodeData. Encoding
        /// a header that was never decoded therefore writes zeros for them.
        /// </summary>
        UInt32 configDate;
        UInt32 configTIme;
        UInt16 extHeaderSize;
        byte productType;
        byte pruductSubType;

        #endregion Variables

        #region Constructor

        public BasicFileHeader(IModel deviceParametersModel, EtherNetConfConstantsV3 etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
            EtherNetConfConstants = etherNetConfConstants;
            configFileSize = etherNetConfConstants.FileHeader_Length;
            configVersion = etherNetConfConstants.FileHeader_Version;
            sectionCount = etherNetConfConstants.FileHeader_NumberOfSection;
        }

        /// <summary>
        /// Kept with its V3 type so Data, HeaderIndex and DataIndex below can read the FileHeader_
        /// members.
        /// </summary>
        public EtherNetConfConstantsV3 EtherNetConfConstants { get; private set; }
        #endregion Constructor

        #region Private or Protected Methods

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // Sized from FileHeader_DataSize, which is 0x38 (56) with
                    // EtherNetConfConstantsV4. EncodeData fills only the first 28 bytes and leaves
                    // the rest as they were.
                    _data = new byte[EtherNetConfConstants.FileHeader_DataSize];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get
            {
                return EtherNetConfConstants.FileHader_HeaderIndex;
            }
        }

        protected override ushort DataIndex
        {
            get
            {
                return EtherNetConfConstants.FileHeader_DataIndex;
            }
        }

        #endregion Private or Protected Methods

        /// <summary>
        /// Returns the value last set by SetCRC or read by DecodeData.
        /// </summary>
        public uint CheckSum
        {
            get { return checksum; }
        }

        #region Public Methods

        public override void EncodeData(ref byte[] datatoEncode)
        {
            // Running write offset. Each field advances it by its byte size, so the order of the
            // blocks below is the layout order.
            int indData = 0;
            byte[] bytefieldIdentifier = System.Text.Encoding.ASCII.GetBytes(fieldIdentifier);
            Array.Copy(bytefieldIdentifier, 0, Data, indData, bytefieldIdentifier.Length);
            indData += bytefieldIdentifier.Length;

            // BitConverter uses the machine's byte order, and DecodeData reads with the same
            // converter, so both directions agree on one machine.
            byte[] u1ByteArray = BitConverter.GetBytes(configVersion);
            Array.Copy(u1ByteArray, 0, Data, indData, u1ByteArray.Length);
            indData += u1ByteArray.Length;

            u1ByteArray = BitConverter.GetBytes(configDate);
            Array.Copy(u1ByteArray, 0, Data, indData, u1ByteArray.Length);
            indData += u1ByteArray.Length;

            u1ByteArray = BitConverter.GetBytes(configTIme);
            Array.Copy(u1ByteArray, 0, Data, indData, u1ByteArray.Length);
            indData += u1ByteArray.Length;

            // Product type and subtype are single bytes at offsets 14 and 15.
            Data[indData++] = productType;
            Data[indData++] = pruductSubType;

            u1ByteArray = BitConverter.GetBytes(configFileSize);
            Array.Copy(u1ByteArray, 0, Data, indData, u1ByteArray.Length);
            indData += u1ByteArray.Length;

            u1ByteArray = BitConverter.GetBytes(sectionCount);
            Array.Copy(u1ByteArray, 0, Data, indData, u1ByteArray.Length);
            indData += u1ByteArray.Length;

            u1ByteArray = BitConverter.GetBytes(extHeaderSize);
            Array.Copy(u1ByteArray, 0, Data, indData, u1ByteArray.Length);
            indData += u1ByteArray.Length;

            // Checksum occupies offsets 24..27. When SetCRC was called first, the new value is in
            // Data before the base encode runs.
            u1ByteArray = BitConverter.GetBytes(checksum);
            Array.Copy(u1ByteArray, 0, Data, indData, u1ByteArray.Length);
            indData += u1ByteArray.Length;

            // Called last, so the base class sees Data with every header field already written.
            base.EncodeData(ref datatoEncode);
        }
        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Base decode comes first; the reads below depend on Data as it leaves it.
            base.DecodeData(ref uploadedData, currentUsecase);

            byte[] filler = new byte[4];
            int indData = 0;
            Array.Copy(Data, indData, filler, 0, filler.Length);
            string auxfieldIdentifier = System.Text.Encoding.ASCII.GetString(filler);
            indData += 4;

            // Offsets mirror EncodeData: version at 4, date at 6, time at 10.
            configVersion = BitConverter.ToUInt16(Data, indData);
            indData += 2;

            configDate = BitConverter.ToUInt32(Data, indData);
            indData += 4;

            configTIme = BitConverter.ToUInt32(Data, indData);
            indData += 4;

            productType = Data[indData];
            indData += 1;

            pruductSubType = Data[indData];
            indData += 1;

            // File size at 16 and section count at 20 overwrite the values the constructor took
            // from the constants. A later EncodeData therefore writes back what was decoded.
            configFileSize = BitConverter.ToUInt32(Data, indData);
            indData += 4;

            sectionCount = BitConverter.ToUInt16(Data, indData);
            indData += 2;

            extHeaderSize = BitConverter.ToUInt16(Data, indData);
            indData += 2;


            // The checksum at 24 is stored for CheckSum; it is neither recomputed nor compared
            // here.
            checksum = BitConverter.ToUInt32(Data, indData);
            indData += 4;
        }
        #endregion


        /// <summary>
        /// Stores the checksum that the next EncodeData writes at offset 24. It must be called
        /// before EncodeData to take effect.
        /// </summary>
        public void SetCRC(uint crc)
        {
            checksum = crc;
        }
    }

    /// <summary>
    /// Converts the port 1 rate setting between a string parameter and bits in Data[10..11]. It
    /// does not override Data, HeaderIndex or DataIndex, so those come from the base class or a
    /// subclass such as BasicSwitchControl.
    /// </summary>
    public class SwitchControl : EtherNetSection
    {
        #region Variables
        /// <summary>
        /// Bit indexes into a BitArray built from Data[10..11]. Indexes 0-7 map to Data[10] and
        /// 8-15 to Data[11], so bit 9 is bit 1 of Data[11], and the duplex (10-11) and speed
        /// (12-13) pairs also fall in Data[11].
        /// </summary>
        protected UInt16 AutoNegotiationBit = 9;

        /// <summary>
        /// Duplex and speed each use two bits as a one-hot pair: exactly one set selects a value,
        /// and both set is written only for AUTO.
        /// </summary>
        protected UInt16 DuplexSrtBit = 10;
        protected UInt16 DuplesEndBit = 11;

        protected UInt16 SpeedSrtBit = 12;
        protected UInt16 SpeedEndBit = 13;

        protected UInt16 RateSettingBytePosition = 11;

        #endregion Variables

        #region Constructor
        public SwitchControl(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        #endregion Constructor
        #region Public Methods

        public override void EncodeData(ref byte[] datatoEncode)
        {
            byte[] p1Settings = new byte[2];
            // Reads Data as it is now. This class does not refresh Data from datatoEncode;
            // BasicSwitchControl does that before calling here.
            Array.Copy(Data, 10, p1Settings, 0, p1Settings.Length);
            BitArray controlBitArray = new BitArray(p1Settings);

            IConfiguration switchConfiguration = GetConfiguration();
            string rateSetting = null;
            if (switchConfiguration != null)
            {
                string port1SettingParam = GetPort1SettingParam();

                IParameter rateRDS1Parameter = switchConfiguration.GetParameter(port1SettingParam);

                if (rateRDS1Parameter != null)
                {
                    IExtendedAttribute rateRDS1ParameterAtr = rateRDS1Parameter.GetAttribute("Value");
                    if (rateRDS1ParameterAtr != null)
                    {
                        rateSetting = rateRDS1ParameterAtr.AsString();
                    }
                }
            }


            // With no configuration, parameter or value, the bits keep what was read, and the two
            // bytes are still written back unchanged.
            if (rateSetting != null)
            {
                bool duplex = false;
                bool duplexEnd = false;
                bool speed = false;
                bool speedEnd = false;
                // Exact, case-sensitive match. AUTO sets auto-negotiation and all four speed and
                // duplex bits.
                if (rateSetting == "AUTO")
                {
                    controlBitArray[AutoNegotiationBit] = true;
                    speedEnd = true;
                    speed = true;
                    duplex = true;
                    duplexEnd = true;
                }
                else
                {
                    controlBitArray[AutoNegotiationBit] = false;

                    // Any other string containing 100 sets bit 13 and clears 12. Anything else,
                    // such as 10H, sets bit 12 and clears 13.
                    if (rateSetting.Contains("100"))
                    {
                        speed = false;
                        speedEnd = true;

                    }
                    else
                    {
                        speed = true;
                        speedEnd = false;
                    }

                    // Example: 100F sets bits 13 and 11 and clears 12 and 10; 10H sets bits 12 and
                    // 10.
                    if (rateSetting.Contains("F"))
                    {
                        duplex = false;
                        duplexEnd = true;
                    }
                    else
                    {
                        duplex = true;
                        duplexEnd = false;
                    }
                }
                controlBitArray[SpeedSrtBit] = speed;
                controlBitArray[SpeedEndBit] = speedEnd;
                controlBitArray[DuplexSrtBit] = duplex;
                controlBitArray[DuplesEndBit] = duplexEnd;

            }

            // Copies back through p1Settings into Data[10..11]. Bits outside the five handled here
            // keep the values read at the start.
            controlBitArray.CopyTo(p1Settings, 0);
            Array.Copy(p1Settings, 0, Data, 10, p1Settings.Length);

            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Base decode runs first; then Data[10..11] is turned into a rate string.
            base.DecodeData(ref uploadedData, currentUsecase);

            byte[] p1Settings = new byte[2];
            Array.Copy(Data, 10, p1Settings, 0, p1Settings.Length);

            string rateSettings = GetRateSettings(p1Settings);
            IConfiguration switchconfiguration = GetConfiguration();
            if (switchconfiguration != null)
            {
                string port1SettingParam = GetPort1SettingParam();
                IParameter rateRDS1Parameter = switchconfiguration.GetParameter(port1SettingParam);
                if (rateRDS1Parameter != null)
                {
                    IExtendedAttribute rateRDS1ParameterAtr = rateRDS1Parameter.GetAttribute("Value");
                    if (rateRDS1ParameterAtr != null)
                    {
                        // Writes the decoded string, which is empty when the bits match none of
                        // the cases in GetRateSettings.
                        UpdateAttributeStringValue(rateRDS1ParameterAtr, rateSettings);
                    }
                }
            }
        }

        #endregion Public Methods

        /// <summary>
        /// portControl needs at least 2 bytes, since bit indexes up to 13 are read.
        /// </summary>
        protected string GetRateSettings(byte[] portControl)
        {
            string rateSetting = string.Empty;
            BitArray controlBitArray = new BitArray(portControl);
            // Auto-negotiation is checked first regardless of the other four bits, so the all-set
            // pattern EncodeData writes for AUTO decodes back to AUTO.
            if (controlBitArray[AutoNegotiationBit] == true)
            {
                rateSetting = "AUTO";
            }
            else
            {
                // Duplex comes only from a one-hot pair: bit 11 set with 10 clear is F, the
                // reverse is H, and both set or both clear add nothing.
                if (controlBitArray[DuplesEndBit] == true && controlBitArray[DuplexSrtBit] == false)
                {
                    rateSetting = "F";
                }
                else if (controlBitArray[DuplesEndBit] == false && controlBitArray[DuplexSrtBit] == true)
                {
                    rateSetting = "H";
                }
                if (controlBitArray[SpeedEndBit] == true && controlBitArray[SpeedSrtBit] == false)
                {
                    // The speed prefix goes in front of the duplex letter. Bits 13 and 11 give
                    // 100F, bits 12 and 10 give 10H, and bit 12 alone gives 10.
                    rateSetting = rateSetting.Insert(0, "100");
                }
                else if (controlBitArray[SpeedEndBit] == false && controlBitArray[SpeedSrtBit] == true)
                {
                    rateSetting = rateSetting.Insert(0, "10");
                }

            }
            return rateSetting;
        }

        /// <summary>
        /// Virtual; the rate is read from GenericInformation unless overridden.
        /// </summary>
        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformation");
        }

        /// <summary>
        /// The same parameter name is looked up by both EncodeData and DecodeData.
        /// </summary>
        protected virtual string GetPort1SettingParam()
        {
            return "RDS1";
        }

        protected virtual string GetPort2SettingParam()
        {
            return "RDS2";
        }

    }
}

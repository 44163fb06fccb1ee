/*
 * Builds and parses the fixed header of a configuration image. EncodeData packs the identifier,
 * version, date, time, product bytes, file size, section count, extension size and checksum into
 * Data in that order, then hands off to the EtherNetSection base. DecodeData calls the base first
 * and reads the same fields back from the same offsets. SetCRC has to run before EncodeData for a
 * computed checksum to reach the image.
 */
using System;
using EtherNet;
using ParametersManager.Valorizations.Model;
using System.Text;


namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedFileHeader : EtherNetSection
    {
        /// <summary>
        /// EncodeData writes these starting values until DecodeData or SetCRC replaces them; fields
        /// with no initializer encode as zero.
        /// </summary>
        private UInt32 configFileSize = 3046;
        private UInt32 checksum;
        private UInt32 configDate;
        private UInt32 configTIme;
        private UInt16 configVersion = 18;
        /// <summary>
        /// Written as ASCII at one byte per character. Its four characters fill the four bytes
        /// DecodeData steps over, so a different length would shift every later offset.
        /// </summary>
        private String fieldIdentifier = "KALA";
        private Byte[] reserved = new Byte[28];
        private UInt16 extHeaderSize;
        private UInt16 sectionCount = 24;
        private Byte productType;
        private Byte pruductSubType;

        public AdvancedFileHeader(IModel deviceParametersModel, EtherNetConfConstantsV3 etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
            EtherNetConfConstants = etherNetConfConstants;
        }

        /// <summary>
        /// Data and both index overrides read this property, so it must be assigned before Data is
        /// first used.
        /// </summary>
        private EtherNetConfConstantsV3 EtherNetConfConstants { get; set; }
        /// <summary>
        /// Allocated once on first read, sized by FileHeader_DataSize, then reused by every encode
        /// and decode. It must hold at least the 28 bytes the header fields take, or the copies
        /// throw.
        /// </summary>
        protected override Byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new Byte[EtherNetConfConstants.FileHeader_DataSize];
                }
                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.FileHader_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.FileHeader_DataIndex;

        public UInt32 CheckSum
        {
            get { return checksum; }
        }

        /// <summary>
        /// Offsets come out as: identifier 0-3, version 4-5, date 6-9, time 10-13, product type 14,
        /// subtype 15, file size 16-19, section count 20-21, extension size 22-23, checksum 24-27.
        /// Each number uses BitConverter's machine byte order.
        /// </summary>
        public override void EncodeData(ref Byte[] datatoEncode)
        {
            int currentIndex = 0;

            var stringbytes = Encoding.ASCII.GetBytes(fieldIdentifier);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            stringbytes = BitConverter.GetBytes(configVersion);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            stringbytes = BitConverter.GetBytes(configDate);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            stringbytes = BitConverter.GetBytes(configTIme);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            Data[currentIndex++] = productType;
            Data[currentIndex++] = pruductSubType;
            stringbytes = BitConverter.GetBytes(configFileSize);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            stringbytes = BitConverter.GetBytes(sectionCount);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            stringbytes = BitConverter.GetBytes(extHeaderSize);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            stringbytes = BitConverter.GetBytes(checksum);
            Array.Copy(stringbytes, 0, Data, currentIndex, stringbytes.Length);
            currentIndex += stringbytes.Length;
            // Called only after every field is in Data, so the header bytes are complete when
            // control passes to the base.
            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, String currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);

            // The first four bytes hold the identifier; decoding passes over them and leaves
            // fieldIdentifier as it was.
            var stringBytes = new byte[4];
            int currentIndex = 0;

            Array.Copy(Data, currentIndex, stringBytes, 0, stringBytes.Length);
            Encoding.ASCII.GetString(stringBytes);
            currentIndex += 4;
            configVersion = BitConverter.ToUInt16(Data, currentIndex);
            currentIndex += 2;
            configDate = BitConverter.ToUInt32(Data, currentIndex);
            currentIndex += 4;
            configTIme = BitConverter.ToUInt32(Data, currentIndex);
            currentIndex += 4;
            this.productType = Data[currentIndex];
            currentIndex++;
            this.pruductSubType = Data[currentIndex];
            currentIndex++;
            configFileSize = BitConverter.ToUInt32(Data, currentIndex);
            currentIndex += 4;
            this.sectionCount = BitConverter.ToUInt16(Data, currentIndex);
            currentIndex += 2;
            this.extHeaderSize = BitConverter.ToUInt16(Data, currentIndex);
            currentIndex += 2;
            checksum = BitConverter.ToUInt32(Data, currentIndex);
            currentIndex += 4;
        }

        /// <summary>
        /// Only stores the value. It reaches the image at bytes 24-27 on the next EncodeData, and
        /// CheckSum returns it until a decode overwrites it.
        /// </summary>
        public void SetCRC(UInt32 crc)
        {
            checksum = crc;
        }
    }
}

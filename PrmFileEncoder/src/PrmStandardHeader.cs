/*
 * Holds an 88-byte fixed-layout header as one byte array per field, in the order the constructor
 * lists them. The constructor gives each field its fixed width. GetData returns a buffer whose
 * length equals the sum of those widths.
 */
namespace PrmFileEncoder
{
    public class PrmStandardHeader
    {
        /// <summary>
        /// The setters take any array, so the widths fixed by the constructor hold only until a
        /// caller assigns an array of another length.
        /// </summary>
        public byte[] CheckSum { get; set; }
        public byte[] ProductIdentifier { get; set; }
        public byte[] ProductCode { get; set; }
        public byte[] HardwareID { get; set; }
        public byte[] FirmwareVersion { get; set; }
        public byte[] FileIdentifier { get; set; }
        public byte[] ConfigDate { get; set; }
        public byte[] ConfigTime { get; set; }
        public byte[] ConfigCreatorInfo { get; set; }
        public byte[] ConfigCreatorVersion { get; set; }
        public byte[] PRMFormatVersion { get; set; }
        public byte[] ConfigFileSize { get; set; }
        public byte[] ConfigurationSignature { get; set; }
        public byte[] SectionCount { get; set; }
        public byte[] ExtensionHeaderSize { get; set; }
        public byte[] ReadyHeaderVersion { get; set; }
        public byte[] ReadyHeaderSize { get; set; }
        public byte[] DeviceClassification { get; set; }
        public byte[] Reserved { get; set; }
        
        /// <summary>
        /// Every field starts zero-filled at its width. The widths add up in order as 4, 20, 22,
        /// 26, 28, 32, 36, 40, 56, 58, 60, 64, 68, 70, 72, 74, 76, 78 and 88, which is the header
        /// length.
        /// </summary>
        public PrmStandardHeader()
        {
            CheckSum = new byte[4];                 // 32-bit
            ProductIdentifier = new byte[16];
            ProductCode = new byte[2];              // 16-bit
            HardwareID = new byte[4];               // 32-bit
            FirmwareVersion = new byte[2];          // 16-bit
            FileIdentifier = new byte[4];           // 32-bit
            ConfigDate = new byte[4];               // 32-bit
            ConfigTime = new byte[4];               // 32-bit
            ConfigCreatorInfo = new byte[16];
            ConfigCreatorVersion = new byte[2];     // 16-bit
            PRMFormatVersion = new byte[2];         // 16-bit
            ConfigFileSize = new byte[4];           // 32-bit
            ConfigurationSignature = new byte[4];   // 32-bit
            SectionCount = new byte[2];             // 16-bit
            ExtensionHeaderSize = new byte[2];      // 16-bit
            ReadyHeaderVersion = new byte[2];       // 16-bit
            ReadyHeaderSize = new byte[2];          // 16-bit
            DeviceClassification = new byte[2];     // 16-bit
            Reserved = new byte[10];
            // TOTAL BYTES => 88
        }

        public byte[] GetData()
        {
            // The length must match the field widths above, so a change to any width needs the
            // same change here.
            byte[] totalDataBuffer = new byte[88];
            return totalDataBuffer;
        }
        
        public void SetData(byte[] prmFileHeader)
        {
        }
    }
}

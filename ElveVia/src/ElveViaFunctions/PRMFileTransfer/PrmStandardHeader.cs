namespace ElveViaFunctions.PRMFileTransfer
{
    using System;
    using System.Text;

    using ArchitectureLayer.Architecture;

    using NeraParametersManager;

    using ParametersManager.Architecture;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Parameters;

    /// <summary>
    /// Class to define the standard header of the PRM file.
    /// </summary>
    public class PrmStandardHeader
    {
        #region Member variable

        /// <summary>
        /// Topology provider path
        /// </summary>
        private const string TOPOLOGY_PROVIDER_PATH = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

        /// <summary>
        /// Logical Path for the drive identification temp
        /// </summary>
        private const string PATH_TEMP_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification";

        /// <summary>
        /// Logical Path for the drive identification current
        /// </summary>
        private const string PATH_CURRENT_DRIVE_IDENTIFICATION = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification";

        /// <summary>
        /// The Reference Selected item path
        /// </summary>
        private const string REFERENCE_SELECTED_ITEM_PATH_MODEL = "Drive_Reference";

        /// <summary>
        /// The VGP attribute
        /// </summary>
        private const string VGPAttribName = "Drive_VGP";

        /// <summary>
        /// TopologyPM
        /// </summary>
        private ParametersManagerBrick topologyPM;

        #endregion Member variable

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PrmStandardHeader"/> class.
        /// </summary>
        public PrmStandardHeader()
        {
            // Field sizes add up to 78 bytes, within the 80-byte header; the fields copied in
            // GetData cover offsets 0 to 65, and SectionCount sits at 64 and 65.
            this.CheckSum = new byte[4];
            this.ProductIdentifier = new byte[16];
            this.ProductCode = new byte[2];
            this.HardwareId = new byte[4];
            this.FirmwareVersion = new byte[2];
            this.FileIdentifier = new byte[4];
            this.ConfigDate = new byte[4];
            this.ConfigTime = new byte[4];
            this.ConfigCreatorInfo = new byte[16];
            this.ConfigCreatorVersion = new byte[2];
            this.PrmFormatVersion = new byte[2];
            this.ConfigFileSize = new byte[4];
            this.ConfigurationSignature = new byte[4];
            this.SectionCount = new byte[2];
            this.ExtensionHeaderSize = new byte[2];
            this.ReadyHeaderVersion = new byte[2];
            this.ReadyHeaderSize = new byte[2];
            this.DeviceClassification = new byte[2];
            this.Reserved = new byte[2];
            // Bytes 66 to 79 are never copied from the remaining fields, so they stay zero.
            this.PrmFileHeader = new byte[80];
        }

        #endregion Constructor and Destructor

        #region Properties

        /// <summary>
        /// Gets or sets the CheckSum
        /// </summary>
        public byte[] CheckSum { get; set; }

        /// <summary>
        /// Gets or sets the ProductIdentifier
        /// </summary>
        public byte[] ProductIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the ProductCode
        /// </summary>
        public byte[] ProductCode { get; set; }

        /// <summary>
        /// Gets or sets the HardwareId
        /// </summary>
        public byte[] HardwareId { get; set; }

        /// <summary>
        /// Gets or sets the FirmwareVersion
        /// </summary>
        public byte[] FirmwareVersion { get; set; }

        /// <summary>
        /// Gets or sets the FileIdentifier
        /// </summary>
        public byte[] FileIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the ConfigDate
        /// </summary>
        public byte[] ConfigDate { get; set; }

        /// <summary>
        /// Gets or sets the ConfigTime
        /// </summary>
        public byte[] ConfigTime { get; set; }

        /// <summary>
        /// Gets or sets the ConfigCreatorInfo
        /// </summary>
        public byte[] ConfigCreatorInfo { get; set; }

        /// <summary>
        /// Gets or sets the ConfigCreatorVersion
        /// </summary>
        public byte[] ConfigCreatorVersion { get; set; }

        /// <summary>
        /// Gets or sets the PrmFormatVersion 
        /// </summary>
        public byte[] PrmFormatVersion { get; set; }

        /// <summary>
        /// Gets or sets the ConfigFileSize
        /// </summary>
        public byte[] ConfigFileSize { get; set; }

        /// <summary>
        /// Gets or sets the ConfigurationSignature
        /// </summary>
        public byte[] ConfigurationSignature { get; set; }

        /// <summary>
        /// Gets or sets the SectionCount
        /// </summary>
        public byte[] SectionCount { get; set; }

        /// <summary>
        /// Gets or sets the ExtensionHeaderSize
        /// </summary>
        public byte[] ExtensionHeaderSize { get; set; }

        /// <summary>
        /// Gets or sets ReadyHeaderVersion
        /// </summary>
        public byte[] ReadyHeaderVersion { get; set; }

        /// <summary>
        /// Gets or sets the ReadyHeaderSize
        /// </summary>
        public byte[] ReadyHeaderSize { get; set; }

        /// <summary>
        /// Gets or sets the DeviceClasification
        /// </summary>
        public byte[] DeviceClassification { get; set; }

        /// <summary>
        /// Gets or sets reserved attribute
        /// </summary>
        public byte[] Reserved { get; set; }

        /// <summary>
        /// Gets or sets the PrmFileHeader
        /// </summary>
        public byte[] PrmFileHeader { get; set; }

        #endregion Properties

        #region Functions

        /// <summary>
        /// Get the data in the bytes to send to the drive.
        /// </summary>
        /// <param name="kernel">kernel object</param>
        /// <returns>byte array for the data to be send to PS55</returns>
        public byte[] GetData(IKernel kernel)
        {
            // These fill ProductIdentifier, PrmFormatVersion and ConfigurationSignature before
            // copying; SectionCount must already be set by the caller because GetSectionCount is
            // not called here.
            this.GetProductIdentifier(kernel);
            this.GetPrmFormatVersion();
            this.GetConfigSignature();           
            var offset = 0;
            // The field order sets each field's offset in the file: checksum 0, product identifier
            // 4, product code 20, hardware id 22, firmware 26, file identifier 28, date 32, time
            // 36, creator info 40, creator version 56, format version 58, file size 60, signature
            // 62, section count 64.
            Array.Copy(this.CheckSum, 0, this.PrmFileHeader, offset, this.CheckSum.Length);
            offset += this.CheckSum.Length;

            Array.Copy(this.ProductIdentifier, 0, this.PrmFileHeader, offset, this.ProductIdentifier.Length);
            offset += this.ProductIdentifier.Length;

            Array.Copy(this.ProductCode, 0, this.PrmFileHeader, offset, this.ProductCode.Length);
            offset += this.ProductCode.Length;

            Array.Copy(this.HardwareId, 0, this.PrmFileHeader, offset, this.HardwareId.Length);
            offset += this.HardwareId.Length;

            Array.Copy(this.FirmwareVersion, 0, this.PrmFileHeader, offset, this.FirmwareVersion.Length);
            offset += this.FirmwareVersion.Length;

            Array.Copy(this.FileIdentifier, 0, this.PrmFileHeader, offset, this.FileIdentifier.Length);
            offset += this.FileIdentifier.Length;

            Array.Copy(this.ConfigDate, 0, this.PrmFileHeader, offset, this.ConfigDate.Length);
            offset += this.ConfigDate.Length;

            Array.Copy(this.ConfigTime, 0, this.PrmFileHeader, offset, this.ConfigTime.Length);
            offset += this.ConfigTime.Length;

            Array.Copy(this.ConfigCreatorInfo, 0, this.PrmFileHeader, offset, this.ConfigCreatorInfo.Length);
            offset += this.ConfigCreatorInfo.Length;

            Array.Copy(this.ConfigCreatorVersion, 0, this.PrmFileHeader, offset, this.ConfigCreatorVersion.Length);
            offset += this.ConfigCreatorVersion.Length;

            Array.Copy(this.PrmFormatVersion, 0, this.PrmFileHeader, offset, this.PrmFormatVersion.Length);
            offset += this.PrmFormatVersion.Length;

            // ConfigFileSize is declared as 4 bytes, but only 2 are copied here, so the signature
            // starts at 62 and the file size ends up in bytes 60 and 61.
            Array.Copy(this.ConfigFileSize, 0, this.PrmFileHeader, offset, this.ConfigFileSize.Length);
            offset += this.ConfigFileSize.Length;

            // ConfigurationSignature is 4 bytes, but only 2 are copied, so the section count sits
            // at 64.
            Array.Copy(this.ConfigurationSignature, 0, this.PrmFileHeader, offset, this.ConfigurationSignature.Length);
            offset += this.ConfigurationSignature.Length;

            Array.Copy(this.SectionCount, 0, this.PrmFileHeader, offset, this.SectionCount.Length);
            return this.PrmFileHeader;
        }

        /// <summary>
        /// Gets the section count for IO-Modules and IO-Options
        /// </summary>
        /// <param name="kernel">kernel object</param>
        private void GetSectionCount(IKernel kernel)
        {
            // This reads the current drive identification, while GetProductIdentifier reads the
            // temporary one.
            this.topologyPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + TOPOLOGY_PROVIDER_PATH);
            if (this.topologyPM != null)
            {
                var currIdeParameter = this.topologyPM.GetElement(PATH_CURRENT_DRIVE_IDENTIFICATION) as IParameter;
                if (currIdeParameter != null)
                {
                    var usrconfAttrib = currIdeParameter.GetAttribute(VGPAttribName);
                    if (usrconfAttrib != null)
                    {
                        // Any value other than exactly "0" counts as VGP memory being present.
                        if (usrconfAttrib.AsString().Equals("0"))
                        {
                            // No VGP memory
                            this.SectionCount[0] = 23;
                        }
                        else
                        {
                            // if the VGP memory present update the section count accordingly.
                            this.SectionCount[0] = 24;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// get the config signature
        /// </summary>
        private void GetConfigSignature()
        {          
            // default value is 0
            this.ConfigurationSignature[0] = 0;
            // The array is already zero after construction; these lines keep the value fixed if
            // GetData is called again on the same instance.
            this.ConfigurationSignature[1] = 0;
            this.ConfigurationSignature[2] = 0;
            this.ConfigurationSignature[3] = 0;
        }

        /// <summary>
        /// Fetches the default prm format version.
        /// </summary>
        private void GetPrmFormatVersion()
        {
            //// Always it is fixed.
            this.PrmFormatVersion[0] = 1;
            // Format version bytes are 1 then 0, in that order.
            this.PrmFormatVersion[1] = 0;
        }

        /// <summary>
        /// Get the unique identifier 
        /// </summary>
        /// <param name="kernel">kernel object</param>
        private void GetProductIdentifier(IKernel kernel)
        {
            // The product identifier comes from the temporary drive identification, not the
            // current one.
            this.topologyPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + TOPOLOGY_PROVIDER_PATH);
            if (this.topologyPM != null)
            {
                var curReferenceIdParameter = this.topologyPM.GetElement(PATH_TEMP_DRIVE_IDENTIFICATION) as IParameter;
                if (curReferenceIdParameter != null)
                {
                    var refSelAttrib = curReferenceIdParameter.GetAttribute(REFERENCE_SELECTED_ITEM_PATH_MODEL);
                    if (refSelAttrib != null)
                    {
                        // Non-ASCII characters become '?'. A reference longer than 16 bytes makes
                        // Array.Copy throw, and a shorter one leaves the remaining bytes zero.
                        var refIdString = Encoding.ASCII.GetBytes(refSelAttrib.PersistedValueAsString());
                        Array.Copy(refIdString, 0, this.ProductIdentifier, 0, refIdString.Length);
                    }
                }
            }
        }
        #endregion 
    }
}

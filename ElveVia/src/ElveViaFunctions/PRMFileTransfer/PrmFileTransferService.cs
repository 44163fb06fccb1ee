namespace ElveViaFunctions.PRMFileTransfer
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    using ArchitectureLayer.Architecture;
    using ArchitectureLayer.Services;


    using CommonDtmShared.Common;

    using CommonParametersManager;

    using DD.FM;
    using DD.FM.Architecture;
    using DD.SysDev.Architecture;
    using DD.SysDev.Device;

    using ElveVia;

    using ElveViaFunctions.PRMFileTransfer.PCModule;

    using NeraParametersManager;

    using ParametersManager.Architecture;
    using ParametersManager.Valorizations;
    using ParametersManager.Valorizations.Attributes;
    using ParametersManager.Valorizations.Configurations;
    using ParametersManager.Valorizations.Model;
    using ParametersManager.Valorizations.Parameters;

    /// <summary>
    /// Prepares Prm file content and sends as CetControlDownload xml
    /// </summary>
    public class PrmFileTransferService : FunctionService
    {
        #region MemberVariables

        /// <summary>
        /// Function Identification
        /// </summary>
        public const string MyFunctionModelId = "PrmFileTransferService";

        /// <summary>
        /// Logical service path
        /// </summary>
        public const string ServiceId = "PrmFileTransferService";

        /// <summary>
        /// Function Manager Brick Path
        /// </summary>
        private const string FunctionManagerBrickPath = "{0}#FunctionModule#FunctionModule.DD.UserFunctions";

        /// <summary>
        /// Path for Device Name
        /// </summary>
        private const string DeviceNamePath = "MDL#Environment|CFG#ProjectInformation|ATB#DeviceName";

        /// <summary>
        /// filepath of ModelIdentification data
        /// </summary>
        private const string ExtradataParametermodelPath = "{0}#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

        /// <summary>
        /// filepath of FirmwareVersion
        /// </summary>
        private const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version"; 

        /// <summary>
        /// Filepath for extension card
        /// </summary>
        private const string EFW1Path = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_EFW1";

        /// <summary>
        /// Function Manager Brick Object
        /// </summary>
        private readonly FunctionsManagerBrick _functionManager;

        /// <summary>
        /// Parameters manager brick to fetch log data
        /// </summary>
        private readonly IDeviceBrick systemBrick;

        /// <summary>
        /// The service owner
        /// </summary>
        private IArchitectureElement _serviceOwner;

        /// <summary>
        /// Indicates whether advanced ethernet communication card exists or not
        /// </summary>
        private bool ethernetCommunicationCardExists;

        /// <summary>
        /// Indicates whether offline dpac module exists or not
        /// </summary>
        private bool dPACModuleExists;
        
        /// <summary>
        /// Device brick object
        /// </summary>
        private DeviceBrick _deviceBrick;
        #endregion

        #region Properties        
        #endregion

        #region Constructor and Destructor

        /// <summary>
        /// Initializes a new instance of the <see cref="PrmFileTransferService"/> class.
        /// </summary>
        /// <param name="serviceOwner">The service owner.</param>
        public PrmFileTransferService(IArchitectureElement serviceOwner)
            : base(MyFunctionModelId, ServiceId, serviceOwner)
        {
            // The owner is kept whatever its type, but the device brick, root device and function
            // manager are only resolved when the owner is a DeviceBrick; otherwise they stay null
            // and ExecuteFunction does nothing.
            _serviceOwner = serviceOwner;
            var deviceBrick = serviceOwner as DeviceBrick;
            if (deviceBrick != null)
            {
                this._deviceBrick = deviceBrick;
            }

            if (this._deviceBrick != null)
            {
                systemBrick = this._deviceBrick.GetRootDevice();
                // The function manager is looked up by a path built from the kernel's domain id,
                // so a brick from another domain would not be found here.
                this._functionManager = this._deviceBrick.Kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(string.Format(FunctionManagerBrickPath, this._deviceBrick.Kernel.DomainId));
            }
        }

        /// <summary>
        /// Check whether the PCModule is present or not
        /// </summary>
        /// <returns>true if the pc module is present</returns>
        private bool IsDPACModule()
        {
            bool isPCModule = false;
            // With no root device or no parameters manager this reports no module rather than
            // throwing.
            if (systemBrick != null
                && systemBrick.ParametersManager != null)
            {
                // The extension card slot value is compared as a string, so "9" matches exactly
                // and a value such as "09" does not.
                var ParameterValue = systemBrick.ParametersManager.GetAttribute(EFW1Path);
                if (ParameterValue != null)
                {
                    //DPAC offline module is identified by ID=9
                    //Check whether the parameter value is having 9 or not.
                    isPCModule = ParameterValue.AsString().Equals("9");
                }
            }

            return isPCModule;
        }

        /// <summary>
        /// Check the ethernet card exists or not
        /// Is advanced ethernet card exists
        /// </summary>
        /// <returns>True or false</returns>
        private bool IsAdvancedEthernetCardExists()
        {
            bool isCardExists = false;
            if (this._deviceBrick != null)
            {
                // Only a NeraParametersManagerPort counts; any other parameters manager type makes
                // the card check return false.
                IDtmParametersManagerPort dtmparameterManager = this._deviceBrick.ParametersManager as NeraParametersManagerPort;
                if (dtmparameterManager != null)
                {
                    IModel model = dtmparameterManager.GetModel("DeviceParameters");
                    if (model != null)
                    {
                        IConfiguration configuration = model.GetConfiguration("RAM");
                        if (configuration != null)
                        {
                            IParameter parameter = configuration.GetParameter("O1CT");
                            if (parameter != null)
                            {                               
                                IExtendedAttribute extAttrib = parameter.GetAttribute("Value");
                                // The match on "ADV" is case-sensitive and exact.
                                if (extAttrib != null && extAttrib.AsString() == "ADV")
                                {
                                    isCardExists = true;
                                }
                            }
                        }
                    }
                }
            }
         
            return isCardExists;
        }
        #endregion

        #region Functions
        /// <summary>
        /// Executes the service 
        /// </summary>
        /// <returns>true if succeeded</returns>
        protected override bool ExecuteFunction()
        {
            // Any exception while building or sending the file makes the method return false.
            try
            {
                ////Declare the message configuration parameters      
                var messageConfiguration = new MsgConf
                                          {
                                               defaultResultButton = MsgBt.BtOk,
                                               buttonsList = MsgStyle.BsOk,
                                               iconType = MsgIco.IcoInfo,
                                               title = ElveVia.Properties.Resource.Offline_FDR_Transfer
                                          };

                if (this._functionManager != null)
                {   
                    // The card flag must be set before the header and body are built, because both
                    // read it; the module check only runs when the card exists, otherwise the
                    // previous module flag is kept.
                    this.ethernetCommunicationCardExists = this.IsAdvancedEthernetCardExists();
                    if (this.ethernetCommunicationCardExists)
                    {                        
                        dPACModuleExists = IsDPACModule();
                    }
                    

                    // The header is built before the body, but its size and checksum fields are
                    // only filled in after both are joined.
                    byte[] standardHeader = this.PreparePrmFileHeader();
                    byte[] fileContent = this.PreparePrmFileBody();

                    if (standardHeader != null && fileContent != null)
                    {
                        //Copy standard header and prm file body into one byte array
                        var combinedPrmFile = new byte[standardHeader.Length + fileContent.Length];
                        var offset = 0;
                        standardHeader.CopyTo(combinedPrmFile, offset);
                        offset += standardHeader.Length;
                        fileContent.CopyTo(combinedPrmFile, offset);

                        // Update the data size in the standard header. data size is 60th and 61st byte in the file
                        offset = 60;

                        // Only the low two bytes of the total length go into bytes 60 and 61,
                        // little-endian, so a file of 70000 bytes (0x11170) would be recorded as
                        // 0x1170. The 80-byte header occupies offsets 0 to 79, so these bytes
                        // always lie inside it.
                        byte[] tarsnferdDataSize = BitConverter.GetBytes(combinedPrmFile.Length);
                        combinedPrmFile[offset] = tarsnferdDataSize[0];
                        combinedPrmFile[offset + 1] = tarsnferdDataSize[1];

                        // File size is updated; now calculate checksum and update first 4 bytes in the standard header byte array to send as Cet-Control file.                        
                        byte[] crc = Crc32.ComputeCRC(combinedPrmFile);
                        // The checksum overwrites the first bytes of the header after the size is
                        // written, so the size is covered by the checksum but the checksum bytes
                        // themselves were zero when it was computed.
                        Array.Copy(crc, 0, combinedPrmFile, 0, crc.Length);
                        string fileContentBase64 = Convert.ToBase64String(combinedPrmFile);
                        if (this.kernel != null && this.kernel.ServicesManager != null)
                        {
                            string cetControlDownloadStream = null;
                            PrepareTheCetControlDownloadData(ref fileContentBase64, (ulong)combinedPrmFile.Length, out cetControlDownloadStream);
                            // The service name includes a trailing space and must match the host's
                            // registration as written.
                            object[] returnValues = this.kernel.ServicesManager.ExecuteExternalService("OnDownloadData ", new object[] { cetControlDownloadStream });

                            // A reply is only acted on when it has at least a bool and a string;
                            // any other shape shows no message at all.
                            if (returnValues != null && returnValues.Length > 1 && returnValues[0] is bool && returnValues[1] is string)
                            {
                                bool isDownloadSuccess = (bool)returnValues[0];
                                string statusMessage = GetStatusMessageFromXML(returnValues[1].ToString());
                                if (isDownloadSuccess)
                                {
                                    this._functionManager.DisplayMessageDialogBox(messageConfiguration, new List<string>() { ElveVia.Properties.Resource.OfflineFDR_Transfer_Success });
                                }
                                else
                                {
                                    // The status text from the reply is appended straight after
                                    // the failure text, and is empty when the reply has no Status
                                    // element.
                                    this._functionManager.DisplayMessageDialogBox(messageConfiguration, new List<string>() { ElveVia.Properties.Resource.OfflineFDR_Transfer_Failure + statusMessage });
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                return false;
            }
           
            return true;
        }

        /// <summary>
        /// Get the status message from download xml response.
        /// </summary>
        /// <param name="xmlToDecode">The XML to decode.</param>
        /// <returns>Download operation status message</returns>
        private string GetStatusMessageFromXML(string xmlToDecode)
        {
            string statusMessage = string.Empty;
            // A null or empty reply gives an empty message instead of an XML parse error.
            if (string.IsNullOrEmpty(xmlToDecode).Equals(false))
            {
                var settings = new XmlReaderSettings()
                {
                    IgnoreComments = true,
                    IgnoreWhitespace = true,
                    IgnoreProcessingInstructions = true,
                };

                using (var xmlReader = XmlReader.Create(new StringReader(xmlToDecode), settings))
                {
                    // Only the first Status element in document order is read; if it lacks
                    // statusMessage the result is null.
                    if (xmlReader.ReadToFollowing("Status"))
                    {
                        statusMessage = xmlReader.GetAttribute("statusMessage");
                    }
                }
            }

            return statusMessage;
        }               

        /// <summary>
        /// Get the section count based on the Firmware version
        /// </summary>
        /// <returns>section count</returns>
        private byte GetEmbeddedEthernetSectionCount()
        {
            byte sectionCount;
            var currentFirmwareVersion = string.Empty;
            // This dereferences the root device without a null check, so it must only run when the
            // root device was resolved.
            var firmwareAttribute = systemBrick.ParametersManager.GetAttribute(FirmwareVersionPath);
            if (firmwareAttribute != null)
            {
                currentFirmwareVersion = firmwareAttribute.AsString();               
            }

            // Firmware versions V1.1IEXX, V1.2IEXX and V1.3IEXX use 17 sections; any other or
            // missing version string gives 18.
            if (currentFirmwareVersion.Equals("V1.1IEXX"))
            {
                sectionCount = 17;
            }
            else if (currentFirmwareVersion.Equals("V1.2IEXX"))
            {
                sectionCount = 17;
            }
            else if (currentFirmwareVersion.Equals("V1.3IEXX"))
            {
                sectionCount = 17;
            }
            else
            {
                sectionCount = 18;
            }

            return sectionCount;
        }

        #region PRM File Preparation
        /// <summary>
        /// Prepare standard header file content
        /// </summary>
        /// <returns>standard header byte array</returns>
        private byte[] PreparePrmFileHeader()
        {
            var standardheader = new PrmStandardHeader();
            // With the advanced card the count is fixed at 24; otherwise it depends on firmware.
            // Only the low byte of the two-byte field is set.
            standardheader.SectionCount[0] = this.ethernetCommunicationCardExists ? (byte)24 : this.GetEmbeddedEthernetSectionCount();
            return standardheader.GetData(this._deviceBrick.Kernel);
        }

        /// <summary>
        /// Prepare file body content
        /// </summary>
        /// <returns>byte[]</returns>
        private byte[] PreparePrmFileBody()
        {
            var prmFileUtility = new PrepareFileUtility(this._deviceBrick);
            // Both flags must already hold this run's values, since the body layout depends on
            // them.
            return prmFileUtility.PrepareFileContent(this.ethernetCommunicationCardExists, this.dPACModuleExists);
        } 
        #endregion

        /// <summary>
        /// Prepare the data fro CetControleDownload XML request
        /// </summary>
        /// <param name="dataStream">PRM file content in byte[]</param>
        /// <param name="dataSize">hex PRM file data size </param>
        /// <param name="cetControlDownloadString">Gets cetControlDownload request in string format</param>
        private void PrepareTheCetControlDownloadData(ref string dataStream, ulong dataSize, out string cetControlDownloadString)
        {
            cetControlDownloadString = null;

            var cetControlDownloadData = new CetControlDownloadData();

            var cetControlDownloadDataDownloadInfo = new CetControlDownloadDataDownloadInfo
            {
                serviceCode = "0",
                serviceType = CetControlDownloadDataDownloadInfoServiceType.ftp,
                extendedIdentifier = this.GetDeviceName()
            };

            var cetControlDownloadDataDownloadInfoStream = new CetControlDownloadDataDownloadInfoStream
            {
                dataSize = dataSize,
                mimetype = CetControlDownloadDataDownloadInfoStreamMimetype.applicationbase64,
                dataStream = dataStream
            };

            cetControlDownloadDataDownloadInfo.Stream = cetControlDownloadDataDownloadInfoStream;
            cetControlDownloadData.DownloadInfo = cetControlDownloadDataDownloadInfo;
            // version is a decimal, so it serializes as "1".
            cetControlDownloadData.version = 1M;

            var serializer = new XmlSerializer(cetControlDownloadData.GetType());
            // The request is written to a fixed file name in the temp folder, so two transfers
            // running at the same time would share and overwrite it.
            var tempPath = Path.GetTempPath() + "CetControlDownloadData.xml";

            using (var stream = XmlWriter.Create(tempPath))
            {
                serializer.Serialize(stream, cetControlDownloadData);
            }

            // If the file was not written the out string stays null and that null is sent to the
            // host.
            if (File.Exists(tempPath))
            {
                cetControlDownloadString = File.ReadAllText(tempPath);
                File.Delete(tempPath);
            }
        }

        /// <summary>
        /// Gets the DeviceName of the drives
        /// </summary>
        /// <returns>device name</returns>
        private string GetDeviceName()
        {
            var deviceName = string.Empty;

            // The parameter model is found through the domain id, and a null result here throws,
            // ending the transfer silently.
            var fileModelPathInPM = string.Format(ExtradataParametermodelPath, this.kernel.DomainId);

            ParametersManagerBrick systemDeviceExtraDataPM = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(fileModelPathInPM);
            var deviceNameAttribute = systemDeviceExtraDataPM.GetElement(DeviceNamePath) as IAttribute;
            if (deviceNameAttribute != null)
            {
                deviceName = deviceNameAttribute.AsString();
            }

            // The extension is added even when no device name is found, giving just ".prm".
            deviceName += ".prm";
            return deviceName;
        }

        /// <summary>
        /// Creates CRC for the given data
        /// </summary>
        /// <param name="message">message to generate crc</param>
        /// <param name="crc">crc of the message</param>
        public virtual void GetCRC(byte[] message, ref byte[] crc)
        {
            ushort CRCFull = 0xFFFF;

            // The first two bytes of the message are left out of the CRC, starting at index 2.
            for (int i = 2; i < message.Length; i++)
            {
                // XOR byte into least sig. byte of crc
                CRCFull = (ushort)(CRCFull ^ message[i]);
                for (int j = 8; j != 0; j--)
                {
                    // Get byte to save bit
                    ushort LSB = (ushort)(CRCFull & 0x0001);

                    // Shifting
                    CRCFull = (ushort)((CRCFull >> 1) & 0x7FFF);

                    // checking the bits
                    if (LSB == 1)
                    {
                        // 0xA001 is the reflected form of the 0x8005 polynomial, processed LSB
                        // first from a start of 0xFFFF.
                        CRCFull = (ushort)(CRCFull ^ 0xA001);
                    }
                }
            }

            // The result is stored high byte first; crc must have room for at least two bytes.
            crc[0] = (byte)((CRCFull >> 8) & 0xff);
            crc[1] = (byte)(CRCFull & 0xff);
        }
        #endregion
    }
}

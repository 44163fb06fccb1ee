/*
 * Converts a fixed-size Ethernet configuration block between raw bytes and Base64 text stored in a
 * file attribute. Initialize builds an ordered list of section objects from the device parameter
 * model, and both public methods call it before walking that list. EncodeContent decodes the
 * stored text and lets every non-header section write its bytes into the frame. It then computes a
 * CRC32 over everything after the header and has the header section write that CRC last.
 * WriteInFile goes the other way: sections read their values from the given bytes, and the bytes
 * are stored back as Base64 unless the use case is an online compare.
 */
using System;
using System.Collections.Generic;
using PrmFileEncoder;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Attributes;
using EthetNet;
using EtherNet;

namespace BasicEtherNetFileEncoderV3
{
    public class BasicEtherNetFileEncoderV3 : PrmFileEncoder.BasicEtherNet
    {
        /// <summary>
        /// Ethernet configuration constants
        /// </summary>
        EtherNetConfConstantsV3 etherNetConfConstants;

        /// <summary>
        /// Length in bytes of a complete configuration frame. EncodeContent reuses stored data only
        /// when its decoded length equals this exactly; otherwise it returns a zero-filled buffer
        /// of this size.
        /// </summary>
        protected override int SizeOfConfig
        {
            get
            {
                 return 2386;
            }
        }

        /// <summary>
        /// Both public methods call this first because they read listOfEtherNetSection and
        /// etherNetConfConstants, which are only assigned here.
        /// </summary>
        protected override void Initialize()
        {
            // Runs until the section list is built; a call made while the bricks or models are
            // missing builds nothing, and a later call tries again.
            if (!this.initialized)
            {
                // Both bricks are looked up by fixed element paths, and both must be found before
                // any section is built.
                var eBrickCD = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>("DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel");
                var esdBrickCD = kernel.ElementsProvider.GetElement<ParametersManager.Architecture.ParametersManagerBrick>("DRAROVO#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");

                if (eBrickCD != null && esdBrickCD != null)
                {
                    // If the DeviceParameters model is missing, no sections are created, so
                    // initialized stays false and the next call retries.
                    var deviceParam = eBrickCD.GetModel("DeviceParameters");

                    if (deviceParam != null)
                    {
                        etherNetConfConstants = new EtherNetConfConstantsV3();

                        // The order of the Add calls below is the order in which sections encode
                        // and decode. The header is first, but both public methods treat it
                        // separately by type, not by position.
                        this.listOfEtherNetSection = new List<EtherNetSection>();

                        //Header section
                        this.listOfEtherNetSection.Add(new EthetNet.EtherNet.BasicFileHeader(deviceParam, etherNetConfConstants)); // RT_EtherNetHeader

                        //Enable and Disable Ethernet interface
                        this.listOfEtherNetSection.Add(new EthetNet.BasicEtherNet.BasicSwitchControl(deviceParam, etherNetConfConstants)); // RT_EtherNetInterfaceSwitch

                        // Master IP address
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicMasterIP(deviceParam, etherNetConfConstants)); // RT_EtherNetIpAddress

                        //Ethernet packet storm protection
                        this.listOfEtherNetSection.Add(new BasicEtherNet.StormProtection(deviceParam, etherNetConfConstants)); // RT_EtherNetStormProtection

                        //DNS
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicDNS(deviceParam, etherNetConfConstants)); // RT_EtherNetDns

                        //SNTP
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicSNTP(deviceParam, etherNetConfConstants)); // RT_EtherNetSntp

                        //Internet protocol
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicInternetProtocol(deviceParam, etherNetConfConstants)); // RT_EtherNetInternetProtocol

                        //Device control
                        this.listOfEtherNetSection.Add(new BasicEtherNet.DeviceControl(deviceParam, etherNetConfConstants)); // RT_EtherNetDeviceControl

                        //Device name
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicDeviceName(deviceParam, etherNetConfConstants)); // RT_EtherNetDeviceName

                        //IPAM
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicIPAM(deviceParam, etherNetConfConstants)); // RT_EtherNetIpam

                        //FDR - Signature
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicFDR(deviceParam, etherNetConfConstants)); // RT_EtherNetFDRConfiguration

                        // SNMP
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicSNMP(deviceParam, etherNetConfConstants)); // RT_EtherNetSnmp

                        //IP white list
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicIPWhiteList(deviceParam, etherNetConfConstants)); // RT_EtherNetWhiteIpList

                        //IO Scanning
                        this.listOfEtherNetSection.Add(new BasicEtherNet.BasicIoScanning(deviceParam, etherNetConfConstants)); // RT_EtherNetIoScan

                        //ACL
                        this.listOfEtherNetSection.Add(new EthetNet.EtherNet.ACL(deviceParam, etherNetConfConstants)); // RT_EtherNetACL
                    }

                    // Read even when the device model was missing. IsUnity is only ever set to
                    // true here and is never cleared by this class.
                    var esdModel = esdBrickCD.GetModel("Environment");

                    if (esdModel != null)
                    {
                        IAttribute Unatt = esdModel.GetChild("CFG#States|CFG#ApplicativeStates|ATB#IsFrameSupportsReconcile") as IAttribute;
                        if ((null != Unatt) && Unatt.AsBoolean())
                        {
                            IsUnity = true;
                        }
                    }
                }
                // Marks success only when the section list exists, so a partial lookup failure
                // leaves the encoder uninitialized.
                this.initialized = this.listOfEtherNetSection != null;
            }
        }

        /// <summary>
        /// encoding of elements declared in the addson configuration file
        /// </summary>
        /// <param name="fileToEncode">model containing data to encode</param>
        /// <param name="confName">configuration name</param>
        /// <returns>
        /// encoded data
        /// </returns>
        public override byte[] EncodeContent(IFileContent fileToEncode, string confName)
        {
            this.Initialize();

            // This all-zero frame is returned when there is no content, no attribute, a null
            // string, or a decoded length different from SizeOfConfig.
            byte[] etherNetConfigFrame = new byte[this.SizeOfConfig];

            IList<FileContentElement> fileContent = fileToEncode.GetContent();
            if (null != fileContent && fileContent.Count > 0)
            {
                // Only the first content element is read; any others are ignored.
                FileContentElement fileElement = fileContent[0];
                IAttribute attEn = fileElement.GetAttribute();
                if (null != attEn)
                {
                    string str = attEn.AsString();
                    if (null != str)
                    {
                        byte[] currentFileByte;

                        // Convert.FromBase64String throws FormatException on text that is not
                        // valid Base64, and that exception is not caught here.
                        currentFileByte = Convert.FromBase64String(str);

                        if (currentFileByte.Length == SizeOfConfig)
                        {
                            // The stored bytes become the working frame, so bytes that no section
                            // writes keep their stored values.
                            etherNetConfigFrame = currentFileByte;
                            EthetNet.EtherNet.BasicFileHeader myFileHeader = null;

                            foreach (EtherNetSection dataSection in this.listOfEtherNetSection)
                            {
                                // The header is set aside instead of encoded so that it can be
                                // written after the CRC over the rest of the frame is known.
                                if (dataSection is EthetNet.EtherNet.BasicFileHeader)
                                {
                                    myFileHeader = (dataSection as EthetNet.EtherNet.BasicFileHeader);
                                }
                                else
                                {
                                    dataSection.EncodeData(ref etherNetConfigFrame);
                                }
                            }


                            // The CRC covers every byte after the header: with a header of H
                            // bytes, subData is bytes H through 2385, which is 2386 − H bytes
                            // long.
                            byte[] subData = new byte[etherNetConfigFrame.Length - etherNetConfConstants.FileHeader_DataSize];
                            Array.Copy(etherNetConfigFrame, etherNetConfConstants.FileHeader_DataSize, subData, 0, subData.Length);

                            uint myliveCrc = CRC32.CalculateCRC(subData);

                            if (myFileHeader != null)
                            {
                                // The CRC is set on the header object before it encodes, so the
                                // header bytes are the last ones written into the frame.
                                myFileHeader.SetCRC(myliveCrc);
                                myFileHeader.EncodeData(ref etherNetConfigFrame);
                            }
                            else
                            {
                                // Without a header section no valid CRC can be written, so null is
                                // returned instead of a frame.
                                return null;
                            }
                        }
                    }
                }
            }

            return etherNetConfigFrame;
        }

        /// <summary>
        /// writes the fileData in attributes linked to fileContent 
        /// </summary>
        /// <param name="fileToEncode"></param>
        /// <param name="fileData"></param>
        /// <param name="confName"></param>
        /// <param name="currentUsecase"></param>
        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
        {
            this.Initialize();
            IList<FileContentElement> fileContent = fileToEncode.GetContent();
            if (null != fileContent && fileContent.Count > 0)
            {
                FileContentElement fileElement = fileContent[0];
                IAttribute attEn = fileElement.GetAttribute();
                if (null != attEn)
                {
                    // The Base64 text is built from the incoming bytes before any section receives
                    // the array by reference.
                    string str = Convert.ToBase64String(fileData);

                    //Compute CRC
                    int subDataSize = fileData.Length - etherNetConfConstants.FileHeader_DataSize;
                    byte[] tempSubData = new byte[subDataSize];
                    Array.Copy(fileData, etherNetConfConstants.FileHeader_DataSize, tempSubData, 0, subDataSize);
                    uint myliveCrc = CRC32.CalculateCRC(tempSubData);

                    foreach (EtherNetSection dataSection in this.listOfEtherNetSection)
                    {
                        if (dataSection is EthetNet.EtherNet.BasicFileHeader)
                        {
                            EthetNet.EtherNet.BasicFileHeader myFileHeader = (dataSection as EthetNet.EtherNet.BasicFileHeader);

                            // The header is decoded in every case, including on control interface
                            // plus.
                            dataSection.DecodeData(ref fileData, currentUsecase);
                        }
                        else
                        {
                            //Hide device name, IPAM and internet protocol on control interface plus
                            if (!kernel.IsControlInterfacePlus || (!(dataSection is EtherNet.DeviceName) && !(dataSection is EtherNet.IPAM) && !(dataSection is EtherNet.InternetProtocol)))
                            {
                                // On control interface plus, sections of type EtherNet.DeviceName,
                                // EtherNet.IPAM or EtherNet.InternetProtocol are not decoded, so
                                // their current values are left as they are.
                                dataSection.DecodeData(ref fileData, currentUsecase);
                            }
                        }
                    }

                    // For the OnlineCompare use case the sections still decode the bytes, but the
                    // attribute keeps its old text.
                    if (!"OnlineCompare".Equals(currentUsecase))
                    {
                        // Stores the Base64 text of the incoming bytes and passes this encoder as
                        // the source of the change.
                        attEn.ChangeFrom(this, str, true);
                    }
                }
            }
        }
    }
}

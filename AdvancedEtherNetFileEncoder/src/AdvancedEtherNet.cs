/*
 * Converts between a base64 file-content attribute and a fixed-size EtherNet configuration image,
 * using an ordered list of section handlers that all share one constants object. Every public
 * entry point first calls Initialize, which builds that list from the device parameter model and
 * reads a flag from the extra-data model. EncodeContent lets each non-header section write into
 * the decoded buffer, then computes a CRC32 over the bytes after the header and has the header
 * section write that CRC last. WriteInFile runs the sections' DecodeData over incoming bytes and
 * stores the bytes back as base64. CanWriteData and ValidateFileContent check size and section
 * content before writing.
 */
using System;
using System.Collections.Generic;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Model;
using EthetNet;
using EthetNet.AdvancedEtherNet;
using EtherNet;

namespace AdvancedEtherNetFileEncoder
{
    public class AdvancedEtherNet : FileEncoder
    {
		private const string DeviceParametersModelPath = "DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel";
		private const string ExtraDataParametersModelPath = "DRAROVO#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
		/// <summary>
		/// Set to true only when the environment attribute read in Initialize exists and is true;
		/// it stays false otherwise.
		/// </summary>
		private bool IsUnity;
        private List<EtherNetSection> listOfEtherNetSection;
        /// <summary>
        /// Becomes true only once the section list exists, so a failed Initialize is retried on the
        /// next call.
        /// </summary>
        private bool initialized = false;
        private EtherNetConfConstantsV3 etherNetConfConstants;
        /// <summary>
        /// Expected image length in bytes; virtual so a derived encoder can change it, and used
        /// both as the exact-match size and as the bound in downgraded modes.
        /// </summary>
        protected virtual int SizeOfConfig { get { return 3046; } }

        private void Initialize()
        {
            // Returns early so the section list and constants object are built once per instance.
            if (initialized)
                return;
            ParametersManagerBrick pmbDevice = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(DeviceParametersModelPath);
			ParametersManagerBrick pmbExtraData = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ExtraDataParametersModelPath);
			// Both bricks must exist; if either is missing nothing is built and initialized stays
			// false.
			if (pmbDevice!=null && pmbExtraData!=null)
			{
				IModel DeviceParametersModel = pmbDevice.GetModel("DeviceParameters");
                if (DeviceParametersModel!=null)
				{
					// A single constants instance is handed to every section so they all agree on
					// offsets and sizes within the image.
					etherNetConfConstants = new EtherNetConfConstantsV3();
					listOfEtherNetSection = new List<EtherNetSection>();
					// Insertion order is the order sections encode, decode and validate in; the
					// header is first here, but EncodeContent skips it in its first pass.
					listOfEtherNetSection.Add(new AdvancedFileHeader(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedSwitchControl(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedMasterIP(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new RSTP(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedStormProtection(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new EIPQos(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedDNS(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedSNTP(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedInternetProtocol(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new DeviceControl(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedDeviceName(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedIPAM(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new TCPUDP(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedFDR(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedSNMP(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new HoldupTime(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedIPWhiteList(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new Assem104105(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new Assem100101(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvanceIoScanning(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new LLDP(DeviceParametersModel, etherNetConfConstants));
					listOfEtherNetSection.Add(new AdvancedACL(DeviceParametersModel, etherNetConfConstants));


				}
				// Read even when the device model was missing, so IsUnity can be set without a
				// section list.
				IModel envModelPath = pmbExtraData.GetModel("Environment");
				if (envModelPath !=null)
				{
					IAttribute attributesLedGreen = envModelPath.GetChild("CFG#States|CFG#ApplicativeStates|ATB#IsFrameSupportsReconcile") as IAttribute;
					if (attributesLedGreen != null && attributesLedGreen.AsBoolean())
					{
						IsUnity = true;
					}
				}
			}
		    // Ties the initialized state to the list rather than to the flag lookup.
		    initialized = listOfEtherNetSection != null;
        }

		private bool DowngradedCom(ParametersManagerBrick envPm)
		{
			// True only when the attribute exists and reads as true.
			IAttribute attDowngradedCom = envPm.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
			return attDowngradedCom != null && attDowngradedCom.AsBoolean();
		}
		private string DowngradedMode(ParametersManagerBrick envPm)
		{
			IAttribute attDowngradedMode = envPm.GetElement(DOWNGRADEDMODEPATH) as IAttribute;
			// A missing attribute yields an empty string, which matches neither mode constant in
			// CanWriteData.
			if (attDowngradedMode != null)
			{
				return attDowngradedMode.AsString();
			}
			return string.Empty;
		}
		private const string DOWNGRADEDCOMPATH = "MDL#Environment" +
											"|CFG#States" +
											"|CFG#AdditionnalStates" +
											"|CFG#CommunicationMode" +
											"|PRM#DowngradedCom" +
											"|ATB#value";
		private const string DOWNGRADEDMODEPATH = "MDL#Environment" +
											"|CFG#States" +
											"|CFG#AdditionnalStates" +
											"|CFG#CommunicationMode" +
											"|PRM#DowngradedMode" +
											"|ATB#value";
		private const string _DRIVE_LESS_MODE = "DRIVE_LESS";
		private const string _DRIVE_SUP_MODE = "DRIVE_SUP";

		public override bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
        {
			Initialize();
			bool write = false;
			// An image of exactly SizeOfConfig bytes is always accepted; other sizes are only
			// considered in downgraded communication mode.
			if (fileData.Length == SizeOfConfig)
			{
				write = true;
			}
			else
			{
				ParametersManagerBrick envPm = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ExtraDataParametersModelPath);
				if (DowngradedCom(envPm))
				{
					// With SizeOfConfig 3046, DRIVE_SUP accepts 3100 bytes but not 3000,
					// DRIVE_LESS accepts 3000 but not 3100; any other mode string rejects both.
					switch (DowngradedMode(envPm))
					{
						case _DRIVE_SUP_MODE:
							if (fileData.Length >= SizeOfConfig)
							{
								write = true;
							}
							break;
						case _DRIVE_LESS_MODE:
							if (fileData.Length <= SizeOfConfig)
							{
								write = true;
							}
							break;
					}
				}
			}
			return write;
		}

        public override byte[] EncodeContent(IFileContent fileToEncode, string confName)
        {
	        Initialize();
            // A zero-filled buffer of SizeOfConfig bytes is returned unchanged when there is no
            // content, no attribute or no string.
            byte[] encodedContent = new byte[SizeOfConfig];
            IList<FileContentElement> elements = fileToEncode.GetContent();
            if (elements != null && elements.Count > 0)
            {
                IAttribute attribute = elements[0].GetAttribute();
                if (attribute != null)
                {
                    string dataByte64 = attribute.AsString();
                    if (dataByte64 != null)
                    {
                        byte[] fileData = Convert.FromBase64String(dataByte64);
                        // When the decoded length differs from SizeOfConfig, these raw bytes are
                        // returned as they are, with no section encoding and no CRC.
                        encodedContent = fileData;
                        if (fileData.Length == SizeOfConfig)
                        {
                            encodedContent = fileData;
                            byte[] seqData;
                            foreach (EtherNetSection section in listOfEtherNetSection)
                            {
                                // The header is skipped here because it carries the CRC of
                                // everything after it, which is only known once the other sections
                                // have written.
                                if (section is AdvancedFileHeader)
                                {
                                    continue;
                                }
                                section.EncodeData(ref encodedContent);
                            }
                            // The CRC covers the image from offset FileHeader_DataSize to its end,
                            // so only the header's own bytes are excluded.
                            seqData = new byte[encodedContent.Length - etherNetConfConstants.FileHeader_DataSize];
                            Array.Copy(encodedContent, etherNetConfConstants.FileHeader_DataSize, seqData, 0, seqData.Length);
                            uint checkSum = CRC32.CalculateCRC(seqData);

                            // Writes the header last, with the fresh CRC, and stops at the first
                            // header found.
                            foreach (EtherNetSection section in listOfEtherNetSection)
                            {
                                if (section is AdvancedFileHeader)
                                {
                                    AdvancedFileHeader _section = section as AdvancedFileHeader;
                                    _section.SetCRC(checkSum);
                                    _section.EncodeData(ref encodedContent);
                                    break;
                                }
                            }


                        }
                    }
                }
            }
            return encodedContent;
        }

        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
        {
            Initialize();
            IList<FileContentElement> elements = fileToEncode.GetContent();
            if (elements != null && elements.Count > 0)
            {
                IAttribute attribute = elements[0].GetAttribute();
                if (attribute != null)
                {
                    // Captured before any section runs, so the stored string reflects the bytes as
                    // passed in even though sections receive the array by ref.
                    string b64Data = Convert.ToBase64String(fileData);
                    // Covers the same byte span as the CRC in EncodeContent.
                    int seqDataLen = fileData.Length - etherNetConfConstants.FileHeader_DataSize;
                    byte[] seqData = new byte[seqDataLen];

                    Array.Copy(fileData, etherNetConfConstants.FileHeader_DataSize, seqData, 0, seqDataLen);
                    UInt32 checkSum = CRC32.CalculateCRC(seqData);

                    foreach (EtherNetSection section in listOfEtherNetSection)
                    {
                        // The header's DecodeData runs here and, since the header is not among the
                        // skipped types below, runs again at the common call.
                        if (section is AdvancedFileHeader)
                        {
                            AdvancedFileHeader _section = section as AdvancedFileHeader;
                            _section.DecodeData(ref fileData, currentUsecase);
                        }
						// When the kernel reports IsControlInterfacePlus, sections that are
						// DeviceName, AdvancedIPAM or AdvancedInternetProtocol are not decoded,
						// leaving their parameters as they were.
						if (kernel.IsControlInterfacePlus && (section is DeviceName || section is AdvancedIPAM || section is AdvancedInternetProtocol))
						{
							continue;
						}
						section.DecodeData(ref fileData, currentUsecase);
                    }
                    // In the OnlineCompare use case the sections still decode, but the attribute
                    // keeps its previous base64 value.
                    if (!"OnlineCompare".Equals(currentUsecase))
                        attribute.ChangeFrom(this, b64Data, true);
                }
            }
        }

        public override TypeOfDatasetChange ValidateFileContent(IFileContent fileToEncode, byte[] fileData, string configName)
        {
            Initialize();
	        TypeOfDatasetChange state = TypeOfDatasetChange.None;
            IList<FileContentElement> elements = fileToEncode.GetContent();
            // With no content elements the result stays None and no section is asked to validate.
            if (elements != null && elements.Count > 0)
            {
                foreach (EtherNetSection section in listOfEtherNetSection)
                {
                    // Each section reports its own kind of change, and the flags are combined with
                    // OR, so one section reporting a change is enough for it to show in the
                    // result.
                    state |= section.ValidateDecodeData(ref fileData);
                }
            }

            return state;
        }

    }
}

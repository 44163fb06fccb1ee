/*
 * Converts an EtherNet/IP configuration between a base64 string in the first element of a file
 * content and a fixed-size byte image, using an ordered list of section objects that Initialize
 * builds lazily from the device parameter model. EncodeContent lets each non-header section write
 * into the image, then has the header section write a CRC32 of the bytes after the header.
 * WriteInFile lets the sections read their values from a given image and stores its base64 form
 * back in the attribute. Both public methods call Initialize first and share the section list and
 * config constants it creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PrmFileEncoder;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Model;
using EthetNet;
using EtherNet;
using ParametersManager.Valorizations.Attributes;

using BasicEtherNet;
using DD.FM.Architecture;
using BasicFileHeader = EthetNet.EtherNet.BasicFileHeader;
using BasicSwitchControl = EthetNet.BasicEtherNet.BasicSwitchControl;
using BasicFDRV2 = EthetNet.BasicEtherNet.BasicFDRV2;
using StormProtection = BasicEtherNet.StormProtection;

namespace BasicEtherNetFileEncoderV4
{
	public class BasicEtherNetFileEncoderV4 : PrmFileEncoder.BasicEtherNet
	{
		/// <summary>
		/// EtherNet/IP config constants version 4
		/// </summary>
		private EtherNetConfConstantsV4 etherNetConfConstants;
		/// <summary>
		/// Element path of the functions manager that shows the error dialog when a section rejects
		/// its data.
		/// </summary>
		private const string FunctionBrickPath = "DRAROVO#FunctionModule#FunctionModule.DD.UserFunctions";
		/// <summary>
		/// The size of the config
		/// </summary>
		protected override int SizeOfConfig
		{
			// EncodeContent uses the stored image only when the base64-decoded data is exactly
			// this many bytes; otherwise it returns a zeroed buffer of this size.
			get { return 2440; }
		}

		/// <summary>
		/// Initialize the file encoder
		/// </summary>
		protected override void Initialize()
		{
            // Runs until the section list is built; a call made before the parameter bricks are
            // there builds nothing, and a later call tries again.
            if (!initialized)
			{
				ParametersManagerBrick parametersManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>("DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel");
				ParametersManagerBrick extraDataParametersManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>("DRAROVO#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel");
				if(parametersManagerBrick != null && extraDataParametersManagerBrick != null)
				{
					IModel deviceModel = parametersManagerBrick.GetModel("DeviceParameters");
					if(deviceModel != null)
					{
						// The constants object is shared by every section, so all of them read the
						// same offsets and sizes.
						etherNetConfConstants = new EtherNetConfConstantsV4();
						listOfEtherNetSection = new List<EtherNetSection>();

						// Sections are encoded and decoded in list order; the header section is
						// kept in the list so both public methods can find it by type.
						listOfEtherNetSection.Add(new BasicFileHeader(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicSwitchControl(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicMasterIP(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new StormProtection(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicDNS(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicSNTP(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicInternetProtocol(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new DeviceControl(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicDeviceName(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicIPAM(deviceModel, etherNetConfConstants));
                        listOfEtherNetSection.Add(new BasicFDRV2(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicSNMP(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicIPWhiteList(deviceModel, etherNetConfConstants));
						listOfEtherNetSection.Add(new BasicIoScanning(deviceModel, etherNetConfConstants));
					}

					IModel environmentModel = extraDataParametersManagerBrick.GetModel("Environment");
					if(environmentModel != null)
					{
						// IsUnity is only ever set to true here, and only when this environment
						// attribute exists and reads as true.
						IAttribute softwareStyleAttribute = environmentModel.GetChild("CFG#States|CFG#ApplicativeStates|ATB#IsFrameSupportsReconcile") as IAttribute;
						if(softwareStyleAttribute != null && softwareStyleAttribute.AsBoolean())
							IsUnity = true;
					}
				}

				// If the device model was missing, the list stays null and initialization is
				// retried on the next call.
				initialized = listOfEtherNetSection != null;
			}
		}

		/// <summary>
		/// Encode file from
		/// </summary>
		/// <param name="fileToEncode">the encoded file</param>
		/// <param name="confName">the name of the configuration</param>
		/// <returns>the file encoded</returns>
        public override byte[] EncodeContent(IFileContent fileToEncode, string confName)
		{
			Initialize();
			// A zeroed buffer is returned when the content, attribute or string is missing, or the
			// decoded data has the wrong length.
			byte[] newFile = new byte[SizeOfConfig];

			IList<FileContentElement> content = fileToEncode.GetContent();
			if(content != null && content.Count > 0)
			{
				IAttribute attribute = content[0].GetAttribute();
				if(attribute != null)
				{
					string dataString = attribute.AsString();

					if (dataString != null)
					{
						byte[] newData = System.Convert.FromBase64String(dataString);

						// The decoded image is used as the base, so bytes no section writes keep
						// their stored values.
						if(newData.Length == this.SizeOfConfig)
						{
							newFile = newData;

							BasicFileHeader basicFileHeader = null;
							foreach (EtherNetSection etherNetSection in listOfEtherNetSection)
							{
								// The header is held back and written only after the CRC is known,
								// so the CRC covers every other section's output.
								if(etherNetSection is BasicFileHeader)
								{
                                    basicFileHeader = (etherNetSection as BasicFileHeader);
								}
								else
								{
									try
									{
										etherNetSection.EncodeData(ref newFile);
									}
									catch(Exception e)
									{
										// Only an ArgumentException shows the error dialog; any
										// other exception from a section is swallowed and the loop
										// goes on with the next section.
										if(e is ArgumentException)
											kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(FunctionBrickPath)?.DisplayComplexDialogBoxNoBorder("ErrorMessageDialog", new object[3] { "Error2005", "", GetMoreInformationMessage() });
									}
								}
							}

							// The CRC skips the header: with a header of H bytes, it covers the
							// image's bytes from offset H to the last byte.
							byte[] dataToCRC = new byte[newFile.Length - etherNetConfConstants.FileHeader_DataSize];
							System.Array.Copy(newFile, etherNetConfConstants.FileHeader_DataSize, dataToCRC, 0, dataToCRC.Length);
							uint crc = CRC32.CalculateCRC(dataToCRC);
							if(basicFileHeader != null)
							{
								basicFileHeader.SetCRC(crc);
								basicFileHeader.EncodeData(ref newFile);
							}
							else
							{
								// Without a header section there is nowhere to store the CRC, so
								// no image is returned.
								return null;
							}
						}
					}
				}
			}

			return newFile;
		}

		/// <summary>
		/// Write data in configuration file
		/// </summary>
		/// <param name="fileToEncode">encoded file</param>
		/// <param name="fileData">the new data</param>
		/// <param name="confName">configuration name</param>
		/// <param name="currentUsecase">The usecases that call this function</param>
        public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
		{
			Initialize();
            IList<FileContentElement> content = fileToEncode.GetContent();
			if(content != null && content.Count > 0)
			{
				IAttribute attribute = content[0].GetAttribute();
				if(attribute != null)
				{
					// The base64 string is taken from the incoming data before any section decodes
					// it.
					string dataString = System.Convert.ToBase64String(fileData);

					int dataSizeToCRC = fileData.Length - etherNetConfConstants.FileHeader_DataSize;
					byte[] dataToCRC = new byte[dataSizeToCRC];
					System.Array.Copy(fileData, etherNetConfConstants.FileHeader_DataSize, dataToCRC, 0, dataSizeToCRC);
					uint crc = CRC32.CalculateCRC(dataToCRC);
					foreach(EtherNetSection etherNetSection in listOfEtherNetSection)
					{
						if(etherNetSection is BasicFileHeader)
						{
							BasicFileHeader basicFileHeader = (etherNetSection as BasicFileHeader);
							basicFileHeader.DecodeData(ref fileData, currentUsecase);
						}

						// When the kernel reports IsControlInterfacePlus as true, sections of type
						// DeviceName, IPAM or InternetProtocol are not decoded; every other
						// section is.
						if (!(kernel.IsControlInterfacePlus == true && (etherNetSection is DeviceName
						        || etherNetSection is IPAM || etherNetSection is InternetProtocol)))
						{
					    	etherNetSection.DecodeData(ref fileData, currentUsecase);
						}
						
					}
					// The comparison is case-sensitive, and a null use case still updates the
					// attribute; only "OnlineCompare" leaves the stored value unchanged.
					if(!"OnlineCompare".Equals(currentUsecase))
                    {
                        attribute.ChangeFrom(this, dataString, true);
                    }
                }
			}
		}

		private string GetMoreInformationMessage()
		{
			// Shown as the third argument of the error dialog raised in EncodeContent.
			return "Navigate to Parameter List ->Fieldbus ->Port - Modbus TCP ->SNTP/SNMP. And check the IP address configuration";
		}
	}
}

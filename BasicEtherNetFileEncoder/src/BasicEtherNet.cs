/*
 * Converts a fixed-size EtherNet configuration block, stored as a Base64 string in the first
 * element of a file content, to and from device parameters. Initialize looks up two parameter
 * models and builds an ordered list of sections, each bound to the device model and to one set of
 * offsets from ConfConstants. Each public override calls Initialize first. CanWriteData checks the
 * byte length, allowing other lengths only in a downgraded communication mode. EncodeContent lets
 * each section write parameters into the stored bytes; WriteInFile lets sections read parameters
 * back and stores the bytes; ValidateFileContent merges the change kinds the sections report.
 */
using System;
using System.Collections.Generic;
using kernel=ParametersManager.Valorizations.Environment.ApplicationContext.ApplicationContextManager;
using ParametersManager.Valorizations.Files;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations;
namespace PrmFileEncoder
{
	public class BasicEtherNet : FileEncoder
	{
		protected const string DeviceParametersModelPath = "DRAROVO#DEV#Drive#DeviceModule.CD.ParameterModel";
		protected const string ExtraDataParametersModelPath = "DRAROVO#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";

		//Unity Specific
		protected bool IsUnity = false;

		// For downgraded com through TFTP (Which doesn't accept 2 bytes config file)
		private const string DOWNGRADEDCOMPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedCom|ATB#value";
		private const string DOWNGRADEDMODEPATH = "MDL#Environment|CFG#States|CFG#AdditionnalStates|CFG#CommunicationMode|PRM#DowngradedMode|ATB#value";

		/// <summary>
		/// Compared with the string DowngradedMode returns; any other value, including the empty
		/// string for a missing attribute, makes CanWriteData refuse a length that differs from
		/// SizeOfConfig.
		/// </summary>
		private const string _DRIVE_LESS_MODE = "DRIVE_LESS";
		private const string _DRIVE_SUP_MODE = "DRIVE_SUP";

		// Free configuration size
		protected virtual int SizeOfConfig {
			// Used both to size the buffer EncodeContent returns and as the reference length in
			// CanWriteData, so an override changes both at once.
			get { return 2166; }
		}

		/// <summary>
		/// Stays null until Initialize finds the DeviceParameters model; the loops below fall back
		/// to an empty list, so nothing is encoded or decoded in that case.
		/// </summary>
		protected List<EtherNet.EtherNetSection> listOfEtherNetSection;

		// Offsets of the sections; a later layout (V2) overrides it.
		protected virtual EtherNetConfConstants ConfConstants { get { return new EtherNetConfConstants(); } }

		protected bool initialized = false;
		protected virtual void Initialize()
		{
			// Runs until listOfEtherNetSection is built: a call made while a parameter model is
			// missing builds nothing, and a later call tries again.
			if (!initialized) {
				ParametersManagerBrick devicePM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(DeviceParametersModelPath);
				ParametersManagerBrick extraDataPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ExtraDataParametersModelPath);

				if (devicePM != null && extraDataPM != null) {
					IModel devicePMModel = devicePM.GetModel("DeviceParameters");
					if (devicePMModel != null) {
						// The property builds a new instance on each read, so it is read once here
						// to give every section the same instance.
						EtherNetConfConstants confConstants = ConfConstants;
						// The order of these Add calls is the order in which EncodeData,
						// DecodeData and ValidateDecodeData run on the byte array.
						listOfEtherNetSection = new List<EtherNet.EtherNetSection>();
						listOfEtherNetSection.Add(new EthetNet.BasicEtherNet.BasicSwitchControl(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicMasterIP(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.StormProtection(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicDNS(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicSNTP(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicInternetProtocol(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.DeviceControl(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicDeviceName(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicIPAM(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicFDR(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicSNMP(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicIPWhiteList(devicePMModel, confConstants));
						listOfEtherNetSection.Add(new global::BasicEtherNet.BasicIoScanning(devicePMModel, confConstants));
					}

					// Read even when the device model is missing; initialized then stays false, so
					// the attribute is read again on the next call.
					IModel extraDataPMModel = extraDataPM.GetModel("Environment");
					if (extraDataPMModel != null) {
						IAttribute attr = extraDataPMModel.GetChild("CFG#States|CFG#ApplicativeStates|ATB#IsFrameSupportsReconcile") as IAttribute;
						if (attr != null && attr.AsBoolean()) {
							IsUnity = true;
						}
					}
				}

				// Only a built section list marks initialization as done; a missing model leaves
				// it false so the next public call retries.
				initialized = listOfEtherNetSection != null;
			}
		}

		bool DowngradedCom (ParametersManagerBrick envPm)
		{
			bool result = false;

			// A missing attribute leaves the result false, so the length check in CanWriteData
			// stays strict.
			IAttribute DowngradedComAttr = envPm.GetElement(DOWNGRADEDCOMPATH) as IAttribute;
			if (DowngradedComAttr != null) {
				result = DowngradedComAttr.AsBoolean();
			}

			return result;
		}

		string DowngradedMode (ParametersManagerBrick envPm)
		{
			string result = string.Empty;

			IAttribute DowngradedModeAttr = envPm.GetElement(DOWNGRADEDMODEPATH) as IAttribute;
			if (DowngradedModeAttr != null) {
				result = DowngradedModeAttr.AsString();
			}

			return result;
		}

		public override bool CanWriteData(IFileContent fileToWriteOn, byte[] fileData)
		{
			Initialize();

			bool result = false;
			
			// An exact length is accepted without reading the downgraded state at all.
			if (fileData.Length == SizeOfConfig) {
				result = true;	
			} else {
				// Handles the 2 possible cases of downgraded com
				// 1- DRIVE_LESS mode
				// 2- DRIVE_SUP mode
				ParametersManagerBrick extraDataPM = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(ExtraDataParametersModelPath);
				if (DowngradedCom(extraDataPM)) {
					switch(DowngradedMode(extraDataPM)) {
					// Reached only when the length differs, so this accepts longer data, e.g. 2200
					// bytes against 2166.
					case _DRIVE_SUP_MODE:
						if (fileData.Length >= SizeOfConfig) {
							result = true;
						}
						break;
					// Likewise this accepts only shorter data, e.g. 1024 bytes against 2166.
					case _DRIVE_LESS_MODE:
						if (fileData.Length <= SizeOfConfig) {
							result = true;
						}
						break;
						
					default: 
						// Should not happen 
						break;
					}
				}
			}		
			
			return result;
		}

		public override byte[] EncodeContent(IFileContent fileToEncode, string confName)
		{
			Initialize();

			// Returned as all zeros when the content is empty, the attribute or its string is
			// null, or the decoded bytes have another length.
			byte[] datas = new byte[SizeOfConfig];
			IList<FileContentElement> listOfElements = fileToEncode.GetContent();
			if (listOfElements!=null && listOfElements.Count > 0)
			{
				IAttribute attr = listOfElements[0].GetAttribute();
				


				if (attr!=null)
				{
					string currentValue = attr.AsString();
					if (currentValue!=null)
					{
						// Convert.FromBase64String throws a FormatException on a string that is
						// not valid Base64; nothing here catches it.
						var memory = Convert.FromBase64String(currentValue);
						if(memory.Length == SizeOfConfig)
						{
							// Sections write into the stored bytes, so any byte they do not write
							// keeps its stored value instead of zero.
							datas = memory;
							foreach(EtherNet.EtherNetSection currentEtherNetSection in listOfEtherNetSection ?? new List<EtherNet.EtherNetSection>()){
								currentEtherNetSection.EncodeData(ref datas);
							}
						}
					}
				}
			}
			return datas;
		}

		public override void WriteInFile(IFileContent fileToEncode, byte[] fileData, string confName, string currentUsecase)
		{
			Initialize();
			IList<FileContentElement> listOfElements = fileToEncode.GetContent();
			if (listOfElements!=null && listOfElements.Count > 0)
			{
				IAttribute attr = listOfElements[0].GetAttribute();

				if (attr!=null)
				{
					// Encoded before the sections run, so the stored string matches fileData as
					// passed in even if a section replaces the array through ref.
					string base64String = Convert.ToBase64String(fileData);
					foreach(EtherNet.EtherNetSection currentEtherNetSection in listOfEtherNetSection ?? new List<EtherNet.EtherNetSection>()){
						// The && terms bind tighter than ||: without ControlInterfacePlus every
						// section decodes; with it, DeviceName, IPAM and InternetProtocol sections
						// are skipped.
						if (!kernel.IsControlInterfacePlus || !(currentEtherNetSection is EtherNet.DeviceName) && !(currentEtherNetSection is EtherNet.IPAM) && !(currentEtherNetSection is EtherNet.InternetProtocol)) {
							currentEtherNetSection.DecodeData(ref fileData, currentUsecase);
						}
					}

					//Hack to prevent display refresh and then decodeError issue
					if(!"OnlineCompare".Equals(currentUsecase))
						attr.ChangeFrom (this, base64String, true);

				}
			}
		}

		#region ITypeOfDatasetChangeValidator implementation
		public override KernelInterfaces.Techno.TypeOfDatasetChange ValidateFileContent(IFileContent fileToEncode, byte[] fileData, String configName)
		
		{
			Initialize();
			// Section results are ORed into this start value, so the result always keeps the
			// HARDWARE_CHANGE bits; empty content returns that value alone.
			KernelInterfaces.Techno.TypeOfDatasetChange _typeOfChanges = KernelInterfaces.Techno.TypeOfDatasetChange.HARDWARE_CHANGE;
			
			IList<FileContentElement> listOfElements = fileToEncode.GetContent();

			// Sections validate fileData only when the file content has elements; the array's
			// length is not checked here.
			if (listOfElements!=null && listOfElements.Count > 0)
			{
				foreach(EtherNet.EtherNetSection currentEtherNetSection in listOfEtherNetSection ?? new List<EtherNet.EtherNetSection>()){
					_typeOfChanges |= currentEtherNetSection.ValidateDecodeData(ref fileData);
				}
			}
			return _typeOfChanges;
		}
		
		#endregion
	}
}

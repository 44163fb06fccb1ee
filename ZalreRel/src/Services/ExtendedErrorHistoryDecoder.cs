/*
 * Turns a raw extended error history buffer from a drive into a list of ExtendedErrorHistory
 * records, highest error index first. A caller sets BinaryData and then calls Decode. Decode loads
 * the value attributes of the context parameters from the device parameter manager, picks the
 * record size from the drive family and firmware version read through the system device brick,
 * cuts the buffer into fixed-size records and decodes each one. Raw 16-bit values become display
 * text through the parameters manager internal service. The attribute dictionary lives only during
 * one Decode call, so the private decoding helpers work only from inside Decode.
 */
using ArchitectureLayer.Architecture;
using DiagnosticCommon.FaultInfo;
using NERADeviceServicesV1.Common;
using NeraSketchViewCommon;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ZalreRel.Services
{
	internal class ExtendedErrorHistoryDecoder
	{
		/// <summary>
		/// Raw buffer to decode. Set it through BinaryData before Decode, because Decode reads it
		/// without a null check.
		/// </summary>
		private byte[] binaryData;
		/// <summary>
		/// Result of the latest Decode. Each call replaces it as a whole.
		/// </summary>
		private IList<ExtendedErrorHistory> extendedErrorContext;
		/// <summary>
		/// Maps each ContextParameters key to the Value attribute of its parameter. InitializeList
		/// fills it at the start of Decode and ClearList sets it to null at the end, and the lookup
		/// helpers index it directly.
		/// </summary>
		private Dictionary<string, IAttribute> contextParameterAndAttributeDict;
		private IParametersManagerPort devicePm;
		private IKernel kernel;
		/// <summary>
		/// Element holding the firmware version and drive family attributes, looked up once in the
		/// constructor.
		/// </summary>
		private ParametersManagerBrick systemDeviceBrick;
		/// <summary>
		/// Record length in bytes for the current Decode. DecodeErrorContext accepts only slices of
		/// exactly this length, so it must equal the length the loop used to cut them.
		/// </summary>
		private short singleErrorDataSize;

		/// <summary>
		/// Service id passed to ExecuteInternalService to turn a raw value into display text.
		/// </summary>
		public const string PARAMETERS_MANAGER_SERVICES_ID = "ParametersManagerServices";
		public const string LongLabelAttribute = "LongLabel";
		/// <summary>
		/// Appended to the kernel domain id to form the id of the system device brick.
		/// </summary>
		private const string SystemDeviceModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";
		private const string FirmwareVersionPath = @"MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";
		private const string DriveFamilyPath = @"MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Family";

		public byte[] BinaryData
		{
			get { return this.binaryData; }
			// Null is rejected, so once a buffer has been assigned, Decode always has an array to
			// read.
			set
			{
				if (value == null)
				{
					throw new ArgumentNullException("value");
				}

				this.binaryData = value;
			}
		}

		public IList<ExtendedErrorHistory> ExtendedErrorContext
		{
			get { return this.extendedErrorContext; }
			private set { this.extendedErrorContext = value; }
		}

		/// <summary>
		/// Resolves the system device brick once. Firmware version and drive family are re-read
		/// from it each time they are needed, so a change to those attributes affects the next
		/// Decode.
		/// </summary>
		public ExtendedErrorHistoryDecoder(IParametersManagerPort parameterManager, IKernel kernel)
		{
			this.devicePm = parameterManager;
			this.kernel = kernel;
            this.systemDeviceBrick = this.kernel.ElementsProvider.GetElement<ParametersManagerBrick>(string.Format(@"{0}{1}",
                 this.kernel.DomainId, ExtendedErrorHistoryDecoder.SystemDeviceModuleElementId));
        }

        /// <summary>
        /// Builds ExtendedErrorContext from BinaryData. The attribute dictionary is loaded first
        /// because every decode helper looks values up in it, and it is dropped at the end. A
        /// record that fails DecodeErrorContext's checks is skipped and decoding goes on.
        /// </summary>
        internal void Decode()
		{
			InitializeList();
            // Drive family is checked first, then firmware. The listed families get 202 bytes,
            // other families with V1.1, V1.2 or V1.3 IEXX firmware get 196, and everything else
            // gets 202.
            this.singleErrorDataSize = GetSingleErrorDataLength();
			IList<ExtendedErrorHistory> tempExtendedErrorContext = new List<ExtendedErrorHistory>();
			string firmwareVersion = GetFirmwareVersion();
			string driveFamily = GetDriveFamily();
			// Selects the buffer layout. With these firmware strings the buffer starts directly
			// with records; otherwise an 8-byte header comes first and carries the record size.
			bool fwIs13X = firmwareVersion.Contains("V1.3IEXX") || firmwareVersion.Contains("V1.2IEXX") || firmwareVersion.Contains("V1.1IEXX");

			if (fwIs13X == true)
			{
				int tempSingleErrorDataSize = 0;

				// Offsets step by the record size from 0, and a trailing slice shorter than a
				// record fails the bound check and is skipped. Example with 196-byte records and a
				// 400-byte buffer: records at 0 and 196 are decoded, the 8 bytes at 392 are
				// ignored and the loop ends at 588.
				while (tempSingleErrorDataSize < binaryData.Length)
				{
					byte[] data = new byte[singleErrorDataSize];

					if ((tempSingleErrorDataSize + singleErrorDataSize) <= binaryData.Length)
					{
						Array.Copy(this.binaryData, tempSingleErrorDataSize, data, 0, data.Length);

						ExtendedErrorHistory errorContextValues = DecodeErrorContext(data);

						if (errorContextValues != null)
						{
							tempExtendedErrorContext.Add(errorContextValues);
						}
					}

					tempSingleErrorDataSize += singleErrorDataSize;
				}
			}
			else
			{
				// The header length is the sum of the field sizes, 2+2+1+1+2 = 8 bytes, so the
				// first record starts at offset 8.
				int tempSingleErrorDataSize = Constants.DATE_SIZE + Constants.TIME_SIZE + Constants.ERROR_CODE_SIZE + Constants.HMI_STATUS_SIZE + Constants.PARAMETER_VALUE_SIZE;

				while (tempSingleErrorDataSize < binaryData.Length)
				{
					// The record size always comes from header bytes 4 and 5, replacing the value
					// from GetSingleErrorDataLength. On a little-endian host, bytes 0xCA and 0x00
					// give 202, and records then start at 8, 210, 412 and so on.
					singleErrorDataSize = GetBytesToShort(binaryData[4], binaryData[5]);

					// A zero or negative size would stop the offset from advancing. Decoding ends
					// here and keeps only the records already decoded.
					if (singleErrorDataSize <= 0)
					{
						break;
					}

					byte[] data = new byte[singleErrorDataSize];
					if ((tempSingleErrorDataSize + singleErrorDataSize) <= binaryData.Length)
					{
						Array.Copy(this.binaryData, tempSingleErrorDataSize, data, 0, data.Length);

						ExtendedErrorHistory errorContextValues = DecodeErrorContext(data);

						if (errorContextValues != null)
						{
							tempExtendedErrorContext.Add(errorContextValues);
						}
					}
					tempSingleErrorDataSize += singleErrorDataSize;
				}
			}

			// Orders records by ErrorIndex, highest first. SortAccordingToErrorIndex decides how
			// gaps and repeated indices are handled.
			this.extendedErrorContext = SortAccordingToErrorIndex(tempExtendedErrorContext);

			// Releases the attributes so the dictionary does not outlive this call; the next
			// Decode reloads them.
			ClearList();
		}

		/// <summary>
		/// Decodes one record, or returns null when the slice is null, differs from
		/// singleErrorDataSize or is shorter than 152 bytes. Layout by offset: date 0-1, time 2-3,
		/// error code 4, HMI status 5, then thirteen 2-byte values at 6-31 in the order EP, IP,
		/// CMP, LCP, RFP, RTP, ULP, THP, CRP, OTP, TDP, TJP, SFP. Six 20-byte sample blocks at
		/// 32-151 follow for EP, IP, LCP, RFP, ULP and OTP, and the error index sits in the last
		/// two bytes.
		/// </summary>
		private ExtendedErrorHistory DecodeErrorContext(byte[] errorContextData)
		{
			ExtendedErrorHistory nodeHistory = new ExtendedErrorHistory();
			DateTimeDecoder timeDecoder = new DateTimeDecoder();

			// 2+2+1+1 + 13*2 + 6*20 = 152 bytes, the span the fixed offsets below read; both 196
			// and 202 exceed it.
			int minimumRecordSize = Constants.DATE_SIZE + Constants.TIME_SIZE + Constants.ERROR_CODE_SIZE + Constants.HMI_STATUS_SIZE
				+ (13 * Constants.PARAMETER_VALUE_SIZE) + (6 * Constants.PARAM_EXTENDED_VALUES_SIZE);

			if (errorContextData != null && errorContextData.Length == singleErrorDataSize && errorContextData.Length >= minimumRecordSize)
			{
				nodeHistory.contextParameterAndValuesDict = new Dictionary<string, CurrentFaultParameters>();

				int index = 0;

				byte[] date = new byte[2];
				Array.Copy(errorContextData, index, date, 0, date.Length);
				nodeHistory.OccuredDate = timeDecoder.GetDate(date);

				index += 2;

				byte[] time = new byte[2];
				Array.Copy(errorContextData, index, time, 0, time.Length);
				nodeHistory.OccuredTime = timeDecoder.GetTime(time);
				index += 2;

				// Enum ToString gives the member name when the byte matches a defined value,
				// otherwise the number as text. The long-label lookup and the "NOF" test in
				// sorting compare against this string.
				nodeHistory.Code = GetErrorCode(errorContextData[index]).ToString();
				nodeHistory.LongLabel = GetErrorLongLabel(nodeHistory.Code);

				index += 1;
				nodeHistory.HmiStatusCode = GetHmiStatus(errorContextData[index]).ToString();
				index += 1;

				// The HMI status entry takes the enum text directly instead of going through
				// GetDisplayValue.
				CurrentFaultParameters hmisParam = new CurrentFaultParameters()
				{
					Code = ContextParameters.HS,
					Label = GetLongLabel(ContextParameters.HS),
					Value = nodeHistory.HmiStatusCode
				};

				CurrentFaultParameters epParam = GetFaultParameterInfo(ContextParameters.EP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters ipParam = GetFaultParameterInfo(ContextParameters.IP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters cmpParam = GetFaultParameterInfo(ContextParameters.CMP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters lcpParam = GetFaultParameterInfo(ContextParameters.LCP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters rfpParam = GetFaultParameterInfo(ContextParameters.RFP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters rtpParam = GetFaultParameterInfo(ContextParameters.RTP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters ulpParam = GetFaultParameterInfo(ContextParameters.ULP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters thpParam = GetFaultParameterInfo(ContextParameters.THP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters crpParam = GetFaultParameterInfo(ContextParameters.CRP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters otpParam = GetFaultParameterInfo(ContextParameters.OTP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters tdpParam = GetFaultParameterInfo(ContextParameters.TDP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters tjpParam = GetFaultParameterInfo(ContextParameters.TJP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				CurrentFaultParameters sfpParam = GetFaultParameterInfo(ContextParameters.SFP, errorContextData[index], errorContextData[index + 1]);

				index += 2;
				byte[] epValues = new byte[Constants.PARAM_EXTENDED_VALUES_SIZE];
				Array.Copy(errorContextData, index, epValues, 0, epValues.Length);
				epParam = DecodeExtendedParamValues(epParam, epValues);

				index += Constants.PARAM_EXTENDED_VALUES_SIZE;
				byte[] ipValues = new byte[Constants.PARAM_EXTENDED_VALUES_SIZE];
				Array.Copy(errorContextData, index, ipValues, 0, ipValues.Length);
				ipParam = DecodeExtendedParamValues(ipParam, ipValues);

				index += Constants.PARAM_EXTENDED_VALUES_SIZE;

				byte[] lcpValues = new byte[Constants.PARAM_EXTENDED_VALUES_SIZE];
				Array.Copy(errorContextData, index, lcpValues, 0, lcpValues.Length);
				lcpParam = DecodeExtendedParamValues(lcpParam, lcpValues);

				index += Constants.PARAM_EXTENDED_VALUES_SIZE;
				byte[] rfpValues = new byte[Constants.PARAM_EXTENDED_VALUES_SIZE];
				Array.Copy(errorContextData, index, rfpValues, 0, rfpValues.Length);
				rfpParam = DecodeExtendedParamValues(rfpParam, rfpValues);

				index += Constants.PARAM_EXTENDED_VALUES_SIZE;
				byte[] ulpValues = new byte[Constants.PARAM_EXTENDED_VALUES_SIZE];
				Array.Copy(errorContextData, index, ulpValues, 0, ulpValues.Length);
				ulpParam = DecodeExtendedParamValues(ulpParam, ulpValues);

				index += Constants.PARAM_EXTENDED_VALUES_SIZE;
				byte[] otpValues = new byte[Constants.PARAM_EXTENDED_VALUES_SIZE];
				Array.Copy(errorContextData, index, otpValues, 0, otpValues.Length);
				otpParam = DecodeExtendedParamValues(otpParam, otpValues);

				// Index is still 132 here because the OTP block was not stepped over. Sixty bytes
				// pass that block and two more 20-byte blocks, and the next step leaves index at
				// 194. Bytes from 152 up to the last two are not decoded.
				index += (3 * Constants.PARAM_EXTENDED_VALUES_SIZE);
				index += Constants.PARAMETER_VALUE_SIZE;

				// Read from the end of the slice: bytes 194-195 of a 196-byte record, or 200-201
				// of a 202-byte one.
				nodeHistory.ErrorIndex = GetBytesToShort(errorContextData[errorContextData.Length - 2], errorContextData[errorContextData.Length - 1]);
				// The dictionary was created for this record, so each Add uses a distinct key. DP
				// is left out because it only supplies error labels.
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.HS, hmisParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.EP, epParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.IP, ipParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.CMP, cmpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.LCP, lcpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.RFP, rfpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.RTP, rtpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.ULP, ulpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.THP, thpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.CRP, crpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.OTP, otpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.TDP, tdpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.TJP, tjpParam);
				nodeHistory.contextParameterAndValuesDict.Add(ContextParameters.SFP, sfpParam);

				return nodeHistory;
			}

			return null;
		}

		/// <summary>
		/// Plain cast with no range check, so every byte value is accepted.
		/// </summary>
		private JalteMex.Common.DrarovoParameterEnums.LFT_PARAMETER_VALUES GetErrorCode(byte errorCode)
		{
			return (JalteMex.Common.DrarovoParameterEnums.LFT_PARAMETER_VALUES)errorCode;
		}

		/// <summary>
		/// Looks up the display text for an error code string through the DP attribute. Returns
		/// empty when that attribute is null or not an IEnumerableAttribute.
		/// </summary>
		private string GetErrorLongLabel(string errorCode)
		{
			IEnumerableAttribute errorCodeValueAttr = this.contextParameterAndAttributeDict[ContextParameters.DP] as IEnumerableAttribute;

			string errorLongLabel = string.Empty;

			if (errorCodeValueAttr != null)
			{
				errorLongLabel = errorCodeValueAttr.GetDisplayedValueFromCode(errorCode);
			}

			return errorLongLabel;
		}

		private JalteMex.Common.DrarovoParameterEnums.HMIS_PARAMETER_VALUES GetHmiStatus(byte hmisStatus)
		{
			return (JalteMex.Common.DrarovoParameterEnums.HMIS_PARAMETER_VALUES)hmisStatus;
		}

		/// <summary>
		/// Builds the entry for one parameter from its long label and the two raw bytes read as a
		/// signed 16-bit value. paramId must be a key loaded by InitializeList, or the dictionary
		/// indexer throws.
		/// </summary>
		private CurrentFaultParameters GetFaultParameterInfo(string paramId, byte higherByte, byte lowerByte)
		{
			short signednum = 0;

			CurrentFaultParameters faultParam = new CurrentFaultParameters()
			{
				Code = paramId,
				Label = GetLongLabel(paramId)
			};

			signednum = GetBytesToShort(higherByte, lowerByte);
			faultParam.Value = GetDisplayValue(this.contextParameterAndAttributeDict[paramId], signednum);

			return faultParam;
		}

		/// <summary>
		/// Fills the ten sample values of an entry from a 20-byte block, two bytes each, in order
		/// from 2 ms to 20 ms, using the attribute stored under the entry's Code. It changes and
		/// returns the same object, so the entry carries both its single value and its samples.
		/// </summary>
		private CurrentFaultParameters DecodeExtendedParamValues(CurrentFaultParameters faultParam, byte[] values)
		{
			int index = 0;
			short signednum = 0;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value2ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value4ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value6ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value8ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value10ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value12ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value14ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value16ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value18ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);
			index += 2;

			signednum = GetBytesToShort(values[index], values[index + 1]);
			faultParam.Value20ms = GetDisplayValue(this.contextParameterAndAttributeDict[faultParam.Code], signednum);

			return faultParam;
		}

		/// <summary>
		/// Returns a new list ordered by descending ErrorIndex and leaves the input unchanged. When
		/// max minus min equals count minus 1, records are taken by counting down from the maximum.
		/// Otherwise every index in the range is tried, and a record is kept only if it alone has
		/// that index.
		/// </summary>
		private IList<ExtendedErrorHistory> SortAccordingToErrorIndex(IList<ExtendedErrorHistory> extendedErrorData)
		{
			IList<ExtendedErrorHistory> sortedExtendedErrorData = new List<ExtendedErrorHistory>();

			if (extendedErrorData.Count == 0)
			{
				return sortedExtendedErrorData;
			}

			int maxErrorIndex = extendedErrorData.Max(p => p.ErrorIndex);

			int minErrorIndex = extendedErrorData.Min(p => p.ErrorIndex);

			// Example: indices 5, 3, 4 give 5 - 3 = 2 = 3 - 1, so the output is 5, 4, 3. Records
			// coded "NOF" are kept in this branch.
			if ((maxErrorIndex - minErrorIndex) == extendedErrorData.Count - 1)
			{
				for (int i = 0; i < extendedErrorData.Count; i++)
				{
					// A missing index gives null and a repeated index gives its first record.
					ExtendedErrorHistory extendedHistory = extendedErrorData.FirstOrDefault(p => p.ErrorIndex == maxErrorIndex);

					if (extendedHistory != null)
					{
						sortedExtendedErrorData.Add(extendedHistory);
					}

					maxErrorIndex--;
				}
			}
			else
			{
				// With gaps or duplicates, every index from the maximum down to the minimum is
				// walked.
				int indexCount = maxErrorIndex - minErrorIndex + 1;

				for (int i = 0; i < indexCount; i++)
				{
					// Single throws on zero or several matches, and the catch discards the
					// exception. Gaps are passed over and every record sharing an index is
					// dropped. Example: indices 7, 4, 4, 2 span 7 down to 2 and yield only 7 and
					// 2.
					try
					{
						ExtendedErrorHistory extendedHistory = extendedErrorData.Single(p => p.ErrorIndex == maxErrorIndex);

						// Only this branch drops records whose code text is "NOF".
						if (extendedHistory != null && !extendedHistory.Code.Equals("NOF"))
						{
							sortedExtendedErrorData.Add(extendedHistory);
						}
					}
					catch (Exception)
					{
					}

					maxErrorIndex--;
				}
			}
			return sortedExtendedErrorData;
		}

		/// <summary>
		/// Reads the LongLabel attribute of the parameter owning the stored value attribute.
		/// Returns empty when that parent is not an IParameter or lacks the attribute.
		/// </summary>
		private string GetLongLabel(string paramId)
		{
			IParameter parameter = this.contextParameterAndAttributeDict[paramId].Parent as IParameter;

			if (parameter != null)
			{
				IAttribute longLabelAttribute = parameter.GetAttribute(ExtendedErrorHistoryDecoder.LongLabelAttribute);

				if (longLabelAttribute != null)
				{
					return longLabelAttribute.AsDisplayedValue();
				}
			}

			return string.Empty;
		}

		/// <summary>
		/// Converts a raw value to text through the parameters manager internal service with a
		/// RAWVALUE request. Returns empty when the attribute is null or the result is not exactly
		/// one element, and null when that element is not a string.
		/// </summary>
		private string GetDisplayValue(IAttribute valAttr, int rawValue)
		{
			string displayValue = string.Empty;

			if (valAttr == null)
			{
				return displayValue;
			}

			object[] result = this.kernel.ServicesManager.ExecuteInternalService(ExtendedErrorHistoryDecoder.PARAMETERS_MANAGER_SERVICES_ID, new object[]{
				PMServicesType.RAWVALUE, valAttr, rawValue.ToString()});

			if (result != null && result.Length == 1)
			{
				displayValue = result[0] as string;
			}

			return displayValue;
		}

		/// <summary>
		/// Loads the Value attribute of the DP0, HS0, EP0 through SFP0 parameters in RAM, keyed by
		/// ContextParameters. A path that does not resolve to an IAttribute is stored as null. Each
		/// call creates a new dictionary, so repeated Decode calls do not add duplicate keys.
		/// </summary>
		private void InitializeList()
		{
			this.contextParameterAndAttributeDict = new Dictionary<string, IAttribute>();

			IAttribute dpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#DP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.DP, dpValAttr);
			IAttribute hmisValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#HS0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.HS, hmisValAttr);
			IAttribute epValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#EP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.EP, epValAttr);
			IAttribute ipValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#IP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.IP, ipValAttr);
			IAttribute cmpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#CMP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.CMP, cmpValAttr);
			IAttribute lcpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#LCP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.LCP, lcpValAttr);
			IAttribute rfpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#RFP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.RFP, rfpValAttr);
			IAttribute rtpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#RTP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.RTP, rtpValAttr);
			IAttribute ulpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#ULP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.ULP, ulpValAttr);
			IAttribute thpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#THP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.THP, thpValAttr);
			IAttribute crpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#CRP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.CRP, crpValAttr);
			IAttribute otpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#OTP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.OTP, otpValAttr);
			IAttribute tdpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#TDP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.TDP, tdpValAttr);
			IAttribute tjpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#TJP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.TJP, tjpValAttr);
			IAttribute sfpValAttr = this.devicePm.GetElement(@"MDL#DeviceParameters|CFG#RAM|PRM#SFP0|ATB#Value") as IAttribute;
			this.contextParameterAndAttributeDict.Add(ContextParameters.SFP, sfpValAttr);
		}

		/// <summary>
		/// Empties and releases the dictionary after decoding. Helpers that index it fail after
		/// this until InitializeList runs again.
		/// </summary>
		private void ClearList()
		{
			if (this.contextParameterAndAttributeDict != null && this.contextParameterAndAttributeDict.Count > 0)
			{
				this.contextParameterAndAttributeDict.Clear();
				this.contextParameterAndAttributeDict = null;
			}
		}

		/// <summary>
		/// BitConverter follows the host byte order, so on a little-endian host the first argument
		/// becomes the low-order byte. For example, 0x02, 0x01 gives 0x0102 = 258, and 0xFF, 0xFF
		/// gives -1.
		/// </summary>
		private short GetBytesToShort(byte higherByte, byte lowerByte)
		{
			return BitConverter.ToInt16(new byte[] { higherByte, lowerByte }, 0);
		}

		/// <summary>
		/// Displayed firmware version text, or empty when the attribute is not found. Decode and
		/// GetSingleErrorDataLength search it for version substrings.
		/// </summary>
		private string GetFirmwareVersion()
		{
			IAttribute firmwareVersion = this.systemDeviceBrick.GetElement(FirmwareVersionPath) as IAttribute;
			if (firmwareVersion != null)
			{
				return firmwareVersion.AsDisplayedValue();
			}
			return "";
		}

		private string GetDriveFamily()
		{
			IAttribute driveFamily = this.systemDeviceBrick.GetElement(DriveFamilyPath) as IAttribute;
			if (driveFamily != null)
			{
				return driveFamily.AsDisplayedValue();
			}
			return "";
		}

		/// <summary>
		/// Family is checked before firmware, so a listed family gets 202 bytes even with V1.x IEXX
		/// firmware. Example: family "FSP" with "V1.3IEXX" gives 202, while an unlisted family with
		/// that firmware gives 196. The result is 0 only when the family text is null.
		/// </summary>
		private short GetSingleErrorDataLength()
		{
			short errorDataSize = 0;
			string firmwareVersion = this.GetFirmwareVersion();
			string driveFamily = this.GetDriveFamily();

			if (driveFamily != null)
			{
				if (driveFamily.Equals("MCECompact") || driveFamily.Equals("MCELHD") ||
					driveFamily.Equals("APMStandard") || driveFamily.Equals("APMLowHarmonic") ||
					driveFamily.Equals("FSP") || driveFamily.Equals("APMLStandard"))
				{
					errorDataSize = 202;
				}
				else if (firmwareVersion.Contains("V1.3IEXX") || firmwareVersion.Contains("V1.2IEXX") || firmwareVersion.Contains("V1.1IEXX"))
				{
					errorDataSize = 196;
				}
				else
				{
					errorDataSize = 202;
				}
			}

			return errorDataSize;
		}

		/// <summary>
		/// Field sizes in bytes for the record layout and the header offset. A 20-byte extended
		/// block holds ten 2-byte samples.
		/// </summary>
		internal class Constants
		{
			public const ushort DATE_SIZE = 2;
			public const ushort TIME_SIZE = 2;
			public const ushort ERROR_CODE_SIZE = 1;
			public const ushort HMI_STATUS_SIZE = 1;
			public const ushort PARAMETER_VALUE_SIZE = 2;
			public const ushort PARAM_EXTENDED_VALUES_SIZE = 20;
			public const ushort SINGLE_EXTENDED_ERROR_DATASIZE_FW_HIGHER_THAN_13 = 202;
			public const ushort SINGLE_EXTENDED_ERROR_DATASIZE_FW_13 = 196;
		}

		/// <summary>
		/// Keys shared by the attribute dictionary and each record's value dictionary; DP appears
		/// only in the attribute dictionary.
		/// </summary>
		internal class ContextParameters
		{
			public const string DP = "DP";
			public const string HS = "HS";
			public const string EP = "EP";
			public const string IP = "IP";
			public const string CMP = "CMP";
			public const string LCP = "LCP";
			public const string RFP = "RFP";
			public const string RTP = "RTP";
			public const string ULP = "ULP";
			public const string THP = "THP";
			public const string CRP = "CRP";
			public const string OTP = "OTP";
			public const string TDP = "TDP";
			public const string TJP = "TJP";
			public const string SFP = "SFP";
		}
	}
}

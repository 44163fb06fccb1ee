using NeraSketchViewCommon;
using System;
using System.Collections.Generic;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ArchitectureLayer.Architecture;
using ParametersManager.Valorizations.Attributes.Enum;

namespace ZalreRel.Services
{
    /// <summary>
    /// Implements the logic to decode the service faults
    /// </summary>
    public class ServiceFaultsDecoder
    {
        #region Constants

        internal class Constants
        {
            public const ushort DATE_SIZE = 2;
            public const ushort TIME_SIZE = 2;
            public const ushort ERROR_CODE_SIZE = 1;
            public const ushort ERROR_INDEX_SIZE = 2;
            public const ushort RESERVED_BYTES_SIZE = 1;
            public const ushort SINGLE_ERROR_DATA_SIZE = 8;
        }

        private const string FirmwareVersionPath = "MDL#Topology|CFG#System_Current|CFG#Drive_Current|PRM#Drive_Identification|ATB#Drive_Firmware Version";

        public const string PARAMETERS_MANAGER_SERVICES_ID = "ParametersManagerServices";

        #endregion

        #region Fields

        private byte[] binaryData;
        private IList<ErrorData> serviceErrorData;
        private IParametersManagerPort devicePm;
        private IKernel kernel;
        private ParametersManagerBrick systemDeviceBrick;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets binary data
        /// </summary>
        public byte[] BinaryData
        {
            get { return binaryData; }
            // Assigning null is ignored, so the previous buffer stays in use. Decode needs this
            // set before it runs, because it reads Length without a null check.
            set { if (value != null) { binaryData = value; } }

        }

        /// <summary>
        /// Gets or sets the service log faults
        /// </summary>
        public IList<ErrorData> ServiceErrorData
        {
            get { return serviceErrorData; }
            private set { serviceErrorData = value; }
        }

        public const string LongLabelAttribute = "LongLabel";
        /// <summary>
        /// Used to store the DPx address of the device parameters
        /// The Data received will store the DPx address of each log event.
        /// </summary>
        private IAttribute dpxAttribute;
        private const string SystemDeviceModuleElementId = "#SystemDeviceModule#SystemDeviceModule.CD.ParameterModel";

        #endregion

        #region Constructor

        public ServiceFaultsDecoder(IParametersManagerPort parameterManager, IKernel kernel)
        {
            devicePm = parameterManager;
            // The system device brick is resolved once here and is later used to read the firmware
            // version, so a null kernel fails at construction.
            systemDeviceBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(kernel.DomainId + SystemDeviceModuleElementId);
            this.kernel = kernel;
        }

        #endregion

        #region Methods

        private string GetFirmwareVersion()
        {
            IAttribute firmware = systemDeviceBrick.GetElement(FirmwareVersionPath) as IAttribute;
            if (firmware != null)
            {
                return firmware.AsDisplayedValue();
            }
            return "";    
        }

        /// <summary>
        /// Decodes the service log faiols sent by device
        /// </summary>
        /// <returns><i>True</i> if faults found; else <i>False</i></returns>
        internal bool Decode()
        {
            bool isDataAvailable = false;

            IList<ErrorData> errors = new List<ErrorData>();
            // The DP0 value attribute supplies the enumeration that turns a fault code into its
            // label. It is fetched on every decode, so a missing attribute only yields empty
            // labels.
            dpxAttribute = devicePm.GetElement("MDL#DeviceParameters|CFG#RAM|PRM#DP0|ATB#Value") as IAttribute;

            string firmwareVersion = GetFirmwareVersion();
            // The match is a substring test on the displayed firmware version. An empty string,
            // returned when the attribute is missing, takes the offset-8 branch.
            if (firmwareVersion.Contains("V1.3IEXX") || firmwareVersion.Contains("V1.2IEXX") || firmwareVersion.Contains("V1.1IEXX"))
            {
                // Older firmware puts fault records from offset 0. Each record is 8 bytes, so a
                // 24-byte buffer gives records at 0, 8 and 16. A trailing partial record is
                // skipped by the length check below.
                for (int lastIndex = 0; lastIndex < binaryData.Length; lastIndex += Constants.SINGLE_ERROR_DATA_SIZE)
                {
                    var buffer = new byte[Constants.SINGLE_ERROR_DATA_SIZE];

                    if (lastIndex + buffer.Length <= binaryData.Length)
                    {
                        Array.Copy(binaryData, lastIndex, buffer, 0, buffer.Length);

                        ErrorData errorData = DecodeError(buffer);
                        if (errorData != null)
                        {
                            errors.Add(errorData);
                        }
                    }
                }
            }
            else
            {
                // Firmware other than the listed V1.1/V1.2/V1.3 IEXX builds sends an 8-byte block
                // ahead of the fault records, so decoding starts at offset 8 and those bytes are
                // never read as a fault.
                for (int lastIndex = 8; lastIndex < binaryData.Length; lastIndex += Constants.SINGLE_ERROR_DATA_SIZE)
                {
                    var buffer = new byte[Constants.SINGLE_ERROR_DATA_SIZE];

                    if (lastIndex + buffer.Length <= binaryData.Length)
                    {
                        Array.Copy(binaryData, lastIndex, buffer, 0, buffer.Length);

                        ErrorData errorData = DecodeError(buffer);
                        if (errorData != null)
                        {
                            errors.Add(errorData);
                        }
                    }
                }
            }

            // A buffer with no complete record leaves ServiceErrorData unchanged from any earlier
            // decode and returns false.
            if (errors != null && errors.Count > 0)
            {
                serviceErrorData = SortAccordingToErrorIndex(errors);
                isDataAvailable = true;
            }

            return isDataAvailable;
        }

        /// <summary>
        /// Decodes the error logs from the response of the device
        /// </summary>
        /// <param name="data">Byte array, containing service log faults/errors</param>
        private ErrorData DecodeError(byte[] data)
        {
            var errorData = new ErrorData();
            var decoder = new DateTimeDecoder();

            // The record length must equal 2+2+1+1+2 = 8, which is SINGLE_ERROR_DATA_SIZE. If one
            // of the field sizes changes, the other constant has to change with it or every record
            // comes back null.
            if (data != null && data.Length == (Constants.DATE_SIZE + Constants.TIME_SIZE + Constants.ERROR_CODE_SIZE + Constants.RESERVED_BYTES_SIZE + Constants.ERROR_INDEX_SIZE))
            {
                int currentIndex = 0;

                var date = new byte[Constants.DATE_SIZE];
                Array.Copy(data, currentIndex, date, 0, date.Length);
                errorData.OccuredDate = decoder.GetDate(date);
                currentIndex += Constants.DATE_SIZE;

                var time = new byte[Constants.TIME_SIZE];
                Array.Copy(data, currentIndex, time, 0, time.Length);
                errorData.OccuredTime = decoder.GetTime(time);
                currentIndex += Constants.TIME_SIZE;

                // The enum name, not the number, becomes the code string. A byte with no named
                // member gives its decimal digits, and that string is also the lookup key for the
                // label.
                errorData.Code = GetErrorCode(data[currentIndex]).ToString();
                errorData.LongLabel = GetErrorLongLabel(errorData.Code);

                // Skips the code byte and the reserved byte, so the index is read from bytes 6 and
                // 7 of the record.
                currentIndex = currentIndex + Constants.ERROR_CODE_SIZE + Constants.RESERVED_BYTES_SIZE;
                // Byte 6 lands in the low position of the array given to BitConverter. On a
                // little-endian host, bytes 0x05,0x00 give index 5, so the index is least
                // significant byte first.
                errorData.ErrorIndex = GetBytesToShort(data[currentIndex], data[currentIndex + 1]);

                return errorData;
            }
            return null;
        }

        /// <summary>
        /// Converts the byte data to fetch the error code
        /// </summary>
        /// <param name="errorCode">Byte data of error code</param>
        /// <returns>ErrorCode equivalent to the input byte data</returns>
        private JalteMex.Common.DrarovoParameterEnums.LFT_PARAMETER_VALUES GetErrorCode(byte errorCode)
        {
            return (JalteMex.Common.DrarovoParameterEnums.LFT_PARAMETER_VALUES)errorCode;
        }

        /// <summary>
        /// Gets error long label using dpxAttribute and error code.
        /// </summary>
        /// <param name="errorCode">Error code</param>
        /// <returns>Error long label string corresponding to the error code</returns>
        private string GetErrorLongLabel(string errorCode)
        {
            string errorLongLabel = string.Empty;

            if (dpxAttribute != null)
            {
                IEnumerableAttribute enumAttr = dpxAttribute as IEnumerableAttribute;
                if (enumAttr != null)
                {
                    errorLongLabel = enumAttr.GetDisplayedValueFromCode(errorCode);
                }
            }

            return errorLongLabel;
        }

        /// <summary>
        /// Converts two bytes as per their endianness(Least significant byte first) into short
        /// </summary>
        /// <param name="higherByte">Higher byte</param>
        /// <param name="lowerByte">Lower byte</param>
        /// <returns>Short value of the combined higher and lower bytes</returns>
        private short GetBytesToShort(byte higherByte, byte lowerByte)
        {
            return BitConverter.ToInt16(new byte[] { higherByte, lowerByte }, 0);
        }

        /// <summary>
        /// Sorts the list of ErrorData objects
        /// </summary>
        /// <param name="errors">List of error data objects</param>
        /// <returns>List of sorted ErrorData</returns>
        private IList<ErrorData> SortAccordingToErrorIndex(IList<ErrorData> errors)
        {
            IList<ErrorData> sortedErrors = new List<ErrorData>();

            foreach (var item in errors)
            {
                // Only entries whose code is "NOF" are dropped. The order of the input is kept and
                // no sort by ErrorIndex happens here.
                if (item != null && !item.Code.Equals("NOF"))
                {
                    sortedErrors.Add(item);
                }
            }
            return sortedErrors;
        }

        #endregion
    }

    /// <summary>
    /// Provides functionalities to decode the diagnostic log entries from the binary array
    /// </summary>
    class ServiceLoggingDataDecoder
    {
        #region Structures, Enumerations - Private

        /// <summary>
        /// Data type
        /// </summary>
        internal struct DataType
        {
            public Type paramType;
            public SignedConfiguration signedConfig;
        }

        /// <summary>
        /// Provides the data type
        /// </summary>
        internal enum Type
        {
            List08 = 0,
            Num16 = 1,
            Num32 = 2,
            Reg16 = 3,
            List16 = 4,
            MultipleList08 = 5
        }

        /// <summary>
        /// Signed Configuration
        /// </summary>
        internal enum SignedConfiguration
        {
            NotSigned = 0,
            Signed = 1
        }

        #endregion

        #region Constants

        private const string ParametersManagerServicesId = "ParametersManagerServices";

        private const string DeviceParameters = "DeviceParameters";
        private const string LongLabelAttribute = "LongLabel";
        private const string MbAddressAttribute = "mbAddress";
        private const string ValueAttribute = "Value";
        private const string ServicesLoggingParametersGroup = "ServicesLoggingParametersGroup";

        #endregion

        #region Fields

        private byte[] binaryData;
        private IList<DiagnosticLogParameter> diagLogParametersData;
        private IList<IParameter> dataLoggingParameters;
        private IParametersManagerPort devicePm = null;
        private IKernel kernel = null;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets binary data
        /// </summary>
        public byte[] BinaryData
        {
            get { return binaryData; }
            set { if (value != null) { binaryData = value; } }

        }

        /// <summary>
        /// Gets or sets the decoded parameter logs
        /// </summary>
        public IList<DiagnosticLogParameter> DiagnosticLogParametersData
        {
            get { return diagLogParametersData; }
            private set { diagLogParametersData = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceLoggingDataDecoder"/> class
        /// </summary>
        /// <param name="parameterManager">Parameter manager</param>
        /// <param name="kernel">Kernel</param>
        public ServiceLoggingDataDecoder(IParametersManagerPort parameterManager, IKernel kernel)
        {
            devicePm = parameterManager;
            this.kernel = kernel;
        }

        #endregion

        #region Methods

        /// <summary>
        /// If successful, returns a list of logged parameters
        /// </summary>
        /// <returns><i>True</i> if successfull else <i>False</i></returns>
        internal bool Decode()
        {
            bool isDataAvailable = false;
            const ushort AddressSize = 2;

            dataLoggingParameters = GetDataLoggingGroupParameters();
            if (dataLoggingParameters == null || dataLoggingParameters.Count == 0)
                return isDataAvailable;//nothing to do if data logging parameter group is not found or no parameter found under the group.
            var logParams = new List<DiagnosticLogParameter>();
            if (binaryData != null && binaryData.Length >= 2)
            {
                // The event count is big-endian: bytes 0x00,0x03 give 3 events.
                // BitConverter.ToInt16 makes the result signed, so counts above 0x7FFF come out
                // negative and the loop does not run.
                var eventsCount = BitConverter.ToInt16(new byte[] { binaryData[1], binaryData[0] }, 0);
                var lastIndex = 2;// 0+2, skipping events count field.

                for (int index = 0; index < eventsCount; index++)
                {
                    // stop when the remaining data cannot hold the address and data type fields
                    if (lastIndex > binaryData.Length - AddressSize - 1)
                        break;

                    var dpAddress = new DiagnosticLogParameter();
                    // The address is big-endian. It is matched against the parameter's mbAddress
                    // attribute as a decimal string.
                    dpAddress.Address = BitConverter.ToUInt16(new byte[] { binaryData[lastIndex + 1], binaryData[lastIndex] }, 0);
                    lastIndex += AddressSize;

                    ushort dataTypeVal = binaryData[lastIndex];
                    lastIndex++;//increment the index to the value field.

                    // The type byte holds the value type in bits 4 to 7 and the sign flag in bit
                    // 0. For example, 0x21 gives Num32, Signed.
                    DataType parameterDataType = GetParameterDataType(dataTypeVal);

                    int valueSize = 0;
                    dpAddress = GetParameterValue(dpAddress, parameterDataType, binaryData, lastIndex, out valueSize);

                    if (dpAddress == null)
                        break;//remaining data is too short for the value field

                    // Entries whose address matches no logging parameter have no Code. They are
                    // skipped, but their bytes are still consumed so the next entry stays aligned.
                    if (dpAddress != null && dpAddress.Code != null)
                        logParams.Add(dpAddress);

                    lastIndex += valueSize;//increment the index with the offset

                }
                // True means only that a header was present. It can be returned with an empty list
                // when no entry matched.
                isDataAvailable = true;
            }
            diagLogParametersData = logParams;
            // The parameter list is cleared after each run and fetched again on the next Decode,
            // so it is valid only during decoding.
            if (dataLoggingParameters != null)
                dataLoggingParameters.Clear();
            return isDataAvailable;
        }

        /// <summary>
        /// Decodes the datatype using mask bit
        /// </summary>
        /// <param name="dataTypeVal">Stream data containing the datatype</param>
        /// <returns>Datatype</returns>
        private DataType GetParameterDataType(ushort dataTypeVal)
        {
            const ushort SIGNED_CONFIGURATION_MASK = 0x0001;
            const ushort PARAM_TYPE_MASK = 0x00F0;
            const ushort NumberOfBitsForShiftOperation4 = 4;

            ushort val1 = (ushort)(dataTypeVal & SIGNED_CONFIGURATION_MASK);
            ushort val2 = (ushort)((dataTypeVal & PARAM_TYPE_MASK) >> NumberOfBitsForShiftOperation4);
            // Type values 6 to 15 have no named member and fall through to the default case, where
            // no bytes are consumed.
            return new DataType { paramType = (ServiceLoggingDataDecoder.Type)val2, signedConfig = (ServiceLoggingDataDecoder.SignedConfiguration)val1 };

        }

        /// <summary>
        /// Decodes parameter value
        /// </summary>
        /// <param name="paramInfo">Parameter containing address</param>
        /// <param name="paramDataType">Matches data type with parameter data type</param>
        /// <param name="bytes">Bytes containing values</param>
        /// <param name="startIndex">Start index</param>
        /// <param name="valueSize">Value size</param>
        /// <returns>Diagnostic log parameter</returns>
        private DiagnosticLogParameter GetParameterValue(DiagnosticLogParameter paramInfo, ServiceLoggingDataDecoder.DataType paramDataType, byte[] bytes, int startIndex, out int valueSize)
        {
            // 1 for count and 4 for timestamp 
            const ushort Count = 1;
            const ushort Val16 = 2;
            const ushort TimeStamp = 4;

            // Data type
            const ushort HEADER_STATUS = 1;
            const ushort MULTI_EVENT_COUNT = 1;

            valueSize = 0;

            int requiredSize;
            switch (paramDataType.paramType)
            {
                case ServiceLoggingDataDecoder.Type.List08:
                    requiredSize = Count;
                    break;
                case ServiceLoggingDataDecoder.Type.Num16:
                    // Num16 needs the 2 value bytes, a status byte and the count byte before the
                    // count can be read.
                    requiredSize = Val16 + HEADER_STATUS + MULTI_EVENT_COUNT;
                    break;
                case ServiceLoggingDataDecoder.Type.Num32:
                    requiredSize = TimeStamp + HEADER_STATUS + MULTI_EVENT_COUNT;
                    break;
                case ServiceLoggingDataDecoder.Type.List16:
                case ServiceLoggingDataDecoder.Type.Reg16:
                    requiredSize = Val16;
                    break;
                default:
                    requiredSize = 0;
                    break;
            }

            // If the remaining bytes cannot hold the fixed part of the value, the method returns
            // null and the caller stops decoding. MultipleList08 and unknown types need 0 bytes
            // and consume nothing.
            if (bytes == null || startIndex < 0 || startIndex > bytes.Length - requiredSize)
            {
                return null;
            }

            switch (paramDataType.paramType)
            {
                case ServiceLoggingDataDecoder.Type.List08:
                    var valList08 = (ushort)bytes[startIndex];
                    valueSize = Count;
                    GetParameterInfo(ref paramInfo, valList08);
                    break;
                case ServiceLoggingDataDecoder.Type.Num16:
                    var valNum16 = BitConverter.ToUInt16(new byte[] { bytes[startIndex + 1], bytes[startIndex] }, 0);
                    valueSize += Val16 + HEADER_STATUS;
                    // The byte after the value and status is a count of trailing bytes that are
                    // skipped. Value 0x0102, status, count 3 gives a valueSize of 2+1+3+1 = 7.
                    // Those trailing bytes are not checked against the buffer length.
                    var time = bytes[startIndex + valueSize];
                    valueSize += time + MULTI_EVENT_COUNT;
                    GetParameterInfo(ref paramInfo, valNum16);
                    break;
                case ServiceLoggingDataDecoder.Type.Num32:
                    // Num32 is read big-endian into a signed int, so 0xFFFFFFFE becomes -2 before
                    // display.
                    var valNum32 = BitConverter.ToInt32(new byte[] { bytes[startIndex + 3], bytes[startIndex + 2], bytes[startIndex + 1], bytes[startIndex] }, 0);

                    valueSize += TimeStamp + HEADER_STATUS;
                    // startIndex is moved past the 4 value bytes and the status byte only to read
                    // the count. For example, a count of 2 gives a valueSize of 4+1+2+1 = 8.
                    startIndex += valueSize;

                    var count = bytes[startIndex];
                    valueSize += count + MULTI_EVENT_COUNT;
                    GetParameterInfo(ref paramInfo, valNum32);
                    break;
                case ServiceLoggingDataDecoder.Type.List16:
                    var valList16 = BitConverter.ToUInt16(new byte[] { bytes[startIndex + 1], bytes[startIndex] }, 0);
                    valueSize = Val16;
                    GetParameterInfo(ref paramInfo, valList16);
                    break;
                case ServiceLoggingDataDecoder.Type.Reg16:
                    var valReg16 = BitConverter.ToUInt16(new byte[] { bytes[startIndex + 1], bytes[startIndex] }, 0);
                    valueSize = Val16;
                    GetParameterInfo(ref paramInfo, valReg16);
                    break;
                case ServiceLoggingDataDecoder.Type.MultipleList08:
                    break;
                default:
                    break;
            }

            return paramInfo;
        }

        /// <summary>
        /// Gets parameter info
        /// </summary>
        /// <param name="paramInfo">Diagnostic log parameter input</param>
        /// <param name="rawValue">Raw value input</param>
        private void GetParameterInfo(ref DiagnosticLogParameter paramInfo, int rawValue)
        {
            if (paramInfo != null && dataLoggingParameters != null && dataLoggingParameters.Count > 0)
            {
                var loggingParameters = dataLoggingParameters;
                foreach (var loggingParameter in loggingParameters)
                {
                    var mbAddrAttribute = loggingParameter.GetAttribute(MbAddressAttribute);
                    // Only the first parameter whose mbAddress text equals the decimal address is
                    // used. Later duplicates are ignored.
                    if (mbAddrAttribute != null && paramInfo.Address.ToString().Equals(mbAddrAttribute.AsDisplayedValue()))
                    {
                        paramInfo.Code = loggingParameter.Id;
                        var attr = loggingParameter.GetAttribute(LongLabelAttribute);
                        if (attr != null)
                            paramInfo.LongLabel = attr.AsDisplayedValue();

                        var valueAttribute = loggingParameter.GetAttribute(ValueAttribute);
                        if (valueAttribute != null)
                        {
                            // The raw number is turned into display text by the parameter manager
                            // service, so scaling and enumeration labels come from the attribute's
                            // definition.
                            paramInfo.Value = GetDisplayValue(valueAttribute, rawValue);
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns a list of parameters used for data logging
        /// </summary>
        /// <returns>List of nera parameters</returns>
        private IList<IParameter> GetDataLoggingGroupParameters()
        {
            IModel device = devicePm.GetModel(DeviceParameters);
            if (device != null)
            {
                IGroup group = device.GetGroup(ServicesLoggingParametersGroup);
                if (group != null)
                {
                    return group.GetParameters();
                }
            }
            return null;
        }

        /// <summary>
        /// A utility method to retrieve the display value when raw value is given
        /// </summary>
        /// <param name="valAttr">Value attribute</param>
        /// <param name="rawValue">Raw value</param>
        /// <returns>Display value as per valueAttribute and rawValue</returns>
        private string GetDisplayValue(IAttribute valAttr, int rawValue)
        {
            string displayValue = string.Empty;

            if (valAttr == null)
            {
                return displayValue;
            }

            object[] serviceOutPut = kernel.ServicesManager.ExecuteInternalService(ParametersManagerServicesId, PMServicesType.AttributeDisplayedValueWF, valAttr, rawValue.ToString());
            // Any result other than exactly one element leaves the display value empty.
            if (serviceOutPut != null && serviceOutPut.Length == 1)
            {
                displayValue = serviceOutPut[0] as string;
            }

            return displayValue;
        }


        #endregion

    }
}

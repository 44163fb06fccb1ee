/*
 * Decodes a master-slave monitor reply into a list of entries, each with a parameter code, label
 * and display value. Decode first loads the definitions of the DeviceParameters model's
 * MSMonitorParametersGroup, then walks the buffer record by record. Each record's address is
 * matched against the definitions' mbAddress attribute to find the code, and a type byte decides
 * how many value bytes follow and how they are formatted. Callers set BinaryData, call Decode and
 * read MSMonitorParametersData, which is filled even when Decode returns false for a truncated
 * buffer. Enumerated values are turned into codes through the kernel's parameters manager service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Services;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace NeraDeviceServicesV1.Services
{
    internal class MasterSlaveMonitorServiceDecoder
    {
        private const string ParametersManagerServicesId = "ParametersManagerServices";
        private const string DeviceParameters = "DeviceParameters";
        private const string LongLabelAttribute = "LongLabel";
        private const string MbAddressAttribute = "mbAddress";
        private const string ValueAttribute = "Value";
        private const string MSMonitorParametersGroup = "MSMonitorParametersGroup";
        private byte[] binaryData;
        private IList<MSMonitorParmeter> msMonitorParametersData;
        private IList<IParameter> msMonitorParameters;
        private IParametersManagerPort devicePm;
        private IKernel kernel;

        /// <summary>
        /// Setting null is ignored and the previous buffer is kept.
        /// </summary>
        public byte[] BinaryData
        {
            get { return binaryData; }
            set
            {
                if (value != null)
                {
                    binaryData = value;
                }
            }
        }

        /// <summary>
        /// Null until a Decode call gets past the definition lookup; each later call replaces it.
        /// </summary>
        public IList<MSMonitorParmeter> MSMonitorParametersData
        {
            get { return msMonitorParametersData; }
            private set { msMonitorParametersData = value; }
        }

        public MasterSlaveMonitorServiceDecoder(IParametersManagerPort parameterManager, IKernel kernel)
        {
            this.devicePm = parameterManager;
            this.kernel = kernel;
        }

        /// <summary>
        /// Layout: byte 0 is the record count, then each record has a big-endian 2-byte address and
        /// a status byte. A non-zero status ends the record; a zero status is followed by a type
        /// byte and a type-specific value. Returns true only when every counted record fits in the
        /// buffer; with no definitions it returns false at once, and an empty buffer returns false
        /// with an empty list.
        /// </summary>
        internal bool Decode()
        {
            bool decodeResult = false;

            const ushort dataStructureSize = 2;

            msMonitorParameters = GetMSMonitorGroupParameters();

            if ((msMonitorParameters == null) || (msMonitorParameters.Count == 0))
            {
                return decodeResult;
            }
            
            IList<MSMonitorParmeter> paramInfo = new List<MSMonitorParmeter>();
            if ((binaryData != null) && (binaryData.Length > 0))
            {
                // Example: 01 00 64 00 11 01 F4 01 01 56 is one record at address 100, status 0,
                // type 0x11 (signed Num16), value 500, one decimal and a one-character unit,
                // giving "50 V" when address 100 is defined.
                short paramNo = binaryData[0];
                int readIndex = 1;
                bool dataComplete = true;
                for (int count = 0; count < paramNo; count++)
                {
                    // The address and the status byte, three bytes in all, must be present.
                    if (!HasBytes(binaryData, readIndex, dataStructureSize + 1))
                    {
                        dataComplete = false;
                        break;
                    }

                    // The bytes are swapped before BitConverter, so on a little-endian host the
                    // address is read high byte first: 01 2C gives 300.
                    MSMonitorParmeter parameterInfo = new MSMonitorParmeter { Address = BitConverter.ToUInt16(new[] {binaryData[readIndex + 1], binaryData[readIndex]}, 0) };
                    readIndex = readIndex + dataStructureSize;

                    // A non-zero status carries no value bytes; the entry is kept with an empty
                    // value even when no definition matches the address, in which case its Code
                    // stays null.
                    if (binaryData[readIndex] != 0)
                    {
                        GetParameterCode(ref parameterInfo);
                        if (parameterInfo != null)
                        {
                            parameterInfo.Value = string.Empty;
                            paramInfo.Add(parameterInfo);
                        }

                        readIndex = readIndex + 1;
                        continue;
                    }

                    readIndex = readIndex + 1;
                    if (!HasBytes(binaryData, readIndex, 1))
                    {
                        dataComplete = false;
                        break;
                    }
                    ushort dataTypeVal = binaryData[readIndex];

                    DataType parameterDataType = GetParameterDataType(dataTypeVal);
                    int valueSize = 0;
                    readIndex = readIndex + 1;
                    // Null means the value ran past the end of the buffer; otherwise valueSize
                    // tells how far to advance. Entries whose address matched no definition keep a
                    // null Code and are not added.
                    parameterInfo = GetParameterValue(parameterInfo, parameterDataType, binaryData, readIndex, out valueSize);
                    if (parameterInfo == null)
                    {
                        dataComplete = false;
                        break;
                    }
                    if (parameterInfo.Code != null)
                    {
                        paramInfo.Add(parameterInfo);
                    }
                    readIndex = readIndex + valueSize;
                }

                decodeResult = dataComplete;
            }
            msMonitorParametersData = paramInfo;
            if (msMonitorParameters != null)
            {
                msMonitorParameters.Clear();
            }

            return decodeResult;
        }

        /// <summary>
        /// Tests that count bytes from startIndex lie inside the array by subtracting from Length
        /// instead of adding to startIndex; e.g. length 5, start 3, count 3 fails because 3 &gt; 2.
        /// </summary>
        private static bool HasBytes(byte[] bytes, int startIndex, int count)
        {
            return bytes != null && startIndex >= 0 && count >= 0 && startIndex <= bytes.Length - count;
        }

        /// <summary>
        /// The high nibble selects the Type and bit 0 the signedness; bits 1 to 3 are ignored. For
        /// example 0x11 is signed Num16 and 0x20 unsigned Num32.
        /// </summary>
        private DataType GetParameterDataType(ushort dataTypeVal)
        {
            ushort signedConfValue = (ushort) (dataTypeVal & 0x01);
            ushort parameterType = (ushort) ((dataTypeVal & 0xF0) >> 4);

            return new DataType
            {
                paramType = (Type) parameterType,
                signedConfig = (SignedConfiguration) signedConfValue
            };
        }

        /// <summary>
        /// Reads one value at startIndex and reports the bytes consumed in valueSize: Num16 takes 2
        /// value bytes, a decimals byte, a unit length byte and that many unit characters (4 + n),
        /// Num32 the same with 4 value bytes (6 + n), List16 and Reg16 just 2. Returns null when
        /// the buffer is too short.
        /// </summary>
        private MSMonitorParmeter GetParameterValue(MSMonitorParmeter paramInfo, DataType paramDataType, byte[] bytes, int startIndex, out int valueSize)
        {
            const ushort Num16DataSize = 2;
            const ushort Num32DataSize = 0x04;
            const ushort noOfDecimalDataSize = 0x01;
            const ushort unitLabelSize = 0x01;
            bool parameterIsEnum = false;
            ushort noOfDecimals = 0;
            ushort unitLabelNoOfChars = 0;
            valueSize = 0;

            StringBuilder unitLabel = new StringBuilder();

            switch (paramDataType.paramType)
            {
                case Type.Num16:
                    if (!HasBytes(bytes, startIndex, Num16DataSize + noOfDecimalDataSize + unitLabelSize))
                    {
                        valueSize = 0;
                        return null;
                    }
                    ushort num16Val = BitConverter.ToUInt16(new[] { bytes[startIndex + 1],
                                                                     bytes[startIndex] }, 0);
                    valueSize = valueSize + Num16DataSize;
                    noOfDecimals = bytes[startIndex + valueSize];
                    valueSize = valueSize + noOfDecimalDataSize;
                    unitLabelNoOfChars = bytes[startIndex + valueSize];
                    valueSize = valueSize + unitLabelSize;
                    if (!HasBytes(bytes, startIndex + valueSize, unitLabelNoOfChars))
                    {
                        valueSize = 0;
                        return null;
                    }
                    for (int iCount = 0; iCount < unitLabelNoOfChars; iCount++)
                    {
                        // Each unit byte becomes the character with the same code, in the range 0
                        // to 255.
                        char unitChar = Convert.ToChar(bytes[startIndex + valueSize + iCount]);
                        unitLabel.Append(unitChar);
                    }
                    valueSize = valueSize + unitLabelNoOfChars;

                    // The signedness bit selects how Num16 is read. For example, 0xFFFF gives
                    // 65535 when unsigned and -1 when signed.
                    int num16Raw = paramDataType.signedConfig == SignedConfiguration.Signed ? (int)(short)num16Val : num16Val;
                    GetParameterInfo(ref paramInfo, num16Raw, parameterIsEnum, noOfDecimals, unitLabel.ToString());
                    break;
                case Type.Num32:
                    if (!HasBytes(bytes, startIndex, Num32DataSize + noOfDecimalDataSize + unitLabelSize))
                    {
                        valueSize = 0;
                        return null;
                    }
                    // Num32 is always read as a signed big-endian int, whatever the signedness bit
                    // says.
                    int num32Val = BitConverter.ToInt32(new[] { bytes[startIndex + 3],
                                                                 bytes[startIndex + 2],
                                                                 bytes[startIndex + 1],
                                                                 bytes[startIndex] }, 0);
                    valueSize = valueSize + Num32DataSize;
                    noOfDecimals = bytes[startIndex + valueSize];
                    valueSize = valueSize + noOfDecimalDataSize;
                    unitLabelNoOfChars = bytes[startIndex + valueSize];
                    valueSize = valueSize + unitLabelSize;
                    if (!HasBytes(bytes, startIndex + valueSize, unitLabelNoOfChars))
                    {
                        valueSize = 0;
                        return null;
                    }
                    for (int iCount = 0; iCount < unitLabelNoOfChars; iCount++)
                    {
                        char unitChar = Convert.ToChar(bytes[startIndex + valueSize + iCount]);
                        unitLabel.Append(unitChar);
                    }
                    valueSize = valueSize + unitLabelNoOfChars;

                    GetParameterInfo(ref paramInfo, num32Val, parameterIsEnum, noOfDecimals, unitLabel.ToString());
                    break;

                case Type.List16:
                    if (!HasBytes(bytes, startIndex, Num16DataSize))
                    {
                        valueSize = 0;
                        return null;
                    }
                    ushort list16Val = BitConverter.ToUInt16(new[] { bytes[startIndex+1],
                                                                     bytes[startIndex]
                                                                   },0);
                    valueSize = Num16DataSize;
                    // List16 values are looked up as enumeration codes instead of being scaled as
                    // numbers.
                    parameterIsEnum = true;

                    GetParameterInfo(ref paramInfo, list16Val, parameterIsEnum, noOfDecimals, string.Empty);
                    break;

                case Type.Reg16:
                    if (!HasBytes(bytes, startIndex, Num16DataSize))
                    {
                        valueSize = 0;
                        return null;
                    }
                    ushort reg16Val = BitConverter.ToUInt16(new[] { bytes[startIndex+1],
                                                                     bytes[startIndex]
                                                                   },0);
                    valueSize = Num16DataSize;
                    // Reg16 is shown as an unsigned number with no decimals; with no unit the
                    // display ends in a space, e.g. 300 gives "300 ".
                    GetParameterInfo(ref paramInfo, reg16Val, parameterIsEnum, noOfDecimals, string.Empty);
                    break;
                // MultipleList08 and type nibbles 5 to 15 consume no bytes and leave Code null, so
                // the entry is dropped and the next record is read from the same position.
                case Type.MultipleList08:
                    break;
            }

            return paramInfo;
        }

        /// <summary>
        /// Sets Code from a definition whose mbAddress displayed value equals the address in
        /// decimal; with several matches the last one wins, and with none Code is left as it was.
        /// </summary>
        private void GetParameterCode(ref MSMonitorParmeter paramInfo)
        {
            if ((paramInfo != null) && (msMonitorParameters != null) && (msMonitorParameters.Count > 0))
            {
                foreach (IParameter parameter in msMonitorParameters)
                {
                    IAttribute mbAddressAttr = parameter.GetAttribute(MbAddressAttribute);
                    if (mbAddressAttr == null)
                    {
                        continue;
                    }

                    if (paramInfo.Address.ToString().Equals(mbAddressAttr.AsDisplayedValue()))
                    {
                        paramInfo.Code = parameter.Id;
                    }
                }
            }
        }

        /// <summary>
        /// Stops at the first definition matching the address and fills Code, LongLabel and Value
        /// from it; if that definition has no Value attribute, or a non-enumerated one for a List16
        /// value, Value stays unset.
        /// </summary>
        private void GetParameterInfo(ref MSMonitorParmeter paramInfo, int rawValue, bool parameterIsEnum, ushort noOfDecimals, string unitLabel)
        {
            if ((paramInfo != null) && (msMonitorParameters != null) && (msMonitorParameters.Count > 0))
            {
                foreach (IParameter parameter in msMonitorParameters)
                {
                    IAttribute mbAddressAttr = parameter.GetAttribute(MbAddressAttribute);
                    if (mbAddressAttr == null)
                    {
                        continue;
                    }

                    if (paramInfo.Address.ToString().Equals(mbAddressAttr.AsDisplayedValue()))
                    {
                        paramInfo.Code = parameter.Id;
                        IAttribute longLabelAttribute = parameter.GetAttribute(LongLabelAttribute);
                        if (longLabelAttribute != null)
                        {
                            paramInfo.LongLabel = longLabelAttribute.AsDisplayedValue();
                        }
                        IAttribute valueAttribute = parameter.GetAttribute(ValueAttribute);
                        if (valueAttribute == null)
                        {
                            break;
                        }
                        
                        if (parameterIsEnum)
                        {
                            IEnumerableAttribute attName = valueAttribute as IEnumerableAttribute;
                            if (attName == null)
                            {
                                break;
                            }

                            // The raw number is first turned into the attribute's displayed text
                            // by the masked-value service, then that text is turned back into the
                            // code string.
                            paramInfo.Value = attName.GetCodeValueFromDisplayedValue(GetDisplayValue(valueAttribute, rawValue));
                            break;
                        }

                        // Number path: raw -1 with one decimal and unit A gives "-0.1 A".
                        paramInfo.Value = GetDisplayValue(rawValue.ToString(), noOfDecimals, unitLabel);
                        break;
                    }
                }
            }
        }

        private IList<IParameter> GetMSMonitorGroupParameters()
        {
            IModel deviceModel = this.devicePm.GetModel(DeviceParameters);
            if (deviceModel != null)
            {
                IGroup msMonitorGroup = deviceModel.GetGroup(MSMonitorParametersGroup);
                if (msMonitorGroup != null)
                {
                    return msMonitorGroup.GetParameters();
                }
            }
            return null;
        }

        /// <summary>
        /// Divides the integer by 10 to the power nbOfDecimal in decimal arithmetic with invariant
        /// culture, then appends a space and the unit; text that is not an integer yields an empty
        /// string.
        /// </summary>
        private string GetDisplayValue(string rawValue, ushort nbOfDecimal, string unitLabel)
        {
            string displayValue = string.Empty;
            long tempRawValue;
            
            if (long.TryParse(rawValue, NumberStyles.Any, CultureInfo.InvariantCulture, out tempRawValue))
            {
                displayValue = Convert.ToString(Convert.ToDecimal(rawValue, CultureInfo.InvariantCulture) / (decimal)Math.Pow(10.0, nbOfDecimal), CultureInfo.InvariantCulture);
                displayValue = displayValue + " " + unitLabel;
            }
            return displayValue;
        }

        /// <summary>
        /// Asks the parameters manager service for the masked displayed value of rawValue on this
        /// attribute; any reply other than a single item gives empty text.
        /// </summary>
        private string GetDisplayValue(IAttribute valAttr, int rawValue)
        {
            string enumValue = string.Empty;

            if (valAttr == null)
            {
                return enumValue;
            }

            var result = kernel.ServicesManager.ExecuteInternalService(MasterSlaveMonitorServiceDecoder.ParametersManagerServicesId, PMServicesType.AttributeMaskedValue, valAttr, rawValue.ToString());
            if (result != null && result.Length == 1)
            {
                enumValue = result[0] as string;
            }

            return enumValue;
        }

        /// <summary>
        /// Values match bit 0 of the type byte.
        /// </summary>
        internal enum SignedConfiguration
        {
            NotSigned = 0x00,
            Signed = 0x01
        }

        internal struct DataType
        {
            public Type paramType;
            public SignedConfiguration signedConfig;
        }

        /// <summary>
        /// Values match the high nibble of the type byte.
        /// </summary>
        internal enum Type
        {
            List16 = 0x00,
            Num16 = 0x01,
            Num32 = 0x02,
            Reg16 = 0x03,
            MultipleList08 = 0x04
        }
    }

    [Serializable]
    public class MSMonitorParmeter
    {
        /// <summary>
        /// Left out of XML serialization, so a serialized entry holds only Code, LongLabel and
        /// Value.
        /// </summary>
        [XmlIgnore]
        public ushort Address { get; set; }

        public string Code { get; set; }

        public string LongLabel { get; set; }

        public string Value { get; set; }
    }
}

/*
 * Packs and unpacks the advanced I/O scanning assembly table: 32 input words from parameters
 * P101–P132 and 32 output words from P151–P182, after two one-byte counts. EncodeData reads the
 * model groups, fills the 130-byte buffer and hands it to the base encoder. DecodeData lets the
 * base decoder run first, then writes each word back into the Value and CustomProfile attributes.
 * ValidateDecodeData walks the buffer the same way without writing, and reports the data set as
 * incorrect when an uploaded word differs from the stored CustomProfile value.
 */
#region USING DIRECTIVES
using System;
using System.Globalization;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Attributes;
using KernelInterfaces.Techno;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class Assem100101 : EtherNetSection
    {
        #region PRIVATE CONSTANTS
        /// <summary>
        /// Names the attribute that each uploaded word is written to on decode and compared against
        /// on validation.
        /// </summary>
        private const string CustomProfile = "CustomProfile";
        #endregion

        #region PUBLIC CONSTANTS
        public const string Value = "Value";
        public const string Output = "Output";
        public const string Input = "Input";
        #endregion

        #region PRIVATE FIELDS
        private string attribute;
        #endregion

        #region PUBLIC FUNCTIONS
        public Assem100101(IModel deviceParametersModel,
                           EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Layout: byte 0 is the output count, byte 1 the input count, and bytes 2–129 the 64
        /// parameter words.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    /// Advanced profile - 64 words
                    _data = new byte[130];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.Assembly100101_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.Assembly100101_Advanced_DataIndex; }
        }
        #endregion

        #region PUBLIC METHODS
        /// <summary>
        /// Fills Data as output count, input count, then 128 bytes of parameter words, and hands it
        /// to the base encoder. An exception is passed on to the caller.
        /// </summary>
        public override void EncodeData(ref byte[] datatoEncode)
        {
            try
            {
                byte[] inputGenericName = new byte[1];
                byte[] outputGenericName = new byte[1];
                byte[] tempDataByteArray = new byte[128];
                IGroup group = GetGroup(Input);
                // The input loop covers 101 to 132 and the output loop 151 to 182, 32 parameters
                // each. At two bytes per parameter, they fill bytes 0–63 and 64–127 of the
                // 128-byte temporary array.
                const ushort startInputParamNumber = 101;
                const ushort startOutputParamNumber = 151;

                // Keeps track of the last parameter that is not 0 and has a numeric address in ascending order
                int nextAvailableSlot = 0;
                if (group != null)
                {
                    int tempDataByteArrayIndex = 0;
                    byte temp;
                    for (int paramCounter = startInputParamNumber; paramCounter <= startInputParamNumber + 31; paramCounter++)
                    {
                        // Names are built as P plus the number, for example P101. A parameter the
                        // group lacks comes back null and is skipped.
                        IParameter param = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));

                        if (param != null)
                        {
                            // The count is the highest offset whose value is not the string "0",
                            // plus one. Example: if only P101 and P103 are non-zero,
                            // nextAvailableSlot ends at 2 and the count is 3. If every value is
                            // "0", the count is 1.
                            if (!param.GetAttribute(Value).AsString().Equals("0"))
                            {
                                nextAvailableSlot = paramCounter - startInputParamNumber;
                            }
                            var valueAttribute = param.GetAttribute(Assem100101.Value);
                            byte[] paramValue = valueAttribute.AsBytes();
                            // The two bytes from AsBytes are stored in reverse order. The whole
                            // array then passes through SwapAlternateBytes before it is copied
                            // into Data.
                            tempDataByteArray[tempDataByteArrayIndex] = paramValue[1];
                            tempDataByteArray[tempDataByteArrayIndex + 1] = paramValue[0];
                        }
                        // The index advances even when the parameter is missing. A gap therefore
                        // leaves two zero bytes, and every later word keeps its fixed position.
                        tempDataByteArrayIndex = tempDataByteArrayIndex + 2;
                    }
                    // The largest value is 31 + 1 = 32, so Convert.ToByte cannot overflow.
                    temp = Convert.ToByte(nextAvailableSlot + 1);
                    inputGenericName[0] = temp;

                    group = GetGroup(Output);

                    // Reset so that the output count is computed independently of the input count.
                    nextAvailableSlot = 0;
                    if (group != null)
                    {
                        for (int paramCounter = startOutputParamNumber; paramCounter <= startOutputParamNumber + 31; paramCounter++)
                        {
                            IParameter param = paramCounter < 10 ? group.GetParameter("P00" + paramCounter.ToString(CultureInfo.InvariantCulture)) :
                                                                   group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));
                            if (param != null)
                            {
                                if (!param.GetAttribute(Value).AsString().Equals("0"))
                                {
                                    nextAvailableSlot = paramCounter - startOutputParamNumber;
                                }
                                byte[] paramValue = param.GetAttribute(Value).AsBytes();
                                tempDataByteArray[tempDataByteArrayIndex] = paramValue[1];
                                tempDataByteArray[tempDataByteArrayIndex + 1] = paramValue[0];
                            }
                            tempDataByteArrayIndex = tempDataByteArrayIndex + 2;
                        }
                        SwapAlternateBytes(tempDataByteArray);
                        temp = Convert.ToByte(nextAvailableSlot + 1);
                        outputGenericName[0] = temp;

                        // The output count goes to byte 0 and the input count to byte 1, followed
                        // by the 128 parameter bytes. Together they fill all 130 bytes of Data.
                        int bufferPos = 0;
                        Array.Copy(outputGenericName, 0, Data, bufferPos, outputGenericName.Length);
                        bufferPos = bufferPos + outputGenericName.Length;
                        Array.Copy(inputGenericName, 0, Data, bufferPos, inputGenericName.Length);
                        bufferPos = bufferPos + inputGenericName.Length;
                        Array.Copy(tempDataByteArray, 0, Data, bufferPos, tempDataByteArray.Length);
                    }
                }
                // Runs even when a group is missing. In that case Data keeps whatever it held
                // before this call.
                base.EncodeData(ref datatoEncode);
            }
            catch (Exception)
            {
                throw;
            }
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // The base call comes first because everything below reads from Data, not from
            // uploadedData.
            base.DecodeData(ref uploadedData, currentUsecase);
            int index = 0;
            byte inputGenericName = Data[index];
            index += 1;
            byte outputGenericName = Data[index];
            index += 1;

            byte[] tempDataByteArray = new byte[128];
            IGroup group = GetGroup(Input);
            const ushort startInputParamNumber = 101;
            const ushort startOutputParamNumber = 151;

            if (group != null)
            {
                Array.Copy(Data, index, tempDataByteArray, 0, tempDataByteArray.Length);

                // Input words are read from bytes 2–65 and output words from bytes 66–129. The
                // index moves by two for every parameter, even one the model lacks, so positions
                // stay aligned.
                for (int paramCounter = startInputParamNumber; paramCounter <= startInputParamNumber + 31; paramCounter++)
                {
                    // Each pair is taken high byte first and passed through SwapAlternateBytes
                    // before DecodeIoScanParamValue converts it with BitConverter.
                    byte[] tempBytes = { Data[index + 1], Data[index] };
                    index += 2;
                    SwapAlternateBytes(tempBytes);
                    IParameter parameter = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));
                    DecodeIoScanParamValue(parameter, tempBytes);
                }

                // Output words are decoded only when the input group exists, because the whole
                // walk sits inside that check.
                group = GetGroup(Output);

                if (group != null)
                {
                    for (int paramCounter = startOutputParamNumber; paramCounter <= startOutputParamNumber + 31; paramCounter++)
                    {
                        byte[] tempBytes = { Data[index + 1], Data[index] };
                        index += 2;
                        SwapAlternateBytes(tempBytes);
                        IParameter parameter;
                        if (paramCounter < 10)
                        {
                            parameter = group.GetParameter("P00" + paramCounter.ToString(CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            parameter = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));
                        }

                        DecodeIoScanParamValue(parameter, tempBytes);
                    }
                }
            }
        }
        #endregion

        #region PRIVATE METHODS
        /// <summary>
        /// Only the exact string Input selects the input group; every other name selects the output
        /// group.
        /// </summary>
        protected IGroup GetGroup(string groupName)
        {
            if (groupName.Equals(Input))
            {
                return deviceParametersModel.GetGroup("InPutAdvanceScanningParameters");
            }

            return deviceParametersModel.GetGroup("OutPutAdvanceScanningParameters");

        }

        /// <summary>
        /// Writes the same 16-bit value into both Value and CustomProfile when each exists. A null
        /// parameter is skipped without error.
        /// </summary>
        private void DecodeIoScanParamValue(IParameter parameter, byte[] ioScanInputParamValue)
        {
            if (parameter != null)
            {
                IExtendedAttribute customProfileAttribute = parameter.GetAttribute(Assem100101.CustomProfile) as IExtendedAttribute;
                IExtendedAttribute valueAttribute = parameter.GetAttribute(Assem100101.Value) as IExtendedAttribute;

                if (valueAttribute != null)
                {
                    UpdateAttributeValue(valueAttribute, BitConverter.ToUInt16(ioScanInputParamValue, 0));
                }

                if (customProfileAttribute != null)
                {
                    UpdateAttributeValue(customProfileAttribute, BitConverter.ToUInt16(ioScanInputParamValue, 0));
                }
            }
        }

        public override TypeOfDatasetChange ValidateDecodeData(ref byte[] uploadedData)
        {
            // The base result is returned unchanged unless a mismatch is found below.
            TypeOfDatasetChange retVal = base.ValidateDecodeData(ref uploadedData);
            int index = 0;
            byte inputGenericName = Data[index];
            index += 1;
            byte outputGenericName = Data[index];
            index += 1;

            byte[] tempDataByteArray = new byte[128];
            IGroup group = GetGroup(Input);
            const ushort startOutputParamNumber = 151;
            const ushort startInputParamNumber = 101;


            if (group != null)
            {
                Array.Copy(Data, index, tempDataByteArray, 0, tempDataByteArray.Length);
                bool isCustomProfile = false;
                for (int paramCounter = startInputParamNumber; paramCounter <= startInputParamNumber + 31; paramCounter++)
                {
                    byte[] tempBytes = { Data[index + 1], Data[index] };
                    index += 2;
                    SwapAlternateBytes(tempBytes);
                    IParameter parameter = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));
                    // The walk stops at the first mismatching word, and the output table is then
                    // skipped entirely.
                    isCustomProfile = ValidateDecodeIoScanParamValue(parameter, tempBytes);
                    if (isCustomProfile)
                    {
                        break;
                    }
                }

                group = GetGroup(Output);

                if (!isCustomProfile)
                {
                    for (int paramCounter = startOutputParamNumber; paramCounter <= startOutputParamNumber + 31; paramCounter++)
                    {
                        byte[] tempBytes = { Data[index + 1], Data[index] };
                        index += 2;
                        SwapAlternateBytes(tempBytes);
                        IParameter parameter;
                        if (paramCounter < 10)
                        {
                            parameter = group.GetParameter("P00" + paramCounter.ToString(CultureInfo.InvariantCulture));
                        }
                        else
                        {
                            parameter = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));
                        }

                        isCustomProfile = ValidateDecodeIoScanParamValue(parameter, tempBytes);
                        if (isCustomProfile)
                        {
                            break;
                        }
                    }
                }

                // Only a mismatch overrides the base result. With no input group, the base result
                // is returned as it is.
                if (isCustomProfile)
                {
                    retVal = TypeOfDatasetChange.IncorrectIoScanningDataSet;
                }
            }

            return retVal;
        }

        private bool ValidateDecodeIoScanParamValue(IParameter parameter, byte[] ioScanInputParamValue)
        {
            bool isCustomProfile = false;
            if (parameter != null)
            {
                IExtendedAttribute customProfileAttribute = parameter.GetAttribute(Assem100101.CustomProfile) as IExtendedAttribute;
                ushort ioScanBytesValue = BitConverter.ToUInt16(ioScanInputParamValue, 0);
                if (customProfileAttribute != null)
                {
                    // The comparison is textual, with the word rendered in invariant decimal form.
                    // Example: an uploaded 5 against a stored "0" is a mismatch. A parameter
                    // without a CustomProfile attribute never counts as one.
                    isCustomProfile = !customProfileAttribute.AsString().Equals(ioScanBytesValue.ToString(CultureInfo.InvariantCulture));
                }
            }

            return isCustomProfile;
        }
        #endregion
    }
}

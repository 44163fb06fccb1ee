/*
 * Packs and unpacks the 96-byte assembly 104/105 table: 27 input words from P106–P132 and 20
 * output words from P163–P182, after two header bytes. EncodeData copies each parameter's
 * 105/106UnitySolutionAssemblyProfile attribute into the buffer and calls the base encoder.
 * DecodeData lets the base decoder run first, then writes each word back into that same attribute.
 * ValidateDecodeData reads the buffer the same way and marks the data set incorrect at the first
 * word that differs from the stored attribute.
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
    public class Assem104105 : EtherNetSection
    {
        #region PUBLIC FUNCTIONS
        public Assem104105(IModel deviceParametersModel,
                           EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Layout: bytes 0 and 1 are header bytes, bytes 2–55 the 27 input words, and bytes 56–95
        /// the 20 output words. The array is created once and reused.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    /// Advanced profile - 48 words 
                    _data = new byte[96];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.Assembly104105_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.Assembly104105_Advanced_DataIndex; }
        }
        #endregion

        #region PUBLIC METHODS
        public override void EncodeData(ref byte[] datatoEncode)
        {

            // Both header bytes are written as zero on every encode; no count is computed for this
            // assembly.
            byte[] inputGenericName = new byte[1];
            inputGenericName[0] = 0;
            byte[] outputGenericName = new byte[1];
            outputGenericName[0] = 0;
            // 94 = (27 + 20) × 2, exactly the room both tables need.
            byte[] tempDataByteArray = new byte[94];
            IGroup group = GetGroup("Input");
            ushort startOutputParamNumber = 163;
            ushort startInputParamNumber = 106;

            if (group != null)
            {
                int tempDataByteArrayIndex = 0;
                // 27 iterations cover P106 to P132, and the output loop's 20 iterations cover P163
                // to P182.
                for (int paramCounter = startInputParamNumber; paramCounter <= startInputParamNumber + 26; paramCounter++)
                {
                    IParameter param = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));

                    if (param != null)
                    {
                        byte[] paramValue = param.GetAttribute("105/106UnitySolutionAssemblyProfile").AsBytes();
                        // Unlike Assem100101, the bytes keep their AsBytes order here.
                        // SwapAlternateBytes is then applied to the whole array.
                        tempDataByteArray[tempDataByteArrayIndex] = paramValue[0];
                        tempDataByteArray[tempDataByteArrayIndex + 1] = paramValue[1];
                    }
                    // Advancing past a missing parameter leaves two zero bytes and keeps later
                    // words at fixed offsets.
                    tempDataByteArrayIndex = tempDataByteArrayIndex + 2;
                }

                group = GetGroup("Output");

                if (group != null)
                {
                    for (int paramCounter = startOutputParamNumber; paramCounter <= startOutputParamNumber + 19; paramCounter++)
                    {
                        IParameter param;

                        if (paramCounter < 10)
                        {
                            param = group.GetParameter("P00" + paramCounter.ToString());
                        }
                        else
                        {
                            param = group.GetParameter("P" + paramCounter.ToString());
                        }

                        if (param != null)
                        {
                            byte[] paramValue = param.GetAttribute("105/106UnitySolutionAssemblyProfile").AsBytes();
                            tempDataByteArray[tempDataByteArrayIndex] = paramValue[0];
                            tempDataByteArray[tempDataByteArrayIndex + 1] = paramValue[1];
                        }
                        tempDataByteArrayIndex = tempDataByteArrayIndex + 2;
                    }
                    SwapAlternateBytes(tempDataByteArray);
                    int bufferPos = 0;
                    // The header bytes go first, then the 94 parameter bytes, which fills Data
                    // exactly.
                    Array.Copy(inputGenericName, 0, Data, 0, inputGenericName.Length);
                    bufferPos = bufferPos + inputGenericName.Length;
                    Array.Copy(outputGenericName, 0, Data, bufferPos, outputGenericName.Length);
                    bufferPos = bufferPos + outputGenericName.Length;
                    Array.Copy(tempDataByteArray, 0, Data, bufferPos, tempDataByteArray.Length);
                }
            }
            // Called even when a group is missing. In that case Data keeps its earlier contents.
            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Must run first, because the words below are read from Data.
            base.DecodeData(ref uploadedData, currentUsecase);

            int index = 0;
            byte inputGenericName = Data[index];
            index += 1;
            byte outputGenericName = Data[index];
            index += 1;

            byte[] tempDataByteArray = new byte[94];
            IGroup group = GetGroup("Input");
            ushort startOutputParamNumber = 163;
            ushort startInputParamNumber = 106;

            if (group != null)
            {
                Array.Copy(Data, index, tempDataByteArray, 0, tempDataByteArray.Length);

                for (int paramCounter = startInputParamNumber; paramCounter <= startInputParamNumber + 26; paramCounter++)
                {
                    // Bytes are taken in buffer order, unlike Assem100101, then passed through
                    // SwapAlternateBytes before DecodeIoScanParamValue converts them with
                    // BitConverter.
                    byte[] tempBytes = { Data[index], Data[index + 1] };
                    index += 2;
                    SwapAlternateBytes(tempBytes);
                    IParameter parameter = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));

                    DecodeIoScanParamValue(parameter, tempBytes);
                }

                group = GetGroup("Output");

                if (group != null)
                {
                    for (int paramCounter = startOutputParamNumber; paramCounter <= startOutputParamNumber + 19; paramCounter++)
                    {
                        byte[] tempBytes = { Data[index], Data[index + 1] };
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
        /// An exact, case-sensitive match on Input selects the input group; every other name
        /// returns the output group.
        /// </summary>
        protected IGroup GetGroup(string groupName)
        {
            if (groupName.Equals("Input"))
            {
                return deviceParametersModel.GetGroup("InPutAdvanceScanningParameters");
            }

            return deviceParametersModel.GetGroup("OutPutAdvanceScanningParameters");

        }

        /// <summary>
        /// Only the 105/106UnitySolutionAssemblyProfile attribute is updated, so the Value
        /// attribute is left alone. A missing parameter is skipped.
        /// </summary>
        private void DecodeIoScanParamValue(IParameter parameter, byte[] ioScanInputParamValue)
        {
            if (parameter != null)
            {
                IExtendedAttribute customProfileAttribute = parameter.GetAttribute("105/106UnitySolutionAssemblyProfile") as IExtendedAttribute;
                ushort value = BitConverter.ToUInt16(ioScanInputParamValue, 0);
                if (customProfileAttribute != null)
                {
                    UpdateAttributeValue(customProfileAttribute, BitConverter.ToUInt16(ioScanInputParamValue, 0));
                }
            }
        }

        public override TypeOfDatasetChange ValidateDecodeData(ref byte[] uploadedData)
        {
            // The base result stands unless a mismatch turns it into IncorrectIoScanningDataSet.
            TypeOfDatasetChange retVal = base.ValidateDecodeData(ref uploadedData);

            int index = 0;
            byte inputGenericName = Data[index];
            index += 1;
            byte outputGenericName = Data[index];
            index += 1;

            byte[] tempDataByteArray = new byte[94];
            IGroup group = GetGroup("Input");
            ushort startOutputParamNumber = 163;
            ushort startInputParamNumber = 106;

            if (group != null)
            {
                Array.Copy(Data, index, tempDataByteArray, 0, tempDataByteArray.Length);
                bool customProfile = false;
                for (int paramCounter = startInputParamNumber; paramCounter <= startInputParamNumber + 26; paramCounter++)
                {
                    byte[] tempBytes = { Data[index], Data[index + 1] };
                    index += 2;
                    SwapAlternateBytes(tempBytes);

                    IParameter parameter = group.GetParameter("P" + paramCounter.ToString(CultureInfo.InvariantCulture));
                    // The first mismatch ends the walk and skips the output table.
                    customProfile = ValidateDecodeIoScanParamValue(parameter, tempBytes);
                    if (customProfile)
                    {
                        break;
                    }
                }

                group = GetGroup("Output");
                if (!customProfile)
                {
                    for (int paramCounter = startOutputParamNumber; paramCounter <= startOutputParamNumber + 19; paramCounter++)
                    {
                        byte[] tempBytes = { Data[index], Data[index + 1] };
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

                        customProfile = ValidateDecodeIoScanParamValue(parameter, tempBytes);

                        if (customProfile)
                        {
                            break;
                        }
                    }
                }

                if (customProfile)
                {
                    retVal = TypeOfDatasetChange.IncorrectIoScanningDataSet;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Validation reads the same attribute that DecodeData writes.
        /// </summary>
        private bool ValidateDecodeIoScanParamValue(IParameter parameter, byte[] ioScanInputParamValue)
        {
            bool customProfileCheck = false;
            if (parameter != null)
            {
                IExtendedAttribute customProfileAttribute = parameter.GetAttribute("105/106UnitySolutionAssemblyProfile") as IExtendedAttribute;
                ushort customProfileData = BitConverter.ToUInt16(ioScanInputParamValue, 0);
                if (customProfileAttribute != null)
                {
                    // Compares the stored attribute text with the word in invariant decimal form.
                    // A parameter without the attribute never counts as a mismatch.
                    customProfileCheck = !customProfileAttribute.AsString().Equals(customProfileData.ToString(CultureInfo.InvariantCulture));
                }
            }

            return customProfileCheck;
        }
        #endregion
    }
}

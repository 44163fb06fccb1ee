/*
 * Maps the EtherNet/IP QoS section between the QOS configuration and a 24-byte block that holds a
 * flags word followed by five priority words. EncodeData starts from the bytes already at
 * DataIndex, so flag bits it does not manage keep their values. It sets the enable bit from
 * EnableQOS, writes the five priority values and passes the block to the base encoder. DecodeData
 * reverses this after the base decoder has run: it turns the enable bit back into Enable or
 * Disable and each priority word into a number.
 */
#region USING DIRECTIVES
using System;
using System.Collections;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    // EIP QOS is added in Advanced mode
    public class EIPQos : EtherNetSection
    {
        #region PRIVATE FIELDS

        /// <summary>
        /// Never assigned in this class, so it holds 0 and the enable flag is bit 0 of the first
        /// flags byte.
        /// </summary>
        private int qosEnableDisableBitLocation;

        #endregion

        #region PUBLIC FUNCTIONS
        public EIPQos(IModel deviceParametersModel,
                           EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// 24 bytes is 12 words, of which the code reads and writes the first six. The array is
        /// allocated on first read and then reused.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[24];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.EIPQos_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.EIPQos_Advanced_DataIndex; }
        }
        #endregion

        #region PUBLIC METHODS

        ///QosEnable/Disable parameter is introduced only to refer the Communication Model valorization.
        ///Its value is sent in the Flags parameter and  
        ///it will be not be stored as a part of Communication Model which is uploaded
        public override void EncodeData(ref byte[] datatoEncode)
        {

            // Copies the current image bytes so that the other flag bits survive the rewrite
            // below.
            Array.Copy(datatoEncode, DataIndex, Data, 0, Data.Length);

            byte[] configFlagByteArr = new byte[2];
            byte[] ePet_QOSByteArr = new byte[2];
            byte[] socketQOSByteArr = new byte[2];
            byte[] assyOutputExplicitQOSByteArr = new byte[2];
            byte[] assyInputExplicitQOSByteArr = new byte[2];
            byte[] botQOSByteArr = new byte[2];
            byte[] tempArr = new byte[24];

            int index = 0;
            Array.Copy(Data, index, configFlagByteArr, 0, configFlagByteArr.Length);
            // BitArray numbers bits from the least significant bit of the first byte, so index 0
            // is the low bit of byte 0.
            BitArray configFlagBitArray = new BitArray(configFlagByteArr);

            index = index + 2;
            Array.Copy(Data, index, ePet_QOSByteArr, 0, ePet_QOSByteArr.Length);

            index = index + 2;
            Array.Copy(Data, index, socketQOSByteArr, 0, socketQOSByteArr.Length);

            index = index + 2;
            Array.Copy(Data, index, assyOutputExplicitQOSByteArr, 0, assyOutputExplicitQOSByteArr.Length);

            index = index + 2;
            Array.Copy(Data, index, assyInputExplicitQOSByteArr, 0, assyInputExplicitQOSByteArr.Length);

            index = index + 2;
            Array.Copy(Data, index, botQOSByteArr, 0, botQOSByteArr.Length);

            IConfiguration config = GetConfiguration();
            if (config != null)
            {
                IParameter qosEnableDisableParam = config.GetParameter("EnableQOS");
                if (qosEnableDisableParam != null)
                {
                    IExtendedAttribute ConfigFlagsAttribute = qosEnableDisableParam.GetAttribute("Value") as IExtendedAttribute;
                    if (ConfigFlagsAttribute != null)
                    {
                        // Any text other than exactly "Enable" clears the bit.
                        bool enableDisableQosValue = ConfigFlagsAttribute.AsString().Equals("Enable");
                        configFlagBitArray[qosEnableDisableBitLocation] = enableDisableQosValue;
                    }
                }
                // Converts the bits back to two bytes even when EnableQOS is absent, which leaves
                // the copied flags unchanged.
                configFlagBitArray.CopyTo(configFlagByteArr, 0);

                index = 0;
                Array.Copy(configFlagByteArr, 0, tempArr, index, configFlagByteArr.Length);

                // The same buffer is reused for all five values. GetValueFromModel replaces it
                // only when the parameter and its Value attribute both exist.
                byte[] tempValue = new byte[2];

                IParameter urgentQosParam = config.GetParameter("UrgentPriority");
                GetValueFromModel(urgentQosParam, ref tempValue);
                index = index + 2;
                // The priority words land at offsets 2, 4, 6, 8 and 10, and bytes 12–23 of the new
                // block stay zero.
                Array.Copy(tempValue, 0, tempArr, index, tempValue.Length);

                IParameter scheduleQosParam = config.GetParameter("SchedulePriority");
                GetValueFromModel(scheduleQosParam, ref tempValue);
                index = index + 2;
                Array.Copy(tempValue, 0, tempArr, index, tempValue.Length);

                IParameter highQosParam = config.GetParameter("HighPriority");
                GetValueFromModel(highQosParam, ref tempValue);
                index = index + 2;
                Array.Copy(tempValue, 0, tempArr, index, tempValue.Length);

                IParameter lowQosParam = config.GetParameter("LowPriority");
                GetValueFromModel(lowQosParam, ref tempValue);
                index = index + 2;
                Array.Copy(tempValue, 0, tempArr, index, tempValue.Length);

                IParameter explicitQosParam = config.GetParameter("ExplicitMessage");
                GetValueFromModel(explicitQosParam, ref tempValue);
                index = index + 2;
                Array.Copy(tempValue, 0, tempArr, index, tempValue.Length);
            }
            // If the QOS configuration is missing, the block passed on here is all zeros.
            Data = tempArr;
            Array.Copy(tempArr, Data, 24);
            base.EncodeData(ref datatoEncode);
        }

        /// <summary>
        /// Replaces the caller's array with the attribute's bytes when the parameter and its Value
        /// attribute exist; otherwise the array is left as it was.
        /// </summary>
        private void GetValueFromModel(IParameter param, ref byte[] tempValue)
        {
            if (param != null)
            {
                IExtendedAttribute valueAttribute = param.GetAttribute("Value") as IExtendedAttribute;
                if (valueAttribute != null)
                {
                    tempValue = valueAttribute.AsBytes();
                }
            }
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // The base call comes first because all reads below are from Data.
            base.DecodeData(ref uploadedData, currentUsecase);

            byte[] configFlagByteArr = new byte[2];
            byte[] ePet_QOSByteArr = new byte[2];
            byte[] socketQOSByteArr = new byte[2];
            byte[] assyOutputExplicitQOSByteArr = new byte[2];
            byte[] assyInputExplicitQOSByteArr = new byte[2];
            byte[] botQOSByteArr = new byte[2];
            int index = 0;

            Array.Copy(Data, index, configFlagByteArr, 0, configFlagByteArr.Length);
            index = index + 2;

            Array.Copy(Data, index, ePet_QOSByteArr, 0, ePet_QOSByteArr.Length);
            index = index + 2;

            Array.Copy(Data, index, socketQOSByteArr, 0, socketQOSByteArr.Length);
            index = index + 2;

            Array.Copy(Data, index, assyOutputExplicitQOSByteArr, 0, assyOutputExplicitQOSByteArr.Length);
            index = index + 2;

            Array.Copy(Data, index, assyInputExplicitQOSByteArr, 0, assyInputExplicitQOSByteArr.Length);
            index = index + 2;

            Array.Copy(Data, index, botQOSByteArr, 0, botQOSByteArr.Length);

            BitArray configFlagBits = new BitArray(configFlagByteArr);

            IConfiguration config = GetConfiguration();

            if (config != null)
            {
                IParameter parameter = config.GetParameter("EnableQOS");
                if (parameter != null)
                {
                    IExtendedAttribute valueAttribute = parameter.GetAttribute("Value") as IExtendedAttribute;
                    if (valueAttribute != null)
                    {
                        // A set bit gives Enable and a clear bit gives Disable.
                        UpdateAttributeStringValue(valueAttribute, configFlagBits[qosEnableDisableBitLocation] ? "Enable" : "Disable");
                    }
                }

                IParameter urgentQosParam = config.GetParameter("UrgentPriority");
                // Clearing byte 0 and then reversing makes BitConverter read only the second byte
                // of the word on a little-endian host. Example: the bytes 0x12 0x2F become 0x2F
                // 0x00, which reads as 47.
                ePet_QOSByteArr[0] = 0;
                Array.Reverse(ePet_QOSByteArr);
                UpdateNumericParamToModel(urgentQosParam, BitConverter.ToUInt16(ePet_QOSByteArr, 0));

                IParameter scheduleQosParam = config.GetParameter("SchedulePriority");
                socketQOSByteArr[0] = 0;
                Array.Reverse(socketQOSByteArr);
                UpdateNumericParamToModel(scheduleQosParam, BitConverter.ToUInt16(socketQOSByteArr, 0));

                IParameter highQosParam = config.GetParameter("HighPriority");
                assyOutputExplicitQOSByteArr[0] = 0;
                Array.Reverse(assyOutputExplicitQOSByteArr);
                UpdateNumericParamToModel(highQosParam, BitConverter.ToUInt16(assyOutputExplicitQOSByteArr, 0));

                IParameter lowQosParam = config.GetParameter("LowPriority");
                assyInputExplicitQOSByteArr[0] = 0;
                Array.Reverse(assyInputExplicitQOSByteArr);
                UpdateNumericParamToModel(lowQosParam, BitConverter.ToUInt16(assyInputExplicitQOSByteArr, 0));

                IParameter explicitQosParam = config.GetParameter("ExplicitMessage");
                botQOSByteArr[0] = 0;
                Array.Reverse(botQOSByteArr);
                UpdateNumericParamToModel(explicitQosParam, BitConverter.ToUInt16(botQOSByteArr, 0));
            }
        }
        /// <summary>
        /// Writes the number only when the parameter and its Value attribute both exist; otherwise
        /// nothing changes.
        /// </summary>
        private void UpdateNumericParamToModel(IParameter parameter, ushort paramValue)
        {
            if (parameter != null)
            {
                IExtendedAttribute ValueAttribute = parameter.GetAttribute("Value") as IExtendedAttribute;

                if (ValueAttribute != null)
                {
                    UpdateAttributeValue(ValueAttribute, paramValue);
                }
            }
        }

        /// <summary>
        /// Virtual, so a derived class can read the same layout from a different configuration.
        /// </summary>
        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("QOS");
        }
        #endregion
    }
}

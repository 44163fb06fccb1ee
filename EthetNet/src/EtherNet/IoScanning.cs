using System;
using System.Globalization;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// IO scanning section: the output and input word counts (one byte each, last non-zero slot
    /// + 1), then 32 input and 32 output words, little-endian, taken from the parameters numbered
    /// from StartInputParamNumber and StartOutputParamNumber (P001, P051, P101...) of the input
    /// and output groups. A file whose words differ from the model switches the IO profile to
    /// custom.
    /// </summary>
    public class IoScanning : EtherNetSection
    {
        private const int WORD_COUNT = 32;

        public IoScanning(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        public int StartInputParamNumber { get; protected set; }

        public int StartOutputParamNumber { get; protected set; }

        protected virtual IGroup GetGroup(string groupName)
        {
            if (groupName.Equals("Input"))
                return deviceParametersModel.GetGroup("InPutEmbbededScanningParameters");
            else
                return deviceParametersModel.GetGroup("OutPutEmbbededScanningParameters");
        }

        public virtual void GetCorrectInputAndOutputAddress()
        {
            StartInputParamNumber = 1;
            StartOutputParamNumber = 51;
        }

        public virtual void ChangeIoScanProfile()
        {
            IExtendedAttribute ioScanProfile = deviceParametersModel.GetConfiguration("IOScanningConfiguration").GetParameter("ModbusTCPIOProfile").GetAttribute("Value");
            UpdateAttributeValue(ioScanProfile, "Custom");
        }

        private static IParameter GetParameter(IGroup group, int number)
        {
            return group?.GetParameter("P" + number.ToString("000", CultureInfo.InvariantCulture));
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            GetCorrectInputAndOutputAddress();
            Data[1] = EncodeWords(GetGroup("Input"), StartInputParamNumber, 2);
            Data[0] = EncodeWords(GetGroup("Output"), StartOutputParamNumber, 2 + 2 * WORD_COUNT);
            base.EncodeData(ref datatoEncode);
        }

        /// <summary>
        /// Writes the 32 words at offset and returns the word count: the last non-zero slot + 1.
        /// </summary>
        private byte EncodeWords(IGroup group, int startNumber, int offset)
        {
            int lastUsedSlot = 0;
            for (int slot = 0; slot < WORD_COUNT; slot++)
            {
                IExtendedAttribute value = GetParameter(group, startNumber + slot)?.GetAttribute("Value");
                ushort word = 0;
                if (value != null && ushort.TryParse(value.AsString(), out word) && word != 0)
                {
                    lastUsedSlot = slot;
                }
                Array.Copy(BitConverter.GetBytes(word), 0, Data, offset + 2 * slot, 2);
            }
            return (byte)(lastUsedSlot + 1);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);
            GetCorrectInputAndOutputAddress();

            bool changed = DecodeWords(GetGroup("Input"), StartInputParamNumber, 2);
            changed |= DecodeWords(GetGroup("Output"), StartOutputParamNumber, 2 + 2 * WORD_COUNT);

            if (changed && !"OnlineCompare".Equals(CurrentUsecase))
            {
                ChangeIoScanProfile();
            }
        }

        /// <summary>
        /// Updates the parameters from the 32 words at offset; true when one of them changed.
        /// </summary>
        private bool DecodeWords(IGroup group, int startNumber, int offset)
        {
            bool changed = false;
            for (int slot = 0; slot < WORD_COUNT; slot++)
            {
                IExtendedAttribute value = GetParameter(group, startNumber + slot)?.GetAttribute("Value");
                if (value != null)
                {
                    ushort word = BitConverter.ToUInt16(Data, offset + 2 * slot);
                    changed |= value.AsString() != word.ToString(CultureInfo.InvariantCulture);
                    UpdateAttributeValue(value, word);
                }
            }
            return changed;
        }
    }
}

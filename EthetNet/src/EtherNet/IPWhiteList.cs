/*
 * Maps the white list configuration onto the section's Data block: a control word at bytes 0-1,
 * then ten 42-byte entries starting at byte 2. Encoding patches the flag bits and address fields
 * into Data before the base encoding runs; decoding runs the base decode first and then reads them
 * back out of Data. Parameters absent from the configuration are skipped, so their bytes stay
 * untouched on encode and their parameters stay untouched on decode.
 */
using System;
using System.Collections;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// IP white list section: a control word (bit 0: white list enabled), then ten 42-byte entries,
    /// each an entry word (bit 0: entry enabled) followed by the allowed address as NUL-terminated
    /// ASCII in a 40-byte field.
    /// </summary>
    public class IPWhiteList : EtherNetSection
    {
        private const int ENTRY_COUNT = 10;
        private const int ENTRY_SIZE = 42;
        private const int ADDRESS_FIELD_SIZE = 40;

        public IPWhiteList(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("WhiteListConfiguration");
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                EncodeFlag(configuration, "EnableWhiteList", 0);
                for (int entry = 1; entry <= ENTRY_COUNT; entry++)
                {
                    // Entry n starts at 2 + (n - 1) * 42: entry 3 starts at 86, with its word at
                    // 86-87 and its address at 88-127. Entry 10 ends at byte 421, so Data must
                    // hold at least 422 bytes.
                    int offset = 2 + (entry - 1) * ENTRY_SIZE;
                    EncodeFlag(configuration, "WhiteListEntryEnable" + entry, offset);
                    if (configuration.GetParameter("WhiteListAddress" + entry) != null)
                    {
                        // A fresh zeroed buffer for each entry is copied in whole, so every byte
                        // of the 40-byte field is replaced, not only the bytes the address text
                        // fills.
                        byte[] address = new byte[ADDRESS_FIELD_SIZE];
                        EncodeServerDetails(ref address, configuration, "WhiteListAddress" + entry);
                        Array.Copy(address, 0, Data, offset + 2, address.Length);
                    }
                }
            }

            base.EncodeData(ref datatoEncode);
        }

        private void EncodeFlag(IConfiguration configuration, string parameterId, int offset)
        {
            IExtendedAttribute attribute = configuration.GetParameter(parameterId)?.GetAttribute("Value");
            if (attribute != null)
            {
                // Read-modify-write of the two-byte word: only bit 0 (the lowest bit of the first
                // byte) changes, and the other 15 bits keep their values.
                BitArray flag = new BitArray(new[] { Data[offset], Data[offset + 1] });
                flag[0] = attribute.AsBoolean();
                flag.CopyTo(Data, offset);
            }
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);

            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                DecodeFlag(configuration, "EnableWhiteList", 0);
                for (int entry = 1; entry <= ENTRY_COUNT; entry++)
                {
                    int offset = 2 + (entry - 1) * ENTRY_SIZE;
                    DecodeFlag(configuration, "WhiteListEntryEnable" + entry, offset);
                    if (configuration.GetParameter("WhiteListAddress" + entry) != null)
                    {
                        byte[] address = new byte[ADDRESS_FIELD_SIZE];
                        // Copied out so that DecodeServerDetails gets only this entry's 40-byte
                        // field.
                        Array.Copy(Data, offset + 2, address, 0, address.Length);
                        DecodeServerDetails(ref address, configuration, "WhiteListAddress" + entry);
                    }
                }
            }
        }

        private void DecodeFlag(IConfiguration configuration, string parameterId, int offset)
        {
            IExtendedAttribute attribute = configuration.GetParameter(parameterId)?.GetAttribute("Value");
            if (attribute != null)
            {
                // Only bit 0 of the word's first byte is read; the second byte and the other bits
                // do not affect the flag.
                UpdateAttributeValue(attribute, (Data[offset] & 1) == 1);
            }
        }
    }
}

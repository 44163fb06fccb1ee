/*
 * Converts the SNMP configuration to and from Data: the trap flags in the control word, then eight
 * fixed-size text fields handled one after another. Both directions walk the same two parallel
 * arrays and advance the offset by each field's size, so a field keeps its position even when its
 * parameter is missing. Text conversion goes through EncodeServerDetails and DecodeServerDetails
 * on a buffer of exactly the field's size. Parameters absent from the model leave their bytes as
 * they were.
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
    /// SNMP section: a control word whose bits 0-3 are the cold start, link down, link up and
    /// authentication failure traps, then NUL-terminated ASCII fields: two 40-byte manager
    /// addresses, the 64-byte system name, location and contact, the 16-byte get, set and trap
    /// community names; the last 4 bytes keep what was last read.
    /// </summary>
    public class SNMP : EtherNetSection
    {
        /// <summary>
        /// Each name's index is its bit in the control word: ColdStartTrap is bit 0 and
        /// AuthenticationFailureTrap is bit 3.
        /// </summary>
        private static readonly string[] Traps = { "ColdStartTrap", "LinkDownTrap", "LinkUpTrap", "AuthenticationFailureTrap" };

        /// <summary>
        /// Text fields in block order: parameter id and field size; the first starts at byte 2.
        /// </summary>
        private static readonly string[] TextFields = { "SnmpManager1", "SnmpManager2", "SystemName", "SystemLocation", "SystemContact", "GetCommunityName", "SetCommunityName", "TrapCommunityName" };
        /// <summary>
        /// Must keep the same length and order as TextFields; the fields then start at 2, 42, 82,
        /// 146, 210, 274, 290 and 306, and end at 322.
        /// </summary>
        private static readonly int[] TextFieldSizes = { 40, 40, 64, 64, 64, 16, 16, 16 };

        public SNMP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("SNMP");
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                // Built from the current bytes so bits 4 to 15 survive; a trap without a
                // TrapEnable attribute keeps its last bit.
                BitArray control = new BitArray(new[] { Data[0], Data[1] });
                for (int bit = 0; bit < Traps.Length; bit++)
                {
                    IExtendedAttribute trapEnable = configuration.GetParameter(Traps[bit])?.GetAttribute("TrapEnable");
                    if (trapEnable != null)
                    {
                        control[bit] = trapEnable.AsBoolean();
                    }
                }
                control.CopyTo(Data, 0);

                int offset = 2;
                for (int field = 0; field < TextFields.Length; field++)
                {
                    if (configuration.GetParameter(TextFields[field]) != null)
                    {
                        // A new zero-filled buffer for each field, so any bytes
                        // EncodeServerDetails leaves untouched go out as zeros.
                        byte[] text = new byte[TextFieldSizes[field]];
                        EncodeServerDetails(ref text, configuration, TextFields[field]);
                        Array.Copy(text, 0, Data, offset, text.Length);
                    }
                    offset += TextFieldSizes[field];
                }
            }

            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Called first, so the reads below see Data after the base has handled the uploaded
            // bytes.
            base.DecodeData(ref uploadedData, currentUsecase);

            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                BitArray control = new BitArray(new[] { Data[0], Data[1] });
                for (int bit = 0; bit < Traps.Length; bit++)
                {
                    IExtendedAttribute trapEnable = configuration.GetParameter(Traps[bit])?.GetAttribute("TrapEnable");
                    if (trapEnable != null)
                    {
                        UpdateAttributeValue(trapEnable, control[bit]);
                    }
                }

                int offset = 2;
                for (int field = 0; field < TextFields.Length; field++)
                {
                    if (configuration.GetParameter(TextFields[field]) != null)
                    {
                        // Each field is copied out at its own size before decoding, so the decoder
                        // sees only that field's bytes.
                        byte[] text = new byte[TextFieldSizes[field]];
                        Array.Copy(Data, offset, text, 0, text.Length);
                        DecodeServerDetails(ref text, configuration, TextFields[field]);
                    }
                    offset += TextFieldSizes[field];
                }
            }
        }
    }
}

/*
 * Converts the SNTP configuration to and from Data at three fixed offsets: the enable bit, the two
 * server fields and the polling interval. Encoding writes only the values it can read from the
 * model, leaves the other bytes as they are, and then calls the base. Decoding calls the base
 * first and then updates each parameter that exists. The two private helpers handle the server
 * field copying the same way for both servers.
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
    /// SNTP section: a control word (bit 0: SNTP enabled), the primary and secondary server
    /// addresses as NUL-terminated ASCII in two 64-byte fields, then the polling interval word at
    /// byte 130; the rest of the block keeps what was last read.
    /// </summary>
    public class SNTP : EtherNetSection
    {
        private const int SNTP_ENABLED_BIT = 0;
        private const int SERVER_FIELD_SIZE = 64;
        /// <summary>
        /// The offsets follow from the field size: the primary server at 2, the secondary at 66 and
        /// the polling interval at 130.
        /// </summary>
        private const int PRIMARY_SERVER_OFFSET = 2;
        private const int SECONDARY_SERVER_OFFSET = PRIMARY_SERVER_OFFSET + SERVER_FIELD_SIZE;
        private const int POLLING_INTERVAL_OFFSET = SECONDARY_SERVER_OFFSET + SERVER_FIELD_SIZE;

        public SNTP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("SNTP");
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                IExtendedAttribute enabled = configuration.GetParameter("EnableSNTP")?.GetAttribute("Value");
                if (enabled != null)
                {
                    // Only built when the parameter exists, so without it the control word is not
                    // rewritten at all.
                    BitArray control = new BitArray(new[] { Data[0], Data[1] });
                    control[SNTP_ENABLED_BIT] = enabled.AsBoolean();
                    control.CopyTo(Data, 0);
                }

                EncodeServer(configuration, "SntpPrimaryServer", PRIMARY_SERVER_OFFSET);
                EncodeServer(configuration, "SntpSecondaryServer", SECONDARY_SERVER_OFFSET);

                IExtendedAttribute polling = configuration.GetParameter("PollingInterval")?.GetAttribute("Value");
                ushort pollingInterval;
                // TryParse rejects text that is not a whole number from 0 to 65535, such as "-1"
                // or "70000"; the two bytes then keep their earlier value.
                if (polling != null && ushort.TryParse(polling.AsString(), out pollingInterval))
                {
                    // BitConverter uses the host's byte order, as does the ToUInt16 that reads it
                    // back; on a little-endian host 300 is written as 2C 01.
                    Array.Copy(BitConverter.GetBytes(pollingInterval), 0, Data, POLLING_INTERVAL_OFFSET, 2);
                }
            }

            base.EncodeData(ref datatoEncode);
        }

        /// <summary>
        /// Skips a parameter the model lacks; otherwise the whole 64-byte field is overwritten from
        /// a zeroed buffer, so bytes the conversion leaves alone are sent as zeros.
        /// </summary>
        private void EncodeServer(IConfiguration configuration, string parameterId, int offset)
        {
            if (configuration.GetParameter(parameterId) != null)
            {
                byte[] server = new byte[SERVER_FIELD_SIZE];
                EncodeServerDetails(ref server, configuration, parameterId);
                Array.Copy(server, 0, Data, offset, server.Length);
            }
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            // Called first; everything below reads Data after the base has handled the upload.
            base.DecodeData(ref uploadedData, currentUsecase);

            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                IExtendedAttribute enabled = configuration.GetParameter("EnableSNTP")?.GetAttribute("Value");
                if (enabled != null)
                {
                    UpdateAttributeValue(enabled, new BitArray(new[] { Data[0], Data[1] })[SNTP_ENABLED_BIT]);
                }

                DecodeServer(configuration, "SntpPrimaryServer", PRIMARY_SERVER_OFFSET);
                DecodeServer(configuration, "SntpSecondaryServer", SECONDARY_SERVER_OFFSET);

                IExtendedAttribute polling = configuration.GetParameter("PollingInterval")?.GetAttribute("Value");
                if (polling != null)
                {
                    // Reads bytes 130 and 131 in host byte order, e.g. 2C 01 gives 300 on a
                    // little-endian host.
                    UpdateAttributeValue(polling, BitConverter.ToUInt16(Data, POLLING_INTERVAL_OFFSET));
                }
            }
        }

        private void DecodeServer(IConfiguration configuration, string parameterId, int offset)
        {
            if (configuration.GetParameter(parameterId) != null)
            {
                byte[] server = new byte[SERVER_FIELD_SIZE];
                Array.Copy(Data, offset, server, 0, server.Length);
                DecodeServerDetails(ref server, configuration, parameterId);
            }
        }
    }
}

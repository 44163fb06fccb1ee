/*
 * Moves the IP address assignment mode between a 16-bit word at bytes 0-1 of the section's Data
 * block and a parameter of the RAM configuration. Encoding writes the word into Data and then
 * calls the base encoding; decoding calls the base decode first and only then reads the word from
 * Data.
 */
using System;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// IP address management section: the address assignment mode word (the same parameter the
    /// internet protocol section carries); the rest of the block keeps what was last read.
    /// </summary>
    public class IPAM : EtherNetSection
    {
        public IPAM(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        /// <summary>
        /// Virtual, so a derived section can take the mode from another configuration or parameter
        /// id.
        /// </summary>
        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("RAM");
        }

        protected virtual string GetIPAddressAssignmentModeParameterId()
        {
            return "IM00";
        }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            IExtendedAttribute mode = GetConfiguration()?.GetParameter(GetIPAddressAssignmentModeParameterId())?.GetAttribute("Value");
            if (mode != null)
            {
                // Two bytes in BitConverter's machine order (little-endian on usual hardware);
                // Convert.ToInt16 throws for a value outside -32768..32767. A missing
                // configuration or parameter leaves bytes 0-1 unchanged.
                Array.Copy(BitConverter.GetBytes(Convert.ToInt16(mode.AsObject())), 0, Data, 0, 2);
            }

            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);

            IExtendedAttribute mode = GetConfiguration()?.GetParameter(GetIPAddressAssignmentModeParameterId())?.GetAttribute("Value");
            if (mode != null)
            {
                // Signed read of the same two bytes, so a stored 0xFFFF comes back as -1.
                UpdateAttributeValue(mode, BitConverter.ToInt16(Data, 0));
            }
        }
    }
}

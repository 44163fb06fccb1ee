/*
 * Converts between the section's Data block and the IP settings in the RAM configuration: a 16-bit
 * mode word at bytes 0-1, then three four-byte addresses, each stored as four per-octet
 * parameters. Encoding writes these into Data and then calls the base encoding; decoding calls the
 * base decode first and then reads Data. During an online compare the addresses are not written
 * back to the octet parameters; their dotted text goes to the GenericInformation parameters
 * instead, while the mode parameter is updated in both cases.
 */
using System;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace EtherNet
{
    /// <summary>
    /// Internet protocol section: the IP mode word, then the address, subnet mask and gateway
    /// octets (bytes 2-5, 6-9, 10-13); the rest of the block keeps what was last read.
    /// </summary>
    public class InternetProtocol : EtherNetSection
    {
        /// <summary>
        /// Byte offsets of the three four-byte address fields; each follows the previous one
        /// directly.
        /// </summary>
        private const int IP_ADDRESS_OFFSET = 2;
        private const int SUBNET_MASK_OFFSET = 6;
        private const int GATEWAY_OFFSET = 10;

        public InternetProtocol(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        /// <summary>
        /// Holds the mode and the octet parameters.
        /// </summary>
        protected virtual IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("RAM");
        }

        /// <summary>
        /// Holds the dotted text parameters the online compare sets its result on.
        /// </summary>
        protected virtual IConfiguration GetEthernetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformation");
        }

        /// <summary>
        /// Octet parameter prefixes: prefix + 1..4.
        /// </summary>
        protected virtual string GetIpAddressParameterId()
        {
            // Prefix "IC0" gives the parameters IC01 to IC04, one per octet in reading order.
            return "IC0";
        }

        protected virtual string GetIpSubNetParameterId()
        {
            return "IM0";
        }

        protected virtual string GetIpGatewayParameterId()
        {
            return "IG0";
        }

        protected virtual string GetIpModeParameterId()
        {
            return "IM00";
        }

        /// <summary>
        /// Parameter ids in the GenericInformation configuration that receive the compared dotted
        /// text; virtual so a derived section can rename them.
        /// </summary>
        protected virtual string IpAddress { get { return "InterfaceIpAddress"; } }

        protected virtual string SubnetMask { get { return "InterfaceSubnetMask"; } }

        protected virtual string Gateway { get { return "InterfaceGateway"; } }

        public override void EncodeData(ref byte[] datatoEncode)
        {
            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                IExtendedAttribute mode = configuration.GetParameter(GetIpModeParameterId())?.GetAttribute("Value");
                if (mode != null)
                {
                    // Same two-byte mode encoding as the IPAM section: BitConverter order, and
                    // Convert.ToInt16 throws outside the Int16 range.
                    Array.Copy(BitConverter.GetBytes(Convert.ToInt16(mode.AsObject())), 0, Data, 0, 2);
                }
                // An octet text that does not parse as a byte from 0 to 255 leaves that byte as it
                // was.
                AddressField.Encode(configuration, GetIpAddressParameterId(), Data, IP_ADDRESS_OFFSET);
                AddressField.Encode(configuration, GetIpSubNetParameterId(), Data, SUBNET_MASK_OFFSET);
                AddressField.Encode(configuration, GetIpGatewayParameterId(), Data, GATEWAY_OFFSET);
            }

            base.EncodeData(ref datatoEncode);
        }

        public override void DecodeData(ref byte[] uploadedData, string currentUsecase)
        {
            base.DecodeData(ref uploadedData, currentUsecase);

            IConfiguration configuration = GetConfiguration();
            if (configuration != null)
            {
                IExtendedAttribute mode = configuration.GetParameter(GetIpModeParameterId())?.GetAttribute("Value");
                if (mode != null)
                {
                    UpdateAttributeValue(mode, BitConverter.ToInt16(Data, 0));
                }

                // The choice depends on the CurrentUsecase property, not on the currentUsecase
                // argument.
                if ("OnlineCompare".Equals(CurrentUsecase))
                {
                    IConfiguration ethernetConfiguration = GetEthernetConfiguration();
                    if (ethernetConfiguration != null)
                    {
                        AddressField.Compare(this, ethernetConfiguration, IpAddress, Data, IP_ADDRESS_OFFSET);
                        AddressField.Compare(this, ethernetConfiguration, SubnetMask, Data, SUBNET_MASK_OFFSET);
                        AddressField.Compare(this, ethernetConfiguration, Gateway, Data, GATEWAY_OFFSET);
                    }
                }
                else
                {
                    AddressField.Decode(this, configuration, GetIpAddressParameterId(), Data, IP_ADDRESS_OFFSET);
                    AddressField.Decode(this, configuration, GetIpSubNetParameterId(), Data, SUBNET_MASK_OFFSET);
                    AddressField.Decode(this, configuration, GetIpGatewayParameterId(), Data, GATEWAY_OFFSET);
                }
            }
        }
    }
}

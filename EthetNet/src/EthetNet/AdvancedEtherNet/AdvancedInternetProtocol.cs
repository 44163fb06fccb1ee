/*
 * Gives InternetProtocol the advanced layout: a 182-byte buffer, the advanced header and data
 * offsets, the GenericInformationAdvanced configuration, and the ids of the address, subnet,
 * gateway and mode parameters. It also renames the three address properties with an Adv suffix.
 * The base class does the actual packing and unpacking using these values.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using KernelInterfaces.Techno;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedInternetProtocol : InternetProtocol
    {
        #region PUBLIC PROPERTIES

        public AdvancedInternetProtocol(IModel deviceParametersModel,
                                 EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }

        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Allocated the first time it is read and then reused, so all operations share these 182
        /// bytes.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[182];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.InternetProtocol_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.InternetProtocol_Advanced_DataIndex; }
        }

        protected override IConfiguration GetEthernetConfiguration()
        {
            // AdvancedDeviceName reads the same configuration.
            return deviceParametersModel.GetConfiguration("GenericInformationAdvanced");
        }

        /// <summary>
        /// IC1, IM1 and IG1 are the ids for address, subnet mask and gateway in this profile.
        /// Changing one of them changes where InternetProtocol reads that value.
        /// </summary>
        protected override string GetIpAddressParameterId()
        {
            return "IC1";
        }

        protected override string GetIpSubNetParameterId()
        {
            return "IM1";
        }

        protected override string GetIpGatewayParameterId()
        {
            return "IG1";
        }

        /// <summary>
        /// AdvancedIPAM returns this same id for its assignment mode.
        /// </summary>
        protected override string GetIpModeParameterId()
        {
            return "IM10";
        }

        //Couldn't use InterfaceIpAddress,InterfaceSubnetMask and InterfaceGateway as it present in advance
        //and modbus tcp. Same parameter ids been used in 2 sections. So to differentiate added with suffix
        protected override string IpAddress
        {
            get { return "IpAddressAdv"; }
        }

        protected override string SubnetMask
        {
            get { return "SubnetMaskAdv"; }
        }

        protected override string Gateway
        {
            get { return "GatewayAdv"; }
        }
        #endregion
    }
}

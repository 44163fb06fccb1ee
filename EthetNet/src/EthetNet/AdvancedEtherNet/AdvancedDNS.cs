/*
 * Supplies the advanced variant of the DNS section: an 82-byte buffer, its own header and data
 * offsets in the configuration image, and the AdvanceDNS configuration as the parameter source.
 * During the OnlineCompare use case the two DNS server name properties return Adv-suffixed names.
 * In every other use case they defer to DNS.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedDNS : DNS
    {
        #region PUBLIC FUNCTIONS
        public AdvancedDNS(IModel deviceParametersModel,
                           EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Allocated lazily on the first read and then reused, so every call works on the same 82
        /// bytes.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[82];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.DNS_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.DNS_Advanced_DataIndex; }
        }

        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("AdvanceDNS");
        }

        protected override string PreferredDNSServer
        {
            get
            {
                // The literal is the receiver of Equals, so a null CurrentUsecase falls through to
                // the base name instead of throwing. The match is case-sensitive.
                if ("OnlineCompare".Equals(CurrentUsecase))
                {
                    return "PreferredDNSServerAdv";
                }
                else
                {
                    return base.PreferredDNSServer;
                }
            }
        }

        protected override string AlternateDNSServer
        {
            get
            {
                // Follows the same rule as PreferredDNSServer: only the exact use case
                // OnlineCompare yields the Adv-suffixed name.
                if ("OnlineCompare".Equals(CurrentUsecase))
                {
                    return "AlternateDNSServerAdv";
                }
                else
                {
                    return base.AlternateDNSServer;
                }
            }
        }
        #endregion
    }
}

/*
 * Fixes the buffer size and the header and data offsets of the DNS section in the Basic layout,
 * reusing the DNS base class for everything else.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicDNS : EtherNet.DNS
    {
        public BasicDNS(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // Allocated only while _data is null; 82 is the same gap both constants
                    // classes leave between DNS_Basic_DataIndex and SNTP_Basic_DataIndex.
                    _data = new byte[82];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.DNS_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.DNS_Basic_DataIndex; }
        }
    }
}

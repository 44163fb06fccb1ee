/*
 * Sets the buffer size and offsets for the IPAM section of the Basic layout, inheriting the rest
 * from the IPAM base class.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicIPAM : EtherNet.IPAM
    {
        public BasicIPAM(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 66 bytes, matching the step from IPAM_Basic_DataIndex to
                    // TCPUDP_Basic_DataIndex; keep the two in step when editing either.
                    _data = new byte[66];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.IPAM_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.IPAM_Basic_DataIndex; }
        }
    }
}

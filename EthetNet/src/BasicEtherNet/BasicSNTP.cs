/*
 * Sets the buffer size and offsets of the SNTP section in the Basic layout, leaving other
 * behaviour to the SNTP base class.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicSNTP : EtherNet.SNTP
    {
        public BasicSNTP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 144 bytes, the gap the constants leave before
                    // InternetProtocol_Basic_DataIndex; V3 places this data from 752 up to 896.
                    _data = new byte[144];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.SNTP_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.SNTP_Basic_DataIndex; }
        }
    }
}

/*
 * Gives the DeviceName section of the Basic layout its buffer size and its header and data
 * offsets; all other behaviour comes from the DeviceName base class.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicDeviceName : EtherNet.DeviceName
    {
        public BasicDeviceName(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 64 bytes, the gap the constants place between DeviceName_Basic_DataIndex and
                    // IPAM_Basic_DataIndex; the array is zero-filled and kept after the first
                    // read.
                    _data = new byte[64];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return (EtherNetConfConstants.DeviceName_Basic_HeaderIndex); }
        }

        protected override ushort DataIndex
        {
            get { return (EtherNetConfConstants.DeviceName_Basic_DataIndex); }
        }
    }
}

/*
 * Sets the buffer size and the header and data offsets for the master IP section of the Basic
 * layout.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicMasterIP : EtherNet.MasterIP
    {
        public BasicMasterIP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 20 bytes, the size the constants reserve between MasterIP_Basic_DataIndex
                    // and StormProtection_Basic_DataIndex; in V2 that data sits from 592 up to
                    // 612.
                    _data = new byte[20];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.MasterIP_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.MasterIP_Basic_DataIndex; }
        }
    }
}

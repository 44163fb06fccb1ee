/*
 * Sets the buffer size and the header and data offsets for the IP white list section of the Basic
 * layout.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicIPWhiteList : EtherNet.IPWhiteList
    {
        public BasicIPWhiteList(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 422 bytes, equal to the gap between IPWhiteList_Basic_DataIndex and
                    // IoScanParam_Basic_DataIndex; in V3 this data runs from 1704 up to 2126.
                    _data = new byte[422];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.IPWhiteList_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.IPWhiteList_Basic_DataIndex; }
        }
    }
}

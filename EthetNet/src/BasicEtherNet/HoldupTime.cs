/*
 * Defines the Basic layout's holdup time section directly on EtherNetSection, with a small buffer
 * and offsets from the constants.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class HoldupTime : EtherNet.EtherNetSection
    {
        public HoldupTime(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 2 bytes, the step the constants leave before IPWhiteList_Basic_DataIndex; in
                    // V3 the header is at 498 and the data at 1702.
                    _data = new byte[2];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.HoldupTime_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.HoldupTime_Basic_DataIndex; }
        }
    }
}

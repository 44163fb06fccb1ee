/*
 * Defines the Basic layout's device control section directly on EtherNetSection, with a small
 * buffer and offsets from the constants.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class DeviceControl : EtherNet.EtherNetSection
    {
        public DeviceControl(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 2 bytes, matching the step to DeviceName_Basic_DataIndex; V2 puts this data
                    // at 1022 and its header at 238.
                    _data = new byte[2];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.DeviceControl_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.DeviceControl_Basic_DataIndex; }
        }
    }
}

/*
 * Describes the ACL section of the Basic layout by fixing its buffer size and taking its header
 * and data offsets from the injected constants object; all other behaviour is inherited from
 * EtherNetSection.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicACL : EtherNet.EtherNetSection
    {
        public BasicACL(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // Zero-filled 130 bytes; in the V3 layout ACL data starts at 2256, so this
                    // block ends at 2386, the value V3 sets as FileHeader_Length.
                    _data = new byte[130];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.ACL_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.ACL_Basic_DataIndex; }
        }
    }
}

/*
 * Sizes and places the 130-byte ACL block of the advanced layout at the ACL_Advanced header and
 * data offsets. Encoding and decoding are inherited unchanged from EtherNetSection.
 */
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using EtherNet;

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedACL : EtherNetSection
    {
        public AdvancedACL(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // Allocated on first access and then reused, so every later read and write
                    // works on the same 130 bytes. This matches the 0x82 step after
                    // ACL_Advanced_DataIndex in EtherNetConfConstantsV4.
                    _data = new byte[130];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get
            {
                return EtherNetConfConstants.ACL_Advanced_HeaderIndex;
            }
        }

        protected override ushort DataIndex
        {
            get
            {
                return EtherNetConfConstants.ACL_Advanced_DataIndex;
            }
        }
    }
}

/*
 * Specialises the StormProtection base class for the Basic layout; because this class reuses the
 * same simple name, the base is written with its EtherNet qualifier.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class StormProtection : EtherNet.StormProtection
    {
        public StormProtection(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 2 bytes, matching the step to DNS_Basic_DataIndex; in V2 this data sits at
                    // 612 and its header at 102.
                    _data = new byte[2];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.StormProtection_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.StormProtection_Basic_DataIndex; }
        }
    }
}

/*
 * Defines the protocol options section, the first section of the Basic layout, as a plain
 * EtherNetSection with a 2-byte buffer and offsets supplied by the constants.
 */
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using EthetNet;

namespace BasicEtherNet
{
    public class ProtcolOptions : EtherNet.EtherNetSection
    {
        private const ushort ProtocolOptions = 0;

        public ProtcolOptions(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // Matches the step from ProtocolOption_Basic_DataIndex to
                    // SwitchControl_Basic_DataIndex; V2 gives header 0 and data 578, and V3 gives
                    // header 56 and data 634.
                    _data = new byte[2];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.ProtocolOption_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.ProtocolOption_Basic_DataIndex; }
        }
    }
}

/*
 * Binds the FDR section of the Basic layout to a fixed-size buffer and to the FDR header and data
 * offsets from the constants object.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicFDR : EtherNet.FDR
    {
        public BasicFDR(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 132 bytes, matching the step from FDR_Basic_DataIndex to
                    // SNMP_Basic_DataIndex; later reads return this array unless _data is reset.
                    _data = new byte[132];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.FDR_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.FDR_Basic_DataIndex; }
        }
    }
}

/*
 * Binds the FDRV2 synchronization-bit handling to the basic layout: a 132-byte buffer placed at
 * the FDR_Basic header and data offsets, with all encode and decode logic inherited.
 */
using EtherNet;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace EthetNet.BasicEtherNet
{
    public class BasicFDRV2 : FDRV2
    {
        public BasicFDRV2(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {

        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // Created lazily and kept. The 132 bytes equal the 0x84 step from
                    // FDR_Basic_DataIndex to SNMP_Basic_DataIndex in EtherNetConfConstantsV4.
                    _data = new byte[132];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get
            {
                return EtherNetConfConstants.FDR_Basic_HeaderIndex;
            }
        }

        protected override ushort DataIndex
        {
            get
            {
                return EtherNetConfConstants.FDR_Basic_DataIndex;
            }
        }
    }
}

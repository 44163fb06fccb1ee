/*
 * Defines the 24-byte LLDP section of the Advanced image by its buffer size and its header and
 * data indexes. It has no encode or decode override, so the EtherNetSection base handles these
 * bytes as it does for any section.
 */
using EtherNet;
using ParametersManager.Valorizations.Model;
using System;

namespace EthetNet.AdvancedEtherNet
{
    public class LLDP : EtherNetSection
    {
        public LLDP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[24];
                }
                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.LLDP_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.LLDP_Advanced_DataIndex;
    }
}

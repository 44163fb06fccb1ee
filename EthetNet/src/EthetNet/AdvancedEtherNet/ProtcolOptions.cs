/*
 * Defines the 2-byte protocol options section of the Advanced image through its lazily created
 * buffer and its header and data indexes. Encoding and decoding come unchanged from
 * EtherNetSection, since neither is overridden.
 */
using EtherNet;
using ParametersManager.Valorizations.Model;
using System;

namespace EthetNet.AdvancedEtherNet
{
    public class ProtcolOptions : EtherNetSection
    {
        public ProtcolOptions(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[2];
                }
                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.ProtocolOption_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.ProtocolOption_Advanced_DataIndex;
    }
}

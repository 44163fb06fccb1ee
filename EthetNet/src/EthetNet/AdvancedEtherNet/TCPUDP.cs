/*
 * Defines the 34-byte TCP/UDP section of the Advanced image by its lazily created buffer and its
 * header and data indexes. All encoding and decoding comes from EtherNetSection, since neither is
 * overridden.
 */
using EtherNet;
using ParametersManager.Valorizations.Model;
using System;

namespace EthetNet.AdvancedEtherNet
{
    public class TCPUDP : EtherNetSection
    {
        public TCPUDP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[34];
                }
                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.TCPUDP_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.TCPUDP_Advanced_DataIndex;
    }
}

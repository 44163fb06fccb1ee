/*
 * Reuses the inherited SNMP encoding against the Advanced section of the image: a 326-byte buffer,
 * the SNMP_Advanced header and data indexes, and parameters from the SNMPAdvanced configuration.
 */
using EtherNet;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using System;

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedSNMP : SNMP
    {
        public AdvancedSNMP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        /// <summary>
        /// Lazily created, then kept for the life of the object, so successive encode and decode
        /// calls overwrite the same 326 bytes.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[326];
                }

                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.SNMP_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.SNMP_Advanced_DataIndex;
        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("SNMPAdvanced");
        }
    }
}

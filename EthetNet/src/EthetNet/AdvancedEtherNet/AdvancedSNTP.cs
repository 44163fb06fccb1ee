/*
 * Reuses the inherited SNTP encoding against the Advanced section of the image: a 144-byte buffer,
 * the SNTP_Advanced header and data indexes, and parameters from the SNTPAdvanced configuration.
 */
using EtherNet;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using System;

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedSNTP : SNTP
    {
        public AdvancedSNTP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        /// <summary>
        /// Lazily created, then kept for the life of the object, so successive encode and decode
        /// calls overwrite the same 144 bytes.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[144];
                }

                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.SNTP_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.SNTP_Advanced_DataIndex;
        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("SNTPAdvanced");
        }
    }
}

/*
 * Reuses the inherited StormProtection encoding for the Advanced image. It uses a 2-byte buffer
 * created on first access, the StormProtection_Advanced header and data indexes, and the
 * GenericInformationAdvanced configuration.
 */
using EtherNet;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using System;

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedStormProtection : StormProtection
    {
        public AdvancedStormProtection(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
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
        protected override UInt16 HeaderIndex => EtherNetConfConstants.StormProtection_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.StormProtection_Advanced_DataIndex;
        /// <summary>
        /// Shares GenericInformationAdvanced with AdvancedMasterIP and AdvancedSwitchControl, so
        /// all three sections read from and write to one parameter set.
        /// </summary>
        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformationAdvanced");
        }
    }
}

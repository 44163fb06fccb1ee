/*
 * Adapts the MasterIP section to the Advanced layout: a 20-byte buffer, the Advanced indexes and
 * the GenericInformationAdvanced configuration, which AdvancedSwitchControl and
 * AdvancedStormProtection also read. The three master address name properties switch to
 * Adv-suffixed parameter names only in the OnlineCompare use case.
 */
using EtherNet;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using System;
using ParametersManager.Valorizations.Parameters;

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedMasterIP : MasterIP
    {
        public AdvancedMasterIP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[20];
                }

                return _data;
            }
        }

        protected override UInt16 HeaderIndex => EtherNetConfConstants.MasterIP_Advanced_HeaderIndex;

        protected override UInt16 DataIndex => EtherNetConfConstants.MasterIP_Advanced_DataIndex;

        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformationAdvanced");
        }
        /// <summary>
        /// The comparison starts from the literal and is case-sensitive, so a null CurrentUsecase
        /// simply falls through to the base name. The same rule holds for Master2IPAddress and
        /// Master3IPAddress.
        /// </summary>
        protected override string Master1IPAddress {
            get
            {
                // Only the exact string OnlineCompare selects the alternate name; every other use
                // case gets the name the MasterIP base returns.
                if ("OnlineCompare".Equals(CurrentUsecase))
                {
                    return "Master1IPAddressAdv";
                }
                
                return base.Master1IPAddress;
            }
        }
        protected override string Master2IPAddress {
            get
            {
                if ("OnlineCompare".Equals(CurrentUsecase))
                {
                    return "Master2IPAddressAdv";
                }
                
                return base.Master2IPAddress;
            }
        }
        protected override string Master3IPAddress {
            get
            {
                if ("OnlineCompare".Equals(CurrentUsecase))
                {
                    return "Master3IPAddressAdv";
                }
                
                return base.Master3IPAddress;
            }
        }
    }


}

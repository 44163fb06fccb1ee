/*
 * Keeps the inherited IPWhiteList encode and decode logic but points it at a 422-byte buffer, the
 * Advanced header and data indexes of the image, and the AdvanceWhiteListConfiguration parameter
 * set.
 */
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using System;
using EtherNet;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedIPWhiteList : IPWhiteList
    {
        public AdvancedIPWhiteList(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }
        /// <summary>
        /// Created once on first access and reused afterwards, so each encode or decode works on
        /// the same 422 bytes.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[422];
                }

                return _data;
            }
        }
        protected override UInt16 HeaderIndex => EtherNetConfConstants.IPWhiteList_Advanced_HeaderIndex;
        protected override UInt16 DataIndex => EtherNetConfConstants.IPWhiteList_Advanced_DataIndex;
        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("AdvanceWhiteListConfiguration");
        }

    }
}

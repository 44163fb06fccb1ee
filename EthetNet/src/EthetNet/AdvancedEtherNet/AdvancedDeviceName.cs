/*
 * Points the device name section at its advanced layout: a 64-byte buffer, the advanced header and
 * data offsets, and the GenericInformationAdvanced configuration. Everything else is left to
 * DeviceName.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedDeviceName : DeviceName
    {
        #region PUBLIC FUNCTIONS
        public AdvancedDeviceName(IModel deviceParametersModel,
                          EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Created on first access and reused afterwards. The 64-byte length fixes how many bytes
        /// this section occupies in the image.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[64];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.DeviceName_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.DeviceName_Advanced_DataIndex; }
        }

        /// <summary>
        /// AdvancedInternetProtocol reads this same configuration, so device name and IP settings
        /// come from one place.
        /// </summary>
        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("GenericInformationAdvanced");
        }
        #endregion
    }

}

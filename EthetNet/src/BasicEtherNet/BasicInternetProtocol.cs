/*
 * Sets the buffer size and offsets for the Basic InternetProtocol section and redirects where its
 * parameter values come from by overriding the configuration lookup.
 */
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicInternetProtocol : EtherNet.InternetProtocol
    {
        public BasicInternetProtocol(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 182 bytes, the step the constants use from InternetProtocol_Basic_DataIndex
                    // to DeviceControl_Basic_DataIndex.
                    _data = new byte[182];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.InternetProtocol_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.InternetProtocol_Basic_DataIndex; }
        }

        /// <summary>
        /// Returns the model's configuration named "RAM", replacing the base class's choice for
        /// this section only.
        /// </summary>
        protected override IConfiguration GetConfiguration()
        {
            return deviceParametersModel.GetConfiguration("RAM");
        }
    }
}

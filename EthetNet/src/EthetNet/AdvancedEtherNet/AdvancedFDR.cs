/*
 * Reuses the FDRV2 logic for the advanced profile. It changes only the buffer size, the header and
 * data offsets, and the configuration the parameters are read from.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.Valorizations.Attributes;
using KernelInterfaces.Techno;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedFDR : FDRV2
    {
        #region PUBLIC FUNCTIONS
        public AdvancedFDR(IModel deviceParametersModel,
                          EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }

        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// 132 bytes, allocated on the first read and kept. Every later encode or decode works on
        /// this same array.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[132];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.FDR_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.FDR_Advanced_DataIndex; }
        }

        protected override IConfiguration GetConfiguration()
        {
            // Makes AdvanceFDRConfiguration the source for every value FDRV2 reads or writes
            // through GetConfiguration.
            return deviceParametersModel.GetConfiguration("AdvanceFDRConfiguration");
        }

        #endregion
    }
}

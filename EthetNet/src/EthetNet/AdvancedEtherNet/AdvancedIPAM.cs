/*
 * Adapts the IPAM section to the advanced profile with a 66-byte buffer, the advanced header and
 * data offsets, and a different parameter id for the address assignment mode.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Model;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class AdvancedIPAM : IPAM
    {
        #region PUBLIC FUNCTIONS
        public AdvancedIPAM(IModel deviceParametersModel,
                            EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// Allocated once on first read; every later call returns the same 66-byte array.
        /// </summary>
        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    _data = new byte[66];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.IPAM_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.IPAM_Advanced_DataIndex; }
        }

        /// <summary>
        /// AdvancedInternetProtocol returns the same id for its IP mode, so both sections refer to
        /// one parameter.
        /// </summary>
        protected override string GetIPAddressAssignmentModeParameterId()
        {
            return "IM10";
        }
        #endregion
    }
}

/*
 * Defines the advanced device control section as a 2-byte block at its own header and data
 * offsets. Encoding and decoding are left to EtherNetSection.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Attributes;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class DeviceControl : EtherNetSection
    {
        #region PUBLIC FUNCTIONS
        public DeviceControl(IModel deviceParametersModel,
                                       EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// One 16-bit word, allocated on first access and reused by every later call.
        /// </summary>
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

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.DeviceControl_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.DeviceControl_Advanced_DataIndex; }
        }

        #endregion
    }
}

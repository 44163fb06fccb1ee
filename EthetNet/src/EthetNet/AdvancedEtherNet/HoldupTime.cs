/*
 * Defines the advanced hold-up time section as a 2-byte block at its own header and data offsets;
 * EtherNetSection does the encoding and decoding.
 */
#region USING DIRECTIVES
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;
using EtherNet;
#endregion

namespace EthetNet.AdvancedEtherNet
{
    public class HoldupTime : EtherNetSection
    {
        #region PUBLIC FUNCTIONS

        public HoldupTime(IModel deviceParametersModel,
                          EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {

        }
        #endregion

        #region PROTECTED PROPERTIES
        /// <summary>
        /// A single 16-bit value. The array is allocated on first read, and the same instance is
        /// returned afterwards.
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
            get { return EtherNetConfConstants.HoldupTime_Advanced_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.HoldupTime_Advanced_DataIndex; }
        }
        #endregion
    }
}

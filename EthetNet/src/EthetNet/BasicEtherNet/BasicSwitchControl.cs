/*
 * Adapts SwitchControl to the basic layout, whose switch block is 12 bytes at the
 * SwitchControl_Basic offsets. Before encoding, it refreshes its buffer from the whole file image.
 * The base class then edits the rate bits in bytes 10 and 11 on top of the current content rather
 * than on a stale or zeroed buffer.
 */
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using EthetNet.EtherNet;
using System;

namespace EthetNet.BasicEtherNet
{
    public class BasicSwitchControl : SwitchControl
    {
        #region Constructor
        public BasicSwitchControl(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants) : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        #endregion Constructor

        #region Private or Protected Methods

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // Twelve bytes is the 0xC step from SwitchControl_Basic_DataIndex to
                    // MasterIP_Basic_DataIndex, and it covers the Data[10..11] word the base class
                    // edits.
                    _data = new byte[12];
                }
                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get
            {
                return EtherNetConfConstants.SwitchControl_Basic_HeaderIndex;
            }
        }

        protected override ushort DataIndex
        {
            get
            {
                return EtherNetConfConstants.SwitchControl_Basic_DataIndex;
            }
        }

        #endregion Private or Protected Methods

        #region Public Methods

        public override void EncodeData(ref byte[] datatoEncode)
        {
            // Copies Data.Length (12) bytes starting at DataIndex. datatoEncode must reach at
            // least DataIndex + 12, or Array.Copy throws.
            Array.Copy(datatoEncode, DataIndex, Data, 0, Data.Length);
            base.EncodeData(ref datatoEncode);
        }
        #endregion Public Methods
    }
}

/*
 * Sets the buffer size and offsets of the SNMP section in the Basic layout, leaving other
 * behaviour to the SNMP base class.
 */
using ParametersManager.Valorizations.Model;
using EthetNet;

namespace BasicEtherNet
{
    public class BasicSNMP : EtherNet.SNMP
    {
        public BasicSNMP(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 326 bytes, matching the step from SNMP_Basic_DataIndex to
                    // HoldupTime_Basic_DataIndex; keep both in step when editing.
                    _data = new byte[326];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.SNMP_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.SNMP_Basic_DataIndex; }
        }
    }
}

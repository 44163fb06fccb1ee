/*
 * Sets the size and offsets of the Basic layout's I/O scanning section and adapts the base class
 * to the model. Input and output parameters come from two named groups, and the start parameter
 * numbers are fixed. A profile change writes "Custom" into the Modbus TCP profile attribute.
 */
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using EthetNet;
using System;

namespace BasicEtherNet
{
    public class BasicIoScanning : EtherNet.IoScanning
    {
        public BasicIoScanning(IModel deviceParametersModel, EtherNetConfConstants etherNetConfConstants)
            : base(deviceParametersModel, etherNetConfConstants)
        {
        }

        protected override byte[] Data
        {
            get
            {
                if (_data == null)
                {
                    // 130 bytes, equal to the step from IoScanParam_Basic_DataIndex to
                    // ACL_Basic_DataIndex.
                    _data = new byte[130];
                }

                return _data;
            }
        }

        protected override ushort HeaderIndex
        {
            get { return EtherNetConfConstants.IoScanParam_Basic_HeaderIndex; }
        }

        protected override ushort DataIndex
        {
            get { return EtherNetConfConstants.IoScanParam_Basic_DataIndex; }
        }

        protected override IGroup GetGroup(string groupName)
        {
            // Exact, case-sensitive match: only "Input" selects the input group, and any other
            // name, such as "input" or "Output", selects the output group; a null name throws.
            if (groupName.Equals("Input"))
                return deviceParametersModel.GetGroup("InPutEmbbededScanningParameters");
            else
                return deviceParametersModel.GetGroup("OutPutEmbbededScanningParameters");
        }

        public override void GetCorrectInputAndOutputAddress()
        {
            // Fixed start numbers set on every call, whatever the model holds: inputs begin at 1
            // and outputs at 51.
            this.StartInputParamNumber = 1;
            this.StartOutputParamNumber = 51;
        }

        public override void ChangeIoScanProfile()
        {
            // Walks configuration, parameter and attribute by name, so each name must match the
            // model exactly.
            IExtendedAttribute ioScanProfile = deviceParametersModel.GetConfiguration("IOScanningConfiguration").GetParameter("ModbusTCPIOProfile").GetAttribute("Value");
            UpdateAttributeValue(ioScanProfile, "Custom");
        }
    }
}

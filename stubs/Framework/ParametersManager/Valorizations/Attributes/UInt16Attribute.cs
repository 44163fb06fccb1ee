// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type is
// UInt16 (Modbus addresses, counters), with its value as a ushort.
using System;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class UInt16Attribute : AttributeElement
    {
        public UInt16Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public ushort Value
        {
            get { return Convert.ToUInt16(AsObject() ?? 0); }
            set { ChangeFrom(this, value); }
        }
    }
}

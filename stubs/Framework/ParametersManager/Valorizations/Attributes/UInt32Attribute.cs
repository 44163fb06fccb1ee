// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type is UInt32.
using System;
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class UInt32Attribute : AttributeElement
    {
        public UInt32Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public uint Value
        {
            get { return (uint)System.Convert.ChangeType(AsObject() ?? default(uint), typeof(uint), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type is Int16.
using System;
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class Int16Attribute : AttributeElement
    {
        public Int16Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public short Value
        {
            get { return (short)System.Convert.ChangeType(AsObject() ?? default(short), typeof(short), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

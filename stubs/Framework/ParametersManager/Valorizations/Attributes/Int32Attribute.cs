// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type is Int32.
using System;
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class Int32Attribute : AttributeElement
    {
        public Int32Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public int Value
        {
            get { return (int)System.Convert.ChangeType(AsObject() ?? default(int), typeof(int), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

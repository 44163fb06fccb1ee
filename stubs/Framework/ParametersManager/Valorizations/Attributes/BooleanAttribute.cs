// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type is Boolean.
using System;
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class BooleanAttribute : AttributeElement
    {
        public BooleanAttribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public bool Value
        {
            get { return (bool)System.Convert.ChangeType(AsObject() ?? default(bool), typeof(bool), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

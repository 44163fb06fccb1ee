// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type is Double.
using System;
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class DoubleAttribute : AttributeElement
    {
        public DoubleAttribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public double Value
        {
            get { return (double)System.Convert.ChangeType(AsObject() ?? default(double), typeof(double), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

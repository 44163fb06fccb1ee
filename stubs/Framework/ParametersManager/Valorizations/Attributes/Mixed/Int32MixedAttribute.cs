// Stand-in for the maker's DTM framework (parameter model): an attribute of a mixed type of Int32 values.
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Mixed
{
    public class Int32MixedAttribute : AbstractMixedAttribute
    {
        public Int32MixedAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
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

// Stand-in for the maker's DTM framework (parameter model): an attribute of a mixed type of Int16 values.
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Mixed
{
    public class Int16MixedAttribute : AbstractMixedAttribute
    {
        public Int16MixedAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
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

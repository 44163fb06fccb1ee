// Stand-in for the maker's DTM framework (parameter model): an attribute of an enumeration whose values are of type T.
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes.Enum
{
    public class EnumAttribute<T> : EnumAttributeElement
    {
        public EnumAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public T Value
        {
            get { return (T)System.Convert.ChangeType(AsObject() ?? default(T), typeof(T), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

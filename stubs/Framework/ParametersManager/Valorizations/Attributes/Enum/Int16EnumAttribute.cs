// Stand-in for the maker's DTM framework (parameter model): an attribute of an enumeration of Int16 values.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Enum
{
    public class Int16EnumAttribute : EnumAttribute<short>
    {
        public Int16EnumAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): an attribute of an enumeration of Int32 values.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Enum
{
    public class Int32EnumAttribute : EnumAttribute<int>
    {
        public Int32EnumAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

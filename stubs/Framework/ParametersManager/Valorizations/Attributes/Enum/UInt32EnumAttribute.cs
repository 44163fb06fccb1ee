// Stand-in for the maker's DTM framework (parameter model): an attribute of an enumeration of UInt32 values.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Enum
{
    public class UInt32EnumAttribute : EnumAttribute<uint>
    {
        public UInt32EnumAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

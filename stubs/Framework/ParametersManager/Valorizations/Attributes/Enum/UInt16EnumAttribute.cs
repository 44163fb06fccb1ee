// Stand-in for the maker's DTM framework (parameter model): an attribute of an enumeration of UInt16 values.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Enum
{
    public class UInt16EnumAttribute : EnumAttribute<ushort>
    {
        public UInt16EnumAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

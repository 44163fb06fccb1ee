// Stand-in for the maker's DTM framework (parameter model): a register attribute held as UInt16.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes
{
    public class RegisterUInt16Attribute : RegisterBaseAttribute
    {
        public RegisterUInt16Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): a register attribute held as UInt32.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes
{
    public class RegisterUInt32Attribute : RegisterBaseAttribute
    {
        public RegisterUInt32Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

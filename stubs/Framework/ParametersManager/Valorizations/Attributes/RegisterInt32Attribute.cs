// Stand-in for the maker's DTM framework (parameter model): a register attribute held as Int32.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes
{
    public class RegisterInt32Attribute : RegisterBaseAttribute
    {
        public RegisterInt32Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

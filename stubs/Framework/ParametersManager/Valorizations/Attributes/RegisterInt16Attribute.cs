// Stand-in for the maker's DTM framework (parameter model): a register attribute held as Int16.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes
{
    public class RegisterInt16Attribute : RegisterBaseAttribute
    {
        public RegisterInt16Attribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

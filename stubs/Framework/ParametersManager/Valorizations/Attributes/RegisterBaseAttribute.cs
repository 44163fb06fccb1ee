// Stand-in for the maker's DTM framework (parameter model): a register attribute; Value is the attribute it stands
// for when it stands for another one.
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class RegisterBaseAttribute : AttributeElement
    {
        public RegisterBaseAttribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public IAttribute Value { get; set; }
    }
}

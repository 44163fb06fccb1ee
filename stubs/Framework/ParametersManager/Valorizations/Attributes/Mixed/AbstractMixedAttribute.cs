// Stand-in for the maker's DTM framework (parameter model): an attribute of a mixed type (a number, some of whose
// values have a label).
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes.Mixed
{
    public abstract class AbstractMixedAttribute : EnumAttributeElement
    {
        protected AbstractMixedAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }
    }
}

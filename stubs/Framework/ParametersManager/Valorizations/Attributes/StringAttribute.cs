// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type is String.
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class StringAttribute : AttributeElement
    {
        public StringAttribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public string Value
        {
            get { return AsString(); }
            set { ChangeFrom(this, value); }
        }
    }
}

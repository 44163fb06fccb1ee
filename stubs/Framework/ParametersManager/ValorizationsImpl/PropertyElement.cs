// Stand-in for the maker's DTM framework (parameter model): a property of an attribute (path segment "PPT#").
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.ValorizationsImpl
{
    public class PropertyElement : AttributeElement
    {
        public PropertyElement(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public override string Prefix { get { return "PPT"; } }
    }
}

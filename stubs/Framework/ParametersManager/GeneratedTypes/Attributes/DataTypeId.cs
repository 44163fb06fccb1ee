// Stand-in for the maker's DTM framework (parameter model): what identifies an attribute's data type; an
// attribute's data type (IDataType) is one.
namespace ParametersManager.GeneratedTypes.Attributes
{
    public interface DataTypeId
    {
    }
}

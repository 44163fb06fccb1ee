// Stand-in for the maker's DTM framework (parameter model): an attribute holding one value of an
// enumeration.
namespace ParametersManager.Valorizations.Attributes.Enum
{
    public interface IEnumAttribute : IEnumerableAttribute
    {
    }
}

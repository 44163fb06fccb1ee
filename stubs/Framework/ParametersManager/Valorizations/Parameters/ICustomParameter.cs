// Stand-in for the maker's DTM framework (parameter model): a parameter of a device model (attributes by id).
namespace ParametersManager.Valorizations.Parameters
{
    public interface ICustomParameter : IParameter
    {
        bool HasAttribute(string attributeId);
    }
}

// Stand-in for the maker's DTM framework (parameter model): an element saved with the project.
namespace ParametersManager.Descriptors
{
    public interface IPersistent
    {
        bool IsPersistent { get; }
    }
}

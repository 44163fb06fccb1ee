// Stand-in for the maker's DTM framework: a device's port to its parameter model.
namespace ParametersManager.Architecture
{
    public interface IParametersManagerPort
    {
    }
}

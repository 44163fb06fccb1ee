// Stand-in for the maker's DTM framework: the handler manager, second version (same handlers).
namespace CommonDtmInterfaces.CommonInterfaces
{
    public interface IBaseHandlerManagerV2 : IBaseHandlerManager
    {
    }
}

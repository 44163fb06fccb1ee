// Stand-in for the maker's DTM framework: the handlers of the DTM's functions.
namespace CommonDtmInterfaces
{
    public interface IBaseFunctionHandlerManager
    {
        void InitializeHandler();
    }
}

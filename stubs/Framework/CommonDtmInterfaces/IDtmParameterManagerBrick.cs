// Stand-in for the maker's DTM framework: a DTM's parameters manager brick with its handler managers.
namespace CommonDtmInterfaces
{
    public interface IDtmParameterManagerBrick
    {
        IBaseHandlerManager BaseHandlerManager { get; }

        IBaseFunctionHandlerManager DeviceFunctionHandlerManager { get; }
    }
}

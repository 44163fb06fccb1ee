// Stand-in for the maker's DTM framework: the handlers of a DTM's functions, given by its
// parameters manager brick.
using CommonDtmInterfaces;

namespace CommonDtmComponent.DeviceFunctionHandlers
{
    public class BaseFunctionHandlerManager : IBaseFunctionHandlerManager
    {
        public BaseFunctionHandlerManager(IDtmParameterManagerBrick pmBrick)
        {
            PmBrick = pmBrick;
        }

        public IDtmParameterManagerBrick PmBrick { get; }

        public virtual void InitializeHandler()
        {
        }
    }
}

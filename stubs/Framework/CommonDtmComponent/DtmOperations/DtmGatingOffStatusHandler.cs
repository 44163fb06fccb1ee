// Stand-in for the maker's DTM framework: the handler behind IDtmGatingOffStatusHandler (nothing of its own is called).
using CommonDtmInterfaces;

namespace CommonDtmComponent.DtmOperations
{
    public class DtmGatingOffStatusHandler : DtmHandler, IDtmGatingOffStatusHandler
    {
        public DtmGatingOffStatusHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }
    }
}

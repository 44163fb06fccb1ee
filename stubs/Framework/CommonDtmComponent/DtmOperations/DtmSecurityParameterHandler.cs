// Stand-in for the maker's DTM framework: the handler behind IDtmSecurityParameterHandler (nothing of its own is called).
using CommonDtmInterfaces;

namespace CommonDtmComponent.DtmOperations
{
    public class DtmSecurityParameterHandler : DtmHandler, IDtmSecurityParameterHandler
    {
        public DtmSecurityParameterHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }
    }
}

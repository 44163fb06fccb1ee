/*
 * Derives from the DTM security parameter handler without overriding any member, passing the
 * handler manager to the base and also keeping its own reference.
 */
using CommonDtmComponent.DtmOperations;
using CommonDtmInterfaces;

namespace NeraParametersManager
{
    public class NeraSecurityParameterHandler : DtmSecurityParameterHandler
    {
        private IBaseHandlerManager _baseHandlerManager;

        public NeraSecurityParameterHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {
            _baseHandlerManager = baseHandlerManager;
        }
    }
}

/*
 * Adds no behavior: the constructor only hands the handler manager to the shared gating-off status
 * base handler.
 */
namespace NeraParametersManager
{
    using CommonDtmComponent.DtmOperations;
    using CommonDtmInterfaces;

	internal class NeraDtmGatingOffStatusHandler : DtmGatingOffStatusHandler
    {
        public NeraDtmGatingOffStatusHandler(IBaseHandlerManager baseHandlerManager) : base(baseHandlerManager)
        {
        }
    }
}

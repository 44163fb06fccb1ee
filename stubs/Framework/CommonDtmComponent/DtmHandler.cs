// Stand-in for the maker's DTM framework: base of the parameters manager brick's handlers, each
// built by the DTM's handler manager and reaching the others through it.
using CommonDtmInterfaces;

namespace CommonDtmComponent
{
    public abstract class DtmHandler : IHandler
    {
        protected DtmHandler(IBaseHandlerManager baseHandlerManager)
        {
            BaseHandlerManager = baseHandlerManager;
        }

        public IBaseHandlerManager BaseHandlerManager { get; }

        public virtual void InitializeHandler()
        {
        }
    }
}

// Stand-in for the maker's DTM framework: the drive's parameter set behind its interpreter (the
// DTM's own handler builds and fills it).
using CommonDtmInterfaces;

namespace CommonDtmComponent.CommonDtmParameterManager
{
    public class DtmParameterHandler : DtmHandler, IDtmParameterHandler
    {
        public DtmParameterHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        public virtual bool InstantiateGp(string ps3PamDllPath)
        {
            return false;
        }

        public virtual void InitializeParameters()
        {
        }

        public virtual void ResetAnyPersistedAttributes()
        {
        }

        public virtual void ResetReadOnlyPropertyOfParameters()
        {
        }
    }
}

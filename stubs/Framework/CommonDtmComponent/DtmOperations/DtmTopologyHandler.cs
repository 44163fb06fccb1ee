// Stand-in for the maker's DTM framework: reacts to the drive's topology being applied (the
// DTM's own handler does the work).
using CommonDtmInterfaces;
using DD.SysDev.Architecture;

namespace CommonDtmComponent.DtmOperations
{
    public class DtmTopologyHandler : DtmHandler, IDtmTopologyHandler
    {
        protected SystemDeviceBrick _systemDevice;

        public DtmTopologyHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        public virtual void OnTopologyApplied()
        {
        }
    }
}

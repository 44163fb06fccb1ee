// Stand-in for the maker's DTM framework: switches the interpreter's consistency off and on
// around bulk edits and remembers whether it is on.
using CommonDtmInterfaces;

namespace CommonDtmComponent
{
    public class GpConsistencyHandler : IGpConsistencyHandler
    {
        private readonly IBaseHandlerManager manager;

        public GpConsistencyHandler(IBaseHandlerManager manager)
        {
            this.manager = manager;
            IsGpConsistencyEnable = true;
        }

        public bool IsGpConsistencyEnable { get; set; }

        public bool DisableConsistency()
        {
            var done = manager.DtmInterpreter != null && manager.DtmInterpreter.DisableConsistency();
            if (done)
            {
                IsGpConsistencyEnable = false;
            }
            return done;
        }

        public bool EnableConsistency()
        {
            var done = manager.DtmInterpreter != null && manager.DtmInterpreter.EnableConsistency();
            if (done)
            {
                IsGpConsistencyEnable = true;
            }
            return done;
        }
    }
}

// Stand-in for the maker's DTM framework: an asynchronous service that runs DoOneStep every
// wait time until it is stopped.
using System.Threading;

namespace ArchitectureLayer.Services
{
    public abstract class AsynchronousServiceLoop : AsynchronousService
    {
        private int waitTime = 1000;

        protected AsynchronousServiceLoop(string serviceId, IServiceOwner serviceOwner)
            : base(serviceId, serviceOwner)
        {
        }

        public int WaitTime { get { return waitTime; } }

        public void ChangeWaitTime(int milliseconds)
        {
            waitTime = milliseconds;
        }

        protected abstract void DoOneStep();

        protected override void OnRun(params object[] arguments)
        {
            while (!StopRequested)
            {
                if (!IsPaused)
                {
                    DoOneStep();
                }
                for (int waited = 0; waited < waitTime && !StopRequested; waited += 50)
                {
                    Thread.Sleep(50);
                }
            }
        }
    }
}

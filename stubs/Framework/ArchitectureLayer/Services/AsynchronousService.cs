// Stand-in for the maker's DTM framework: a service run in its own thread; BeforeRun, OnRun,
// AfterRun, then the launcher is told the result.
using System.Threading;

namespace ArchitectureLayer.Services
{
    public abstract class AsynchronousService : Service
    {
        private Thread thread;
        private volatile bool stopRequested;

        protected AsynchronousService(string serviceId, IServiceOwner serviceOwner)
            : base(serviceId, serviceOwner)
        {
        }

        public bool IsRunning { get { return thread != null && thread.IsAlive; } }

        public bool IsPaused { get; protected set; }

        protected bool StopRequested { get { return stopRequested; } }

        /// <summary>Whether a stop of the service was asked for (the same as StopRequested).</summary>
        protected bool StopRequired()
        {
            return stopRequested;
        }

        public object[] LastResult { get; private set; }

        public virtual bool BeforeRun(params object[] arguments)
        {
            return true;
        }

        protected abstract void OnRun(params object[] arguments);

        public virtual object[] AfterRun(bool interupted, params object[] arguments)
        {
            return new object[] { !interupted };
        }

        /// <summary>Starts the service in its own thread; false when BeforeRun refuses.</summary>
        public bool Start(IAsynchronousServiceLauncher launcher, params object[] arguments)
        {
            if (IsRunning || !BeforeRun(arguments))
            {
                return false;
            }
            stopRequested = false;
            IsPaused = false;
            thread = new Thread(() =>
            {
                var interrupted = false;
                try
                {
                    OnRun(arguments);
                }
                catch (System.Exception exception)
                {
                    // A service's failure ends that service, not the frame: it is reported as an error.
                    interrupted = true;
                    kernel?.ServicesManager?.NotifyError(ErrorLevel.Error, Id + ": " + exception.Message);
                }
                try
                {
                    LastResult = AfterRun(stopRequested || interrupted, arguments);
                    launcher?.NotifyAsynchronousServiceExecutionFinished(Id, Owner, LastResult);
                }
                catch (System.Exception exception)
                {
                    kernel?.ServicesManager?.NotifyError(ErrorLevel.Error, Id + ": " + exception.Message);
                }
            }) { IsBackground = true, Name = Id };
            thread.Start();
            return true;
        }

        public virtual void Stop()
        {
            stopRequested = true;
            IsPaused = false;
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join(5000);
            }
        }

        public virtual bool Pause()
        {
            IsPaused = IsRunning;
            return IsPaused;
        }

        public virtual bool Continue()
        {
            var wasPaused = IsPaused;
            IsPaused = false;
            return wasPaused;
        }
    }
}

/*
 * Launches the device's asynchronous autotune service when the owning device brick exposes it,
 * without waiting for it to finish. DoExecute returns null in every case, so callers get no
 * success or failure indication.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;


namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Implements the command service that launches the autotune.
    /// </summary>
    internal class AutotuneCommandService : NeraCommandBaseService, IAsynchronousServiceLauncher
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "AutotuneCommandService";
        /// <summary>
        /// Service id for autotune service.
        /// </summary>
        private const string AutotuneService = "AutotuneLauncher";

        public AutotuneCommandService(IArchitectureElement serviceOwner)
            : base("AutotuneCommandService", serviceOwner)
        {

        }

        protected override object[] DoExecute(params object[] arguments)
        {
            if (DeviceBrick != null && DeviceBrick.AsynchronousServiceExists(AutotuneService))
            {
                // This instance is passed as the launcher so the device can call
                // NotifyAsynchronousServiceExecutionFinished on completion, which does nothing
                // here. The null argument array means autotune takes no parameters from this
                // command.
                DeviceBrick.ExecuteAsynchronousDeviceService(AutotuneService, this, null);
            }
            return null;
        }

        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner serviceOwner, object[] result)
        {
        }
    }
}

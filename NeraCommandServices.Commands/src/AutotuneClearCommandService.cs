/*
 * Starts the device's asynchronous autotune-clear service when the owning device brick offers it,
 * and tells the caller nothing about the result. The completion callback is empty, so the outcome
 * of the clear is not observed here.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;


namespace NeraCommandServices.Commands

{
    /// <summary>
    /// Service that handles the autotune clear command.
    /// </summary>
    internal class AutotuneClearCommandService : NeraCommandBaseService, IAsynchronousServiceLauncher
    {
        /// <summary>
        /// The service Id.
        /// </summary>
        public const string ServiceId = "AutotuneClearCommandService";
        /// <summary>
        /// Service id for autotune service.
        /// </summary>
        private const string AutotuneService = "AutoTuneClearLauncher";

        public AutotuneClearCommandService(IArchitectureElement serviceOwner)
            : base("AutotuneClearCommandService", serviceOwner)
        {

        }

        protected override object[] DoExecute(params object[] arguments)
        {
            // DeviceBrick is null when the owner is not a DeviceBrick. With no brick, or no
            // registered service under that id, the command silently does nothing and still
            // returns null.
            if (DeviceBrick != null && DeviceBrick.AsynchronousServiceExists(AutotuneService))
            {
                DeviceBrick.ExecuteAsynchronousDeviceService(AutotuneService, this, null);
            }
            return null;
        }

        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner serviceOwner, object[] result)
        {
        }
    }
}

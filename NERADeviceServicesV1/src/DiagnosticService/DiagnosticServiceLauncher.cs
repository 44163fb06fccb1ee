/*
 * Wraps the asynchronous service registered as "DiagnosticService" on the owning device brick so
 * it can be started and stopped through synchronous calls. DoExecute starts it with this launcher
 * as its owner, and EndExecute stops it, each only when the brick reports that the service exists.
 */
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NERADeviceServicesV1.DiagnosticService
{
    public class DiagnosticServiceLauncher : SynchronousService, IAsynchronousServiceLauncher
    {
        private readonly IDeviceBrick deviceBrick;
        #region [Constant]
        public const string ServiceId = "DiagnosticServiceLauncher";
        private const string diagnosticServiceId = "DiagnosticService";
        #endregion
        private string DiagnosticServiceId
        {
            get
            {
                return diagnosticServiceId;
            }
        }

        public DiagnosticServiceLauncher(string serviceId, IDeviceBrick serviceOwner) : base(serviceId, serviceOwner)
        {
            this.deviceBrick = serviceOwner;
        }

        public DiagnosticServiceLauncher(IDeviceBrick serviceOwner) : base(ServiceId, serviceOwner)
        {
            this.deviceBrick = serviceOwner;
        }

        public override void EndExecute()
        {
            if (this.deviceBrick.AsynchronousServiceExists(this.DiagnosticServiceId))
            {
                this.deviceBrick.StopAsynchronousDeviceService(this.DiagnosticServiceId);
            }
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            // The result stays { false } when the service is not registered; otherwise slot 0
            // holds the value returned by the brick's execute call.
            var result = new object[] { false };
            if (this.deviceBrick.AsynchronousServiceExists(this.DiagnosticServiceId))
            {
                result[0] = this.deviceBrick.ExecuteAsynchronousDeviceService(this.DiagnosticServiceId, this);
            }
            return result;
        }

        /// <summary>
        /// The body is empty, so completion of the diagnostic run triggers nothing here.
        /// </summary>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
        }
    }
}

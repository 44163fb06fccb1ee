/*
 * Wraps the asynchronous service registered as "DeviceConfigurationStateService" on the owning
 * device brick so it can be started and stopped through synchronous calls. DoExecute starts that
 * service and passes this launcher as its owner. EndExecute stops it. Both methods first check
 * that the brick reports the service as existing.
 */
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
namespace NERADeviceServicesV1.DeviceConfigurationStateService
{
    public class DeviceConfigStateServiceLauncher : SynchronousService, IAsynchronousServiceLauncher
    {
        #region[Constant]
        public const string ServiceId = "DeviceConfigStateServiceLauncher";
        /// <summary>
        /// Id of the asynchronous service that this launcher starts and stops, which differs from
        /// the launcher's own ServiceId.
        /// </summary>
        private const string DeviceConfigStateerviceId = "DeviceConfigurationStateService";
        #endregion

        public DeviceConfigStateServiceLauncher(string serviceId, IDeviceBrick serviceOwner) : base(serviceId, serviceOwner)
        {
            this._deviceBrick = serviceOwner;
        }

        public DeviceConfigStateServiceLauncher(IDeviceBrick serviceOwner) : base(ServiceId, serviceOwner)
        {
            this._deviceBrick = serviceOwner;
        }

        public override void EndExecute()
        {
            if (this._deviceBrick.AsynchronousServiceExists(DeviceConfigStateerviceId))
            {
                this._deviceBrick.StopAsynchronousDeviceService(DeviceConfigStateerviceId);
            }
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            // The result stays { false } when the brick has no such service; otherwise slot 0
            // holds whatever the brick's execute call returns.
            var result = new object[] { false };
            if (this._deviceBrick.AsynchronousServiceExists(DeviceConfigStateerviceId))
            {
                result[0] = this._deviceBrick.ExecuteAsynchronousDeviceService(DeviceConfigStateerviceId, this);
            }
            return result;
        }

        /// <summary>
        /// The body is empty, so the end of the asynchronous run triggers nothing here.
        /// </summary>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner serviceOwner, object[] result)
        {
          
        }


        readonly IDeviceBrick _deviceBrick;
    }
}

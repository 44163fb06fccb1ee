/*
 * Starts and stops the GetSessionInfoService loop on a device: DoExecute launches it
 * asynchronously with this launcher as the owner to notify, and EndExecute stops it if it is
 * registered.
 */
using ArchitectureLayer.Services;
using CommonParametersManager;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;

namespace JalteMex.Connect
{
    internal class GetSessionInfoServiceLauncher : SynchronousService, IAsynchronousServiceLauncher
    {
        /// <summary>
        /// AfterSynchroDriveV1 ends the service registered under this ID while disconnecting.
        /// </summary>
        private const string SERVICE_ID = "GetSessionInfoServiceManager";

        private const string GetSessionInfoService_ID = "GetSessionInfoService";

        private readonly IDeviceBrick device;

        #region Constructors
        public GetSessionInfoServiceLauncher(IDeviceBrick serviceOwner) : base(SERVICE_ID, serviceOwner)
        {
            this.device = serviceOwner;
        }
        #endregion

        /// <summary>
        /// Completion of the loop needs no handling here.
        /// </summary>
        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
            /* Do nothing */
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            object[] toReturn = new object[] { true };

            // Returns true right after starting the loop, without waiting for any step.
            device.ExecuteAsynchronousDeviceService(GetSessionInfoService_ID, this);

            return toReturn;
        }

        public override void EndExecute()
        {
            if (this.device.AsynchronousServiceExists(GetSessionInfoService_ID))
            {
                this.device.StopAsynchronousDeviceService(GetSessionInfoService_ID);
            }
        }
    }
}

/*
 * Synchronous wrapper that starts the owning device's EthernetConfigSignatureService
 * asynchronously and stops it when this service ends. DoExecute returns a one-element array
 * holding the value of the launch call, or false when the device doesn't offer that service. The
 * completion callback is empty.
 */
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace NERADeviceServicesV1.DeviceConfigurationStateService
{
    public class EthernetConfigSignatureServiceLauncher : SynchronousService, IAsynchronousServiceLauncher
    {
        private const string SERVICE_ID = "EthernetConfigSignatureServiceLauncher";
        private readonly IDeviceBrick deviceBrick;
        private const string EthernetConfigSignatureServiceId = "EthernetConfigSignatureService";

        public EthernetConfigSignatureServiceLauncher(string serviceId, IServiceOwner serviceOwner)
            : base(serviceId, serviceOwner)
        {
            // deviceBrick is null for an owner that isn't an IDeviceBrick, and DoExecute and
            // EndExecute call into it directly, so the owner must be a device brick.
            this.deviceBrick = serviceOwner as IDeviceBrick;
        }

        public EthernetConfigSignatureServiceLauncher(IServiceOwner serviceOwner)
            : base(SERVICE_ID, serviceOwner)
        {
            deviceBrick = serviceOwner as IDeviceBrick;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var result = new object[] { false };
            if (deviceBrick.AsynchronousServiceExists(EthernetConfigSignatureServiceId))
            {
                // Launches with this object as launcher and null as the arguments.
                result[0] = deviceBrick.ExecuteAsynchronousDeviceService(EthernetConfigSignatureServiceId, this,null);
            }

            return result;
        }

        public override void EndExecute()
        {
            if (deviceBrick.AsynchronousServiceExists(EthernetConfigSignatureServiceId))
            {
                deviceBrick.StopAsynchronousDeviceService(EthernetConfigSignatureServiceId);
            }
        }

        public void NotifyAsynchronousServiceExecutionFinished(string serviceId, IServiceOwner ownerService, object[] result)
        {
        }
    }
}

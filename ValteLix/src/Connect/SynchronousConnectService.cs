/*
 * Base for connect-phase system services that forward to a drive-level service on a sub-device.
 * Subclasses call DoExecuteOnDevice from their DoExecute and build their own result from its
 * reply.
 */
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace ValteLix.Connect
{
	public abstract class SynchronousConnectService : SynchronousService
	{
		protected IDeviceBrick SystemDevice;
		private readonly string _driveServiceId;

		protected SynchronousConnectService(string serviceId, IServiceOwner serviceOwner, string driveServiceId) : base(serviceId, serviceOwner)
		{
			_driveServiceId = driveServiceId;
			SystemDevice = serviceOwner as IDeviceBrick;
		}

		protected object[] DoExecuteOnDevice(object[] arguments)
		{
			// Returned as an empty array when no sub-device qualifies.
			object[] result = new object[] {};
			if (SystemDevice != null && SystemDevice.SubDevices != null && SystemDevice.SubDevices.Count > 0)
			{
				foreach (IDeviceBrick device in SystemDevice.SubDevices.Values)
				{
					// The first non-null sub-device that has the service and initialises
					// successfully runs it, in the order init, execute, end. No later sub-device
					// is tried.
					if (device != null && device.SynchronousServiceExists(_driveServiceId) &&
						device.InitSynchronousDeviceService(_driveServiceId, arguments))
					{
						result = device.ExecuteSynchronousDeviceService(_driveServiceId, arguments);
						device.EndSynchronousDeviceService(_driveServiceId, arguments);
						break;
					}
				}
			}

			return result;
		}
	}
}

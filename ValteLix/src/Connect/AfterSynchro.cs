/*
 * Ends a connection. DoExecute first runs the drive-level "AfterConnectedMode" service on the
 * first sub-device that offers it. It then stops the background services that BeforeSynchro starts
 * and closes the communication session. The drive service's result is returned unchanged, even
 * though the teardown runs after it.
 */
using ArchitectureLayer.Services;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ValteLix.ServiceHelper;

namespace ValteLix.Connect
{
	public class AfterSynchro : SynchronousConnectService
	{
		private const string AFTER_CONNECTED_MODE_DRIVE_SERVICE_ID = "AfterConnectedMode";
		private const string AFTER_CONNECTED_MODE_SYSTEM_SERVICE_ID = "AfterConnectedMode";

		public AfterSynchro(IServiceOwner serviceOwner) : base(AFTER_CONNECTED_MODE_SYSTEM_SERVICE_ID, serviceOwner, AFTER_CONNECTED_MODE_DRIVE_SERVICE_ID)
		{
			_currnetDeviceBrick = serviceOwner as IDeviceBrick;
			_protocolsManager = _currnetDeviceBrick?.ProtocolsManager;
		}

		protected override object[] DoExecute(params object[] arguments)
		{
			var result = DoExecuteOnDevice(arguments);
			// Teardown runs only after the drive service returns, and it runs whatever that
			// service reported.
			StopRunningServices();

			return result;
		}

		private void StopRunningServices()
		{
			if (_currnetDeviceBrick != null)
			{
				foreach (var serviceId in ServicesConstants.ServicesToStartAndStop)
				{
					// A service hosted by the system device is ended there. Only when the system
					// device does not host it does each sub-device that hosts it get the end call.
					if (_currnetDeviceBrick.SynchronousServiceExists(serviceId))
					{
						_currnetDeviceBrick.EndSynchronousDeviceService(serviceId);
					}
					else
					{
						foreach (IDeviceBrick device in _currnetDeviceBrick.SubDevices.Values)
						{
							if (device.SynchronousServiceExists(serviceId))
							{
								device.EndSynchronousDeviceService(serviceId);
							}
						}
					}
				}

				// CloseSession is sent only while a protocol is active; with no protocols manager
				// nothing is sent.
				if (_protocolsManager?.GetActiveProtocol() != null)
				{
					_protocolsManager.ExecuteCommunicationService("CloseSession", null);
				}
			}
		}

		private readonly IDeviceBrick _currnetDeviceBrick;
		private readonly IProtocolsManagerPort _protocolsManager;
	}
}

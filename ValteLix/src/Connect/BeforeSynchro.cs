using ArchitectureLayer.Services;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ValteLix.ServiceHelper;

namespace ValteLix.Connect
{
	/// <summary>
	/// Runs the drive-level "BeforeConnectedMode" service and, if it reported success, opens a
	/// session and starts the background services.
	/// </summary>
	public class BeforeSynchro : SynchronousConnectService
	{
		private const string BEFORE_CONNECTED_MODE_DRIVE_SERVICE_ID = "BeforeConnectedMode";
		private const string BEFORE_CONNECTED_MODE_SYSTEM_SERVICE_ID = "BeforeConnectedMode";

		public BeforeSynchro(IServiceOwner serviceOwner) : base(BEFORE_CONNECTED_MODE_SYSTEM_SERVICE_ID, serviceOwner, BEFORE_CONNECTED_MODE_DRIVE_SERVICE_ID)
		{
			_currentDeviceBrick = serviceOwner as IDeviceBrick;
			_protocolsManager = _currentDeviceBrick?.ProtocolsManager;
		}

		protected override object[] DoExecute(params object[] arguments)
		{
			bool successful = false;
			var result = DoExecuteOnDevice(arguments);
			// An empty result from the drive service leaves success false and starts no services.
			// A non-empty result starts them only when result[0] is true.
			if (result != null && result.Length > 0)
			{
				// Throws if result[0] is not a bool.
				successful = (bool)result[0];
				if (successful)
				{
					StartRunningServices();
				}
			}

			return new object[] { successful };
		}

		private void StartRunningServices()
		{
			var ret = _protocolsManager?.ExecuteCommunicationService("OpenSession", null);
			// Services start only if "OpenSession" returned true in its first element.
			if (ret != null && ret.Length > 0 && ret[0] is bool && (bool)ret[0] && _currentDeviceBrick != null)
			{
				foreach (var serviceId in ServicesConstants.ServicesToStartAndStop)
				{
					// When the system device lacks the service or its init fails, every sub-device
					// that has it is initialised and run instead.
					if (_currentDeviceBrick.SynchronousServiceExists(serviceId) &&
						_currentDeviceBrick.InitSynchronousDeviceService(serviceId))
					{
						_currentDeviceBrick.ExecuteSynchronousDeviceService(serviceId);
					}
					else
					{
						foreach (IDeviceBrick device in _currentDeviceBrick.SubDevices.Values)
						{
							if (device.SynchronousServiceExists(serviceId) &&
								device.InitSynchronousDeviceService(serviceId))
							{
								device.ExecuteSynchronousDeviceService(serviceId);
							}
						}
					}
				}
			}
		}

		private readonly IDeviceBrick _currentDeviceBrick;
		private readonly IProtocolsManagerPort _protocolsManager;
	}
}

/*
 * Polling loop with a wait time of 100 that runs the "StatesSynchro" service of the first
 * sub-device and stops when its reply is not a single true. BeforeRun stores that device in
 * currentDevice. DoOneStep and AfterRun then work only on that device.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace ValteLix.Connect
{
	[DefaultServiceAttribute(true)]
	public class SynchronizeStatesProduct : AsynchronousServiceLoop
	{
		private const string SERVICE_ID = "StatesSynchro";
		private const string SUB_SERVICE_ID = "StatesSynchro";
		private IDeviceBrick systemDevice;
		private IDeviceBrick currentDevice;

		public SynchronizeStatesProduct(IDeviceBrick serviceOwner) :
			base(SERVICE_ID, serviceOwner)
		{
			systemDevice = serviceOwner;
		}

		public override bool BeforeRun(params object[] arguments)
		{
			bool result = false;
			ChangeWaitTime(100);
			if (systemDevice.SubDevices != null && systemDevice.SubDevices.Count > 0)
			{
				foreach (IDeviceBrick device in systemDevice.SubDevices.Values)
				{
					currentDevice = device;
					// Only the first sub-device is considered. If it lacks the service, BeforeRun
					// returns false; otherwise its initialisation result decides.
					if (!currentDevice.SynchronousServiceExists(SUB_SERVICE_ID))
						break;
					result = currentDevice.InitSynchronousDeviceService(SUB_SERVICE_ID, arguments);
					break;
				}
			}

			return result;
		}

		public override object[] AfterRun(bool interupted, params object[] arguments)
		{
			currentDevice.EndSynchronousDeviceService(SUB_SERVICE_ID);

			return new object[0];
		}

		protected override void DoOneStep()
		{
			// No step runs while the communication is being prepared for release.
			if (!currentDevice.ProtocolsManager.IsPrepareToReleaseCommunicationInProgress())
			{
				object ret = currentDevice.ExecuteSynchronousDeviceService(SUB_SERVICE_ID);
				// Any reply other than a one-element array holding a bool stops the loop, just
				// like an explicit false.
				if (ret != null && ret is object[] && ((object[])ret).Length == 1 && ((object[])ret)[0] is bool)
				{
					if (!(bool)((object[])ret)[0])
					{
						Stop();
					}
				}
				else
				{
					Stop();
				}
			}
		}
	}
}

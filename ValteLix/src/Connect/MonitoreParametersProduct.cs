/*
 * Polling loop that runs each sub-device's "Monitoring" service once per step and stops itself
 * when a sub-device reports false. BeforeRun sets the wait time and initialises the sub-services,
 * DoOneStep executes them, and AfterRun ends them. All three walk the same sub-device collection
 * of the owning device and do nothing when it is null or empty.
 */
using System;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;

namespace ValteLix.Connect
{
	internal class MonitoreParametersProduct : AsynchronousServiceLoop
	{
		private const string MonitoringSynchroServiceId = "Monitoring";
		private const string SubServiceId = "Monitoring";
		private readonly IDeviceBrick _systemDevice;
		public MonitoreParametersProduct(IDeviceBrick serviceOwner)
			: base(MonitoringSynchroServiceId, serviceOwner)
		{
			_systemDevice = serviceOwner;
		}

		public override bool BeforeRun(params object[] arguments)
		{
			bool result = false;
			ChangeWaitTime(1000);

			if (_systemDevice != null && _systemDevice.SubDevices != null && _systemDevice.SubDevices.Count > 0)
			{
				foreach (IDeviceBrick deviceBrick in _systemDevice.SubDevices.Values)
				{
					if (deviceBrick.SynchronousServiceExists(SubServiceId))
					{
						// Every matching sub-device is initialised, but only the last one's
						// outcome is returned. With no sub-devices, or none offering the service,
						// BeforeRun returns false.
						result = deviceBrick.InitSynchronousDeviceService(SubServiceId, arguments);
					}
				}
			}

			return result;
		}

		public override object[] AfterRun(bool interupted, params object[] arguments)
		{
			if (_systemDevice != null && _systemDevice.SubDevices != null && _systemDevice.SubDevices.Count > 0)
			{
				foreach (IDeviceBrick device in _systemDevice.SubDevices.Values)
				{
					if (device.SynchronousServiceExists(SubServiceId))
					{
						device.EndSynchronousDeviceService(SubServiceId, arguments);
					}
				}
			}

			return new object[0];
		}

		protected override void DoOneStep()
		{
			// The whole step is skipped while the protocol manager is in timeout or is preparing
			// to release the communication.
			if (_systemDevice != null && _systemDevice.SubDevices != null && _systemDevice.SubDevices.Count > 0
				&& !_systemDevice.ProtocolsManager.IsInTimeout()
				&& !_systemDevice.ProtocolsManager.IsPrepareToReleaseCommunicationInProgress())
			{
				foreach (IDeviceBrick device in _systemDevice.SubDevices.Values)
				{
					// The release check is repeated per device, so a release that begins during
					// the loop stops the polling of the remaining devices.
					if (device.SynchronousServiceExists(SubServiceId)
						&& !_systemDevice.ProtocolsManager.IsPrepareToReleaseCommunicationInProgress())
					{
						var ret = device.ExecuteSynchronousDeviceService(SubServiceId);
						// Only a one-element, non-null reply is inspected. A false bool stops the
						// loop, while true, a non-bool value or any other reply shape leaves it
						// running.
						if (ret != null && ret.Length == 1 && ret[0] != null)
						{
							try
							{

								if (ret[0] is bool)
								{
									if (!(bool)ret[0])
									{
										base.Stop();
									}
								}
							}
							catch (InvalidCastException)
							{
								throw;
							}
						}
					}
				}
			}
		}
	}
}

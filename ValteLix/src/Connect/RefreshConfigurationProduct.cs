/*
 * Asynchronous service whose three phases each walk all sub-devices. BeforeRun initialises their
 * "UploadDevice" service and may warn the user, OnRun executes it, and AfterRun ends it and
 * returns the transfer flag. The flag and the currentDevice field are shared between phases, so
 * AfterRun returns whatever OnRun last stored.
 */
using ArchitectureLayer.Architecture.Attributes;
using ArchitectureLayer.Services;
using DD.FM;
using DD.SysDev.Architecture;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using System.Collections.Generic;
using ErrorLevel = ArchitectureLayer.Services.ErrorLevel;
using ValteLix.Properties;

namespace ValteLix.Connect
{
	/// <summary>
	/// Runs "UploadDevice" (the drive's refresh: its upload) on every sub-device and may warn the user that the
	/// configuration is being refreshed.
	/// </summary>
	internal class RefreshConfigurationProduct : AsynchronousService
	{
		private const string RefreshConfigurationServiceId = "RefreshConfigurationSystem";
		private const string SubRefreshConfigurationServiceId = "UploadDevice";
		private const string FdtToolIdentificationPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#FdtToolIdentification|ATB#Name";
		private readonly IDeviceBrick systemDevice;
		private IDeviceBrick currentDevice;
		private bool tranferSuceeded;
		private SystemDeviceBrick systemDeviceBrick;

		public RefreshConfigurationProduct(IDeviceBrick serviceOwner) :
			base(RefreshConfigurationServiceId, serviceOwner)
		{
			systemDevice = serviceOwner;
		}

		public override bool BeforeRun(params object[] arguments)
		{
			bool result = false;
			// Reset at the start of each run, so a run in which no upload executes reports false
			// from AfterRun.
			tranferSuceeded = false;

			if (systemDevice.SubDevices != null && systemDevice.SubDevices.Count > 0)
			{
				foreach (IDeviceBrick device in systemDevice.SubDevices.Values)
				{
					currentDevice = device;
					if (currentDevice.SynchronousServiceExists(SubRefreshConfigurationServiceId))
					{
						// Each matching sub-device is initialised, but only the last result is
						// returned. With no sub-devices, BeforeRun returns false.
						result = currentDevice.InitSynchronousDeviceService(SubRefreshConfigurationServiceId);
					}
				}
			}
			systemDeviceBrick = systemDevice as SystemDeviceBrick;
			// No warning is given when the owner is not a SystemDeviceBrick or is in PS3 FDT mode.
			if (systemDeviceBrick != null && systemDeviceBrick.IsPS3FDT() == false)
			{
				// PS3 mode: No warning shown if unknown drive present
				if (arguments != null && arguments.Length == 0)  // No argument - connection without id parameter
				{
					IAttribute fdtToolIdentification_Attribute = systemDeviceBrick.ExtraDataParametersManager.GetAttribute(FdtToolIdentificationPath);
					// A tool identification whose name lacks "Unity" gets a modal OK dialog. A
					// missing attribute, or a name containing "Unity", gets the same warning as a
					// message-level error notification instead.
					if (fdtToolIdentification_Attribute != null && !fdtToolIdentification_Attribute.AsString().Contains("Unity"))
					{
						MsgConf msgConf = new MsgConf(MsgIco.Message, MsgStyle.Modal, MsgBt.Ok, Resources.Message_Title_Refresh_Status);
						List<string> lstMsg = new List<string>();
						lstMsg.Add(Resources.Message_Refresh_Warning);

						systemDeviceBrick.FunctionManager.DisplayMessageDialogBox(msgConf, lstMsg);
					}
					else
					{
						kernel.ServicesManager.NotifyError(ErrorLevel.Msg, Resources.Message_Refresh_Warning);
					}
				}
			}
			return result;
		}

		public override object[] AfterRun(bool interupted, params object[] arguments)
		{
			if (systemDevice.SubDevices != null && systemDevice.SubDevices.Count > 0)
			{
				foreach (IDeviceBrick device in systemDevice.SubDevices.Values)
				{
					currentDevice = device;
					if (currentDevice.SynchronousServiceExists(SubRefreshConfigurationServiceId))
					{
						currentDevice.EndSynchronousDeviceService(SubRefreshConfigurationServiceId);
					}
				}
			}
			return new object[] { tranferSuceeded };
		}

		protected override void OnRun(params object[] arguments)
		{
			if (systemDevice.SubDevices != null && systemDevice.SubDevices.Count > 0)
			{
				foreach (IDeviceBrick device in systemDevice.SubDevices.Values)
				{
					currentDevice = device;
					if (currentDevice.SynchronousServiceExists(SubRefreshConfigurationServiceId))
					{
						var ret = currentDevice.ExecuteSynchronousDeviceService(SubRefreshConfigurationServiceId, arguments);
						if (ret != null && ret.Length > 0)
						{
							// Each executing sub-device overwrites the flag, so with several
							// sub-devices only the last reply counts. The first element is cast to
							// bool.
							tranferSuceeded = (bool)ret[0];
						}
					}
				}
			}
		}
	}
}

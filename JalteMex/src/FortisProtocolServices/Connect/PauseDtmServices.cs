/*
 * Pauses the running asynchronous services named in ServicesToPauseAndContinue on the owning
 * device, then runs the base pause logic. It returns the Ids it actually paused as a single
 * List<string> in the result array. ContinueDtmServices takes that list as its first argument, so
 * only services paused here are resumed later. A service that exists but is not running is left
 * out of the list.
 */
using System.Collections.Generic;
using ArchitectureLayer.Architecture.Attributes;
using ValteLix;
using ServiceHelper = ValteLix.ServiceHelper;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using ParametersManager.Valorizations;

namespace FortisProtocolServices.Connect
{
    [DefaultService(true)]
    public class PauseDtmServices : PauseConnectService
    {
        private const string ServiceId = "PauseDtmServices";
        private readonly IDeviceBrick _currentDevice;
        private readonly IDeviceBrick _systemDevice;

        public PauseDtmServices(IServiceOwner serviceOwner) : base((serviceOwner as IDeviceBrick)
            .ParentDevice as SystemDeviceBrick)
        {
            _currentDevice = serviceOwner as IDeviceBrick;
            _systemDevice = _currentDevice?.ParentDevice;
            Id = ServiceId;
        }

        /// <summary>
        /// Returns true only when the service was running and Pause was requested; a stopped
        /// service is neither paused nor reported.
        /// </summary>
        private bool PauseService(string serviceId)
        {
            bool isPausedFlag = false;
            if (kernel.ServicesManager.IsRunning(serviceId))
            {
                kernel.ServicesManager.Pause(serviceId);
                isPausedFlag = true;
            }
            return isPausedFlag;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            List<string> pausedServiceList = new List<string>();
            if (_currentDevice != null && kernel != null && kernel.ServicesManager != null)
            {
                foreach (string serviceId in ServiceHelper.ServicesConstants.ServicesToPauseAndContinue)
                {
                    if (_currentDevice.AsynchronousServiceExists(serviceId) && PauseService(serviceId))
                        pausedServiceList.Add(serviceId);
                }
            }
            // The base result is discarded. Callers get only the paused-Id list, which is empty
            // when nothing was paused or when the device, kernel or services manager is missing.
            base.DoExecute(arguments);
            return new object[] {pausedServiceList};
        }
    }
}

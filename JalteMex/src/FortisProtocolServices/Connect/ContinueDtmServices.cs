/*
 * Resumes services that an earlier pause step stopped, then runs the base continue logic.
 * DoExecute expects arguments[0] to be the list of service Ids returned by
 * PauseDtmServices.DoExecute. A service is resumed only if it is in ServicesToPauseAndContinue,
 * exists as an asynchronous service on the owning device, and appears in that list. Resuming
 * happens before base.DoExecute runs.
 */
using System;
using System.Collections.Generic;
using ArchitectureLayer.Architecture;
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
    public class ContinueDtmServices : ContinueConnectService
    {
        private const string ServiceId = "ContinueDtmServices";
        private readonly IDeviceBrick _currentDevice;
        private readonly IDeviceBrick _systemDevice;

        /// <summary>
        /// The base receives the owner's parent device, so the owner is expected to be an
        /// IDeviceBrick that has a parent.
        /// </summary>
        public ContinueDtmServices(IServiceOwner serviceOwner) : base((serviceOwner as IDeviceBrick)
            .ParentDevice)
        {
            _currentDevice = serviceOwner as IDeviceBrick;
            if (_currentDevice != null)
                _systemDevice = _currentDevice.ParentDevice;
            Id = ServiceId;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            if (arguments != null && arguments.Length != 0)
            {
                List<string> lstPausedServiceList = null;
                // Any other type in arguments[0], or null, leaves the list null. Nothing is then
                // resumed, but base.DoExecute still runs.
                if (arguments[0] is List<string>)
                    lstPausedServiceList = arguments[0] as List<string>;
                if (_currentDevice != null && kernel != null && kernel.ServicesManager != null &&
                    lstPausedServiceList != null)
                    foreach (string serviceId in ServiceHelper.ServicesConstants.ServicesToPauseAndContinue)
                        if (_currentDevice.AsynchronousServiceExists(serviceId) &&
                            lstPausedServiceList.Contains(serviceId))
                            kernel.ServicesManager.Continue(serviceId);
            }

            // Runs whether or not any service was resumed, including when no arguments were
            // passed.
            return base.DoExecute(arguments);
        }
    }
}

// Stand-in for the maker's DTM framework: the system device's "ApplyActionService", the global Apply action: the
// pending modifications of the parameter models (system device and its sub-devices) are applied by the kernel's
// "ParametersManagerServices" (ApplyActionRequest), which the system device also runs by its id. Result: [applied].
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Services;

namespace DD.SysDev.System
{
    public class ApplyActionService : SynchronousService
    {
        public const string ServiceId = "ApplyActionService";

        public ApplyActionService(DeviceBrick systemDevice)
            : base(ServiceId, systemDevice)
        {
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var parametersManagerServices = (Owner as DeviceBrick)?.GetService(ParametersManagerServices.ServiceId) as ParametersManagerServices;
            return new object[] { parametersManagerServices != null && parametersManagerServices.ApplyActionRequest() };
        }
    }
}

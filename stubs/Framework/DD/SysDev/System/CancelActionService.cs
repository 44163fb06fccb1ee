// Stand-in for the maker's DTM framework: the system device's "CancelActionService", the global Cancel action: the
// pending modifications of the parameter models (system device and its sub-devices) go back to their persisted
// values through the kernel's "ParametersManagerServices" (CancelActionRequest). Result: [cancelled, message].
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using ParametersManager.Services;

namespace DD.SysDev.System
{
    public class CancelActionService : SynchronousService
    {
        public const string ServiceId = "CancelActionService";

        public CancelActionService(DeviceBrick systemDevice)
            : base(ServiceId, systemDevice)
        {
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            var parametersManagerServices = (Owner as DeviceBrick)?.GetService(ParametersManagerServices.ServiceId) as ParametersManagerServices;
            if (parametersManagerServices == null)
            {
                return new object[] { false, "No parameters manager services on the system device." };
            }
            var cancelled = parametersManagerServices.CancelActionRequest();
            return new object[] { cancelled, cancelled ? string.Empty : "The pending modifications could not be cancelled." };
        }
    }
}

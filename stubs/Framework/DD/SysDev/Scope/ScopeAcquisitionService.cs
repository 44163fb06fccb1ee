// Stand-in for the maker's DTM framework (scope): the scope panel's acquisition, the plainest start of a device's
// "DeviceGetScopeData". The settings it is given (scope "SlowScope" or "FastScope", the channel's parameter path on the
// owner device, the trace's name, sampling rate and duration in ms) become the scope's settings; the acquisition is
// asked (TRIGGERING) and the device's service run until the scope is READY or STOPPED (at most the duration and 5 s
// more); result: { the trace's points as "time ms: value" text }, or { false } when the device has no scope service.
using System;
using System.Globalization;
using System.Linq;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DD.SysDev.Scope.ScopeInterface;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope
{
    public class ScopeAcquisitionService : SynchronousService
    {
        public const string ServiceId = "ScopeAcquisition";

        private const string ScopeDataServiceId = "DeviceGetScopeData";

        private readonly DeviceBrick device;

        public ScopeAcquisitionService(DeviceBrick serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            device = serviceOwner;
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            if (arguments == null || arguments.Length < 5 || !device.SynchronousServiceExists(ScopeDataServiceId))
            {
                return new object[] { false };
            }
            var kind = Convert.ToString(arguments[0], CultureInfo.InvariantCulture);
            var traceName = Convert.ToString(arguments[2], CultureInfo.InvariantCulture);
            var rate = Convert.ToDouble(arguments[3], CultureInfo.InvariantCulture);
            var duration = Convert.ToDouble(arguments[4], CultureInfo.InvariantCulture);

            var scope = new ScopeInterfaceAttributes();
            var settings = scope.ScopeConfig.ScopeSubConfigDic[kind] = new ScopeSubConfigAttributes();
            scope.ScopeConfig.SelectedScopeAttr.ChangeFromString(this, kind);
            settings.SelectedRateAttr.Value = rate * 1000;
            settings.SelectedDurationAttr.Value = duration * 1000;
            settings.TriggersConfig.TriggersSubConfigDic[string.Empty] = new ScopeTriggersSubConfigAttributes();
            settings.ChannelsConfig.ChannelsArray[0].ParameterDeviceName.ChangeFromString(this, device.DeviceId);
            settings.ChannelsConfig.ChannelsArray[0].ParameterPath.ChangeFromString(this, Convert.ToString(arguments[1], CultureInfo.InvariantCulture));
            scope.ScopeTraceChannelLinks.ChannelsLinksArray[0].TracesAttrsDic[0] = new StringAttribute("Trace", new StringType(), traceName);
            var trace = scope.ScopeTraces.TracesDic[traceName] = new ScopeTraceAttributes();

            if (!device.InitSynchronousDeviceService(ScopeDataServiceId, scope))
            {
                return new object[] { false };
            }
            try
            {
                device.ExecuteSynchronousDeviceService(ScopeDataServiceId, scope);
                scope.ScopeAcquisition.ScopeStateNewAttr.ChangeFromString(this, "TRIGGERING");
                var end = DateTime.Now.AddMilliseconds(duration + 5000);
                do
                {
                    device.ExecuteSynchronousDeviceService(ScopeDataServiceId, scope);
                    global::System.Threading.Thread.Sleep((int)Math.Max(5, Math.Min(rate / 4, 100)));
                }
                while (!IsDone(scope, trace) && DateTime.Now < end);
            }
            finally
            {
                device.EndSynchronousDeviceService(ScopeDataServiceId);
            }
            return new object[] { string.Join(", ", trace.Points.Select(p => p.Key.ToString(CultureInfo.InvariantCulture) + " ms: " + p.Value)) };
        }

        private static bool IsDone(ScopeInterfaceAttributes scope, ScopeTraceAttributes trace)
        {
            var state = scope.ScopeAcquisition.ScopeStateCurrentAttr.AsString();
            return state == "READY" || (state == "STOPPED" && trace.Points.Count > 0);
        }
    }
}

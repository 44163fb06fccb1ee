// Stand-in for the maker's DTM framework (scope): the scope panel's acquisition, the plainest start of a device's
// "DeviceGetScopeData". The settings it is given (scope "SlowScope" or "FastScope", the channel's parameter path on the
// owner device, the trace's name, sampling rate and duration in ms) become the scope's settings; the acquisition is
// asked (TRIGGERING) and the device's service run until the scope is READY or STOPPED (at most the duration and 5 s
// more); result: { the trace's points as "time ms: value" text }, or { false } when the device has no scope service.
// The fast scope is the drive's own: the acquisition first sets it up in the drive's parameters (the channel's Modbus
// address in FSC1, the sampling time in µs in FSPT, the points per channel in FSNP) and starts it (FCMD 1, single).
// The device keeps one scope (its service takes the scope's settings from its first call), so each acquisition
// sets that one up anew.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DD.SysDev.Scope.ScopeInterface;
using DriveTransportServices.DriveTransportTypes;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope
{
    public class ScopeAcquisitionService : SynchronousService
    {
        public const string ServiceId = "ScopeAcquisition";

        private const string ScopeDataServiceId = "DeviceGetScopeData";

        private const string RamPath = "MDL#DeviceParameters|CFG#RAM|PRM#";

        private readonly DeviceBrick device;

        private readonly ScopeInterfaceAttributes scope = new ScopeInterfaceAttributes();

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
                if (kind == "FastScope" && !StartFastScope(Convert.ToString(arguments[1], CultureInfo.InvariantCulture), rate, duration))
                {
                    return new object[] { false };
                }
                device.ExecuteSynchronousDeviceService(ScopeDataServiceId, scope);
                scope.ScopeAcquisition.ScopeStateNewAttr.ChangeFromString(this, "TRIGGERING");
                var end = DateTime.Now.AddMilliseconds(duration + 5000);
                do
                {
                    device.ExecuteSynchronousDeviceService(ScopeDataServiceId, scope);
                    global::System.Threading.Thread.Sleep((int)Math.Max(5, Math.Min(rate / 4, 100)));
                }
                while (!IsDone(scope, trace) && DateTime.Now < end);
                // The fast scope's record read, its points come to the trace a moment later.
                for (int i = 0; i < 100 && trace.Points.Count == 0 && IsDone(scope, trace); i++)
                {
                    global::System.Threading.Thread.Sleep(20);
                }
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
            return state == "READY" || (state == "STOPPED" && (trace.Points.Count > 0 || scope.ScopeAcquisition.ScopeStateLastAttr.AsString() == "READY"));
        }

        /// <summary>Sets the drive's fast scope up for the channel (its parameter's Modbus address), then starts it.</summary>
        private bool StartFastScope(string channelPath, double rate, double duration)
        {
            var protocols = device.ProtocolsManager;
            var channel = device.ParametersManager.GetAttribute(channelPath + "|ATB#mbAddress");
            if (protocols == null || channel == null)
            {
                return false;
            }
            var settings = new Hashtable
            {
                { Address("FSC1"), Word(channel.AsString()) },
                { Address("FSPT"), Word(rate * 1000) },
                { Address("FSNP"), Word(Math.Max(1, Math.Round(duration / rate))) },
            };
            return Succeeded(protocols.ExecuteCommunicationService("WriteParamsNonCons", settings))
                && Succeeded(protocols.ExecuteCommunicationService("WriteParamsNonCons", new Hashtable { { Address("FCMD"), Word(1) } }));
        }

        private ushort Address(string parameter)
        {
            return Convert.ToUInt16(device.ParametersManager.GetAttribute(RamPath + parameter + "|ATB#mbAddress").AsString(), CultureInfo.InvariantCulture);
        }

        private static WriteParamArgs Word(object value)
        {
            return new WriteParamArgs { type = eType.Word, value = Convert.ToUInt32(value, CultureInfo.InvariantCulture) };
        }
    }
}

using System.Collections.Generic;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;

namespace NeraDeviceServicesV1.Common
{
    /// <summary>
    /// A batch of model parameters read from the drive in one update step, each by its Modbus
    /// address. Fill takes parameters from an enumerator, AddOneParam one by one; Connect must
    /// run before the first step (and again after a step answered NeedReConnect).
    /// </summary>
    public abstract class UpdateGroup
    {
        /// <summary>The drive answers at most this many addresses in one non-consecutive read.</summary>
        public const int MaxParametersPerStep = 7;

        protected const string ReadParamsNonConsService = "ReadParamsNonCons";

        protected readonly IProtocolsManagerPort protocolsManager;
        protected readonly IDeviceBrick deviceBrick;
        protected readonly List<KeyValuePair<IParameter, short>> parameters = new List<KeyValuePair<IParameter, short>>();
        private bool connected;

        protected UpdateGroup(IProtocolsManagerPort protocolsManager, IDeviceBrick deviceBrick)
        {
            this.protocolsManager = protocolsManager;
            this.deviceBrick = deviceBrick;
        }

        public int Count { get { return parameters.Count; } }

        public void Connect()
        {
            connected = true;
        }

        public void Disconnect()
        {
            connected = false;
        }

        public void ClearAllParams()
        {
            parameters.Clear();
        }

        public void AddOneParam(IParameter parameter, short modbusAddress)
        {
            parameters.Add(new KeyValuePair<IParameter, short>(parameter, modbusAddress));
        }

        /// <summary>
        /// Takes the enumerator's current parameter and the following ones, up to one step's
        /// worth; the enumerator is left on the last one taken. Parameters without a Modbus
        /// address are skipped. Returns how many were taken.
        /// </summary>
        public int Fill(IEnumerator<IParameter> enumerator)
        {
            int taken = 0;
            do
            {
                taken++;
                IParameter parameter = enumerator.Current;
                UInt16Attribute address = parameter?.GetAttribute("mbAddress") as UInt16Attribute;
                if (address != null)
                {
                    AddOneParam(parameter, (short)address.Value);
                }
            }
            while (taken < MaxParametersPerStep && enumerator.MoveNext());
            return taken;
        }

        /// <summary>Reads every parameter of the group from the drive, in steps the drive accepts.</summary>
        public RefreshResult PerformOnUpdateStep()
        {
            if (!connected)
            {
                return RefreshResult.NeedReConnect;
            }
            for (int start = 0; start < parameters.Count; start += MaxParametersPerStep)
            {
                int count = System.Math.Min(MaxParametersPerStep, parameters.Count - start);
                object[] addresses = new object[count];
                for (int i = 0; i < count; i++)
                {
                    addresses[i] = (ushort)parameters[start + i].Value;
                }
                if (protocolsManager == null || protocolsManager.IsInTimeout())
                {
                    return RefreshResult.TimeOut;
                }
                object[] answer = protocolsManager.ExecuteCommunicationService(ReadParamsNonConsService, addresses);
                var results = answer != null && answer.Length > 1 && answer[0] is bool && (bool)answer[0]
                    ? answer[1] as DriveTransportServices.DriveTransportTypes.ReadParamResult[]
                    : null;
                if (results == null || results.Length != count)
                {
                    return RefreshResult.TimeOut;
                }
                for (int i = 0; i < count; i++)
                {
                    if (results[i].result == DriveTransportServices.DriveTransportTypes.eReadWriteParam.Success)
                    {
                        StoreValue(parameters[start + i].Key, results[i].value);
                    }
                }
            }
            return RefreshResult.Success;
        }

        /// <summary>Keeps one value read from the drive.</summary>
        protected abstract void StoreValue(IParameter parameter, uint rawValue);
    }
}

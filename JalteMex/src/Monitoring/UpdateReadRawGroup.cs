using System.Collections.Generic;
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Parameters;

namespace NeraDeviceServicesV1.Common
{
    /// <summary>An update group that keeps the raw values read, by parameter, without touching the model.</summary>
    public class UpdateReadRawGroup : UpdateGroup
    {
        public UpdateReadRawGroup(IProtocolsManagerPort protocolsManager, IDeviceBrick deviceBrick)
            : base(protocolsManager, deviceBrick)
        {
        }

        public Dictionary<IParameter, int> RawParametersValuesDic { get; } = new Dictionary<IParameter, int>();

        protected override void StoreValue(IParameter parameter, uint rawValue)
        {
            RawParametersValuesDic[parameter] = (int)rawValue;
        }
    }
}

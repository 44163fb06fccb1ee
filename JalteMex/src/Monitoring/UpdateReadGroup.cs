/*
 * Writes each value read from the drive into the parameter's value attribute; the base class calls
 * this StoreValue step once for each address it read successfully.
 */
using DD.ProtMgr.Architecture;
using DD.SysDev.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;

namespace NeraDeviceServicesV1.Common
{
    /// <summary>An update group that writes each value read into the parameter's value attribute.</summary>
    public class UpdateReadGroup : UpdateGroup
    {
        public UpdateReadGroup(IProtocolsManagerPort protocolsManager, IDeviceBrick deviceBrick)
            : base(protocolsManager, deviceBrick)
        {
        }

        protected override void StoreValue(IParameter parameter, uint rawValue)
        {
            // Looks up "Value", then "value"; if neither is an IAttribute, the value read is
            // dropped, and otherwise it is cut to 16 bits.
            IAttribute value = (parameter.GetAttribute("Value") ?? parameter.GetAttribute("value")) as IAttribute;
            value?.ChangeFrom(this, (ushort)rawValue, true);
        }
    }
}

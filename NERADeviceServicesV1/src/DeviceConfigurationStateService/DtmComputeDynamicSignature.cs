/*
 * Specialises ComputeDynamicSignature for a device brick by fixing the advanced board type to
 * BOARD_CANADA; it adds no other behaviour.
 */
using ArchitectureLayer.Services;
using CommonParameterTemplates;
using CommonDtmShared;
using CommonDtmShared.Ethernet;
using DD.SysDev.Architecture;

namespace NERADeviceServicesV1.DeviceConfigurationStateService
{
    internal class DtmComputeDynamicSignature : ComputeDynamicSignature
    {
        public DtmComputeDynamicSignature(DeviceBrick deviceBrick) : base(deviceBrick, CommonDtmShared.Ethernet.CommonEthernetInfo.AdvancedBoardType.BOARD_CANADA)
        {
        }
    }
}

// Stand-in for the maker's DTM framework: the system device, root of the DTM's devices.
using ArchitectureLayer.Architecture;

namespace DD.SysDev.Architecture
{
    public class SystemDeviceBrick : DeviceBrick, ISystemDevice
    {
        public SystemDeviceBrick(string id, IKernel kernel)
            : base(id, kernel, "SystemDevice")
        {
        }

        public void AddSubDevice(IDeviceBrick device)
        {
            SubDevices[device.DeviceId] = device;
            if (device is DeviceBrick brick)
            {
                brick.ParentDevice = this;
            }
        }
    }
}

// Stand-in for the maker's DTM framework: the root device that holds the drive devices.
namespace DD.SysDev.Architecture
{
    public interface ISystemDevice : IDeviceBrick
    {
        void AddSubDevice(IDeviceBrick device);
    }
}

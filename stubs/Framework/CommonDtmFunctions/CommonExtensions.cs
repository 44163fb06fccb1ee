// Stand-in for the maker's DTM framework (common DTM functions): helpers on the device tree.
using DD.SysDev.Architecture;

namespace CommonDtmFunctions
{
    public static class CommonExtensions
    {
        /// <summary>The top of the device's tree (the system device); the device itself when it has no parent.</summary>
        public static IDeviceBrick GetRootDevice(DeviceBrick device)
        {
            return device?.GetRootDevice();
        }
    }
}

// Stand-in for the maker's DTM framework: the root device that holds the drive devices.
namespace DD.SysDev.Architecture
{
    public interface ISystemDevice : IDeviceBrick
    {
        void AddSubDevice(IDeviceBrick device);

        /// <summary>Raised once the system's topology has been applied.</summary>
        event TopologyApplied TopologyApplied;

        bool IsTopologyInitialized { get; }

        /// <summary>True while the translations of the models are being loaded.</summary>
        bool IsLoadingTranslations { get; }
    }
}

// Stand-in for the maker's DTM framework: the drive's factory-settings commands.

namespace CommonDtmInterfaces
{
    public interface IDtmFactorySettingHandler
    {
        void ResetToFactorySettings();

        void ExecuteOemFactorySettings();

        void ExecuteAdvancedEthernetFCS();

        int NameArraySize { get; }
    }
}

// Stand-in for the maker's DTM framework (shared DTM helpers): which factory settings the drive's configuration uses,
// as its CGTY parameter gives it; every spelling the code uses.
namespace CommonDtmShared.FactorySettings.FactorySettingsOptions
{
    public enum FactorySettingsMode
    {
        Standard = 0,
        Oem = 1,
        OEM = Oem,
    }
}

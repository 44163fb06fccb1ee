// Stand-in for the maker's shared DTM panels: the drive's device (registration) status as the
// drive reports it.
namespace CommonDtmShared.PanelBuilder
{
    public enum DeviceStatusDrive
    {
        Default = 0,
        Application = 1,
        Updated = 2,
        UpdatedAndPermitted = 3,
        Amber = 4,
        Black = 5,
    }
}

// Stand-in for the maker's shared DTM panels: the drive families (power type code the drive
// reports, parameter PWT) whose drives need an APM registration.
namespace CommonDtmShared.PanelBuilder
{
    public enum APMFamily
    {
        APMStandard = 1,
        APMLowHarmonic = 2,
        APMLStandard = 3,
    }
}

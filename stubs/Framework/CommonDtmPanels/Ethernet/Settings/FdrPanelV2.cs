// Stand-in for the maker's DTM framework: the FDR settings panel (second version): the basic or the advanced FDR settings
// (IsFDRAdvancedPanel).
using CommonFmkHmiLib;

namespace CommonDtmPanels.Ethernet.Settings
{
    public class FdrPanelV2 : FDRPanel
    {
    }
}

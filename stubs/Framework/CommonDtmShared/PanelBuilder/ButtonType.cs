// Stand-in for the maker's shared DTM panels: the buttons a built dialog box panel shows.
namespace CommonDtmShared.PanelBuilder
{
    public enum ButtonType
    {
        OK = 0,
    }
}

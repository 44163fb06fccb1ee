// Stand-in for the maker's DTM framework: the style of a standard dialog box's close button.
namespace GUILibraryInterfaces.DialogBox
{
    public enum DialogBoxStyle
    {
        None,
        CLOSE_BUTTON_ALWAYS_VISIBLE,
    }
}

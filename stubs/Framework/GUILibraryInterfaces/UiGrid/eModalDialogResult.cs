// Stand-in for the maker's DTM framework: the result a modal dialog box (a safety warning, ...) gives back as its first
// result: declined or accepted.
namespace GUILibraryInterfaces.UiGrid
{
    public enum eModalDialogResult
    {
        Declined = 0,
        Accepted = 1,
    }
}

// Stand-in for the maker's DTM framework: the button a dialog box panel was closed with. Every
// spelling the code uses; spellings with the same meaning share a value.
namespace GUILibraryInterfaces.DialogBox
{
    public enum DialogBoxResult
    {
        Cancel = 0,
        OK = 1,
        COMMAND_SELECT_FILE = OK,
        Ok = OK,
        BTN_YES = OK,
        Continue = 3,
        Ignore = 4,
        Help = 5,
    }
}

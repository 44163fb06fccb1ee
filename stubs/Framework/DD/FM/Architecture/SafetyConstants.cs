// Stand-in for the maker's DTM framework: the answers of a safety popup, as the int first result of the dialog box
// (the same values as GUILibraryInterfaces.DialogBox.DialogBoxResult: 0 cancel, 1 OK / continue).
namespace DD.FM.Architecture
{
    public static class SafetyConstants
    {
        public enum eSafetyEvent
        {
            eButtonCancelEvent = 0,
            eButtonContinueEvent = 1
        }
    }
}

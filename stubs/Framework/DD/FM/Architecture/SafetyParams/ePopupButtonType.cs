// Stand-in for the maker's DTM framework: the buttons of a safety popup.
namespace DD.FM.Architecture.SafetyParams
{
    public enum ePopupButtonType
    {
        OkOnly = 0,
        OkCancel = 1,
        YesNo = 2,
    }
}

// Stand-in for the maker's DTM framework: which corners of a CustomPanel are rounded.
namespace GUILibrary.Controls.WindowsForms.CollapsablePanel
{
    public enum CornerCurveMode
    {
        None,
        TopLeft,
        TopRight,
        TopLeft_TopRight,
        TopLeftAndRightCorners = TopLeft_TopRight,
        BottomLeft,
        TopLeft_BottomLeft,
        TopRight_BottomLeft,
        TopRightBottomLeft = TopRight_BottomLeft,
        BottomRight,
        AllCorners
    }
}

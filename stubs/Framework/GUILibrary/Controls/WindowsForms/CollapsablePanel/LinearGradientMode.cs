// Stand-in for the maker's DTM framework: direction of a CustomPanel's background gradient (BackColor to BackColor2).
namespace GUILibrary.Controls.WindowsForms.CollapsablePanel
{
    public enum LinearGradientMode
    {
        None,
        Horizontal,
        Vertical,
        ForwardDiagonal,
        BackwardDiagonal
    }
}

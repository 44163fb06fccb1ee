// Stand-in for Syncfusion's WinForms grid: the visual styles a grid is drawn with (the stand-in grids draw plainly).
namespace Syncfusion.Windows.Forms
{
    public enum GridVisualStyles
    {
        SystemTheme,
        Office2007Blue,
        Office2007Silver,
        Office2007Black,
    }
}

// Stand-in for Syncfusion Essential Chart (WinForms): the marker drawn at each point of a series.
namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartSymbolShape
    {
        None,
        Circle,
        Square,
        Diamond,
        Triangle,
        RoundedRectangle,
        Cross
    }
}

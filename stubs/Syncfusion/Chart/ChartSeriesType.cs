// Stand-in for Syncfusion Essential Chart (WinForms): the kind of a chart series.
namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartSeriesType
    {
        Line,
        Scatter,
        Column,
        Bar,
        Area,
        Spline
    }
}

// Stand-in for Syncfusion Essential Chart (WinForms): how a series is shown in the legend.
namespace Syncfusion.Windows.Forms.Chart
{
    public enum ChartLegendRepresentationType
    {
        None,
        Rectangle,
        Line,
        Circle,
        SeriesType
    }
}

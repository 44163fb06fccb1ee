// Stand-in for Syncfusion Essential Chart (WinForms): a named series of points with its look, its tool tip format and its own Y axis range.
namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartSeries
    {
        public ChartSeries(string name, ChartSeriesType type)
        {
            Name = name;
            Type = type;
        }

        public string Name { get; set; }

        public ChartSeriesType Type { get; set; }

        public ChartStyleInfo Style { get; } = new ChartStyleInfo();

        public ChartPointIndexer Points { get; } = new ChartPointIndexer();

        public string PointsToolTipFormat { get; set; }

        public ChartAxis YAxis { get; } = new ChartAxis();

        public bool Visible { get; set; } = true;
    }
}

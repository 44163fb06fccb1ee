// Stand-in for Syncfusion Essential Chart (WinForms): the look of a series: fill (Interior, the line colour of a line series), line, point marker.
using Syncfusion.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartStyleInfo
    {
        public BrushInfo Interior { get; set; } = new BrushInfo(System.Drawing.Color.Black);

        public ChartLineInfo Border { get; } = new ChartLineInfo();

        public ChartSymbolInfo Symbol { get; set; }
    }
}

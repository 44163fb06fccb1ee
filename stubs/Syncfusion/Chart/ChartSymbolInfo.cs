// Stand-in for Syncfusion Essential Chart (WinForms): the marker of a series' points.
using System.Drawing;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartSymbolInfo
    {
        public ChartSymbolShape Shape { get; set; }

        public Size Size { get; set; } = new Size(6, 6);

        public Color Color { get; set; } = Color.Black;

        public ChartLineInfo Border { get; } = new ChartLineInfo();
    }
}

// Stand-in for Syncfusion Essential Chart (WinForms): the line of a series or the border of a symbol.
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Syncfusion.Windows.Forms.Chart
{
    public class ChartLineInfo
    {
        public Color Color { get; set; } = Color.Black;

        public DashStyle DashStyle { get; set; } = DashStyle.Solid;

        public float Width { get; set; } = 1f;
    }
}

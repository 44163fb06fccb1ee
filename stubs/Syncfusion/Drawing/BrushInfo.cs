// Stand-in for Syncfusion's drawing library: a fill described by a colour.
using System.Drawing;

namespace Syncfusion.Drawing
{
    public class BrushInfo
    {
        public BrushInfo(Color color)
        {
            BackColor = color;
        }

        public Color BackColor { get; set; }
    }
}

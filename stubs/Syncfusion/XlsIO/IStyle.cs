// Stand-in for Syncfusion XlsIO: the style of a cell (font, fill colour).
using System.Drawing;

namespace Syncfusion.XlsIO
{
    public interface IStyle
    {
        IFont Font { get; }

        Color Color { get; set; }
    }
}

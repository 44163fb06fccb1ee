// Stand-in for Syncfusion PDF (paid licence, not used): one text (or automatic field) drawn on a graphics surface.
using System.Drawing;
using Syncfusion.Pdf;

namespace Syncfusion.Pdf.Graphics
{
    internal class PdfTextItem
    {
        public string Text;
        public PdfAutomaticField Field;
        public PdfFont Font;
        public PdfBrush Brush;
        public RectangleF Bounds;
        public PdfStringFormat Format;
    }
}

// Stand-in for Syncfusion PDF (paid licence, not used): a fill of one colour.
using System.Drawing;

namespace Syncfusion.Pdf.Graphics
{
    public class PdfSolidBrush : PdfBrush
    {
        public PdfSolidBrush(Color color)
        {
            Color = color;
        }

        public Color Color { get; set; }

        internal override Color FillColor
        {
            get { return Color; }
        }
    }
}

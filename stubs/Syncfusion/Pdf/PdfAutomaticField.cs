// Stand-in for Syncfusion PDF (paid licence, not used): a field whose text is worked out for each page when the document is written.
using System.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public abstract class PdfAutomaticField
    {
        protected PdfAutomaticField(PdfFont font, PdfBrush brush)
        {
            Font = font;
            Brush = brush;
        }

        public PdfFont Font { get; set; }

        public PdfBrush Brush { get; set; }

        public RectangleF Bounds { get; set; }

        internal abstract string GetValue(int pageNumber, int pageCount);

        public void Draw(PdfGraphics graphics, PointF location)
        {
            graphics.AddField(this, location);
        }
    }
}

// Stand-in for Syncfusion PDF (paid licence, not used): the drawing surface of a page or template: it keeps the texts and fields drawn on it, in points
// from its top-left corner, for the document to write.
using System.Collections.Generic;
using System.Drawing;
using Syncfusion.Pdf;

namespace Syncfusion.Pdf.Graphics
{
    public class PdfGraphics
    {
        internal readonly List<PdfTextItem> Items = new List<PdfTextItem>();

        public void DrawString(string s, PdfFont font, PdfBrush brush, RectangleF layoutRectangle, PdfStringFormat format)
        {
            Items.Add(new PdfTextItem { Text = s, Font = font, Brush = brush, Bounds = layoutRectangle, Format = format });
        }

        public void DrawString(string s, PdfFont font, PdfBrush brush, PointF point)
        {
            Items.Add(new PdfTextItem { Text = s, Font = font, Brush = brush, Bounds = new RectangleF(point, SizeF.Empty) });
        }

        public void DrawString(string s, PdfFont font, PdfBrush brush, float x, float y)
        {
            DrawString(s, font, brush, new PointF(x, y));
        }

        internal void AddField(PdfAutomaticField field, PointF location)
        {
            Items.Add(new PdfTextItem { Field = field, Font = field.Font, Brush = field.Brush, Bounds = new RectangleF(location, SizeF.Empty) });
        }
    }
}

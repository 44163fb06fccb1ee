// Stand-in for Syncfusion PDF (paid licence, not used): a header or footer band with its own graphics.
using System.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfPageTemplateElement
    {
        public PdfPageTemplateElement(RectangleF bounds)
        {
            Bounds = bounds;
            Graphics = new PdfGraphics();
        }

        public RectangleF Bounds { get; set; }

        public float Width
        {
            get { return Bounds.Width; }
        }

        public float Height
        {
            get { return Bounds.Height; }
        }

        public PdfGraphics Graphics { get; }
    }
}

// Stand-in for Syncfusion PDF (paid licence, not used): a fill for text and shapes.
using System.Drawing;

namespace Syncfusion.Pdf.Graphics
{
    public abstract class PdfBrush
    {
        internal abstract Color FillColor { get; }
    }
}

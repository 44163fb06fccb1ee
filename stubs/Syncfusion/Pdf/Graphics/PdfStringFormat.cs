// Stand-in for Syncfusion PDF (paid licence, not used): how a text is placed in its rectangle.
namespace Syncfusion.Pdf.Graphics
{
    public class PdfStringFormat
    {
        public PdfTextAlignment Alignment { get; set; }

        public PdfVerticalAlignment LineAlignment { get; set; }
    }
}

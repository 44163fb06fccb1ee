// Stand-in for Syncfusion PDF (paid licence, not used): the document's page count.
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfPageCountField : PdfAutomaticField
    {
        public PdfPageCountField(PdfFont font, PdfBrush brush)
            : base(font, brush)
        {
        }

        internal override string GetValue(int pageNumber, int pageCount)
        {
            return pageCount.ToString();
        }
    }
}

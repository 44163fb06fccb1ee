// Stand-in for Syncfusion PDF (paid licence, not used): the number of the page it is drawn on.
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfPageNumberField : PdfAutomaticField
    {
        public PdfPageNumberField(PdfFont font, PdfBrush brush)
            : base(font, brush)
        {
        }

        internal override string GetValue(int pageNumber, int pageCount)
        {
            return pageNumber.ToString();
        }
    }
}

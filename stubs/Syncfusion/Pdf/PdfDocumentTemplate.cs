// Stand-in for Syncfusion PDF (paid licence, not used): the header (Top) and footer (Bottom) repeated on every page.
namespace Syncfusion.Pdf
{
    public class PdfDocumentTemplate
    {
        public PdfPageTemplateElement Top { get; set; }

        public PdfPageTemplateElement Bottom { get; set; }
    }
}

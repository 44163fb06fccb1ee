// Stand-in for Syncfusion PDF (paid licence, not used): a page of a document; its size is the document's page size when the document is written.
using System.Drawing;
using Syncfusion.Pdf.Graphics;

namespace Syncfusion.Pdf
{
    public class PdfPage
    {
        internal PdfPage(PdfDocument document)
        {
            Document = document;
            Graphics = new PdfGraphics();
        }

        public PdfDocument Document { get; }

        public PdfGraphics Graphics { get; }

        public SizeF Size
        {
            get { return Document.PageSettings.Size; }
        }

        /// <summary>The height left for the page's content between the header and footer templates.</summary>
        internal float ContentHeight
        {
            get
            {
                var template = Document.Template;
                return GetClientSize().Height - (template.Top?.Height ?? 0) - (template.Bottom?.Height ?? 0);
            }
        }

        /// <summary>The page size less the margins on each side.</summary>
        public SizeF GetClientSize()
        {
            var margins = Document.PageSettings.Margins;
            return new SizeF(Size.Width - 2 * margins, Size.Height - 2 * margins);
        }
    }
}

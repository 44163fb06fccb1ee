// Stand-in for Syncfusion PDF (paid licence, not used): how a metafile is laid out on the pages.
namespace Syncfusion.Pdf.Graphics
{
    public class PdfMetafileLayoutFormat
    {
        public PdfLayoutBreakType Break { get; set; }

        public PdfLayoutType Layout { get; set; }
    }
}

// Stand-in for Syncfusion PDF (paid licence, not used): vertical text alignment.
namespace Syncfusion.Pdf.Graphics
{
    public enum PdfVerticalAlignment
    {
        Top,
        Middle,
        Bottom,
    }
}

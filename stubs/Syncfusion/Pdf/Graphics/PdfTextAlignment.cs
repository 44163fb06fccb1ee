// Stand-in for Syncfusion PDF (paid licence, not used): horizontal text alignment.
namespace Syncfusion.Pdf.Graphics
{
    public enum PdfTextAlignment
    {
        Left,
        Center,
        Right,
        Justify,
    }
}

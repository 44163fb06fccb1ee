// Stand-in for Syncfusion PDF (paid licence, not used): the page orientation.
namespace Syncfusion.Pdf
{
    public enum PdfPageOrientation
    {
        Portrait,
        Landscape,
    }
}

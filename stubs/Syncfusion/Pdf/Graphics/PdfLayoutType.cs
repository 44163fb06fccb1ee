// Stand-in for Syncfusion PDF (paid licence, not used): whether an element is laid out on one page or continued on new pages.
namespace Syncfusion.Pdf.Graphics
{
    public enum PdfLayoutType
    {
        Paginate,
        OnePage,
    }
}

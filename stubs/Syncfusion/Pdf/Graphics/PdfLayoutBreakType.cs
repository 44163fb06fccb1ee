// Stand-in for Syncfusion PDF (paid licence, not used): where an element laid out on several pages breaks.
namespace Syncfusion.Pdf.Graphics
{
    public enum PdfLayoutBreakType
    {
        FitPage,
        FitElement,
        FitColumnsToPage,
    }
}

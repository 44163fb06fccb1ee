// Stand-in for Syncfusion PDF (paid licence, not used): the units PdfUnitConvertor converts between.
namespace Syncfusion.Pdf.Graphics
{
    public enum PdfGraphicsUnit
    {
        Centimeter,
        Pica,
        Pixel,
        Point,
        Inch,
        Document,
        Millimeter,
    }
}

// Stand-in for Syncfusion PDF (paid licence, not used): converts lengths between units (96 pixels and 72 points to the inch).
namespace Syncfusion.Pdf.Graphics
{
    public class PdfUnitConvertor
    {
        private const float Dpi = 96f;

        public float ConvertUnits(float value, PdfGraphicsUnit from, PdfGraphicsUnit to)
        {
            return value * PerInch(to) / PerInch(from);
        }

        public float ConvertToPixels(float value, PdfGraphicsUnit from)
        {
            return ConvertUnits(value, from, PdfGraphicsUnit.Pixel);
        }

        public float ConvertFromPixels(float value, PdfGraphicsUnit to)
        {
            return ConvertUnits(value, PdfGraphicsUnit.Pixel, to);
        }

        private static float PerInch(PdfGraphicsUnit unit)
        {
            switch (unit)
            {
                case PdfGraphicsUnit.Centimeter: return 2.54f;
                case PdfGraphicsUnit.Millimeter: return 25.4f;
                case PdfGraphicsUnit.Pica: return 6f;
                case PdfGraphicsUnit.Point: return 72f;
                case PdfGraphicsUnit.Inch: return 1f;
                case PdfGraphicsUnit.Document: return 300f;
                default: return Dpi;
            }
        }
    }
}

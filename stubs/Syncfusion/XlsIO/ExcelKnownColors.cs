// Stand-in for Syncfusion XlsIO: the palette colours of a font.
namespace Syncfusion.XlsIO
{
    public enum ExcelKnownColors
    {
        Black = 8,
        White = 9
    }
}

// Stand-in for Syncfusion XlsIO: the line style of a range's borders.
namespace Syncfusion.XlsIO
{
    public enum ExcelLineStyle
    {
        None = 0,
        Thin = 1,
        Medium = 2,
        Thick = 5,
    }
}

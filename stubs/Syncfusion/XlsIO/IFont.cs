// Stand-in for Syncfusion XlsIO: the font of a cell style.
namespace Syncfusion.XlsIO
{
    public interface IFont
    {
        bool Bold { get; set; }

        ExcelKnownColors Color { get; set; }
    }
}

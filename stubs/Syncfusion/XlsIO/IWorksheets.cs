// Stand-in for Syncfusion XlsIO: the worksheets of a workbook.
namespace Syncfusion.XlsIO
{
    public interface IWorksheets
    {
        int Count { get; }

        IWorksheet this[int index] { get; }
    }
}

// Stand-in for Syncfusion XlsIO: a workbook, saved as an Excel (SpreadsheetML) file.
namespace Syncfusion.XlsIO
{
    public interface IWorkbook
    {
        IWorksheets Worksheets { get; }

        void SaveAs(string fileName);

        void Close();
    }
}

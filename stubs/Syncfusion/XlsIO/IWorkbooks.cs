// Stand-in for Syncfusion XlsIO: the workbooks of the application.
namespace Syncfusion.XlsIO
{
    public interface IWorkbooks
    {
        IWorkbook Create(int worksheets);

        /// <summary>Opens a workbook saved by SaveAs (SpreadsheetML).</summary>
        IWorkbook Open(string fileName);
    }
}

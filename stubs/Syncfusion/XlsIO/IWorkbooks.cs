// Stand-in for Syncfusion XlsIO: the workbooks of the application.
namespace Syncfusion.XlsIO
{
    public interface IWorkbooks
    {
        IWorkbook Create(int worksheets);
    }
}

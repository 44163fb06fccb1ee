// Stand-in for Syncfusion XlsIO: the spreadsheet application an engine gives.
namespace Syncfusion.XlsIO
{
    public interface IApplication
    {
        IWorkbooks Workbooks { get; }
    }
}

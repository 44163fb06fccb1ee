// Stand-in for Syncfusion XlsIO: the application: it creates workbooks.
namespace Syncfusion.XlsIO.Implementation
{
    public class ApplicationImpl : IApplication, IWorkbooks
    {
        public IWorkbooks Workbooks { get { return this; } }

        public IWorkbook Create(int worksheets)
        {
            return new WorkbookImpl(worksheets);
        }

        public IWorkbook Open(string fileName)
        {
            return WorkbookImpl.Load(fileName);
        }
    }
}

// Stand-in for Syncfusion XlsIO: the engine that creates workbooks.
using System;
using Syncfusion.XlsIO.Implementation;

namespace Syncfusion.XlsIO
{
    public class ExcelEngine : IDisposable
    {
        public IApplication Excel { get; } = new ApplicationImpl();

        public void Dispose()
        {
        }
    }
}

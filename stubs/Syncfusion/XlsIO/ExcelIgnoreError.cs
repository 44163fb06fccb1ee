// Stand-in for Syncfusion XlsIO: the cell errors a range does not flag.
using System;

namespace Syncfusion.XlsIO
{
    [Flags]
    public enum ExcelIgnoreError
    {
        None = 0,
        NumberAsText = 1,
        All = 0xFF,
    }
}

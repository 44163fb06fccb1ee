// Stand-in for Syncfusion XlsIO: a worksheet: its cells by row and column (1-based) and the range they use.
namespace Syncfusion.XlsIO
{
    public interface IWorksheet
    {
        string Name { get; set; }

        IRange Range { get; }

        IRange UsedRange { get; }

        bool IsGridLinesVisible { get; set; }
    }
}

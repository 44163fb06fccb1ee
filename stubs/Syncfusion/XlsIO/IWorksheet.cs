// Stand-in for Syncfusion XlsIO: a worksheet: its cells by row and column (1-based) and the range they use.
namespace Syncfusion.XlsIO
{
    public interface IWorksheet
    {
        string Name { get; set; }

        IRange Range { get; }

        IRange UsedRange { get; }

        bool IsGridLinesVisible { get; set; }

        /// <summary>The used rows from row 1 (index 0), each over the used columns from column 1.</summary>
        IRange[] Rows { get; }
    }
}

// Stand-in for Syncfusion XlsIO: a cell or a rectangle of cells of a worksheet.
namespace Syncfusion.XlsIO
{
    public interface IRange
    {
        /// <summary>The cell at (row, column), 1-based.</summary>
        IRange this[int row, int column] { get; }

        /// <summary>The cells from (row, column) to (lastRow, lastColumn).</summary>
        IRange this[int row, int column, int lastRow, int lastColumn] { get; }

        string Text { get; set; }

        IStyle CellStyle { get; }

        ExcelIgnoreError IgnoreErrorOptions { get; set; }

        void Merge();

        void BorderAround(ExcelLineStyle style);

        void BorderInside(ExcelLineStyle style);

        void AutofitColumns();
    }
}

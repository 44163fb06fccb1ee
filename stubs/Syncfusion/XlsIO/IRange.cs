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

        /// <summary>A thin border around / inside the range.</summary>
        void BorderAround();

        void BorderInside();

        /// <summary>The text of the range's first cell ("" when empty).</summary>
        string DisplayText { get; }

        /// <summary>Whether the range's first cell is part of merged cells.</summary>
        bool IsMerged { get; }

        /// <summary>The range's cells, row by row.</summary>
        IRange[] Cells { get; }

        void AutofitColumns();
    }
}

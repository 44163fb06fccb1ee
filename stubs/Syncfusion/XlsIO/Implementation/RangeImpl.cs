// Stand-in for Syncfusion XlsIO: the cells from (row, column) to (lastRow, lastColumn) of a worksheet.
using System.Drawing;

namespace Syncfusion.XlsIO.Implementation
{
    public class RangeImpl : IRange, IStyle, IFont
    {
        private readonly WorksheetImpl sheet;
        private readonly int row;
        private readonly int column;
        private readonly int lastRow;
        private readonly int lastColumn;

        public RangeImpl(WorksheetImpl sheet, int row, int column, int lastRow, int lastColumn)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
        }

        public IRange this[int row, int column] { get { return new RangeImpl(sheet, row, column, row, column); } }

        public IRange this[int row, int column, int lastRow, int lastColumn] { get { return new RangeImpl(sheet, row, column, lastRow, lastColumn); } }

        public string Text
        {
            get { return sheet.Cell(row, column).Text; }
            set { ForEach(cell => cell.Text = value); }
        }

        public IStyle CellStyle { get { return this; } }

        public IFont Font { get { return this; } }

        public bool Bold
        {
            get { return sheet.Cell(row, column).Style.Bold; }
            set { ForEach(cell => cell.Style = new CellImpl.Format(value, cell.Style.Color, cell.Style.Border)); }
        }

        public Color Color
        {
            get { return sheet.Cell(row, column).Style.Color; }
            set { ForEach(cell => cell.Style = new CellImpl.Format(cell.Style.Bold, value, cell.Style.Border)); }
        }

        ExcelKnownColors IFont.Color
        {
            get { return sheet.Cell(row, column).FontColor; }
            set { ForEach(cell => cell.FontColor = value); }
        }

        public string DisplayText { get { return sheet.Cell(row, column).Text ?? string.Empty; } }

        public bool IsMerged
        {
            get
            {
                var cell = sheet.Cell(row, column);
                return cell.Covered || cell.MergeAcross > 0 || cell.MergeDown > 0;
            }
        }

        public IRange[] Cells
        {
            get
            {
                var cells = new System.Collections.Generic.List<IRange>();
                for (int r = row; r <= lastRow; r++)
                {
                    for (int c = column; c <= lastColumn; c++)
                    {
                        cells.Add(new RangeImpl(sheet, r, c, r, c));
                    }
                }
                return cells.ToArray();
            }
        }

        public void BorderAround()
        {
            BorderAround(ExcelLineStyle.Thin);
        }

        public void BorderInside()
        {
            BorderInside(ExcelLineStyle.Thin);
        }

        /// <summary>
        /// This setting is kept only on this range object and is never saved, unlike XlsIO, which
        /// stores it with the sheet.
        /// </summary>
        public ExcelIgnoreError IgnoreErrorOptions { get; set; }

        public void Merge()
        {
            ForEach(cell => cell.Covered = true);
            var first = sheet.Cell(row, column);
            first.Covered = false;
            first.MergeAcross = lastColumn - column;
            first.MergeDown = lastRow - row;
        }

        /// <summary>
        /// Sets the style on every cell of the range, so SaveAs gives each cell all four edges.
        /// XlsIO draws only the range's outline.
        /// </summary>
        public void BorderAround(ExcelLineStyle style)
        {
            ForEach(cell => cell.Style = new CellImpl.Format(cell.Style.Bold, cell.Style.Color, style));
        }

        /// <summary>
        /// Does the same as BorderAround here, while XlsIO draws only the lines between the cells.
        /// </summary>
        public void BorderInside(ExcelLineStyle style)
        {
            BorderAround(style);
        }

        /// <summary>Column widths follow the cells' text when the file is opened (SpreadsheetML has no fixed widths here).</summary>
        public void AutofitColumns()
        {
        }

        private void ForEach(System.Action<CellImpl> action)
        {
            for (int r = row; r <= lastRow; r++)
            {
                for (int c = column; c <= lastColumn; c++)
                {
                    action(sheet.Cell(r, c));
                }
            }
        }
    }
}

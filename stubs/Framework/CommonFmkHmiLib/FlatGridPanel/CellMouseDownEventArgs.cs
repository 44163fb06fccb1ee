// Stand-in for the maker's DTM framework: a mouse press on a flat grid's cell, with the selected rows.
using System;

namespace CommonFmkHmiLib.FlatGridPanel
{
    public class CellMouseDownEventArgs : EventArgs
    {
        public object SelectionData { get; set; }

        public int RowIndex { get; set; }

        public int ColumnIndex { get; set; }
    }
}

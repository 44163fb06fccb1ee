// Stand-in for the maker's DTM framework: a grid cell's new value, as the grid's business presenter sends it to the panel
// (events VALUE_CHANGED, DISPLAYED_..._VALUE_CHANGED) and the panel sends it back when the user edits a cell.
using System;

namespace GUILibraryInterfaces.DataObjects.Common
{
    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(string rowId, string columnId, object displayedValue, object editModeValue, bool accepted)
        {
            RowId = rowId;
            ColumnId = columnId;
            DisplayedValue = displayedValue;
            EditModeValue = editModeValue;
            Accepted = accepted;
        }

        public string RowId { get; }

        public string ColumnId { get; }

        public object DisplayedValue { get; }

        public object EditModeValue { get; }

        /// <summary>The value is the model's (true), or the model refused the edit (false).</summary>
        public bool Accepted { get; }
    }
}

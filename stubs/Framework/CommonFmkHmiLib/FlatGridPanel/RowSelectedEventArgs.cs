// Stand-in for the maker's DTM framework: the rows selected in a flat grid (Enter key).
using System;

namespace CommonFmkHmiLib.FlatGridPanel
{
    public class RowSelectedEventArgs : EventArgs
    {
        public object SelectionData { get; set; }
    }
}

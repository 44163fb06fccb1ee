// Stand-in for the maker's DTM framework: the context menu item a user chose in a flat grid and the selected rows.
using System;

namespace CommonFmkHmiLib.FlatGridPanel
{
    public class ContextMenuItemClickedEventArgs : EventArgs
    {
        public string SelectedMenuItem { get; set; }

        public object SelectionData { get; set; }
    }
}

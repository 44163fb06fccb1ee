// Stand-in for the maker's DTM framework: the data a flat grid gives with its context menu's opening (the selected rows).
using System;

namespace CommonFmkHmiLib.FlatGridPanel
{
    public class CustomDataEventArgs : EventArgs
    {
        public object CustomData { get; set; }
    }
}

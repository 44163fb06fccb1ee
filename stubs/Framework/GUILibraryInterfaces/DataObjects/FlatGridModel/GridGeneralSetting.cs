// Stand-in for the maker's DTM framework: the general look and behaviour of a flat grid ("GridGeneral" configuration of its model).
using System.Drawing;

namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public class GridGeneralSetting
    {
        public bool MultiSelection { get; set; }
        public int SelectionMode { get; set; }
        public bool RowHeadersVisible { get; set; }
        public string DefaultBackColor { get; set; }
        public string DefaultForeColor { get; set; }
        public string DefaultSelectionBackColor { get; set; }
        public string DefaultSelectionForeColor { get; set; }
        public string DefaultFontFamily { get; set; }
        public ushort DefaultFontSize { get; set; }
        public string ColHeaderBackColor { get; set; }
        public string ColHeaderForeColor { get; set; }
        public string ColHeaderFontFamily { get; set; }
        public ushort ColHeaderFontSize { get; set; }
        public FontStyle ColHeaderFontStyle { get; set; }
        public string AlternateBackColor { get; set; }
        public bool HandleContextMenu { get; set; }
        public bool HandleDeleteKey { get; set; }
        public bool HandleEnterKey { get; set; }
        public DeleteActions DeleteAction { get; set; }
    }
}

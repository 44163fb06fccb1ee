// Stand-in for the maker's DTM framework: what a grid row shows in one column: the displayed value, the value in edit mode,
// whether the row is hidden and the cell read-only.
namespace GUILibraryInterfaces.DataObjects.ExtPSGridGrouplingModel
{
    public class CellElementInfo
    {
        public string ColumnId { get; set; }

        public object DisplayedValue { get; set; }

        public object EditModeValue { get; set; } = string.Empty;

        public bool HideRow { get; set; }

        public bool ReadOnly { get; set; }
    }
}

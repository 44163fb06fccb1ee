// Stand-in for the maker's DTM framework: one column of a flat grid, as its grid model's "Columns" configuration describes it (the
// attributes of a column parameter set the properties of the same name).
namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public class ColumnSetting
    {
        public string Name { get; set; }

        public string Label { get; set; }

        public int Width { get; set; }

        public bool Visible { get; set; } = true;

        public bool ReadOnly { get; set; } = true;

        public ColumnDisplayType ColumnDisplayType { get; set; }
    }
}

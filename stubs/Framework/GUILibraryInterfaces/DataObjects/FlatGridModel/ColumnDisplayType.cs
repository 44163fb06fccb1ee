// Stand-in for the maker's DTM framework: how a flat grid shows a column.
namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public enum ColumnDisplayType
    {
        Column,
        Hidden,
        // A shown text column: the other spelling of Column.
        Text = Column,
    }
}

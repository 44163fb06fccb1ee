// Stand-in for the maker's DTM framework: what the Delete key does in a flat grid.
namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public enum DeleteActions
    {
        None,
        ClearRow,
        DeleteRow,
    }
}

// Stand-in for the maker's DTM framework: an item of a flat grid's context menu.
namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public interface IMenuItem
    {
        string Name { get; set; }

        string Text { get; set; }

        bool Enabled { get; set; }
    }
}

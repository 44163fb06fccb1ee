// Stand-in for the maker's DTM framework: an item of a flat grid's context menu, as its grid model's "ContextMenu" configuration
// describes it (the attributes of an item parameter set the properties of the same name).
namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public class ContextMenuItem : IMenuItem
    {
        public string Name { get; set; }

        public string Text { get; set; }

        public bool Enabled { get; set; } = true;
    }
}

// Stand-in for the maker's DTM framework: how the parameter selection dialog box's tree lets the user pick parameters
// (all of several groups at once).
namespace GUILibraryInterfaces.DataObjects.TreeViewScreenPanel
{
    public enum TreeSelectionMode
    {
        MultiSelectAll,
    }
}

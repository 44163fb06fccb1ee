// Stand-in for the maker's DTM framework: what a tree-view screen gives a panel it shows ("DATA_SOURCE_DATASET"): the selected tree
// node, the data source and the panel that owns it.
namespace GUILibraryInterfaces.DataObjects.TreeViewScreenPanel
{
    public class LinkSetting
    {
        public string TreeViewStructureNodeId { get; set; }

        public string DataSourceId { get; set; }

        public string ClientOwnerId { get; set; }
    }
}

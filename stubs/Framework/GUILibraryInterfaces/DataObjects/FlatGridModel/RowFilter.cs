// Stand-in for the maker's DTM framework: a change of a flat grid's rows: the row whose FilterColumn holds Key gets, in its
// TargetColumns, the values of Value (column name to value).
using System.Collections.Generic;

namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public class RowFilter
    {
        public string Key { get; set; }

        public string FilterColumn { get; set; }

        public List<string> TargetColumns { get; set; }

        public IDictionary<string, string> Value { get; set; }
    }
}

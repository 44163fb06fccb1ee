// Stand-in for the maker's DTM framework: a row of the hierarchical grid: a group (level title) or a parameter (its path),
// with what each column shows.
using System.Collections.Generic;
using GUILibraryInterfaces.DataObjects.ExtPSGridGrouplingModel;

namespace CommonFmkBusinessLib.ExtPSGridGrouping.Model
{
    public class RowInfo
    {
        public string RowId { get; set; }

        /// <summary>The path of the row's parameter (its row id), null for a group row.</summary>
        public string ParameterPath { get; set; }

        /// <summary>Depth in the hierarchy: 0 for the data source's own level.</summary>
        public int Level { get; set; }

        public bool IsGroup { get; set; }

        public List<CellElementInfo> CellElements { get; } = new List<CellElementInfo>();
    }
}

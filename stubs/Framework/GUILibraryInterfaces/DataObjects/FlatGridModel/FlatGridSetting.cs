// Stand-in for the maker's DTM framework: all a flat grid shows: its general settings, columns, context menu, data and row filter.
using System.Collections.Generic;
using System.Data;

namespace GUILibraryInterfaces.DataObjects.FlatGridModel
{
    public class FlatGridSetting
    {
        public GridGeneralSetting GeneralSetting { get; set; }

        public IList<ColumnSetting> ColumnsSettings { get; set; }

        public IList<IMenuItem> ContextMenuSettings { get; set; }

        public DataTable GridData { get; set; }

        public RowFilter Filter { get; set; }
    }
}

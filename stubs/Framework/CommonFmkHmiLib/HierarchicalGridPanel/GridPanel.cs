// Stand-in for the maker's DTM framework: the hierarchical grid panel, as a plain WinForms DataGridView: properties
// DATA_SOURCE_DATASET (a LinkSetting: the group shown), POPULATE_GRID (asks its business presenter for the rows,
// "GetHierarchyLevelList"), SEARCH (text, (direction, column): selects the next row whose column holds the text; the result
// in LAST_SEARCH_SUCCESSFULL), ShowColumn, SetColumnHeader; the business presenter's events update cells (VALUE_CHANGED,
// DISPLAYED_..._VALUE_CHANGED), rows (Visibility_Changed, READONLY_CHANGED; ROWS_CHANGED: built again); a current value
// the user edits goes to the business presenter ("CellValueChanged").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonFmkBusinessLib.ExtPSGridGrouping.Model;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.DataObjects.Common;
using GUILibraryInterfaces.DataObjects.TreeViewScreenPanel;
using GUILibraryInterfaces.UIPresenter;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonFmkHmiLib.HierarchicalGridPanel
{
    public class GridPanel : PanelContainer
    {
        private static readonly string[] Columns = { "Code", "Label", "CurrentValue", "PresetValue", "DefaultValue", "MinValue", "MaxValue", "Unit", "CompareValue" };
        private readonly Dictionary<string, object> properties = new Dictionary<string, object>
        {
            { "DATA_SOURCE_DATASET", null }, { "POPULATE_GRID", null }, { "SEARCH", null }, { "LAST_SEARCH_SUCCESSFULL", false },
            { "ShowColumn", null }, { "SetColumnHeader", null },
        };
        private GridPanelHMIPresenter presenter;
        private bool filling;

        public GridPanel()
        {
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
            };
            foreach (var column in Columns)
            {
                var index = Grid.Columns.Add(column, column);
                Grid.Columns[index].ReadOnly = column != "CurrentValue";
            }
            Grid.Columns["CompareValue"].Visible = false;
            Grid.CellEndEdit += OnCellEndEdit;
            Controls.Add(Grid);
        }

        public DataGridView Grid { get; }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            return presenter ?? (presenter = new GridPanelHMIPresenter(id, this));
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        public Dictionary<string, object> GetPropertiesValues()
        {
            return properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            object value;
            return properties.TryGetValue(propertyName, out value) ? value : null;
        }

        public override bool UpdatePropertyValue(string propertyName, object propertyValue)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                return (bool)Invoke((Func<bool>)(() => UpdatePropertyValue(propertyName, propertyValue)));
            }
            properties[propertyName] = propertyValue;
            switch (propertyName)
            {
                case "POPULATE_GRID":
                    Populate((properties["DATA_SOURCE_DATASET"] as LinkSetting ?? propertyValue as LinkSetting)?.DataSourceId);
                    return true;
                case "SEARCH":
                    properties["LAST_SEARCH_SUCCESSFULL"] = Search(propertyValue as KeyValuePair<string, KeyValuePair<string, string>>?);
                    return true;
                case "ShowColumn":
                    var column = propertyValue as string;
                    if (column != null && Grid.Columns.Contains(column))
                    {
                        Grid.Columns[column].Visible = true;
                    }
                    return true;
                case "SetColumnHeader":
                    var header = propertyValue as object[];
                    if (header != null && header.Length > 1 && header[0] is string && Grid.Columns.Contains((string)header[0]))
                    {
                        Grid.Columns[(string)header[0]].HeaderText = Convert.ToString(header[1]);
                    }
                    return true;
                default:
                    return base.UpdatePropertyValue(propertyName, propertyValue);
            }
        }

        private void Populate(string dataSourceId)
        {
            var request = new GetInfoRqst(panelId) { InfoId = "GetHierarchyLevelList", arguments = new object[] { dataSourceId } };
            var rows = (presenter?.SendRequestsSync(request).FirstOrDefault() as GetInfoRsp)?.Value as List<RowInfo>;
            filling = true;
            Grid.Rows.Clear();
            foreach (var row in rows ?? new List<RowInfo>())
            {
                var index = Grid.Rows.Add();
                var gridRow = Grid.Rows[index];
                gridRow.Tag = row.RowId;
                foreach (var cell in row.CellElements.Where(c => Grid.Columns.Contains(c.ColumnId)))
                {
                    gridRow.Cells[cell.ColumnId].Value = cell.DisplayedValue;
                }
                if (row.IsGroup)
                {
                    gridRow.Cells["Code"].Value = new string(' ', row.Level * 2) + gridRow.Cells["Code"].Value;
                    gridRow.DefaultCellStyle.Font = new Font(Grid.Font, FontStyle.Bold);
                    gridRow.ReadOnly = true;
                }
                else
                {
                    gridRow.ReadOnly = row.CellElements.Any(c => c.ReadOnly);
                    gridRow.Visible = !row.CellElements.Any(c => c.HideRow);
                }
            }
            filling = false;
        }

        private bool Search(KeyValuePair<string, KeyValuePair<string, string>>? search)
        {
            if (search == null || string.IsNullOrEmpty(search.Value.Key) || !Grid.Columns.Contains(search.Value.Value.Value))
            {
                return false;
            }
            var column = search.Value.Value.Value;
            var count = Grid.Rows.Count;
            var start = Grid.CurrentRow?.Index ?? -1;
            var step = search.Value.Value.Key == "Previous" ? -1 : 1;
            for (var i = 1; i <= count; i++)
            {
                var row = Grid.Rows[((start + i * step) % count + count) % count];
                var text = Convert.ToString(row.Cells[column].Value);
                if (row.Visible && text.IndexOf(search.Value.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    Grid.CurrentCell = row.Cells[column];
                    row.Selected = true;
                    return true;
                }
            }
            return false;
        }

        private DataGridViewRow RowOf(string rowId)
        {
            return Grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (string)r.Tag == rowId);
        }

        /// <summary>An event of the business presenter.</summary>
        public void OnEvent(string hmiEvent, object value)
        {
            if (InvokeRequired && IsHandleCreated)
            {
                BeginInvoke((Action)(() => OnEvent(hmiEvent, value)));
                return;
            }
            var change = value as CellValueChangedEventArgs;
            var args = value as object[];
            switch (hmiEvent)
            {
                case "VALUE_CHANGED":
                case "DISPLAYED_FACTORY_VALUE_CHANGED":
                case "DISPLAYED_MIN_VALUE_CHANGED":
                case "DISPLAYED_MAX_VALUE_CHANGED":
                    var row = change == null ? null : RowOf(change.RowId);
                    if (row != null && Grid.Columns.Contains(change.ColumnId))
                    {
                        filling = true;
                        row.Cells[change.ColumnId].Value = change.DisplayedValue;
                        filling = false;
                    }
                    break;
                case "Visibility_Changed":
                    var hidden = args != null && args.Length > 1 ? RowOf(args[0] as string) : null;
                    if (hidden != null)
                    {
                        hidden.Visible = !(args[1] as bool? ?? false);
                    }
                    break;
                case "ROWS_CHANGED":
                    Populate((properties["DATA_SOURCE_DATASET"] as LinkSetting)?.DataSourceId ?? value as string);
                    break;
                case "READONLY_CHANGED":
                    var readOnly = args != null && args.Length > 1 ? RowOf(args[0] as string) : null;
                    if (readOnly != null)
                    {
                        readOnly.ReadOnly = args[1] as bool? ?? false;
                    }
                    break;
            }
        }

        private void OnCellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (filling || e.RowIndex < 0)
            {
                return;
            }
            var row = Grid.Rows[e.RowIndex];
            var column = Grid.Columns[e.ColumnIndex].Name;
            var value = row.Cells[e.ColumnIndex].Value;
            var change = new CellValueChangedEventArgs((string)row.Tag, column, value, value, true);
            presenter?.SendRequestsSync(new SetInfoRqst(panelId) { InfoId = "CellValueChanged", Value = change });
        }
    }
}

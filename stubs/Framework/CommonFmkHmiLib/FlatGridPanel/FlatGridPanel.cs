// Stand-in for the maker's DTM framework: a panel showing a grid (DataGridView) whose columns, context menu and data its business
// presenter gives (GetFlatGridSettingsRequest); it raises events for the context menu (opening, item chosen) and the
// Enter key, with the selected rows.
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.DataObjects.FlatGridModel;
using GUILibraryInterfaces.UIPresenter;

namespace CommonFmkHmiLib.FlatGridPanel
{
    public class FlatGridPanel : PanelContainer
    {
        private readonly DataGridView grid;
        private readonly ContextMenuStrip menu = new ContextMenuStrip();
        private FlatGridHMIPresenter presenter;
        private FlatGridSetting settings;

        public delegate void GridContextMenuOpening(object sender, CustomDataEventArgs e);

        public delegate void GridContextMenuSelected(object sender, ContextMenuItemClickedEventArgs e);

        public delegate void EnterKeyDown(object sender, RowSelectedEventArgs e);

        public event GridContextMenuOpening OnContextMenuOpening;

        public event GridContextMenuSelected OnGridContextMenuItemSelected;

        public event EnterKeyDown OnEnterKeyDown;

        public FlatGridPanel()
        {
            grid = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
            };
            grid.CellMouseDown += (sender, e) =>
            {
                if (e.Button == MouseButtons.Right && e.RowIndex >= 0)
                {
                    grid.ClearSelection();
                    grid.Rows[e.RowIndex].Selected = true;
                }
            };
            grid.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Return && settings?.GeneralSetting != null && settings.GeneralSetting.HandleEnterKey)
                {
                    e.Handled = true;
                    OnEnterKeyDown?.Invoke(this, new RowSelectedEventArgs { SelectionData = grid.SelectedRows });
                }
            };
            menu.Opening += (sender, e) => OnContextMenuOpening?.Invoke(this, new CustomDataEventArgs { CustomData = grid.SelectedRows });
            Controls.Add(grid);
        }

        /// <summary>The grid showing the rows.</summary>
        public DataGridView Grid
        {
            get { return grid; }
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            return presenter ?? (presenter = new FlatGridHMIPresenter(id, this));
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            settings = ((FlatGridHMIPresenter)CreateHMIPresenter(panelId)).GetGridSettings();
            if (settings == null)
            {
                return;
            }
            var general = settings.GeneralSetting;
            if (general != null)
            {
                grid.MultiSelect = general.MultiSelection;
                grid.RowHeadersVisible = general.RowHeadersVisible;
                grid.DefaultCellStyle.BackColor = ToColor(general.DefaultBackColor, grid.DefaultCellStyle.BackColor);
                grid.DefaultCellStyle.ForeColor = ToColor(general.DefaultForeColor, grid.DefaultCellStyle.ForeColor);
                grid.DefaultCellStyle.SelectionBackColor = ToColor(general.DefaultSelectionBackColor, grid.DefaultCellStyle.SelectionBackColor);
                grid.DefaultCellStyle.SelectionForeColor = ToColor(general.DefaultSelectionForeColor, grid.DefaultCellStyle.SelectionForeColor);
                grid.AlternatingRowsDefaultCellStyle.BackColor = ToColor(general.AlternateBackColor, grid.AlternatingRowsDefaultCellStyle.BackColor);
                grid.ContextMenuStrip = general.HandleContextMenu ? menu : null;
            }
            menu.Items.Clear();
            foreach (var item in settings.ContextMenuSettings ?? new IMenuItem[0])
            {
                var name = item.Name;
                var menuItem = new ToolStripMenuItem(item.Text ?? item.Name) { Name = name, Enabled = item.Enabled };
                menuItem.Click += (sender, e) => OnGridContextMenuItemSelected?.Invoke(this, new ContextMenuItemClickedEventArgs { SelectedMenuItem = name, SelectionData = grid.SelectedRows });
                menu.Items.Add(menuItem);
            }
            Reload(settings.GridData);
        }

        /// <summary>Shows the rows of a table, with the columns its settings show.</summary>
        public void Reload(DataTable data)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => Reload(data)));
                return;
            }
            grid.DataSource = data;
            foreach (var column in settings?.ColumnsSettings ?? new ColumnSetting[0])
            {
                var gridColumn = grid.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Name == column.Label || c.Name == column.Name);
                if (gridColumn != null)
                {
                    gridColumn.Visible = column.Visible && column.ColumnDisplayType == ColumnDisplayType.Column;
                    if (column.Width > 0)
                    {
                        gridColumn.Width = column.Width;
                    }
                }
            }
        }

        /// <summary>Sets the target columns of the row whose filter column holds the filter's key.</summary>
        public void ApplyRowFilter(RowFilter filter)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ApplyRowFilter(filter)));
                return;
            }
            var table = grid.DataSource as DataTable;
            if (table == null || filter?.FilterColumn == null || !table.Columns.Contains(filter.FilterColumn) || filter.Value == null)
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                if (Convert.ToString(row[filter.FilterColumn]) != filter.Key)
                {
                    continue;
                }
                foreach (var column in filter.TargetColumns ?? filter.Value.Keys.ToList())
                {
                    string value;
                    if (table.Columns.Contains(column) && filter.Value.TryGetValue(column, out value))
                    {
                        row[column] = value;
                    }
                }
            }
        }

        public void EnableDisableContextMenuItem(string name, bool enabled)
        {
            var item = menu.Items[name];
            if (item != null)
            {
                item.Enabled = enabled;
            }
        }

        private static Color ToColor(string name, Color fallback)
        {
            if (string.IsNullOrEmpty(name))
            {
                return fallback;
            }
            try
            {
                return ColorTranslator.FromHtml(name);
            }
            catch (Exception)
            {
                return fallback;
            }
        }
    }
}

/*
 * Shows diagnostic values for inverter, rectifier or AFE bricks in a read-only WinForms grid, with
 * one column per brick and one row per measured value. The presenter created in CreateHMIPresenter
 * supplies everything. BuildLayout asks it for online status, brick order and expert level,
 * UpdatePropertyValue passes it the selected tree node, and RefereshGridData pulls a DataTable
 * from it. The suffix of the selected node picks the brick kind, which sets the column names and
 * row count in BuildGridData, the row headers in the CellFormatting handler and the alert
 * colouring in the DataSourceChanged handler. Several members move calls from other threads onto
 * the control's thread before touching the grid or buttons.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Data;

using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.Common.PropertyModel;
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.UIPresenter;

namespace MimeRa.Services
{
    /// <summary>
    /// Panel built on SketchViewBase. CreateHMIPresenter must run before BuildLayout,
    /// BuildGridData, RefereshGridData or a DATA_SOURCE_DATASET property update, because all of
    /// them read _hmiPresenter.
    /// </summary>
    public class InverterBrickPanel : SketchViewBase
    {       
        /// <summary>
        /// Typed copy of SketchViewPresenter, set once in CreateHMIPresenter, so presenter-specific
        /// requests can be made without casting again.
        /// </summary>
        private InverterBrickPanelPresenter _hmiPresenter;
        /// <summary>
        /// The last DataTable handed to DataSource; the grid is bound to it whenever it is not
        /// null.
        /// </summary>
        private DataTable _dataTable;
        /// <summary>
        /// Tree node id from the last DATA_SOURCE_DATASET update. Its suffix after the known
        /// prefixes decides which brick layout, headers and colouring apply; an empty value matches
        /// no brick kind.
        /// </summary>
        private string _selectedNode = string.Empty;
        /// <summary>
        /// "Left" or "Right", replaced in BuildLayout by the presenter's answer and passed to
        /// RearrangeBrick on every refresh.
        /// </summary>
        private string brickPosition = "Left"; //Default value
        /// <summary>
        /// Set when BuildLayout has run, so repeated BuildLayout calls do nothing until
        /// DestroyLayout clears it.
        /// </summary>
        private bool isBuildLayout;
        /// <summary>
        /// Read in BuildLayout and used only to choose the help topic; it stays false until the
        /// layout has been built.
        /// </summary>
        private bool isExpertLevel;
        private System.ComponentModel.IContainer components;
        private DataGridView dataGridView1;
        private Panel panel1;
        private Button btnHelp;
        private Button btnRefresh;
        #region Public Methods
        /// <summary>
        /// Designer controls are created first, because every later line styles dataGridView1,
        /// which InitializeComponent creates.
        /// </summary>
        public InverterBrickPanel()
        {
            InitializeComponent();

            // With automatic generation off, only the columns added in BuildGridData appear, and
            // each shows the table column whose name equals its DataPropertyName.
            dataGridView1.AutoGenerateColumns = false;

            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(98, 100, 105);
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 9, FontStyle.Bold);

            // The string indexer yields null when no column has this name, so the styling below
            // runs only if a CurrentValue column already exists at this point.
            DataGridViewColumn column = dataGridView1.Columns["CurrentValue"];
            if (column != null)
            {
                column.HeaderCell.Style.ForeColor = System.Drawing.Color.FromArgb(79, 166, 0);
                column.HeaderCell.Style.Font = new Font("Arial", 9, FontStyle.Bold);

                column.CellTemplate.Style.ForeColor = System.Drawing.Color.FromArgb(79, 166, 0);
                column.CellTemplate.Style.Font = new Font("Arial", 9, FontStyle.Bold);
            }
        }

        /// <summary>
        /// Applies the modification flag and mirrors it into Enabled, so a panel that may not be
        /// modified also takes no input.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            // Invoke is synchronous, so the caller returns only after both the base value and
            // Enabled are updated on the UI thread.
            if (this.InvokeRequired)
            {
                Invoke((MethodInvoker)(() =>
                {
                    // The base call comes first because Enabled is read back from
                    // AllowModification, not from the argument.
                    base.SetAllowModificationValue(allowModification);
                    Enabled = AllowModification;
                }));
            }
            else
            {
                base.SetAllowModificationValue(allowModification);
                Enabled = AllowModification;
            }
        }

        /// <summary>
        /// Creates the presenter lazily, once per panel. Later calls return the same presenter and
        /// ignore their id.
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new InverterBrickPanelPresenter(id, this);
                // The as-cast keeps the typed reference for the methods that call
                // presenter-specific requests.
                _hmiPresenter = SketchViewPresenter as InverterBrickPanelPresenter;
            }
            return SketchViewPresenter;
        }

        /// <summary>
        /// The id is not used. Before CreateHMIPresenter has run this returns whatever
        /// SketchViewPresenter holds, which may be null.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        /// <summary>
        /// Reads the panel's start-up state from the presenter once per layout cycle, then lets the
        /// base build the layout.
        /// </summary>
        public override void BuildLayout(string context)
        {
            if (!isBuildLayout)
            {
                // The flag is set before the presenter calls, so a nested or repeated BuildLayout
                // during this call is skipped.
                isBuildLayout = true;

                // The casts expect the presenter to return a boxed bool for online status and
                // expert level; the brick position is taken as text for RearrangeBrick.
                bool isBrickPanelOnline = (bool)_hmiPresenter.SendGetInfoRequest("OnlineStatus");
                brickPosition = _hmiPresenter.SendGetInfoRequest("IsBrickLeft") as string;
                isExpertLevel = (bool)_hmiPresenter.SendPerformActionRequest("IsExpertLevel", "");

                // Refreshing is possible only while the brick panel reports online; UpdateControl
                // can change this later.
                btnRefresh.Enabled = isBrickPanelOnline;

                base.BuildLayout(context);
            }
        }

        /// <summary>
        /// Clearing the flag lets the next BuildLayout query the presenter again.
        /// </summary>
        public override void DestroyLayout()
        {
            isBuildLayout = false;
            base.DestroyLayout();
        }

        /// <summary>
        /// Watches for the dataset link so the selected node is known both here and in the
        /// presenter, and passes every property on to the base.
        /// </summary>
        public override bool UpdatePropertyValue(string propertyName, object propertyValue)
        {
            if (propertyName == "DATA_SOURCE_DATASET")
            {
                // For this property name the value must be a LinkSetting; the cast throws for any
                // other type.
                GUILibraryInterfaces.DataObjects.TreeViewScreenPanel.LinkSetting lSetting = (GUILibraryInterfaces.DataObjects.TreeViewScreenPanel.LinkSetting)propertyValue;
                _selectedNode = lSetting.TreeViewStructureNodeId;

                // The local node id is stored even when empty, but the presenter's selection is
                // changed only for a non-empty id, so it keeps its previous node.
                if (_selectedNode != string.Empty)
                {
                    _hmiPresenter.CurrentSelectedNode = _selectedNode;
                }
            }
            return base.UpdatePropertyValue(propertyName, propertyValue);
        }



        /// <summary>
        /// Shows brick columns in the requested order by reversing display order when it differs
        /// from the order the columns are in now. Any position other than "Left" or "Right" leaves
        /// the grid unchanged.
        /// </summary>
        public void RearrangeBrick(string BrickPos)
        {
            //default always arrage brick left to right based on naming convention
            bool isLeftToRigth = true;

            if (dataGridView1.Columns != null && dataGridView1.Columns.Count > 0)
            {
                // Columns are created from the highest number down, so a first column ending in 1
                // means the order has been flipped to ascending.
                if (dataGridView1.Columns[0].ToString().EndsWith("1") == true)
                {
                    isLeftToRigth = false;
                }

                // Example: with "Left" requested and the first column not ending in 1, the columns
                // are reversed once. With "Right" requested and the first column ending in 1, they
                // are reversed too. The other two cases already match.
                if ((BrickPos.Equals("Left")) && (isLeftToRigth))
                {
                    RevereseBricks();
                }
                else if ((BrickPos.Equals("Right")) && (!isLeftToRigth))
                {
                    RevereseBricks();
                }
            }
        }

        /// <summary>
        /// Gives the columns display positions from last to first in collection order. With 3
        /// columns, column 0 gets position 2, column 1 gets 1 and column 2 gets 0.
        /// </summary>
        private void RevereseBricks()
        {
            int i = dataGridView1.Columns.Count;
            foreach (DataGridViewColumn col in dataGridView1.Columns)
            {
                col.DisplayIndex = --i;
            }
        }

        /// <summary>
        /// Rebuilds the grid's empty skeleton for the selected brick kind: one text column per
        /// brick, numbered from colCount down to 1, and a fixed number of rows that the formatting
        /// handlers test for.
        /// </summary>
        public void BuildGridData()
        {
            ushort colCount = _hmiPresenter.GetNoOfColumnRequired(_selectedNode);
            string brickName = string.Empty;
            string brickType = string.Empty;
                        
            // The binding is removed before the columns and rows are cleared, because rows cannot
            // be cleared while bound.
            dataGridView1.DataSource = null;
            dataGridView1.Columns.Clear();
            dataGridView1.Rows.Clear();
                       
            // The prefix is removed by Replace, so "Services.TVServices.AFEBrickNode" becomes
            // "AFEBrickNode". The Services prefix is tried first; a node with neither prefix
            // leaves brickType empty and no columns are built.
            if (_selectedNode.Contains("Services.TVServices."))
            { 
                brickType = _selectedNode.Replace("Services.TVServices.", String.Empty);
            }
            else if (_selectedNode.Contains("PanelBuilder.TVPanelBuilder."))
            {
                brickType = _selectedNode.Replace("PanelBuilder.TVPanelBuilder.", String.Empty);
            }

            switch (brickType)
            {
                case "InverterBrickNode":

                    brickName = "Inverter";

                    // With colCount 3 this adds Inverter3, Inverter2 and Inverter1 in that order.
                    // Each name is also the data property, so it must match a column name in the
                    // presenter's table.
                    for (int i = colCount; i > 0; i--)
                    {
                        DataGridViewColumn col = new DataGridViewTextBoxColumn
                        {
                            DataPropertyName = brickName + i.ToString(),
                            Name = brickName + i.ToString(),
                            HeaderText = brickName + i.ToString()
                        };
                        dataGridView1.Columns.Add(col);
                    }

                    // Seven rows, one per header set in the CellFormatting handler for inverter
                    // bricks.
                    dataGridView1.Rows.Add(7);

                    break;
                case "RectifierBrickNode":

                    brickName = "Rectifier";

                    for (int i = colCount; i > 0; i--)
                    {
                        DataGridViewColumn col = new DataGridViewTextBoxColumn
                        {
                            DataPropertyName = brickName + i.ToString(),
                            Name = brickName + i.ToString(),
                            HeaderText = brickName + i.ToString()
                        };
                        dataGridView1.Columns.Add(col);
                    }

                    // Five rows, one per rectifier header in CellFormatting.
                    dataGridView1.Rows.Add(5);

                    break;
                case "AFEBrickNode":

                    brickName = "AFE";
                     
                    for (int i = colCount; i > 0; i--)
                    {
                        DataGridViewColumn col = new DataGridViewTextBoxColumn
                        {
                            DataPropertyName = brickName + i.ToString(),
                            Name = brickName + i.ToString(),
                            HeaderText = brickName + i.ToString()
                        };
                        dataGridView1.Columns.Add(col);
                    }

                    // Sixteen rows, one per AFE header in CellFormatting.
                    dataGridView1.Rows.Add(16);

                    break;

            }
          
        }

        /// <summary>
        /// Sets whether Refresh can be used. From another thread the call is posted with
        /// BeginInvoke and repeated on the UI thread, so it returns before the button changes.
        /// </summary>
        public void UpdateControl(bool value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() =>
                {
                    UpdateControl(value);
                }));

            }
            else
            {
                btnRefresh.Enabled = value;          
            }
        }

        /// <summary>
        /// Binds the presenter's current brick table, then applies the brick order from BuildLayout
        /// to the grid's columns.
        /// </summary>
        public void RefereshGridData()
        {
            DataSource = _hmiPresenter.GetBrickDataTable();
            RearrangeBrick(brickPosition);
        }

        /// <summary>
        /// Table shown in the grid. Reading it returns the last table set, without any thread
        /// marshalling.
        /// </summary>
        public DataTable DataSource
        {
            get
            {
                return _dataTable;
            }
            set
            {
                // From another thread only a non-null table is posted to the UI thread, and the
                // assignment happens later. A null value leaves the current table and binding
                // untouched.
                if (this.InvokeRequired)
                {
                    if (value!=null)
                    {
                        this.BeginInvoke((MethodInvoker)(() =>
                         {    
                             _dataTable = value;
                             if (_dataTable != null)
                             {
                                 dataGridView1.DataSource = _dataTable;
                             }  
                        }));
                    }
                }
                else
                {
                    // On the UI thread a null value clears the stored table but keeps the grid
                    // bound to the previous one.
                    _dataTable = value;
                    if (_dataTable != null)
                    {
                        dataGridView1.DataSource = _dataTable;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Clears every selection as soon as one is made, so no row ever shows as selected.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            dataGridView1.ClearSelection();
        }

        //The row headers are not kept by the DataGridView control
        //when the DataSource is reset, so they are set here.
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {            
            // Row headers are set during formatting, but only when the row count matches the brick
            // kind, so a table with a different shape keeps its headers unchanged.
            string brickType = string.Empty;
            
            // Same prefix handling as in BuildGridData, so the headers follow the same brick kind
            // as the columns.
            if (_selectedNode.Contains("Services.TVServices."))
            { 
                brickType = _selectedNode.Replace("Services.TVServices.", String.Empty);
            }
            else if (_selectedNode.Contains("PanelBuilder.TVPanelBuilder."))
            {
                brickType = _selectedNode.Replace("PanelBuilder.TVPanelBuilder.", String.Empty);
            }

            switch (brickType)
            {
                case "InverterBrickNode":

                    //To update Row Headers, check to find out the specific data grid is bound to thid data grid
                    //Only then will modify the Row Headers
                    if (dataGridView1.Rows.Count == 7)
                    {
                        // The header order must match the row order in the presenter's table,
                        // because row n's values are labelled by entry n.
                        dataGridView1.Rows[0].HeaderCell.Value = "Inverter Brick Status";
                        dataGridView1.Rows[1].HeaderCell.Value = "Advance Brick Status";
                        dataGridView1.Rows[2].HeaderCell.Value = "Serial Number";
                        dataGridView1.Rows[3].HeaderCell.Value = "Temp U";
                        dataGridView1.Rows[4].HeaderCell.Value = "Temp V";
                        dataGridView1.Rows[5].HeaderCell.Value = "Temp W";
                        dataGridView1.Rows[6].HeaderCell.Value = "Fan Speed";
                    }

                    break;
                case "RectifierBrickNode":

                    //To update Row Headers, check to find out the specific data grid is bound to thid data grid
                    //Only then will modify the Row Headers
                    if (dataGridView1.Rows.Count == 5)
                    {
                        dataGridView1.Rows[0].HeaderCell.Value = "Rectifier Status";
                        dataGridView1.Rows[1].HeaderCell.Value = "Serial Number";
                        dataGridView1.Rows[2].HeaderCell.Value = "Temp. Rectifier";
                        dataGridView1.Rows[3].HeaderCell.Value = "Inverter Brick Status";
                        dataGridView1.Rows[4].HeaderCell.Value = "Advance Rectifier Status";
                    }

                    break;
                case "AFEBrickNode":

                    //To update Row Headers, check to find out the specific data grid is bound to thid data grid
                    //Only then will modify the Row Headers
                    if (dataGridView1.Rows.Count == 16)
                    {
                        dataGridView1.Rows[0].HeaderCell.Value = "AFE Brick Status";
                        dataGridView1.Rows[1].HeaderCell.Value = "Extended Brick Status";
                        dataGridView1.Rows[2].HeaderCell.Value = "AFE fault code";
                        dataGridView1.Rows[3].HeaderCell.Value = "AFE brick rating";
                        dataGridView1.Rows[4].HeaderCell.Value = "Serial number";
                        dataGridView1.Rows[5].HeaderCell.Value = "Temp. AFE brick[%]";
                        dataGridView1.Rows[6].HeaderCell.Value = "Temp IGBT [°C]";
                        dataGridView1.Rows[7].HeaderCell.Value = "Fan Speed";
                        dataGridView1.Rows[8].HeaderCell.Value = "Mains Voltage L1";
                        dataGridView1.Rows[9].HeaderCell.Value = "Mains Voltage L2";
                        dataGridView1.Rows[10].HeaderCell.Value = "Mains Voltage L3";
                        dataGridView1.Rows[11].HeaderCell.Value = "Brick current L1";
                        dataGridView1.Rows[12].HeaderCell.Value = "Brick current L2";
                        dataGridView1.Rows[13].HeaderCell.Value = "Brick current L3";
                        dataGridView1.Rows[14].HeaderCell.Value = "DC Bus Voltage Ud1/2+";
                        dataGridView1.Rows[15].HeaderCell.Value = "DC Bus Voltage Ud1/2-";
                    }

                    break;
            }
        }

        /// <summary>
        /// Runs on every binding change: it resets fonts, turns off column sorting and marks alert
        /// values. A cell and its column header get the alert colours when a status row holds an
        /// error text.
        /// </summary>
        private void dataGridView1_DataSourceChanged(object sender, EventArgs e)
        {
            // These sizes replace the 9-point header font set in the constructor each time the
            // data source changes.
            dataGridView1.ColumnHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);
            dataGridView1.RowHeadersDefaultCellStyle.Font = new Font("Arial", 12, FontStyle.Bold);
            dataGridView1.DefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Regular);
            dataGridView1.AlternatingRowsDefaultCellStyle.Font = new Font("Arial", 10, FontStyle.Regular);

            int totCol = dataGridView1.Columns.Count;
            for (int i = 0; i < totCol; i++)
            {
                // Sorting is turned off so the fixed meaning of each row position is never
                // reordered by a header click.
                dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;

            }

            string brickType = string.Empty;

            if (_selectedNode.Contains("Services.TVServices."))
            {
                brickType = _selectedNode.Replace("Services.TVServices.", String.Empty);
            }
            else if (_selectedNode.Contains("PanelBuilder.TVPanelBuilder."))
            {
                brickType = _selectedNode.Replace("PanelBuilder.TVPanelBuilder.", String.Empty);
            }

            switch (brickType)
            {
                case "InverterBrickNode":

                    // Colouring runs only when the bound table has the seven inverter rows. It
                    // reads FormattedValue, so it sees the text as displayed at the time of
                    // binding.
                    if (dataGridView1.Rows.Count == 7)
                    {
                        //Inverter Brick Status
                        #region Row[0]
                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[0].Cells)
                        {
                            // Empty cells are skipped. Only the exact text "NOK" marks the brick
                            // as faulty in the status row.
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                if (tempCell.FormattedValue.ToString().Equals("NOK"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        #endregion
                        //Advance Brick Status
                        #region Row[1]

                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[1].Cells)
                        {
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                // In the advanced status row every non-empty value other than "No
                                // Error" counts as an alert.
                                if (!tempCell.FormattedValue.ToString().Equals("No Error"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        #endregion
                        #region Row[4]

                        // Rows 3 to 5 are the three temperature rows, Temp U, V and W; this for
                        // loop has no braces and repeats the single foreach below for each of
                        // them.
                        for (int tempRow = 3; tempRow <= 5; tempRow++)
                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[tempRow].Cells)
                        {
                            // These rows only check for null, so an empty value reaches the sensor
                            // checks. The first text is matched as a substring and the other two
                            // as whole values.
                            if (tempCell.FormattedValue != null)
                            {
                                if (tempCell.FormattedValue.ToString().Contains("Sensor Not Available")
                                    || tempCell.FormattedValue.Equals("Sensor Short Circuit")
                                    || tempCell.FormattedValue.Equals("Sensor Open Circuit"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    // Colouring the column header as well marks the whole brick,
                                    // even when its failing row is scrolled out of view.
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        #endregion
                    }


                    break;
                case "RectifierBrickNode":

                    // Rectifier checks cover rows 0, 2, 3 and 4; row 1, the serial number, is
                    // never coloured.
                    if (dataGridView1.Rows.Count == 5)
                    {
                        //Rectifier Status
                        #region Row[0]

                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[0].Cells)
                        {
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                // In the rectifier status row any non-empty value other than
                                // exactly "OK" is an alert.
                                if (!tempCell.FormattedValue.ToString().Equals("OK"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        #endregion
                        //Temp. Rectifier
                        #region Row[2]

                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[2].Cells)
                        {
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                // Here all three sensor texts are matched as substrings and empty
                                // cells are skipped, unlike the inverter temperature rows.
                                if (tempCell.FormattedValue.ToString().Contains("Sensor Not Available")
                                    || tempCell.FormattedValue.ToString().Contains("Sensor Short Circuit")
                                    || tempCell.FormattedValue.ToString().Contains("Sensor Open Circuit"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        #endregion
                        //Inverter Brick Status
                        #region Row[3]
                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[3].Cells)
                        {
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                // This row uses the inverter status rule: only an exact "NOK" is
                                // an alert.
                                if (tempCell.FormattedValue.ToString().Equals("NOK"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;

                                }
                            }
                        }
                        #endregion
                        #region Row[4] Advance Rectifier Status

                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[4].Cells)
                        {
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                // Any non-empty value other than "No Error" is an alert, as in the
                                // inverter's advanced status row.
                                if (!tempCell.FormattedValue.ToString().Equals("No Error"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;

                                }
                            }
                        }
                        #endregion
                    }

                    break;

                case "AFEBrickNode":

                    // For AFE bricks only row 0, the brick status, and row 5, the brick
                    // temperature, are checked; the other fourteen rows are never coloured.
                    if (dataGridView1.Rows.Count == 16)
                    {
                        //AFE Brick Status
                        #region Row[0]

                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[0].Cells)
                        {
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                // Only the exact text "NOK" is an alert in the AFE status row.
                                if (tempCell.FormattedValue.ToString().Equals("NOK"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;

                                }
                            }
                        }
                        #endregion
                        //Temp. AFE Bricks
                        #region Row[5]

                        foreach (DataGridViewCell tempCell in dataGridView1.Rows[5].Cells)
                        {
                            if (tempCell.FormattedValue != null && string.IsNullOrEmpty(tempCell.FormattedValue.ToString()) == false)
                            {
                                // Sensor faults are found by substring, so text around the fault
                                // name still triggers the alert.
                                if (tempCell.FormattedValue.ToString().Contains("Sensor Not Available")
                                    || tempCell.FormattedValue.ToString().Contains("Sensor Short Circuit")
                                    || tempCell.FormattedValue.ToString().Contains("Sensor Open Circuit"))
                                {
                                    tempCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67); ;
                                    tempCell.Style.ForeColor = System.Drawing.Color.White;

                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.BackColor = System.Drawing.Color.FromArgb(177, 0, 67);
                                    dataGridView1.Columns[tempCell.ColumnIndex].HeaderCell.Style.ForeColor = System.Drawing.Color.White;
                                }
                            }
                        }
                        #endregion

                    }

                    break;
            }
        }

        /// <summary>
        /// The button is disabled while the refresh runs on the UI thread, then enabled again
        /// whatever the online state was before.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            btnRefresh.Enabled = false;
            RefereshGridData();
            btnRefresh.Enabled = true;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The help topic depends on the user level read in BuildLayout; before that the
            // standard topic is shown.
            if (isExpertLevel)
            {
                ShowHelp("HHID=SERVICE:EXPERT::IDH_DRIVESYS_DIAGNOSTIC_PARAM");
            }
            else
            {
                ShowHelp("HHID=SERVICE:STANDARD::IDH_DRIVESYS_DIAGNOSTIC_PARAM");
            }
        }

        /// <summary>
        /// Releases designer components only on an explicit dispose, then lets the base dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, the button panel and their event wiring. The grid is read-only, with no
        /// user adding, deleting or resizing of rows and columns, and editable only from code;
        /// positions and texts come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InverterBrickPanel));
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            this.dataGridView1 = new DataGridView();
            this.panel1 = new Panel();
            this.btnHelp = new Button();
            this.btnRefresh = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AccessibleRole = AccessibleRole.None;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Gainsboro;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            this.dataGridView1.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = BorderStyle.Fixed3D;
            this.dataGridView1.CellBorderStyle = DataGridViewCellBorderStyle.Sunken;
            this.dataGridView1.ClipboardCopyMode = DataGridViewClipboardCopyMode.Disable;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new Font("Arial", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(98, 100, 105);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new Font("Arial", 9F);
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle3.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.EditMode = DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.White;
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new Font("Arial", 9F);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DarkGreen;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.Color.Black;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.RowTemplate.Height = 25;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.RowTemplate.Resizable = DataGridViewTriState.False;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowCellErrors = false;
            this.dataGridView1.ShowCellToolTips = false;
            this.dataGridView1.ShowEditingIcon = false;
            this.dataGridView1.ShowRowErrors = false;
            this.dataGridView1.DataSourceChanged += new System.EventHandler(this.dataGridView1_DataSourceChanged);
            this.dataGridView1.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.btnRefresh);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // InverterBrickPanel
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "InverterBrickPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(OperationValue);
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

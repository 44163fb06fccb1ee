/*
 * Hosts two grids, an input list and an output list, and passes the user's actions on them to a
 * ModbusTCPIPAdvPanelPresenter as synchronous PerformAction requests. BuildLayout fetches each
 * grid by its panel id, docks it into an inner panel, attaches handlers and then asks the
 * presenter for "UpdateGridData". DestroyLayout detaches the same handlers, so BuildLayout and
 * DestroyLayout are meant to alternate. Context-menu opening toggles Add, Modify and Suppress from
 * the selected row's contents, and a chosen item is sent as "ShowParameterSelection" with the row
 * flattened to strings. A picture box collapses or restores the outer panel using a height saved
 * in its Tag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using GUILibrary.Controls.WindowsForms;
using GUILibraryInterfaces.Common.PropertyModel;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;
using CommonFmkHmiLib.FlatGridPanel;
using DD.FM.Architecture;
using NeraSketchViewCommon;

using System.Diagnostics;
using System.Runtime.InteropServices;
using HMIDeviceLibrary.SketchView;


namespace MimeRa.ParameterList
{
    public partial class ModbusTCPIPAdvPanel : SketchViewBase
    {

        # region Private members
        private bool _isProfileSelectedByUser;
        /// <summary>
        /// Checked by BuildLayout; while it is false, the grid lookup, docking and the
        /// "UpdateGridData" request all run on each call.
        /// </summary>
        private bool _isInitialized;
        /// <summary>
        /// Set to true while BuildLayout builds the grids; the context-menu item handlers ignore
        /// selections while it is true.
        /// </summary>
        protected bool IsInBindingMode { get; set; }
        /// <summary>
        /// Pairs BuildLayout with DestroyLayout so the Enter-key and menu-item handlers are
        /// attached only when not already attached, and detached only when attached; DestroyLayout
        /// resets it so the next BuildLayout subscribes again.
        /// </summary>
        private bool isEventSubscribed = false;
        /// <summary>
        /// These item names are passed to EnableDisableContextMenuItem and must match the item
        /// names the grids use.
        /// </summary>
        private const string ContextMenuAdd = "Add";
        private const string ContextMenuModify = "Modify";
        private const string ContextMenuSuppress = "Suppress";
        /// <summary>
        /// Each id is used twice: to fetch the grid through GetPanel, and as the panel name sent to
        /// the presenter so it knows which list an action concerns.
        /// </summary>
        private const string OutPutGridPanel = "ScannerOutPutGridPanel";
        private const string InPutGridPanel = "ScannerInPutGridPanel";
        private const string PSParameterSelectionDialog = "PSParameterSelectionDialogId";
        private bool _isSetProfile = false;
        #endregion

        /// <summary>
        /// Stays null until BuildLayout finds it; the handlers that use it are only attached when
        /// it is non-null.
        /// </summary>
        private FlatGridPanel _scannerOutputListGrid = null;

        private FlatGridPanel _scannerInputListGrid = null;

        FunctionsManagerBrick _functionManager;
        #region Constructor
        /// <summary>
        /// Toggled by pictureBox2_Click to choose between collapsing and restoring panel1.
        /// </summary>
        private bool isMinimized = false;
        /// <summary>
        /// Initializes a new instance of the <see cref="ModbusTCPIPAdvPanel"/> class.
        /// </summary>
        public ModbusTCPIPAdvPanel()
            : base()
        {
            // InitializeComponent must run first, because Initialize reads labels and panel
            // heights that it creates and sizes from resources.
            InitializeComponent();
            Initialize();
        }
        # endregion
        private void Initialize()
        {
            lblInput.Text = Properties.Resources.COMMUNICATION_IN;
            lblOutput.Text = Properties.Resources.COMMUNICATION_OUT;


            // The heights are captured after the designer resources have been applied; panel1.Tag
            // is the value pictureBox2_Click restores from.
            cPanel1.Tag = cPanel1.Height;
            cPanel2.Tag = cPanel2.Height;
            panel1.Tag = panel1.Height;


        }
        /// <summary>
        /// Build layout
        /// </summary>
        /// <param name="context"></param>
        public override void BuildLayout(string context)
        {
            // Grid setup: each grid is built, hooked for context-menu opening, docked and added to
            // its host panel, then the presenter is asked to fill the data.
            if (_isInitialized == false)
            {
                //Get Function manager From Architecture.
                _functionManager = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(kernel.DomainId + "#" + "FunctionModule" + "#" + "FunctionModule.DD.UserFunctions");

                // Set before the grids are built so that a menu-item selection raised during setup
                // is not forwarded to the presenter.
                IsInBindingMode = true;

                // The "as" cast gives null when the panel is missing or of another type, and that
                // grid is then skipped entirely.
                _scannerOutputListGrid = GetPanel(OutPutGridPanel) as FlatGridPanel;
                if (_scannerOutputListGrid != null)
                {

                    // The grid builds its own layout with the same context before it is docked
                    // into panel5, which sits inside cPanel1 in the split container's second pane.
                    _scannerOutputListGrid.BuildLayout(context);
                    _scannerOutputListGrid.OnContextMenuOpening += new FlatGridPanel.GridContextMenuOpening(ScannerOutputListGrid_OnContextMenuOpening);
                    _scannerOutputListGrid.Dock = DockStyle.Fill;
                    panel5.Controls.Add(_scannerOutputListGrid);
                }

                _scannerInputListGrid = GetPanel(InPutGridPanel) as FlatGridPanel;
                if (_scannerInputListGrid != null)
                {
                    // The input grid goes into panel6 inside cPanel2, in the split container's
                    // first pane.
                    _scannerInputListGrid.BuildLayout(context);
                    _scannerInputListGrid.OnContextMenuOpening += new FlatGridPanel.GridContextMenuOpening(ScannerInputListGrid_OnContextMenuOpening);
                    _scannerInputListGrid.Dock = DockStyle.Fill;
                    panel6.Controls.Add(_scannerInputListGrid);
                }
                IsInBindingMode = false;
                // A direct cast, so a presenter of any other type throws InvalidCastException; the
                // request is sent only after both grids are in place to receive data.
                ModbusTCPIPAdvPanelPresenter presenter = (ModbusTCPIPAdvPanelPresenter)this.SketchViewPresenter;
                presenter.SendPerformActionRequest("UpdateGridData", string.Empty);
            }

            // Attached here rather than in the setup block so that, after DestroyLayout has reset
            // the flag, the next BuildLayout reattaches them.
            if (isEventSubscribed == false)
            {
                isEventSubscribed = true;
                if (_scannerOutputListGrid != null)
                {
                    _scannerOutputListGrid.OnEnterKeyDown += new FlatGridPanel.EnterKeyDown(scannerFastOutputListGrid_OnEnterKeyDown);
                    _scannerOutputListGrid.OnGridContextMenuItemSelected += new FlatGridPanel.GridContextMenuSelected(scannerFastOutputListGrid_OnGridContextMenuItemSelected);
                }
                if (_scannerInputListGrid != null)
                {
                    _scannerInputListGrid.OnEnterKeyDown += new FlatGridPanel.EnterKeyDown(scannerFastInputListGrid_OnEnterKeyDown);
                    _scannerInputListGrid.OnGridContextMenuItemSelected += new FlatGridPanel.GridContextMenuSelected(scannerFastInputListGrid_OnGridContextMenuItemSelected);
                }
            }
            // Runs on every BuildLayout, so the SEP notice follows the presenter's current status.
            SetSEPInformationPanalVisibility();

            base.BuildLayout(context);
            // Set after base.BuildLayout so the panel's enabled state follows AllowModification as
            // it stands once the base has run.
            panel1.Enabled = AllowModification;
        }

        /// <summary>
        /// Only the first selected row is checked. For example, a row with "ABC" in cell 1 and an
        /// empty cell 2 counts as filled, so Add is disabled and Modify and Suppress are enabled;
        /// if both cells are empty, only Add is enabled.
        /// </summary>
        private void ScannerInputListGrid_OnContextMenuOpening(object sender, CustomDataEventArgs e)
        {
            DataGridViewSelectedRowCollection collection = e.CustomData as DataGridViewSelectedRowCollection;
            if (collection != null)
            {
                if (!string.IsNullOrEmpty(collection[0].Cells[1].Value.ToString()) ||
                    !string.IsNullOrEmpty(collection[0].Cells[2].Value.ToString()))
                {
                    _scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, false);
                    _scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuModify, true);
                    _scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, true);
                }
                else
                {
                    _scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, true);
                    _scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuModify, false);
                    _scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, false);
                }

            }
        }

        /// <summary>
        /// Same rule as the input handler, applied to the output grid's menu.
        /// </summary>
        private void ScannerOutputListGrid_OnContextMenuOpening(object sender, CustomDataEventArgs e)
        {
            DataGridViewSelectedRowCollection collection = e.CustomData as DataGridViewSelectedRowCollection;
            if (collection != null)
            {
                if (!string.IsNullOrEmpty(collection[0].Cells[1].Value.ToString()) ||
                    !string.IsNullOrEmpty(collection[0].Cells[2].Value.ToString()))
                {
                    _scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, false);
                    _scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuModify, true);
                    _scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, true);
                }
                else
                {
                    _scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, true);
                    _scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuModify, false);
                    _scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, false);
                }
            }
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            // Calls from another thread are re-posted to the UI thread with BeginInvoke and return
            // at once, so the change is applied later and asynchronously.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetAllowModificationValue(allowModification)));
                return;
            }
            base.SetAllowModificationValue(allowModification);
            panel1.Enabled = allowModification;          
        }
            
        /// <summary>
        /// Destroy layout
        /// </summary>
        public override void DestroyLayout()
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method; the grids' own DestroyLayout runs only when handlers were attached.
            if (this.isEventSubscribed)
            {
                this.isEventSubscribed = false;
                if (_scannerOutputListGrid != null)
                {
                    _scannerOutputListGrid.OnEnterKeyDown -= new FlatGridPanel.EnterKeyDown(scannerFastOutputListGrid_OnEnterKeyDown);
                    _scannerOutputListGrid.OnGridContextMenuItemSelected -= new FlatGridPanel.GridContextMenuSelected(scannerFastOutputListGrid_OnGridContextMenuItemSelected);
                    _scannerOutputListGrid.DestroyLayout();
                }
                if (_scannerInputListGrid != null)
                {
                    _scannerInputListGrid.OnEnterKeyDown -= new FlatGridPanel.EnterKeyDown(scannerFastInputListGrid_OnEnterKeyDown);
                    _scannerInputListGrid.OnGridContextMenuItemSelected -= new FlatGridPanel.GridContextMenuSelected(scannerFastInputListGrid_OnGridContextMenuItemSelected);
                    _scannerInputListGrid.DestroyLayout();
                }
            }

            base.DestroyLayout();
        }

        /// <summary>
        /// Create the Presenter  
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // Created lazily on the first call; later calls return the same instance whatever id
            // is passed.
            if (base.SketchViewPresenter == null)
            {
                base.SketchViewPresenter = new ModbusTCPIPAdvPanelPresenter(id, this);
            }
            return base.SketchViewPresenter;
        }

        //Used  pannel container
        public override HMIPresenter GetHMIPresenter(string id)
        {
            // Returns the existing presenter, or null if CreateHMIPresenter has not run yet.
            return this.SketchViewPresenter;
        }

        void scannerFastInputListGrid_OnGridContextMenuItemSelected(object sender, ContextMenuItemClickedEventArgs e)
        {
            // The panel id tells the presenter which list the selected menu item applies to.
            if (!IsInBindingMode)
                ProcessForContexMenuItemSelected(e, InPutGridPanel);

        }
        void scannerFastOutputListGrid_OnGridContextMenuItemSelected(object sender, ContextMenuItemClickedEventArgs e)
        {
            if (!IsInBindingMode)
                ProcessForContexMenuItemSelected(e, OutPutGridPanel);

        }
        void scannerFastInputListGrid_OnEnterKeyDown(object sender, RowSelectedEventArgs e)
        {
        }
        void scannerFastOutputListGrid_OnEnterKeyDown(object sender, RowSelectedEventArgs e)
        {

        }
        void _scannerAdvanceInputListGrid_DragDrop(object sender, DragEventArgs e, DataGridViewRow row)
        {
            // Builds RowData from the first dragged row; RowIndex is taken from the target row's
            // cell 4, the same column that CreateRowData maps to LinkedParameter.
            object data = e.Data.GetData(typeof(DataGridViewSelectedRowCollection));
            if (data != null)
            {
                DataGridViewSelectedRowCollection dataGridView = data as DataGridViewSelectedRowCollection;
                RowData rowData = CreateRowData(dataGridView[0]);
                DragDropInfo dragDropInfo = new DragDropInfo() { Panel = InPutGridPanel, RowData = rowData, RowIndex = row.Cells[4].Value.ToString() };

                ModbusTCPIPAdvPanelPresenter presenter = (ModbusTCPIPAdvPanelPresenter)this.SketchViewPresenter;
                presenter.SendPerformActionRequest("DragDroped", dragDropInfo);
            }
        }
        void _scannerAdvanceOutputListGrid_DragDrop(object sender, DragEventArgs e, DataGridViewRow row)
        {

            // Same as the input drop, but tagged with the output grid's id.
            object data = e.Data.GetData(typeof(DataGridViewSelectedRowCollection));
            if (data != null)
            {
                DataGridViewSelectedRowCollection dataGridView = data as DataGridViewSelectedRowCollection;
                RowData rowData = CreateRowData(dataGridView[0]);
                DragDropInfo dragDropInfo = new DragDropInfo() { Panel = OutPutGridPanel, RowData = rowData, RowIndex = row.Cells[4].Value.ToString() };

                ModbusTCPIPAdvPanelPresenter presenter = (ModbusTCPIPAdvPanelPresenter)this.SketchViewPresenter;
                presenter.SendPerformActionRequest("DragDroped", dragDropInfo);
            }
        }

        /// <summary>
        /// Starts a move drag carrying the grid's selection data, which the drop handlers read back
        /// as a DataGridViewSelectedRowCollection.
        /// </summary>
        void _scannerAdvanceOutputListGrid_OnCellMouseDown(object sender, CellMouseDownEventArgs e)
        {
            ((FlatGridPanel)sender).DoDragDrop(e.SelectionData, DragDropEffects.Move);
        }

        void _scannerAdvanceInputListGrid_OnCellMouseDown(object sender, CellMouseDownEventArgs e)
        {

            ((FlatGridPanel)sender).DoDragDrop(e.SelectionData, DragDropEffects.Move);
        }

        void _scannerAdvanceOutputListGrid_OnDragEnter(object sender, DragEventArgs e)
        {
            // Accepting Move on enter is what allows the later drop to occur.
            e.Effect = DragDropEffects.Move;

        }
        void _scannerAdvanceInputListGrid_OnDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }
        
        /// <summary>
        /// Process for Context menu item selected
        /// </summary>
        /// <param name="e">ContextMenuItemClickedEventArgs</param>
        private void ProcessForContexMenuItemSelected(ContextMenuItemClickedEventArgs e, string panelName)
        {
            // Flattens the first selected row into strings in column order; the presenter receives
            // an array of panel name, selected menu item and those values.
            IList<string> IOEditorModel = CreateModelForRowData((e.SelectionData as DataGridViewSelectedRowCollection)[0]);
            ModbusTCPIPAdvPanelPresenter presenter = (ModbusTCPIPAdvPanelPresenter)this.SketchViewPresenter;
            presenter.SendPerformActionRequest("ShowParameterSelection", new object[] { panelName, e.SelectedMenuItem, IOEditorModel });
        }

        /// <summary>
        /// Create IOEditorModel
        /// </summary>
        /// <param name="dataGridViewRow">DataGridViewRow</param>
        /// <returns>IList<string></string></returns>
        private IList<string> CreateModelForRowData(DataGridViewRow dataGridViewRow)
        {
            // A null row gives an empty list; each cell adds one string in column order.
            List<string> value = new List<string>();
            if (dataGridViewRow != null)
            {
                foreach (DataGridViewCell dataGridViewCell in dataGridViewRow.Cells)
                {
                    value.Add(dataGridViewCell.Value.ToString());
                }
            }
            return value;
        }


        /// <summary>
        /// Create Row data from the data grid view row
        /// </summary>
        /// <param name="dataGridViewRow">DataGridViewRow</param>
        /// <returns>RowData</returns>
        private RowData CreateRowData(DataGridViewRow dataGridViewRow)
        {
            // Columns 0 to 5 map in order to Id, Code, LongLabel, Address, LinkedParameter and
            // Length; a null row gives a RowData with no fields set.
            RowData rowData = new RowData();
            if (dataGridViewRow != null)
            {
                rowData.Id = dataGridViewRow.Cells[0].Value.ToString();
                rowData.Code = dataGridViewRow.Cells[1].Value.ToString();
                rowData.LongLabel = dataGridViewRow.Cells[2].Value.ToString();
                rowData.Address = dataGridViewRow.Cells[3].Value.ToString();
                rowData.LinkedParameter = dataGridViewRow.Cells[4].Value.ToString();
                rowData.Length = dataGridViewRow.Cells[5].Value.ToString();
            }
            return rowData;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Restores the height saved by Initialize, or collapses to a fixed 27 pixels, and
            // swaps the icon to match the new state.
            if (isMinimized == true)
            {
                isMinimized = false;
                panel1.Height = Convert.ToInt32(panel1.Tag);
                pictureBox2.Image = Properties.Resources.Collapse_Gray;
            }
                
            else
            {
                isMinimized = true;
                panel1.Height = 27;
                pictureBox2.Image = Properties.Resources.Expand_Gray;
            }
                
        }

        private void SetSEPInformationPanalVisibility()
        {           
            // Visibility changes only when the presenter is a ModbusTCPIPAdvPanelPresenter; the
            // "SEPStatus" result is unboxed to bool, so both the label and the icon show or hide
            // together.
            if (this.SketchViewPresenter is ModbusTCPIPAdvPanelPresenter)
            {
                bool isSEP = (bool)((ModbusTCPIPAdvPanelPresenter)SketchViewPresenter).GetInfo("SEPStatus");
                lblSEPInformation.Visible = isSEP;
                picBoxSEPInfo.Visible = isSEP;

            }
        }
    }
}

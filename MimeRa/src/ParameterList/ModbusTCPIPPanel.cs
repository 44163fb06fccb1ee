/*
 * Hosts two scanner grids, input and output, inside the designer-built layout and forwards user
 * actions on their rows to ModbusTCPIPPanelPresenter as named requests. BuildLayout fetches each
 * grid by panel id, docks it into its host panel, subscribes its handlers and asks the presenter
 * for "UpdateGridData". Right-click menus enable Add, Modify or Suppress from the first selected
 * row's contents. A chosen menu item is flattened into a list of cell strings and sent as
 * "ShowParameterSelection". DestroyLayout undoes the item-selected subscriptions and resets the
 * flag, so that a later BuildLayout subscribes them again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using CommonFmkHmiLib.FlatGridPanel;
using DD.FM.Architecture;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using NeraSketchViewCommon;
using MimeRa.Properties;

namespace MimeRa.ParameterList
{
    public partial class ModbusTCPIPPanel : SketchViewBase
    {
        private bool _isProfileSelectedByUser;

        private bool _isInitialized;

        /// <summary>
        /// Guards the OnGridContextMenuItemSelected subscriptions so repeated BuildLayout calls do
        /// not attach the handlers twice; DestroyLayout clears it.
        /// </summary>
        private bool isEventSubscribed = false;

        /// <summary>
        /// Menu item names passed to EnableDisableContextMenuItem; they address the grid's context
        /// menu entries by name.
        /// </summary>
        private const string ContextMenuAdd = "Add";

        private const string ContextMenuModify = "Modify";

        private const string ContextMenuSuppress = "Suppress";

        /// <summary>
        /// Panel id used both to fetch the output grid through GetPanel and to tell the presenter
        /// which grid an action came from.
        /// </summary>
        private const string OutPutGridPanel = "ScannerOutPutGridPanelBase";

        /// <summary>
        /// Panel id for the input grid, used in the same two ways as the output id.
        /// </summary>
        private const string InPutGridPanel = "ScannerInPutGridPanelBase";

        private const string PSParameterSelectionDialog = "PSParameterSelectionDialogId";

        private FlatGridPanel _scannerOutputListGrid;

        private FlatGridPanel _scannerInputListGrid;

        private FunctionsManagerBrick _functionManager;

        private bool _isSetProfile = false;

        /// <summary>
        /// True while panel1 is collapsed to its header height; pictureBox2_Click toggles it.
        /// </summary>
        private bool isMinimized = false;

        public ModbusTCPIPPanel()
        {
            InitializeComponent();
            this.Initialize();
        }

        /// <summary>
        /// Set while the grids are being built so the item-selected handlers ignore any events
        /// raised during binding.
        /// </summary>
        protected bool IsInBindingMode { get; set; }

        private void Initialize()
        {
            this.lblInput.Text = Resources.COMMUNICATION_IN;
            this.lblOutput.Text = Resources.COMMUNICATION_OUT;

            // Each Tag keeps the height the designer gave the control; pictureBox2_Click reads
            // panel1.Tag to restore the expanded height after a collapse.
            this.cPanel1.Tag = this.cPanel1.Height;
            this.cPanel2.Tag = this.cPanel2.Height;
            this.panel1.Tag = this.panel1.Height;
        }

        /// <summary>
        ///  Loads the input and output grids and builds the layout.
        /// </summary>
        /// <param name="context"> context </param>
        public override void BuildLayout(string context)
        {
            // While _isInitialized is false, the grids are fetched, built, docked and filled in
            // this block.
            if(!this._isInitialized)
            {
            this._functionManager =
                this.kernel.ElementsProvider.GetElement<FunctionsManagerBrick>(this.kernel.DomainId + "#FunctionModule#FunctionModule.DD.UserFunctions");

            this.IsInBindingMode = true;

            // GetPanel may yield something that is not a FlatGridPanel, or nothing at all; the
            // null check then skips this grid entirely, and its host panel stays empty.
            this._scannerOutputListGrid = this.GetPanel(OutPutGridPanel) as FlatGridPanel;
            if(this._scannerOutputListGrid != null)
            {
                this._scannerOutputListGrid.BuildLayout(context);

                this._scannerOutputListGrid.OnContextMenuOpening +=
                    this.ScannerOutputListGrid_OnContextMenuOpening;

                // Fill docking makes the grid take the whole of panel6, which sits inside the
                // collapsable output section.
                this._scannerOutputListGrid.Dock = DockStyle.Fill;
                this.panel6.Controls.Add(this._scannerOutputListGrid);
            }

            this._scannerInputListGrid = this.GetPanel(InPutGridPanel) as FlatGridPanel;
            if(this._scannerInputListGrid != null)
            {
                this._scannerInputListGrid.BuildLayout(context);

                this._scannerInputListGrid.OnContextMenuOpening +=
                    this.ScannerInputListGrid_OnContextMenuOpening;

                this._scannerInputListGrid.Dock = DockStyle.Fill;
                this.panel5.Controls.Add(this._scannerInputListGrid);
            }

            this.IsInBindingMode = false;

            ((ModbusTCPIPPanelPresenter)this.SketchViewPresenter).SendPerformActionRequest("UpdateGridData", string.Empty);
        }

            if (!isEventSubscribed)
            {
                isEventSubscribed = true;
                if (this._scannerOutputListGrid != null)
                {
                    this._scannerOutputListGrid.OnGridContextMenuItemSelected +=
                        this.scannerFastOutputListGrid_OnGridContextMenuItemSelected;
                }

                if (this._scannerInputListGrid != null)
                {
                    this._scannerInputListGrid.OnGridContextMenuItemSelected +=
                        this.scannerFastInputListGrid_OnGridContextMenuItemSelected;
                }
            }
       
            // Visibility is refreshed on every BuildLayout call, because the SEP status comes from
            // the presenter.
            this.SetSEPInformationPanalVisibility();
            base.BuildLayout(context);
            // Applied after base.BuildLayout so the panel reflects the AllowModification value in
            // force once the base layout is done.
            this.panel1.Enabled = this.AllowModification;
        }

        /// <summary>
        /// A selected row that already carries a value in cell 1 or cell 2 counts as populated.
        /// Such a row can be modified or suppressed but not added to; an empty row can only be
        /// added to. For example, a row whose cell 1 holds a code disables Add and enables Modify
        /// and Suppress. Only the first selected row is inspected.
        /// </summary>
        private void ScannerOutputListGrid_OnContextMenuOpening(object sender, CustomDataEventArgs e)
        {
            var dataGridViewSelectedRow = e.CustomData as DataGridViewSelectedRowCollection;
            if(dataGridViewSelectedRow != null)
            {
                if(!String.IsNullOrEmpty(dataGridViewSelectedRow[0].Cells[1].Value.ToString()) ||
                   !String.IsNullOrEmpty(dataGridViewSelectedRow[0].Cells[2].Value.ToString()))
                {
                    this._scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, false);
                    this._scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuModify, true);
                    this._scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, true);
                }
                else
                {
                    this._scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, true);
                    this._scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuModify, false);
                    this._scannerOutputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, false);
                }
            }
        }

        /// <summary>
        /// Same enabling rule as the output grid, applied to the input grid's menu.
        /// </summary>
        private void ScannerInputListGrid_OnContextMenuOpening(object sender, CustomDataEventArgs e)
        {
            var dataGridViewSelectedRow = e.CustomData as DataGridViewSelectedRowCollection;
            if(dataGridViewSelectedRow != null)
            {
                if(!String.IsNullOrEmpty(dataGridViewSelectedRow[0].Cells[1].Value.ToString()) ||
                   !String.IsNullOrEmpty(dataGridViewSelectedRow[0].Cells[2].Value.ToString()))
                {
                    this._scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, false);
                    this._scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuModify, true);
                    this._scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, true);
                }
                else
                {
                    this._scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuAdd, true);
                    this._scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuModify, false);
                    this._scannerInputListGrid.EnableDisableContextMenuItem(ContextMenuSuppress, false);
                }
            }
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            // Calls from a non-UI thread are re-posted to the UI thread with BeginInvoke and
            // return at once. The re-posted call then takes the normal path below.
            if(this.InvokeRequired)
            {
                this.BeginInvoke(
                    (MethodInvoker)(() => this.SetAllowModificationValue(allowModification)));
                return;
            }

            base.SetAllowModificationValue(allowModification);
            this.panel1.Enabled = allowModification;
        }

        public override void DestroyLayout()
        {
            // The grids are unsubscribed and destroyed only when BuildLayout subscribed them, so a
            // second DestroyLayout call only reaches the base.
            if(isEventSubscribed)
            {
            isEventSubscribed = false;
            if(this._scannerOutputListGrid != null)
            {
                this._scannerOutputListGrid.OnGridContextMenuItemSelected -=
                    this.scannerFastOutputListGrid_OnGridContextMenuItemSelected;
                this._scannerOutputListGrid.DestroyLayout();
            }

            if(this._scannerInputListGrid != null)
            {
                this._scannerInputListGrid.OnGridContextMenuItemSelected -=
                    this.scannerFastInputListGrid_OnGridContextMenuItemSelected;
                this._scannerInputListGrid.DestroyLayout();
            }
            }
            base.DestroyLayout();
        }

        /// <summary>
        /// Create new instance of the Modbus TCP/IP panel presenter.
        /// </summary>
        /// <param name="id">The string defining the panel presenter.</param>
        /// <returns>return ModbusTCPIPPanelPresenter.</returns>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // The presenter is created lazily on the first call and then reused, whatever id later
            // calls pass.
            if(this.SketchViewPresenter == null)
            {
                this.SketchViewPresenter = new ModbusTCPIPPanelPresenter(id, this);
            }

            return this.SketchViewPresenter;
        }

        /// <summary>
        /// Get instance of the Modbus TCP/IP panel presenter.
        /// </summary>
        /// <param name="id">The string defining the panel presenter.</param>
        /// <returns>returns the panel presenter.</returns>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            // Returns the presenter made by CreateHMIPresenter, or null if that was never called;
            // the id is not used.
            return this.SketchViewPresenter;
        }

  
        /// <summary>
        /// This method is call when the context menu triggers from
        /// the rows of the input grid.
        /// </summary>
        private void scannerFastInputListGrid_OnGridContextMenuItemSelected(
            object sender, ContextMenuItemClickedEventArgs e)
            {
                // Drops selections raised while BuildLayout is still binding the grids.
                if(!this.IsInBindingMode)
                {
                    this.ProcessForContexMenuItemSelected(e, InPutGridPanel);
                }
            }

        /// <summary>
        /// This method is call when the context menu triggers from
        /// the rows of the output grid.
        /// </summary>
        private void scannerFastOutputListGrid_OnGridContextMenuItemSelected(
            object sender, ContextMenuItemClickedEventArgs e)
        {
            if(!this.IsInBindingMode)
            {
                this.ProcessForContexMenuItemSelected(e, OutPutGridPanel);
            }
        }

        /// <summary>
        /// Builds a RowData from the first dragged row and sends it with "DragDroped". The target
        /// position is the string in cell 4 of the row dropped on.
        /// </summary>
        private void _scannerEmbeddedInputListGrid_DragDrop(object sender, DragEventArgs e, DataGridViewRow row)
        {
            DataGridViewSelectedRowCollection data =
                    e.Data.GetData(typeof(DataGridViewSelectedRowCollection)) as DataGridViewSelectedRowCollection;
            if (data != null)
            {
                RowData selectedRow = this.CreateRowData(data[0]);
                DragDropInfo dragDropInfo = new DragDropInfo { Panel = InPutGridPanel, RowData = selectedRow, RowIndex = row.Cells[4].Value.ToString() };
                ((ModbusTCPIPPanelPresenter)this.SketchViewPresenter).SendPerformActionRequest("DragDroped", dragDropInfo);



            }
        }

        private void _scannerEmbeddedOutputListGrid_DragDrop(object sender, DragEventArgs e, DataGridViewRow row)
        {
            DataGridViewSelectedRowCollection data =
                    e.Data.GetData(typeof(DataGridViewSelectedRowCollection)) as DataGridViewSelectedRowCollection;
            if (data != null)
            {
                RowData selectedRow = this.CreateRowData(data[0]);
                DragDropInfo dragDropInfo = new DragDropInfo { Panel = OutPutGridPanel, RowData = selectedRow, RowIndex = row.Cells[4].Value.ToString() };
                ((ModbusTCPIPPanelPresenter)this.SketchViewPresenter).SendPerformActionRequest("DragDroped", dragDropInfo);



            }
        }

        /// <summary>
        /// Starts a move drag carrying the grid's selection data, which the drop handlers read back
        /// as DataGridViewSelectedRowCollection.
        /// </summary>
        private void _scannerEmbeddedOutputListGrid_OnCellMouseDown(object sender, CellMouseDownEventArgs e)
        {
            (sender as FlatGridPanel).DoDragDrop(e.SelectionData, DragDropEffects.Move);
        }

        private void _scannerEmbeddedInputListGrid_OnCellMouseDown(object sender, CellMouseDownEventArgs e)
        {
            (sender as FlatGridPanel).DoDragDrop(e.SelectionData, DragDropEffects.Move);
        }

        /// <summary>
        /// Accepting every drag as a move lets the drop reach the DragDrop handler.
        /// </summary>
        private void _scannerEmbeddedOutputListGrid_OnDragEnter(object sender, DragEventArgs e)
        {

            e.Effect = DragDropEffects.Move;
        }

        private void _scannerEmbeddedInputListGrid_OnDragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Expanding restores the height saved in Tag by Initialize. Collapsing sets a fixed 27
            // pixels, which is the header height, and swaps the arrow image to match the state.
            if(this.isMinimized)
            {
                this.isMinimized = false;
                this.panel1.Height = Convert.ToInt32(this.panel1.Tag);


                pictureBox2.Image = Resources.Collapse_Gray;

            }
            else
            {
                this.isMinimized = true;
                this.panel1.Height = 27;
                pictureBox2.Image = Resources.Expand_Gray;
            }
        }

        /// <summary>
        /// Sends the grid's panel id, the chosen menu item and the first selected row as strings,
        /// in that order, in one object array under "ShowParameterSelection".
        /// </summary>
        private void ProcessForContexMenuItemSelected(
            ContextMenuItemClickedEventArgs e, string panelName)
        {
            var listRow =
                this.CreateModelForRowData(
                    ((DataGridViewSelectedRowCollection)e.SelectionData)[0]);

            ((ModbusTCPIPPanelPresenter)this.SketchViewPresenter).SendPerformActionRequest(
                "ShowParameterSelection",
                new object[] {panelName, e.SelectedMenuItem, listRow});
        }

        /// <summary>
        /// Yields one string per cell in column order; a null row gives an empty list.
        /// </summary>
        private IList<string> CreateModelForRowData(DataGridViewRow dataGridViewRow)
        {
            IList<string> listofRow = new List<string>();
            if(dataGridViewRow != null)
            {
                foreach(var val in dataGridViewRow.Cells)
                {
                    listofRow.Add(((DataGridViewCell)val).Value.ToString());
                }
            }

            return listofRow;
        }

        /// <summary>
        /// Maps cells 0 to 5 to Id, Code, LongLabel, Address, LinkedParameter and Length in that
        /// order. A null row gives a RowData whose fields keep their defaults.
        /// </summary>
        private RowData CreateRowData(DataGridViewRow dataGridViewRow)
        {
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

        private void SetSEPInformationPanalVisibility()
        {
            // Before CreateHMIPresenter has run the presenter is null, so the label and icon keep
            // their designer visibility.
            ModbusTCPIPPanelPresenter presenter = (ModbusTCPIPPanelPresenter)this.SketchViewPresenter;
            if(presenter != null)
            {
            // The "SEPStatus" value is cast directly to bool and drives both the label and its
            // icon together.
            bool status = (bool)presenter.GetInfo("SEPStatus");
            this.lblSEPInformation.Visible = status;
            this.picBoxSEPInfo.Visible = status;
            }
        }
    }
}

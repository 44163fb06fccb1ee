/*
 * Implements a two-tab personalisation dialog: one tab builds an ordered "My Menu" list of
 * parameters picked from a tree, and the other builds a list of hidden parameters and sets four
 * channel flags. All list and channel data sits in a PersonalisationHMIDataManager that
 * BuildLayout creates from the presenter, so CreateHMIPresenter must run before BuildLayout. Every
 * change goes the same way: a manager call, a reload of the manager's list, then a rebuild of the
 * grid with Display and a restyle of the tree's fonts and colours. The selectedTab field tells the
 * shared helpers and the manager calls which tab they act on. On validation the manager applies
 * the changes and slot 0 of the Result array gets mrOk; cancel writes mrCancel there instead.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ArchitectureLayer.Architecture;
using GUILibrary.Controls.WindowsForms;
using GUILibraryInterfaces.DialogBox;
using BriveDex;
using BriveDex.Personalisation;
using NeraDriveFunctionsPanels.Properties;

namespace NeraDriveFunctionsPanels.Personalisation
{
    /// <summary>
    /// Overrides the dialog hooks of PSDialogBoxStandard for validation, closing, cancel, help,
    /// layout and the presenter.
    /// </summary>
    public class NeraPersonalisationScreen : PSDialogBoxStandard
    {
        #region members & constants

        public const string m_strScreenIdent = "NeraHMIPersonalisationDialogBox";

        /// <summary>
        /// Set to true by a successful ValidateDialog; while it is false, CloseDialogBox skips one
        /// close request and sets it back to true.
        /// </summary>
        private bool result = true;

        /// <summary>
        /// Starts Off; if it is On when the dialog is cancelled, CancelOrCloseDialog sets it back
        /// to Off before writing the cancel result.
        /// </summary>
        private int showAllFlag = (int)ShowAll.Off;

        /// <summary>
        /// Values stored in slot 0 of the Result array; mrCancel is 0, the same as the initial 0
        /// the constructor puts in the user data array.
        /// </summary>
        public enum ModalResult
        {
            mrCancel = 0,
            mrOk,
            mrError,
            mrNone
        }

        /// <summary>
        /// Column 1 of both grids holds the one-based rank text, and column 0 holds the parameter
        /// text from BuildMyMenuText.
        /// </summary>
        private const int cteRankColumnPos = 1;

        /// <summary>
        /// Holds the My Menu list, the hidden list and the channel state; it only exists after
        /// BuildLayout, and every handler that reads it relies on that.
        /// </summary>
        private PersonalisationHMIDataManager m_PersonalisationParameters;
        /// <summary>
        /// Root returned by BuildMyMenu for the My Menu tab; when it is null, initialisation,
        /// removal and tab switching leave that tab's tree and grid alone.
        /// </summary>
        private HMINode m_RootMyMenu;
        /// <summary>
        /// Root that the same BuildMyMenu call returns for the visibility tab key.
        /// </summary>
        private HMINode m_RootHiddenMenu;
        private HMINode m_RootVisibility;
        private HMINode m_RootParameters;
        /// <summary>
        /// Rank text captured when a My Menu rank edit starts; it becomes the second swap position
        /// and is written back if the edit is rejected.
        /// </summary>
        private string m_strStartEditPos;
        /// <summary>
        /// Bold italic font derived from the My Menu tree's font; nodes already listed or hidden
        /// get it.
        /// </summary>
        private System.Drawing.Font itallicNodeFont;
        private System.Drawing.Font regularNodeFont;
        /// <summary>
        /// Holds MyMenuTab or ParamVisibilityTab once OnInitNeraPersoDatas has run; before that it
        /// is empty, and Clear and GetSelectedNode then match neither tab.
        /// </summary>
        private string selectedTab = string.Empty;
        /// <summary>
        /// These keys must equal the TabPage names set in InitializeComponent, because
        /// OnTabPersonalisationSelected compares SelectedTab.Name against them.
        /// </summary>
        private const string MyMenuTab = "m_tabMyMenu";
        private const string ParamVisibilityTab = "m_tabParamVisibility";
        /// <summary>
        /// Created lazily by CreateHMIPresenter, passed to the manager in BuildLayout, and used for
        /// validation and help.
        /// </summary>
        protected NeraPersonalisationScreenHMIPresenter _hmiPresenter;
        /// <summary>
        /// Bold font for menu nodes that are neither listed nor hidden.
        /// </summary>
        private System.Drawing.Font regularMenuFont;
        /// <summary>
        /// Starting rank text of a hidden-grid edit, used the same way as m_strStartEditPos.
        /// </summary>
        private string strVisibilityStartEditPos;

        #endregion

        #region Constructor       

        public NeraPersonalisationScreen()
        {
            // Must run first, because the fonts below read m_treeHMIMyMenu.Font, which exists only
            // after designer initialisation.
            InitializeComponent();

            Title = Resources.PERSONALISATION_TITLE;

            // Create alternate fonts
            itallicNodeFont = NewFont(m_treeHMIMyMenu.Font, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            regularNodeFont = NewFont(m_treeHMIMyMenu.Font, System.Drawing.FontStyle.Regular);
            regularMenuFont = NewFont(m_treeHMIMyMenu.Font, System.Drawing.FontStyle.Bold);
       
            // Slot 0 starts at 0, which equals mrCancel until validation or cancel overwrites it.
            SetUserData(new Object[] { 0 });
        }

        #endregion

        #region private methods

        /// <summary>
        /// For each tab it builds a root, loads the manager's list, attaches the root, fills the
        /// grid in list order and restyles the nodes. The list must be loaded before Display and
        /// the redraw, since both read MyMenuList or HiddenParamList. The channel check boxes are
        /// set last.
        /// </summary>
        private void OnInitNeraPersoDatas()
        {
            // Set before anything else so that the helpers act on My Menu during this first part.
            selectedTab = MyMenuTab;
            if ((m_RootMyMenu = m_PersonalisationParameters.BuildMyMenu(MyMenuTab)) != null)
            {
                m_PersonalisationParameters.GetMyMenuList();
                m_treeHMIMyMenu.Nodes.Add(m_RootMyMenu);
                m_RootMyMenu.ExpandAll();
                // Rows get ranks in list order; a three-item list shows "1", "2" and "3".
                Display(m_PersonalisationParameters.MyMenuList, true);
                RedrawMyMenuTree(m_RootMyMenu, true);

                UpdateRemoveButtonsStates();
                m_treeHMIMyMenu.SelectedNode = m_RootMyMenu;
                m_tabPersonalisation.SelectedIndex = 0;
            }
            if ((m_RootHiddenMenu = m_PersonalisationParameters.BuildMyMenu(ParamVisibilityTab)) != null)
            {
                m_PersonalisationParameters.GetHiddenParamsList();
                m_treeHMIParamVisibility.Nodes.Add(m_RootHiddenMenu);
                m_treeHMIParamVisibility.ExpandAll();
                m_treeHMIParamVisibility.SelectedNode = m_RootMyMenu;
                Display(m_PersonalisationParameters.HiddenParamList, false);
                RedrawVisibiltyTree(m_RootHiddenMenu, true);
                UpdateRemoveBtnStatesForVisibilityTab();
            }
            // ReadPcdState has to come before UpdateChannelStates, which only copies PCDStateValue
            // into the boxes.
            m_PersonalisationParameters.ReadPcdState();
            UpdateChannelStates();
        }

        /// <summary>
        /// A box is checked when its flag bit is set in the state; for example, Terminal | Can
        /// checks the terminal and Can boxes and unchecks the other two.
        /// </summary>
        private void UpdateChannelStates()
        {
            DrarovoPersonalisationCommon.PCDState stateValue = m_PersonalisationParameters.PCDStateValue;
            this.chkBoxGraphicalDisplayTerminal.Checked = (stateValue & DrarovoPersonalisationCommon.PCDState.Terminal) == DrarovoPersonalisationCommon.PCDState.Terminal;
            this.chkBoxModbusNW.Checked = (stateValue & DrarovoPersonalisationCommon.PCDState.MBus) == DrarovoPersonalisationCommon.PCDState.MBus;
            this.chkBoxCanOpen.Checked = (stateValue & DrarovoPersonalisationCommon.PCDState.Can) == DrarovoPersonalisationCommon.PCDState.Can;
            this.chkBoxCommunication.Checked = (stateValue & DrarovoPersonalisationCommon.PCDState.CommManager) == DrarovoPersonalisationCommon.PCDState.CommManager;
        }

        /// <summary>
        /// Adds one row per item, with the item text and a one-based rank, to the grid chosen by
        /// isMyMenuView. It does not clear the grid first, so callers clear it before a rebuild.
        /// </summary>
        private void Display(List<HMIData> ListHMIData, bool isMyMenuView)
        {
            int index = 1;
            if (isMyMenuView)
            {
                foreach (HMIData element in ListHMIData)
                {
                    m_dataGridViewMyMenu.Rows.Add(new object[] { HMIData.BuildMyMenuText(element), index.ToString() });
                    index++;
                }
            }
            else
            {
                foreach (HMIData element in ListHMIData)
                {
                    dataGridViewHiddenParams.Rows.Add(new object[] { HMIData.BuildMyMenuText(element), index.ToString() });
                    index++;
                }
            }

        }

        // Update the tree's parameters font
        private void RedrawMyMenuTree(HMINode Node, bool bRecursive)
        {
            // Nodes not yet attached to a TreeView are skipped; BeginUpdate and EndUpdate suspend
            // repainting while every node is restyled.
            if (Node.TreeView != null)
            {
                Node.TreeView.BeginUpdate();
                UpdateMyMenuNodeFont(Node, bRecursive);
                Node.TreeView.EndUpdate();
            }
        }

        private void RedrawVisibiltyTree(HMINode node, bool bRecursive)
        {
            if (node.TreeView != null)
            {
                node.TreeView.BeginUpdate();
                UpdateVisibilityFontNode(node, bRecursive);
                node.TreeView.EndUpdate();
            }
        }

        /// <summary>
        /// Add is enabled only for a selection that can be added: it stays off at 25 or more rows,
        /// or when the node is already in My Menu, is a menu node, or is in the hidden list. With
        /// no selected parameter, Add is enabled and OnMyMenuAddClick then finds nothing to add.
        /// </summary>
        private void OnHMIMyMenuAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            // The My Menu grid is capped at 25 rows here.
            if(m_dataGridViewMyMenu.RowCount >= 25)
            {
                m_btnAdd.Enabled = false;
                return;
            }
            HMIData hMIData;
            HMINode selectedNode ;
            if((hMIData = GetSelectedParameter())!= null)
            {
                if((selectedNode =GetSelectedNode())!= null)
                {
                    if (IsInMyMenu(hMIData) || selectedNode.ParamStatusPty.IsMenu || IsHMINodeHidden(selectedNode))
                    {
                        m_btnAdd.Enabled = false;
                        return;
                    }
                    else
                    {
                        m_btnAdd.Enabled = true;
                        return;
                    }
                }
            }
            else
            {
                m_btnAdd.Enabled = true;
                return;
            }
        }
             
        /// <summary>
        /// Matches the HMIData object with Contains, unlike IsInMyMenu, which matches by HMIID.
        /// </summary>
        private bool IsHMINodeHidden(HMINode node)
        {
            return this.m_PersonalisationParameters.HiddenParamList.Contains(node.ParamStatusPty);
        }

        private void OnHMIParamVisibilityAfterSelect(object sender, System.Windows.Forms.TreeViewEventArgs e)
        {
            if (dataGridViewHiddenParams.RowCount >= 25)
            {
                m_btnAdd.Enabled = false;
                return;
            }
            HMIData hMIData;
            HMINode selectedNode;
            // Hide stays off for a parameter already in the hidden list (matched by HMIID) or for
            // a menu node.
            if ((hMIData = GetSelectedParameter()) != null)
            {
                if ((selectedNode = GetSelectedNode()) != null)
                {
                    if (IsHiddenParam(hMIData) || selectedNode.ParamStatusPty.IsMenu)
                    {
                        btnHide.Enabled = false;
                        return;
                    }
                    else
                    {
                        btnHide.Enabled = true;
                        return;
                    }
                }
            }
            else
            {
                btnHide.Enabled = true;
                return;
            }
        }

        /// <summary>
        /// The new item's position is the current row count, and its row shows that count plus one;
        /// with 4 rows, the item is created at 4 and shown as rank "5". The list is reloaded, the
        /// tree restyled and the row added only if the manager accepts the item. Add is disabled
        /// afterwards in every case.
        /// </summary>
        private void OnMyMenuAddClick(object sender, System.EventArgs e)
        {
            HMIData hMIData;
            if ((hMIData = GetSelectedParameter()) != null)
            {
                int index = m_dataGridViewMyMenu.Rows.Count;
                DrarovoPersonalisationCommon.MenuDataItem param = new DrarovoPersonalisationCommon.MenuDataItem(hMIData, index);
                if (m_PersonalisationParameters.Add(param, this.selectedTab))
                {
                    m_PersonalisationParameters.GetMyMenuList();
                    RedrawMyMenuTree(m_RootMyMenu, true);
                    m_dataGridViewMyMenu.Rows.Add(new object[] { HMIData.BuildMyMenuText(hMIData), (index + 1).ToString() });
                    // Clearing the tree's selection means the user must pick a node again before
                    // AfterSelect re-evaluates Add.
                    m_treeHMIMyMenu.SelectedNode = null;                
                }
            }
            m_btnAdd.Enabled = false;
        }

        /// <summary>
        /// Treats the typed rank as a target and swaps it with the starting rank in the manager's
        /// list. For example, with 12 items, a start of "5" and "3" typed, positions 2 and 4 are
        /// swapped and every row's text and rank are rewritten from the reordered list. Any
        /// rejected value or failed swap restores the starting text.
        /// </summary>
        private void OnDataGridViewMyMenuCellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            bool changed = false;
            string newValue = m_dataGridViewMyMenu.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            if (Regex.IsMatch(newValue, @"^\d+$"))
            {
                // This length check comes before Int16.Parse, so no longer digit string reaches
                // the parse; with 12 items at most two digits pass, and "007" is rejected.
                if (newValue.Length <= m_PersonalisationParameters.MyMenuList.Count.ToString().Length)
                {
                    short newIndex = Int16.Parse(newValue);
                    if (newIndex > 0 && newIndex <= m_PersonalisationParameters.MyMenuList.Count)
                    {
                        DrarovoPersonalisationCommon.SwapMenuElement swapData = new DrarovoPersonalisationCommon.SwapMenuElement
                        {
                            Position1 = (short)(newIndex - 1),
                            Position2 = (short)(Int16.Parse(m_strStartEditPos) - 1)
                        };
                        if (m_PersonalisationParameters.SwapMyMenuElement(swapData, this.selectedTab))
                        {
                            int i = 0;
                            changed = true;
                            foreach (var item in m_PersonalisationParameters.MyMenuList)
                            {
                                m_dataGridViewMyMenu.Rows[i].Cells[0].Value = HMIData.BuildMyMenuText(item);
                                // ++i moves to the next row and also gives the one-based rank, so
                                // row 0 gets "1".
                                m_dataGridViewMyMenu.Rows[i].Cells[1].Value = (++i).ToString();
                            }
                        }
                    }
                }
            }
            if (!changed)
            {
                m_dataGridViewMyMenu.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = m_strStartEditPos;
            }
        }

        /// <summary>
        /// Only the rank column can be edited, because the name column is read-only, so this
        /// captures rank text.
        /// </summary>
        private void OnDataGridViewMyMenuCellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            m_strStartEditPos = m_dataGridViewMyMenu.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }

        /// <summary>
        /// Removes the selected ranks, turned into zero-based indexes by GetSelectedList, reloads
        /// the list and rebuilds the whole grid, since the remaining items are renumbered.
        /// </summary>
        private void OnMyMenuRemoveClick(object sender, System.EventArgs e)
        {
            if (m_RootMyMenu != null)
            {
                m_PersonalisationParameters.Remove(GetSelectedList(),this.selectedTab);            
                m_PersonalisationParameters.GetMyMenuList();
                m_dataGridViewMyMenu.Rows.Clear();
                Display(m_PersonalisationParameters.MyMenuList, true);
                RedrawMyMenuTree(m_RootMyMenu, true);
            }
        }

        /// <summary>
        /// Same steps as My Menu removal, on the hidden list and the visibility tree.
        /// </summary>
        private void OnShowBtnClick(object sender, System.EventArgs e)
        {
            if (m_RootHiddenMenu != null)
            {
                m_PersonalisationParameters.Remove(GetSelectedList(), this.selectedTab);
                m_PersonalisationParameters.GetHiddenParamsList();
                dataGridViewHiddenParams.Rows.Clear();
                Display(m_PersonalisationParameters.HiddenParamList, false);
                RedrawVisibiltyTree(m_RootHiddenMenu, true);
            }
        }

        /// <summary>
        /// Clears the grid without calling Display, then restyles the tree from the reloaded list.
        /// </summary>
        private void OnMyMenuRemoveAllClick(object sender, System.EventArgs e)
        {
            if (m_RootMyMenu != null)
            {
                m_PersonalisationParameters.RemoveAll(this.selectedTab);
                m_PersonalisationParameters.GetMyMenuList();
                m_dataGridViewMyMenu.Rows.Clear();
                RedrawMyMenuTree(m_RootMyMenu, true);
            }
        }

        /// <summary>
        /// Remove All needs at least one row, and Remove needs at least one selected row.
        /// </summary>
        private void UpdateRemoveButtonsStates()
        {
            m_btnRemoveAll.Enabled = (m_dataGridViewMyMenu.Rows.Count != 0);
            m_btnRemove.Enabled = (m_dataGridViewMyMenu.SelectedRows.Count != 0);
        }

        private void UpdateRemoveBtnStatesForVisibilityTab()
        {
            btnShowAll.Enabled = (dataGridViewHiddenParams.Rows.Count != 0);
            btnShow.Enabled = (dataGridViewHiddenParams.SelectedRows.Count != 0);
        }

        /// <summary>
        /// Both grids' RowStateChanged events come here; it updates the button pair of the tab
        /// named in selectedTab.
        /// </summary>
        private void OnDataGridViewMyMenuRowStateChanged(object sender, System.Windows.Forms.DataGridViewRowStateChangedEventArgs e)
        {
            if(this.selectedTab == MyMenuTab)
            {
                UpdateRemoveButtonsStates();
            }
            else if(this.selectedTab == ParamVisibilityTab)
            {
                UpdateRemoveBtnStatesForVisibilityTab();
            }
        }

        /// <summary>
        /// Captures the starting rank text for a hidden-grid edit.
        /// </summary>
        private void OnDataGridViewVisibilityCellBeginEdit(object sender, System.Windows.Forms.DataGridViewCellCancelEventArgs e)
        {
            strVisibilityStartEditPos = dataGridViewHiddenParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
        }

        /// <summary>
        /// Same checks and swap as the My Menu rank edit, on the hidden list; the visibility key is
        /// always passed to the swap.
        /// </summary>
        private void OnDataGridViewVisibilityCellEndEdit(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            bool changed = false;
            string newValue = dataGridViewHiddenParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value.ToString();
            if (Regex.IsMatch(newValue, @"^\d+$"))
            {
                if (newValue.Length <= m_PersonalisationParameters.HiddenParamList.Count.ToString().Length)
                {
                    short newIndex = Int16.Parse(newValue);
                    if (newIndex > 0 && newIndex <= m_PersonalisationParameters.HiddenParamList.Count)
                    {
                        DrarovoPersonalisationCommon.SwapMenuElement swapData = new DrarovoPersonalisationCommon.SwapMenuElement
                        {
                            Position1 = (short)(newIndex - 1),
                            Position2 = (short)(Int16.Parse(strVisibilityStartEditPos) - 1)
                        };
                        if (m_PersonalisationParameters.SwapMyMenuElement(swapData, ParamVisibilityTab))
                        {
                            int i = 0;
                            changed = true;
                            foreach (var item in m_PersonalisationParameters.HiddenParamList)
                            {
                                dataGridViewHiddenParams.Rows[i].Cells[0].Value = HMIData.BuildMyMenuText(item);
                                dataGridViewHiddenParams.Rows[i].Cells[1].Value = (++i).ToString();
                            }
                        }
                    }
                }
            }
            if (!changed)
            {
                dataGridViewHiddenParams.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = strVisibilityStartEditPos;
            }
        }

        // Create a new object to handle HMI communication
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // Created once; later calls return the same instance whatever id is passed.
            if (_hmiPresenter == null)
                _hmiPresenter = new NeraPersonalisationScreenHMIPresenter(id, this);
            return _hmiPresenter;
        }
        
        /// <summary>
        /// Returns null until CreateHMIPresenter has run.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return _hmiPresenter;
        }
        
        public override void BuildLayout(string context)
        {
            // The manager is built from _hmiPresenter, so the presenter must already exist; Clear
            // then empties the active tab before OnInitNeraPersoDatas fills both tabs.
            m_PersonalisationParameters = new PersonalisationHMIDataManager(_hmiPresenter);
            base.BuildLayout(context);
            Clear();
            OnInitNeraPersoDatas();
        }

        protected override bool ValidateDialog()
        {
            // Runs before base validation, whatever that validation returns.
            _hmiPresenter.UpdateModifiedDataType();

            // On success, writes mrOk into slot 0, disables OK and Cancel, and applies only the
            // active tab's changes through the manager; on failure nothing is applied.
            if (base.ValidateDialog())
            {
                result = true;
                //Set OK button to grey
                (Result as object[])[0] = (int)ModalResult.mrOk;
                CommandBar.buttonOK.Enabled = false;
                CommandBar.buttonCancel.Enabled = false;

                m_PersonalisationParameters.Apply(this.selectedTab);

                return true;
            }
            else
            {
                return false;
            }
        }

        protected override void CloseDialogBox()
        {
            // While result is false, this close request is skipped and the flag is set back to
            // true, so the next request closes.
            if (result == true)
            {
                base.CloseDialogBox();
            }
            else
            {
                result = true;
            }
        }

        protected override void CancelOrCloseDialog()
        {
            // Cancel path: handles a pending show-all state first, then writes mrCancel into slot
            // 0; this method does not close the dialog itself.
            if (showAllFlag == (int)ShowAll.On)
            {
                showAllFlag = (int)ShowAll.Off;
                CancelShowAllOp(m_RootVisibility);
            }
            (Result as object[])[0] = (int)ModalResult.mrCancel;
        }

        protected override void HelpDialog()
        {
            // Passes the Tag as text, or null when Tag is unset.
            _hmiPresenter.ShowHelp(Tag?.ToString());
        }

        private void CancelShowAllOp(HMINode node)
        {
            // Visits each descendant depth first.
            for (int i = 0; i < node.Nodes.Count; ++i)
            {
                CancelShowAllOp(node.Nodes[i] as HMINode);
            }
        }

        private void Clear()
        {
            // Clears only the tree and grid of the tab named in selectedTab.
            if (this.selectedTab == MyMenuTab)
            {
                m_treeHMIMyMenu.Nodes.Clear();
                m_dataGridViewMyMenu.Rows.Clear();
            }
            else if (this.selectedTab == ParamVisibilityTab)
            {
                m_treeHMIParamVisibility.Nodes.Clear();
                dataGridViewHiddenParams.Rows.Clear();
            }
        }

        private HMINode GetSelectedNode()
        {
            HMINode selectedNode = null;
            // Returns null when nothing is selected, when the selected node is not an HMINode, or
            // when selectedTab names neither tab.
            if (this.selectedTab == MyMenuTab)
            {
                selectedNode = m_treeHMIMyMenu.SelectedNode as HMINode;
            }
            else if (this.selectedTab == ParamVisibilityTab)
            {
                selectedNode = m_treeHMIParamVisibility.SelectedNode as HMINode;
            }

            return selectedNode;
        }

        private HMIData GetSelectedParameter()
        {
            HMINode selectedNode = null;
            // The parameter data of the active tab's selected node, or null.
            if((selectedNode = GetSelectedNode()) != null)
            {
                return selectedNode.ParamStatusPty;
            }
            return null;
        }

        private List<int> GetSelectedList()
        {
            List<int> selectedList = new List<int>();

            // Turns each selected row's one-based rank text into a zero-based index, in
            // SelectedRows order; ranks "2" and "5" give 1 and 4.
            if (this.selectedTab == MyMenuTab)
            {
                for (int i = 0; i < m_dataGridViewMyMenu.SelectedRows.Count; ++i)
                {
                    short value = Int16.Parse(m_dataGridViewMyMenu.SelectedRows[i].Cells[cteRankColumnPos].Value.ToString());
                    selectedList.Add((int)--value);
                }
            }
            else  if (this.selectedTab == ParamVisibilityTab)
            {
                for(int i=0; i< dataGridViewHiddenParams.SelectedRows.Count; ++i)
                {
                    short value = Int16.Parse(dataGridViewHiddenParams.SelectedRows[i].Cells[cteRankColumnPos].Value.ToString());
                    selectedList.Add((int)--value);
                }
            }
            return selectedList;
        }

        #endregion

        #region private function

        private System.Drawing.Font NewFont(System.Drawing.Font Source, System.Drawing.FontStyle Style)
        {
            return new System.Drawing.Font(Source, Style);
        }

        private void UpdateMyMenuNodeFont(HMINode node, bool bRecursive)
        {
            // My Menu membership decides first (bold italic blue), then hidden state, by the
            // data's own flag or by hidden-list membership (bold italic grey); anything else is
            // black, bold for menus and regular for parameters.
            if (IsInMyMenu(node.ParamStatusPty))
            {
                node.NodeFont = itallicNodeFont;
                node.ForeColor = System.Drawing.Color.Blue;
            }
            else if(node.ParamStatusPty.IsHidden() || IsHMINodeHidden(node) )
            {
                node.NodeFont = itallicNodeFont;
                node.ForeColor = System.Drawing.Color.Gray;
            }
            else
            {
                node.NodeFont = node.ParamStatusPty.IsMenu ? regularMenuFont : regularNodeFont;
                node.ForeColor = System.Drawing.Color.Black;
            }

            // Checking bRecursive in the loop condition means false styles only this node;
            // children that are not HMINode are skipped.
            for (int i = 0; bRecursive == true && i < node.Nodes.Count; ++i)
            {
                HMINode child = node.Nodes[i] as HMINode;
                if (child != null)
                    UpdateMyMenuNodeFont(child, bRecursive);
            }
        }

        private void UpdateVisibilityFontNode(HMINode node, bool bRecursive)
        {
            // Blue italic only when the data reports itself hidden and is also in the hidden list;
            // a node meeting just one of the two is drawn normally.
            if (node.ParamStatusPty.IsHidden() && m_PersonalisationParameters.HiddenParamList.Contains(node.ParamStatusPty))
            {
                node.NodeFont = itallicNodeFont;
                node.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                node.NodeFont = node.ParamStatusPty.IsMenu ? regularMenuFont : regularNodeFont;
                node.ForeColor = System.Drawing.Color.Black;
            }

            for (int i = 0; bRecursive == true && i < node.Nodes.Count; ++i)
            {
                HMINode child = node.Nodes[i] as HMINode;
                if (child != null)
                    UpdateVisibilityFontNode(child, bRecursive);
            }
        }

        private bool IsInMyMenu(HMIData hmiData)
        {
            // Matches by HMIID, so a different HMIData object with the same id counts as already
            // present.
            return m_PersonalisationParameters.MyMenuList.Find(data => data.IsSameHMIID(hmiData.HMIID)) != null;
        }

        private bool IsHiddenParam(HMIData hmiData)
        {
            return m_PersonalisationParameters.HiddenParamList.Find(data => data.IsSameHMIID(hmiData.HMIID)) != null;
        }

        #endregion

        /// <summary>
        /// On a tab change it records the tab key, then reattaches the root, restyles it, rebuilds
        /// the grid from the manager's current list, expands it, selects the root and refreshes the
        /// remove buttons, so each tab shows changes made on the other.
        /// </summary>
        private void OnTabPersonalisationSelected(object sender, System.Windows.Forms.TabControlEventArgs e)
        {
            if (m_tabPersonalisation != null &&
                m_tabPersonalisation.SelectedTab != null &&
                !string.IsNullOrEmpty(m_tabPersonalisation.SelectedTab.Name))
            {
                if (m_tabPersonalisation.SelectedTab.Name.Equals(MyMenuTab))
                {
                    this.selectedTab = MyMenuTab;
                    if (m_RootMyMenu != null)
                    {
                        // The root is removed before it is added, because WinForms will not add a
                        // node that already belongs to a tree.
                        m_RootMyMenu.Remove();
                        m_treeHMIMyMenu.Nodes.Add(m_RootMyMenu);
                        RedrawMyMenuTree(m_RootMyMenu, true);

                        m_dataGridViewMyMenu.Rows.Clear();
                        Display(m_PersonalisationParameters.MyMenuList,true);
                        m_RootMyMenu.ExpandAll();

                        m_treeHMIMyMenu.SelectedNode = m_RootMyMenu;

                        UpdateRemoveButtonsStates();
                    }
                }
                else if (m_tabPersonalisation.SelectedTab.Name.Equals(ParamVisibilityTab))
                {
                    this.selectedTab = ParamVisibilityTab;
                    if (m_RootHiddenMenu != null)
                    {
                        m_RootHiddenMenu.Remove();
                        m_treeHMIParamVisibility.Nodes.Add(m_RootHiddenMenu);
                        RedrawVisibiltyTree(m_RootHiddenMenu, true);

                        dataGridViewHiddenParams.Rows.Clear();
                        Display(m_PersonalisationParameters.HiddenParamList, false);
                        m_RootHiddenMenu.ExpandAll();

                        m_treeHMIParamVisibility.SelectedNode = m_RootHiddenMenu;

                        UpdateRemoveBtnStatesForVisibilityTab();
                    }
                }
            }
      
        }

        public static ModalResult ShowModal(IKernel kernelModel, object[] userDataModel)
        {
            return ModalResult.mrNone;
        }

        /// <summary>
        /// Adds the selected parameter to the hidden list at the position equal to the row count,
        /// shown with rank count plus one; the grid row is added only if the manager accepts it.
        /// </summary>
        private void OnHideBtnClick(object sender, EventArgs e)
        {
            HMIData hMIData;
            if ((hMIData = GetSelectedParameter()) != null)
            {
                int index = dataGridViewHiddenParams.Rows.Count;
                DrarovoPersonalisationCommon.MenuDataItem param = new DrarovoPersonalisationCommon.MenuDataItem(hMIData, index);
                if (m_PersonalisationParameters.Add(param, this.selectedTab))
                {
                    m_PersonalisationParameters.GetHiddenParamsList();
                    // Hide is set before the redraw, and the redraw is what restyles the node.
                    hMIData.Hide = true;
                    RedrawVisibiltyTree(m_RootHiddenMenu, true);
                    dataGridViewHiddenParams.Rows.Add(new object[] { HMIData.BuildMyMenuText(hMIData), (index + 1).ToString() });
                    m_treeHMIParamVisibility.SelectedNode = null;
                }
            }
            m_btnAdd.Enabled = false;

        }
        
        /// <summary>
        /// Only the direct children of the hidden root are hidden; all items get the same starting
        /// row index, and the grid is then rebuilt from the hidden list held by the manager.
        /// </summary>
        private void OnBtnHideAllClick(object sender, EventArgs e)
        {
            btnHideAll.Enabled = false;

            List<DrarovoPersonalisationCommon.MenuDataItem> dataItems = new List<DrarovoPersonalisationCommon.MenuDataItem>();
            int nRowIndex = dataGridViewHiddenParams.Rows.Count;
            if (m_RootHiddenMenu != null)
            {
                foreach (var childNode in m_RootHiddenMenu.Nodes)
                {
                    HMIData hmiData = ((HMINode)childNode).ParamStatusPty;
                    // Every direct child is marked hidden before the batch is handed to the
                    // manager, including children already in the hidden list.
                    hmiData.Hide = true;
                    DrarovoPersonalisationCommon.MenuDataItem menuItem = new DrarovoPersonalisationCommon.MenuDataItem(hmiData, nRowIndex);
                    dataItems.Add(menuItem);
                }
                m_PersonalisationParameters.HideAllParameters(dataItems, this.selectedTab);

                m_PersonalisationParameters.GetHiddenParamsList();

                RedrawVisibiltyTree(m_RootHiddenMenu, true);
                dataGridViewHiddenParams.Rows.Clear();
                Display(m_PersonalisationParameters.HiddenParamList, false);
                // With no selection left, the user has to pick a node before Hide is re-evaluated.
                m_treeHMIParamVisibility.SelectedNode = null;
                btnHideAll.Enabled = true;
            }

        }

        private void OnBtnShowAllClick(object sender, EventArgs e)
        {
            if (m_RootMyMenu != null)
            {
                // Empties the hidden list for the active tab and clears the grid, then restyles
                // the visibility tree from the reloaded list.
                m_PersonalisationParameters.RemoveAll(this.selectedTab);
                m_PersonalisationParameters.GetHiddenParamsList();
                dataGridViewHiddenParams.Rows.Clear();
                RedrawVisibiltyTree(m_RootHiddenMenu, true);
            }
        }

        /// <summary>
        /// Rebuilds the flags from all four boxes on every click instead of toggling one bit, so
        /// the stored value matches the boxes; Communication and Modbus checked gives CommManager |
        /// MBus.
        /// </summary>
        private void ChannelsVisibilityChanged(object sender, EventArgs e)
        {
            // default is the zero value, so with no box checked no flag is set.
            DrarovoPersonalisationCommon.PCDState newValue = default(DrarovoPersonalisationCommon.PCDState);
            if(this.chkBoxCommunication.Checked)
                newValue |= DrarovoPersonalisationCommon.PCDState.CommManager;
            if (this.chkBoxGraphicalDisplayTerminal.Checked)
                newValue |= DrarovoPersonalisationCommon.PCDState.Terminal;
            if (this.chkBoxModbusNW.Checked)
                newValue |= DrarovoPersonalisationCommon.PCDState.MBus;
            if (this.chkBoxCanOpen.Checked)
                newValue |= DrarovoPersonalisationCommon.PCDState.Can;

            // The state is always sent with the visibility key, whatever tab is active.
            m_PersonalisationParameters.UpdatePcdState(newValue, ParamVisibilityTab);
        }

        /// <summary>
        /// Lets derived dialogs add tab pages to the shared tab control.
        /// </summary>
        protected void AddTabPage(System.Windows.Forms.TabPage page)
        {
            m_tabPersonalisation.TabPages.Add(page);
        }

        protected void RemoveTabPage(System.Windows.Forms.TabPage page)
        {
            // Removing a page the control does not hold does nothing.
            if (m_tabPersonalisation.TabPages.Contains(page))
            {
                m_tabPersonalisation.TabPages.Remove(page);
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit Dispose call.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NeraPersonalisationScreen));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_tabPersonalisation = new CustomTabControlForDialog();
            this.m_tabMyMenu = new System.Windows.Forms.TabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.headerTreeViewMyMenuOrganization = new System.Windows.Forms.TextBox();
            this.headerTreeViewDefaultHMI = new System.Windows.Forms.TextBox();
            this.m_dataGridViewMyMenu = new System.Windows.Forms.DataGridView();
            this.m_HMIName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Rank = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_btnRemoveAll = new System.Windows.Forms.Button();
            this.m_btnRemove = new System.Windows.Forms.Button();
            this.m_btnAdd = new System.Windows.Forms.Button();
            this.m_treeHMIMyMenu = new System.Windows.Forms.TreeView();
            this.m_tabParamVisibility = new System.Windows.Forms.TabPage();
            this.chkBoxCommunication = new System.Windows.Forms.CheckBox();
            this.chkBoxCanOpen = new System.Windows.Forms.CheckBox();
            this.chkBoxModbusNW = new System.Windows.Forms.CheckBox();
            this.chkBoxGraphicalDisplayTerminal = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dataGridViewHiddenParams = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtBoxHiddenParamsLbl = new System.Windows.Forms.TextBox();
            this.btnShowAll = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnHideAll = new System.Windows.Forms.Button();
            this.btnHide = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.m_treeHMIParamVisibility = new System.Windows.Forms.TreeView();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.m_tabPersonalisation.SuspendLayout();
            this.m_tabMyMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMyMenu)).BeginInit();
            this.m_tabParamVisibility.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHiddenParams)).BeginInit();
            this.SuspendLayout();
            // 
            // m_tabPersonalisation
            // 
            this.m_tabPersonalisation.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.m_tabPersonalisation.AllowDrop = true;
            this.m_tabPersonalisation.Controls.Add(this.m_tabMyMenu);
            this.m_tabPersonalisation.Controls.Add(this.m_tabParamVisibility);
            resources.ApplyResources(this.m_tabPersonalisation, "m_tabPersonalisation");
            this.m_tabPersonalisation.Name = "m_tabPersonalisation";
            this.m_tabPersonalisation.SelectedIndex = 0;
            this.m_tabPersonalisation.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.m_tabPersonalisation.Selected += new System.Windows.Forms.TabControlEventHandler(this.OnTabPersonalisationSelected);
            // 
            // m_tabMyMenu
            // 
            resources.ApplyResources(this.m_tabMyMenu, NeraPersonalisationScreen.MyMenuTab);
            this.m_tabMyMenu.Controls.Add(this.label12);
            this.m_tabMyMenu.Controls.Add(this.label5);
            this.m_tabMyMenu.Controls.Add(this.label4);
            this.m_tabMyMenu.Controls.Add(this.label3);
            this.m_tabMyMenu.Controls.Add(this.headerTreeViewMyMenuOrganization);
            this.m_tabMyMenu.Controls.Add(this.headerTreeViewDefaultHMI);
            this.m_tabMyMenu.Controls.Add(this.m_dataGridViewMyMenu);
            this.m_tabMyMenu.Controls.Add(this.m_btnRemoveAll);
            this.m_tabMyMenu.Controls.Add(this.m_btnRemove);
            this.m_tabMyMenu.Controls.Add(this.m_btnAdd);
            this.m_tabMyMenu.Controls.Add(this.m_treeHMIMyMenu);
            this.m_tabMyMenu.Name = "m_tabMyMenu";
            this.m_tabMyMenu.Tag = "HHID=DTMHelp::IDH_HMI_CUSTOM";
            this.m_tabMyMenu.UseVisualStyleBackColor = true;
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // headerTreeViewMyMenuOrganization
            // 
            resources.ApplyResources(this.headerTreeViewMyMenuOrganization, "headerTreeViewMyMenuOrganization");
            this.headerTreeViewMyMenuOrganization.Name = "headerTreeViewMyMenuOrganization";
            this.headerTreeViewMyMenuOrganization.ReadOnly = true;
            // 
            // headerTreeViewDefaultHMI
            // 
            resources.ApplyResources(this.headerTreeViewDefaultHMI, "headerTreeViewDefaultHMI");
            this.headerTreeViewDefaultHMI.Name = "headerTreeViewDefaultHMI";
            this.headerTreeViewDefaultHMI.ReadOnly = true;
            // 
            // m_dataGridViewMyMenu
            // 
            this.m_dataGridViewMyMenu.AllowUserToAddRows = false;
            this.m_dataGridViewMyMenu.AllowUserToDeleteRows = false;
            this.m_dataGridViewMyMenu.AllowUserToResizeRows = false;
            this.m_dataGridViewMyMenu.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.m_dataGridViewMyMenu.BackgroundColor = System.Drawing.SystemColors.Window;
            this.m_dataGridViewMyMenu.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_dataGridViewMyMenu.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            resources.ApplyResources(this.m_dataGridViewMyMenu, "m_dataGridViewMyMenu");
            this.m_dataGridViewMyMenu.ColumnHeadersVisible = false;
            this.m_dataGridViewMyMenu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_HMIName,
            this.m_Rank});
            this.m_dataGridViewMyMenu.Name = "m_dataGridViewMyMenu";
            this.m_dataGridViewMyMenu.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.m_dataGridViewMyMenu.RowHeadersVisible = false;
            this.m_dataGridViewMyMenu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridViewMyMenu.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnDataGridViewMyMenuCellBeginEdit);
            this.m_dataGridViewMyMenu.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridViewMyMenuCellEndEdit);
            this.m_dataGridViewMyMenu.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.OnDataGridViewMyMenuRowStateChanged);
            // 
            // m_HMIName
            // 
            this.m_HMIName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.m_HMIName.FillWeight = 152.2843F;
            resources.ApplyResources(this.m_HMIName, "m_HMIName");
            this.m_HMIName.Name = "m_HMIName";
            this.m_HMIName.ReadOnly = true;
            this.m_HMIName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_Rank
            // 
            this.m_Rank.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.m_Rank.DefaultCellStyle = dataGridViewCellStyle1;
            this.m_Rank.FillWeight = 47.71574F;
            resources.ApplyResources(this.m_Rank, "m_Rank");
            this.m_Rank.Name = "m_Rank";
            this.m_Rank.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // m_btnRemoveAll
            // 
            resources.ApplyResources(this.m_btnRemoveAll, "m_btnRemoveAll");
            this.m_btnRemoveAll.Name = "m_btnRemoveAll";
            this.m_btnRemoveAll.UseVisualStyleBackColor = true;
            this.m_btnRemoveAll.Click += new System.EventHandler(this.OnMyMenuRemoveAllClick);
            // 
            // m_btnRemove
            // 
            resources.ApplyResources(this.m_btnRemove, "m_btnRemove");
            this.m_btnRemove.Name = "m_btnRemove";
            this.m_btnRemove.UseVisualStyleBackColor = true;
            this.m_btnRemove.Click += new System.EventHandler(this.OnMyMenuRemoveClick);
            // 
            // m_btnAdd
            // 
            resources.ApplyResources(this.m_btnAdd, "m_btnAdd");
            this.m_btnAdd.Name = "m_btnAdd";
            this.m_btnAdd.UseVisualStyleBackColor = true;
            this.m_btnAdd.Click += new System.EventHandler(this.OnMyMenuAddClick);
            // 
            // m_treeHMIMyMenu
            // 
            resources.ApplyResources(this.m_treeHMIMyMenu, "m_treeHMIMyMenu");
            this.m_treeHMIMyMenu.Name = "m_treeHMIMyMenu";
            this.m_treeHMIMyMenu.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnHMIMyMenuAfterSelect);
            // 
            // m_tabParamVisibility
            // 
            resources.ApplyResources(this.m_tabParamVisibility, NeraPersonalisationScreen.ParamVisibilityTab);
            this.m_tabParamVisibility.Controls.Add(this.chkBoxCommunication);
            this.m_tabParamVisibility.Controls.Add(this.chkBoxCanOpen);
            this.m_tabParamVisibility.Controls.Add(this.chkBoxModbusNW);
            this.m_tabParamVisibility.Controls.Add(this.chkBoxGraphicalDisplayTerminal);
            this.m_tabParamVisibility.Controls.Add(this.label8);
            this.m_tabParamVisibility.Controls.Add(this.dataGridViewHiddenParams);
            this.m_tabParamVisibility.Controls.Add(this.txtBoxHiddenParamsLbl);
            this.m_tabParamVisibility.Controls.Add(this.btnShowAll);
            this.m_tabParamVisibility.Controls.Add(this.btnShow);
            this.m_tabParamVisibility.Controls.Add(this.btnHideAll);
            this.m_tabParamVisibility.Controls.Add(this.btnHide);
            this.m_tabParamVisibility.Controls.Add(this.label7);
            this.m_tabParamVisibility.Controls.Add(this.label6);
            this.m_tabParamVisibility.Controls.Add(this.label2);
            this.m_tabParamVisibility.Controls.Add(this.m_treeHMIParamVisibility);
            this.m_tabParamVisibility.Controls.Add(this.textBox1);
            this.m_tabParamVisibility.Controls.Add(this.label1);
            this.m_tabParamVisibility.Name = "m_tabParamVisibility";
            this.m_tabParamVisibility.Tag = "HHID=DTMHelp::IDH_HMI_CUSTOM";
            this.m_tabParamVisibility.UseVisualStyleBackColor = true;
            // 
            // chkBoxCommunication
            // 
            resources.ApplyResources(this.chkBoxCommunication, "chkBoxCommunication");
            this.chkBoxCommunication.Name = "chkBoxCommunication";
            this.chkBoxCommunication.UseVisualStyleBackColor = true;
            this.chkBoxCommunication.Click += new System.EventHandler(this.ChannelsVisibilityChanged);
            // 
            // chkBoxCanOpen
            // 
            resources.ApplyResources(this.chkBoxCanOpen, "chkBoxCanOpen");
            this.chkBoxCanOpen.Name = "chkBoxCanOpen";
            this.chkBoxCanOpen.UseVisualStyleBackColor = true;
            this.chkBoxCanOpen.Click += new System.EventHandler(this.ChannelsVisibilityChanged);
            // 
            // chkBoxModbusNW
            // 
            resources.ApplyResources(this.chkBoxModbusNW, "chkBoxModbusNW");
            this.chkBoxModbusNW.Name = "chkBoxModbusNW";
            this.chkBoxModbusNW.UseVisualStyleBackColor = true;
            this.chkBoxModbusNW.Click += new System.EventHandler(this.ChannelsVisibilityChanged);
            // 
            // chkBoxGraphicalDisplayTerminal
            // 
            resources.ApplyResources(this.chkBoxGraphicalDisplayTerminal, "chkBoxGraphicalDisplayTerminal");
            this.chkBoxGraphicalDisplayTerminal.Name = "chkBoxGraphicalDisplayTerminal";
            this.chkBoxGraphicalDisplayTerminal.UseVisualStyleBackColor = true;
            this.chkBoxGraphicalDisplayTerminal.Click += new System.EventHandler(this.ChannelsVisibilityChanged);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // dataGridViewHiddenParams
            // 
            this.dataGridViewHiddenParams.AllowUserToAddRows = false;
            this.dataGridViewHiddenParams.AllowUserToDeleteRows = false;
            this.dataGridViewHiddenParams.AllowUserToResizeRows = false;
            this.dataGridViewHiddenParams.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewHiddenParams.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewHiddenParams.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dataGridViewHiddenParams.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Sunken;
            resources.ApplyResources(this.dataGridViewHiddenParams, "dataGridViewHiddenParams");
            this.dataGridViewHiddenParams.ColumnHeadersVisible = false;
            this.dataGridViewHiddenParams.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.dataGridViewHiddenParams.Name = "dataGridViewHiddenParams";
            this.dataGridViewHiddenParams.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.dataGridViewHiddenParams.RowHeadersVisible = false;
            this.dataGridViewHiddenParams.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewHiddenParams.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.OnDataGridViewVisibilityCellBeginEdit);
            this.dataGridViewHiddenParams.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnDataGridViewVisibilityCellEndEdit);
            this.dataGridViewHiddenParams.RowStateChanged += new System.Windows.Forms.DataGridViewRowStateChangedEventHandler(this.OnDataGridViewMyMenuRowStateChanged);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 152.2843F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn1, "dataGridViewTextBoxColumn1");
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.FillWeight = 47.71574F;
            resources.ApplyResources(this.dataGridViewTextBoxColumn2, "dataGridViewTextBoxColumn2");
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // txtBoxHiddenParamsLbl
            // 
            this.txtBoxHiddenParamsLbl.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.txtBoxHiddenParamsLbl, "txtBoxHiddenParamsLbl");
            this.txtBoxHiddenParamsLbl.Name = "txtBoxHiddenParamsLbl";
            this.txtBoxHiddenParamsLbl.ReadOnly = true;
            // 
            // btnShowAll
            // 
            resources.ApplyResources(this.btnShowAll, "btnShowAll");
            this.btnShowAll.Name = "btnShowAll";
            this.btnShowAll.UseVisualStyleBackColor = true;
            this.btnShowAll.Click += new System.EventHandler(this.OnBtnShowAllClick);
            // 
            // btnShow
            // 
            resources.ApplyResources(this.btnShow, "btnShow");
            this.btnShow.Name = "btnShow";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.OnShowBtnClick);
            // 
            // btnHideAll
            // 
            resources.ApplyResources(this.btnHideAll, "btnHideAll");
            this.btnHideAll.Name = "btnHideAll";
            this.btnHideAll.UseVisualStyleBackColor = true;
            this.btnHideAll.Click += new System.EventHandler(this.OnBtnHideAllClick);
            // 
            // btnHide
            // 
            resources.ApplyResources(this.btnHide, "btnHide");
            this.btnHide.Name = "btnHide";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Click += new System.EventHandler(this.OnHideBtnClick);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // m_treeHMIParamVisibility
            // 
            resources.ApplyResources(this.m_treeHMIParamVisibility, "m_treeHMIParamVisibility");
            this.m_treeHMIParamVisibility.Name = "m_treeHMIParamVisibility";
            this.m_treeHMIParamVisibility.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.OnHMIParamVisibilityAfterSelect);
            // 
            // textBox1
            // 
            this.textBox1.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // NeraPersonalisationScreen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.m_tabPersonalisation);
            this.Name = "NeraPersonalisationScreen";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.OP_EXACTVALUE;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.OP_EXACTVALUE;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.OP_EXACTVALUE;
            this.Controls.SetChildIndex(this.m_tabPersonalisation, 0);
            this.m_tabPersonalisation.ResumeLayout(false);
            this.m_tabMyMenu.ResumeLayout(false);
            this.m_tabMyMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridViewMyMenu)).EndInit();
            this.m_tabParamVisibility.ResumeLayout(false);
            this.m_tabParamVisibility.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHiddenParams)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

        //controls attributes
        private System.Windows.Forms.TabPage m_tabMyMenu;
        private System.Windows.Forms.TextBox headerTreeViewMyMenuOrganization;
        private System.Windows.Forms.TextBox headerTreeViewDefaultHMI;
        /// <summary>
        /// My Menu grid: read-only name in column 0 and editable rank in column 1; users cannot add
        /// or delete rows, so rows change only through code.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridViewMyMenu;
        private System.Windows.Forms.Button m_btnRemoveAll;
        private System.Windows.Forms.Button m_btnRemove;
        /// <summary>
        /// Enabled or disabled by OnHMIMyMenuAfterSelect and always disabled after an add.
        /// </summary>
        private System.Windows.Forms.Button m_btnAdd;
        /// <summary>
        /// Parameter tree for My Menu; its font is the base for the three derived fonts.
        /// </summary>
        private System.Windows.Forms.TreeView m_treeHMIMyMenu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_HMIName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Rank;
        private System.Windows.Forms.TabPage m_tabParamVisibility;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Parameter tree of the visibility tab; its selection drives btnHide.
        /// </summary>
        private System.Windows.Forms.TreeView m_treeHMIParamVisibility;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Disabled while OnBtnHideAllClick runs.
        /// </summary>
        private System.Windows.Forms.Button btnHideAll;
        private System.Windows.Forms.Button btnHide;
        private System.Windows.Forms.Button btnShowAll;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.TextBox txtBoxHiddenParamsLbl;
        /// <summary>
        /// Hidden parameter grid, laid out like the My Menu grid with a rank column at index 1.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridViewHiddenParams;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Label label8;
        /// <summary>
        /// Each of these four boxes maps to one PCDState flag, and each box's Click event goes to
        /// ChannelsVisibilityChanged.
        /// </summary>
        private System.Windows.Forms.CheckBox chkBoxGraphicalDisplayTerminal;
        private System.Windows.Forms.CheckBox chkBoxCommunication;
        private System.Windows.Forms.CheckBox chkBoxCanOpen;
        private System.Windows.Forms.CheckBox chkBoxModbusNW;
        /// <summary>
        /// Public tab control; tab handling depends on its pages' Name values matching MyMenuTab
        /// and ParamVisibilityTab.
        /// </summary>
        public CustomTabControlForDialog m_tabPersonalisation;
    }
}

/*
 * Shows the preset parameters in a grid panel hosted inside panel1 and sends each user command as
 * a named action through PresetSettingPg2HMIPresenter. CreateHMIPresenter has to run before
 * BuildLayout or any button handler, because they all use presetSettingPresenter. BuildLayout does
 * its work once and runs again only after DestroyLayout or Unload clears layoutBuild. The supply
 * and export buttons are always set opposite to each other. They are set first from the
 * GetPresetStatus reply at build time and later through UpdateControl, which the presenter calls
 * on status events. The search box drives the grid's SEARCH property and turns red when a search
 * misses.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonFmkHmiLib.HierarchicalGridPanel;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.Common;
using GUILibraryInterfaces.DataObjects.TreeViewScreenPanel;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

using Syncfusion.Windows.Forms.Tools;


namespace MimeRa.Services.PresetSetting
{
    internal class PresetSettingPg2 : SketchViewBase
    {
        #region Private Fields

        /// <summary>
        /// Typed reference to the presenter, assigned only in CreateHMIPresenter; it is null before
        /// that call.
        /// </summary>
        private PresetSettingPg2HMIPresenter presetSettingPresenter;
        /// <summary>
        /// Guards BuildLayout so the grid is set up and the status is queried once per load.
        /// </summary>
        private bool layoutBuild;
        /// <summary>
        /// Filled from the most recent GetParameterList reply; if that reply is malformed, the
        /// lists from the previous call are sent to the dialog instead.
        /// </summary>
        private IList<String> supportedParameters;
        private IList<String> currentParameters;
        private string currentValue;
        private string lastSearchedItem;
        private List<TreeNodeAdv> searchItems;
        private int lastSearchedItemIndex;
        private GroupBox groupBox1;
        private Button btnFindNext;
        private TextBox txtSearchBox;
        private Label lblSearch;
        private Button btnRemove;
        private Button btnAdd;
        private Panel panel1;
        private bool IsControlValidated;
        private System.Windows.Forms.Button SupplyCtlBtn;
        /// <summary>
        /// Grid fetched by GetPanel in BuildLayout; the search code uses it and assumes it was
        /// found.
        /// </summary>
        private GridPanel presetGridPanel;
        /// <summary>
        /// Data source id given to the grid through LinkSetting.
        /// </summary>
        private const string PresetGroupName = "PresetParameterGroup";

        #region PresenterPanel

        /// <summary>
        /// Creates the presenter only once; later calls return the same instance with the same id.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new PresetSettingPg2HMIPresenter(id, this);
                presetSettingPresenter = SketchViewPresenter as PresetSettingPg2HMIPresenter;
            }
            return SketchViewPresenter;
        }

        #endregion

        /// <summary>
        /// Grid property key that starts a search.
        /// </summary>
        const string _SEARCH = "SEARCH";
        private PictureBox pictureBox1;
        private Label lblInfo;
        private Button btnExport;
        private Button btnImport;
        /// <summary>
        /// Grid property read right after a search to learn whether it found a match.
        /// </summary>
        const string _LAST_SEARCH_SUCCESSFULL = "LAST_SEARCH_SUCCESSFULL";

        #endregion

        #region Public Constructors

        public PresetSettingPg2()
            : base()
        {
            InitializeComponent();
            // Set after the designer code runs; this is the panel's id.
            panelId = "PresetSettingPg2";
        }

        #endregion

        #region Public Methods

        /**
       * Get the presenter of this class from the HMIPresenter dictionary on panel Id.
       * If presenter not created yet, return
       *
       * @param  id	 Id of the panel for which the presenter has to be returned
       * @return	     presenter object for the panel
       */
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            // Never creates a presenter, so this returns null until CreateHMIPresenter has run.
            return SketchViewPresenter;
        }

        /**
         * Get the panel data from the model for a particular action and build the screen.From this method invokes the
        *  "BuildLayout(sketchId)" method which build the screen with widgets. 
        * update the property or quickly access widgets to set "Value". 
        * Name of the panel is it's Id which has been used in configuration file.
        * If need to set  callback function for input widgets which will flow the value when there is change 
        * from the HMI, add the function here.
        * @param  Nil
        * @return
        */
        public override void BuildLayout(string context)
        {
            // If GetPanel returns null or something that is not a GridPanel, panel1 keeps its
            // designer contents, but the status query below still runs.
            if (!layoutBuild)
            {
                presetGridPanel = GetPanel("PS3PresetPanel") as GridPanel;
                if (presetGridPanel != null)
                {
                    // The same LinkSetting is applied twice, first as the data source and then to
                    // populate the grid, so the source is set before population.
                    LinkSetting linkSetting = new LinkSetting();
                    linkSetting.ClientOwnerId = "DEV#Drive";
                    linkSetting.DataSourceId = PresetGroupName;
                    presetGridPanel.BuildLayout(context);
                    // panel1 is emptied so that the grid is its only child; the size is copied
                    // before docking to Fill.
                    panel1.Controls.Clear();
                    presetGridPanel.Size = panel1.Size;
                    presetGridPanel.Dock = DockStyle.Fill;
                    presetGridPanel.UpdatePropertyValue("DATA_SOURCE_DATASET", linkSetting);
                    presetGridPanel.UpdatePropertyValue("POPULATE_GRID", linkSetting);
                    panel1.Controls.Add(presetGridPanel);
                }
            }
         
            if (!(layoutBuild))
            {
                // The reply is cast to bool directly. For example, true disables SupplyCtlBtn and
                // enables btnExport, while false does the reverse.
                var result = presetSettingPresenter.SendPerformActionRequest("GetPresetStatus", null);
                SupplyCtlBtn.Enabled = !((bool)result);
                btnExport.Enabled = !(SupplyCtlBtn.Enabled);
                base.BuildLayout(context);
                // Set after base.BuildLayout, so AllowModification decides whether the whole panel
                // accepts input.
                this.Enabled = AllowModification;
                // Set last, so a rebuild repeats both the grid setup and the status query.
                layoutBuild = true;
            }
        }

        public override void DestroyLayout()
        {
            // Clearing the guard makes the next BuildLayout rebuild the grid and re-read the
            // preset status.
            layoutBuild = false;
            base.DestroyLayout();
        }

        public override void Unload()
        {
            layoutBuild = false;
            base.Unload();
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            // Calls from another thread are marshalled to the UI thread and re-enter this method;
            // the return keeps the body from running twice.
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    SetAllowModificationValue(allowModification);
                }));
                return;
            }


            base.SetAllowModificationValue(allowModification);
            this.Enabled = AllowModification;
        }

        #endregion

        #region Private Methods

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PresetSettingPg2));
            this.SupplyCtlBtn = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblInfo = new System.Windows.Forms.Label();
            this.btnFindNext = new System.Windows.Forms.Button();
            this.txtSearchBox = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // SupplyCtlBtn
            // 
            resources.ApplyResources(this.SupplyCtlBtn, "SupplyCtlBtn");
            this.SupplyCtlBtn.Name = "SupplyCtlBtn";
            this.SupplyCtlBtn.UseVisualStyleBackColor = true;
            this.SupplyCtlBtn.Click += new System.EventHandler(this.SupplyCtlBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnExport);
            this.groupBox1.Controls.Add(this.btnImport);
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.lblInfo);
            this.groupBox1.Controls.Add(this.SupplyCtlBtn);
            this.groupBox1.Controls.Add(this.btnFindNext);
            this.groupBox1.Controls.Add(this.txtSearchBox);
            this.groupBox1.Controls.Add(this.lblSearch);
            this.groupBox1.Controls.Add(this.btnRemove);
            this.groupBox1.Controls.Add(this.btnAdd);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnExport
            // 
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnImport
            // 
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.Help;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.ForeColor = System.Drawing.Color.Red;
            this.lblInfo.Name = "lblInfo";
            // 
            // btnFindNext
            // 
            this.btnFindNext.Image = global::MimeRa.Properties.Resources.search;
            resources.ApplyResources(this.btnFindNext, "btnFindNext");
            this.btnFindNext.Name = "btnFindNext";
            this.btnFindNext.UseVisualStyleBackColor = true;
            this.btnFindNext.Click += new System.EventHandler(this.btnFindNext_Click);
            // 
            // txtSearchBox
            // 
            resources.ApplyResources(this.txtSearchBox, "txtSearchBox");
            this.txtSearchBox.Name = "txtSearchBox";
            this.txtSearchBox.TextChanged += new System.EventHandler(this.txtSearchBox_TextChanged);
            this.txtSearchBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchBox_KeyDown);
            // 
            // lblSearch
            // 
            resources.ApplyResources(this.lblSearch, "lblSearch");
            this.lblSearch.Name = "lblSearch";
            // 
            // btnRemove
            // 
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.BackgroundImage = global::MimeRa.Properties.Resources.ButtonShade;
            this.btnRemove.Image = global::MimeRa.Properties.Resources.Remove;
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = true;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.BackgroundImage = global::MimeRa.Properties.Resources.ButtonShade;
            this.btnAdd.Image = global::MimeRa.Properties.Resources.AddButton;
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click_1);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // PresetSettingPg2
            // 
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.groupBox1);
            this.Name = "PresetSettingPg2";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Unknown;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Unknown;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Unknown;
            resources.ApplyResources(this, "$this");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Editing the text brings back the black colour that a failed search turned red.
        /// </summary>
        private void txtSearchBox_TextChanged(object sender, EventArgs e)
        {
            var textBox = sender as TextBox;
            if (textBox != null)
            {
                textBox.ForeColor = Color.Black;
            }
        }


        /// <summary>
        /// Sends three actions in order. GetParameterList(true) expects object[] {supported,
        /// current}. ShowDialog takes those lists with multi-select. UpdatePresetParam gets the
        /// chosen List&lt;string&gt; and true.
        /// </summary>
        private void btnAdd_Click_1(object sender, System.EventArgs e)
        {
            var ret = presetSettingPresenter.SendPerformActionRequest("GetParameterList", true);
            var result = ret as object[];
            if (result != null && result.Length > 1)
            {
                supportedParameters = result[0] as List<string>;
                currentParameters = result[1] as List<string>;
            }
            var ret1 = presetSettingPresenter.SendPerformActionRequest("ShowDialog", new object[] { supportedParameters, currentParameters, null, TreeSelectionMode.MultiSelectAll });
            var result1 = ret1 as object[];
            // The dialog reply must be nested as object[] { object[] { List<string> } }; any other
            // shape, such as a cancelled dialog returning null, sends no update.
            if (result1 != null && result1.Length > 0)
                {
                    var res1 = result1[0] as object[];
                if (res1 != null && res1.Length > 0)
                {
                    var res2 = res1[0] as List<string>;
                    if (res2 != null)
                    {
                        presetSettingPresenter.SendPerformActionRequest("UpdatePresetParam", new object[] { res2, true });
                      
                    }
                    
                }
            }

        }

        
        /// <summary>
        /// Same flow as adding, but the list request and the update carry false instead of true.
        /// </summary>
        private void btnRemove_Click(object sender, System.EventArgs e)
        {
            var ret = presetSettingPresenter.SendPerformActionRequest("GetParameterList", false);
            var result = ret as object[];
            if (result != null && result.Length > 1)
            {
                supportedParameters = result[0] as List<string>;
                currentParameters = result[1] as List<string>;
            }
            var ret1 = presetSettingPresenter.SendPerformActionRequest("ShowDialog", new object[] { supportedParameters, currentParameters, null, TreeSelectionMode.MultiSelectAll });
            var result1 = ret1 as object[];
            if (result1 != null && result1.Length > 0)
                
                {
                    var res1 = result1[0] as object[];
                if (res1 != null && res1.Length > 0)
                {
                    var res2 = res1[0] as List<string>;
                    if (res2 != null)
                    {
                        presetSettingPresenter.SendPerformActionRequest("UpdatePresetParam", new object[] { res2, false });
                        
                    }
                }

            }

        }

        private void SupplyCtlBtn_Click(object sender, System.EventArgs e)
        {
           
          
            // Leaves the button states alone here; they change later when the presenter receives
            // status events and calls UpdateControl.
            presetSettingPresenter.SendPerformActionRequest("UpdatePresetData", null);
        }
        /// <summary>
        /// Safe to call from any thread. For example, true enables SupplyCtlBtn and disables
        /// btnExport, while false does the opposite.
        /// </summary>
        public void UpdateControl(bool enabled)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)(() =>
                {
                    UpdateControl(enabled);
                }));
                return;
            }
            SupplyCtlBtn.Enabled = enabled;
            btnExport.Enabled = !(enabled);
            
           
        }

        /// <summary>
        /// Expects exactly three strings: search text, direction and column. They are packed as
        /// (text, (direction, column)). The method returns false without searching when the
        /// arguments differ or the grid lacks a SEARCH property.
        /// </summary>
        private bool SearchGrid(object[] searchArgs)
        {
            bool value = false;
            if (searchArgs != null && searchArgs.Length == 3)
            {
                if (presetGridPanel.GetPropertiesValues().ContainsKey(_SEARCH))
                {
                    KeyValuePair<string, string> arg1 =
                        new KeyValuePair<string, string>((string)searchArgs[1], (string)searchArgs[2]);
                    KeyValuePair<string, KeyValuePair<string, string>> arg =
                        new KeyValuePair<string, KeyValuePair<string, string>>((string)searchArgs[0], arg1);
                    presetGridPanel.UpdatePropertyValue(_SEARCH, arg);
                    // The grid reports the search outcome through this property; a miss colours
                    // the text red.
                    value = (bool)presetGridPanel.GetPropertyValue(_LAST_SEARCH_SUCCESSFULL);
                    if (value)
                    {
                        txtSearchBox.ForeColor = Color.Black;
                    }
                    else
                    {
                        txtSearchBox.ForeColor = Color.Red;
                    }
                }
            }
            return value;
        }

        private void btnFindNext_Click(object sender, EventArgs e)
        {
            // Each click searches forward from the current match in the Code column for the box's
            // text.
            object[] searchArgs = { txtSearchBox.Text, "Next", "Code" };
            SearchGrid(searchArgs);
        }

        private void txtSearchBox_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifier keys, so only a plain Enter starts a search; Shift+Enter
            // does not.
            if (e.KeyData == Keys.Return)
            {
                object[] searchArgs = { txtSearchBox.Text, "Next", "Code" };
                SearchGrid(searchArgs);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // The returned value is ignored; exporting is left entirely to the action handler.
            presetSettingPresenter.SendPerformActionRequest("ExportPresetConfig", null);
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // The returned value is ignored, as with export.
            presetSettingPresenter.SendPerformActionRequest("ImportPresetConfig", null);
        }

        #endregion

        #region Private Fields
        #endregion
    }
}

/*
 * Hosts a maintenance-report wizard on six tab pages: a start page, four data pages and a save
 * page, each filled with a panel fetched by name through GetPanel. BuildLayout loads the panels
 * once, reads the expert flag from the presenter and subscribes to the button events of the start
 * and save panels. Those events go to page_ReportButtonActionClicked, which forwards actions to
 * MntReportHmiPresenter. Before sending, the store actions collect each data page's ReportPageData
 * into pageContents. CreateHMIPresenter must run before BuildLayout, because BuildLayout calls
 * through the presenter it stores. DestroyLayout and Unload clear the built flag, so a later
 * BuildLayout rebuilds.
 */
using GUILibraryInterfaces.Common.PropertyModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using GUILibraryInterfaces.BaseClassContainer;

using HMIDeviceLibrary.SketchView;
using ParametersManager.Valorizations.Attributes;
using UIMessagesLibrary.UISpecificMessages;

using DeviceView.TabsPanel;

using static NeraSketchViewCommon.ReportTypes;

namespace MimeRa.Services.DriveReportsControls
{
    public class MntReportTabPage : SketchViewBase
    {
        #region Events

        /// <summary>
        /// Signature raised by the start and save panels. The id picks the action in
        /// page_ReportButtonActionClicked, and destinationFilePath is only passed on for "StorePC".
        /// </summary>
        public delegate void NotifyButtonClickEvenetDelegate(string id, string destinationFilePath);

        #endregion

        #region Members
        /// <summary>
        /// Count of data pages, held in loadedPages under ids 1 to 4. Ids 0 (start) and 5 (save)
        /// fall outside the loop in GetAllReportData, so those panels are never asked for report
        /// data.
        /// </summary>
        const int NUMBER_OF_PAGE = 4;
        const string PAGE1_RADIO_BUTTON_NAME = "rdo1";
        const string PAGE2_RADIO_BUTTON_NAME = "rdo2";
        const string PAGE3_RADIO_BUTTON_NAME = "rdo3";
        const string PAGE4_RADIO_BUTTON_NAME = "rdo4";
        const string PAGE1_PANEL = "MntReport1";
        const string PAGE2_PANEL = "MntReport2";
        const string PAGE3_PANEL = "MntReport3";
        const string PAGE4_PANEL = "MntReport4";
        const string PAGESTART_PANEL = "MntReportStart";
        const string PAGESAVE_PANEL = "MntReportSave";
        /// <summary>
        /// Read from the presenter in BuildLayout and false until then. It picks the expert or the
        /// standard help topic in btnHelp_Click.
        /// </summary>
        bool isExpertLevel = false;
        /// <summary>
        /// Guards BuildLayout so that panels are added and events subscribed only once, until
        /// DestroyLayout or Unload resets it.
        /// </summary>
        private bool _builtlayout = false;
        private int currentPage;
        /// <summary>
        /// Collected report data keyed by each page's own PageId, not by its tab id.
        /// GetAllReportData fills it, and the whole dictionary is sent with the store actions.
        /// </summary>
        private Dictionary<int, ReportPageData> pageContents;
        /// <summary>
        /// Panels keyed by the tab ids 0 to 5 given to LoadPagePanel. An entry can be null when no
        /// panel of that name was found.
        /// </summary>
        private Dictionary<int, MntReportBasePage> loadedPages;
        /// <summary>
        /// The last non-null panel placed by LoadPagePanel, which is the save panel after a full
        /// BuildLayout. DestroyLayout calls DestroyLayout on this panel.
        /// </summary>
        private MntReportBasePage currentPanel;
        private MntReportHmiPresenter mntReportHmiPresenter;
        /// <summary>
        /// Start panel, kept so that its event subscription can be removed in DestroyLayout.
        /// </summary>
        private MntReportStart page;
        /// <summary>
        /// Save panel, kept so that its event subscription can be removed in DestroyLayout.
        /// </summary>
        private MntReportSave page1;
        #endregion

        #region Constuctor

        public MntReportTabPage()
        {
            InitializeComponent();
        }

        #endregion

        #region Public Methods

        public override void BuildLayout(string context)
        {
            if (!_builtlayout)
            {
                base.BuildLayout(context);

                // A fresh dictionary is needed here because LoadPagePanel uses Dictionary.Add,
                // which throws on a duplicate key.
                loadedPages = new Dictionary<int, MntReportBasePage>();

                // The start page takes tab id 0, the data pages take 1 to 4 and the save page
                // takes 5, matching the range that GetAllReportData walks.
                LoadPagePanel(tpstart, PAGESTART_PANEL, 0);

                // Any result that is not a boolean, null included, leaves the view in standard
                // (non-expert) mode.
                object result = mntReportHmiPresenter.SendGetInfoRequest("IsExpertLevel");
                if (result != null && result is bool)
                {
                    bool isExpert = (bool)result;
                    this.isExpertLevel = isExpert;
                }
                else
                {
                    this.isExpertLevel = false;
                }

                // The panel is looked up again here rather than read from loadedPages. If it is
                // not an MntReportStart, no handler is wired and its buttons trigger nothing in
                // this view.
                page = this.GetPanel(PAGESTART_PANEL) as MntReportStart;
                if (page != null)
                {
                    page.ReportButtonActionClicked += new NotifyButtonClickEvenetDelegate(page_ReportButtonActionClicked);
                }

                LoadPagePanel(tpdata, PAGE1_PANEL, 1);
                LoadPagePanel(tpStatus, PAGE2_PANEL, 2);
                LoadPagePanel(tpAction, PAGE3_PANEL, 3);
                LoadPagePanel(tpTests, PAGE4_PANEL, 4);

                LoadPagePanel(tpSave, PAGESAVE_PANEL, 5);
                page1 = this.GetPanel(PAGESAVE_PANEL) as MntReportSave;

                if (page1 != null)
                {
                    page1.ReportButtonActionClicked += new NotifyButtonClickEvenetDelegate(page_ReportButtonActionClicked);
                }

                if (pageContents == null)
                {
                    pageContents = new Dictionary<int, ReportPageData>();
                }

                if (loadedPages == null)
                {
                    loadedPages = new Dictionary<int, MntReportBasePage>();
                }

                _builtlayout = true;
            }
        }

        /// <summary>
        /// Refreshes pageContents from data pages 1 to 4. Each present panel's data is either added
        /// or overwrites the earlier entry with the same PageId, so repeated stores send current
        /// values. Null data leaves pageContents unchanged for that page.
        /// </summary>
        void GetAllReportData()
        {
            if (loadedPages.Count > 0)
            {
                for (int i = 1; i <= NUMBER_OF_PAGE; i++)
                {
                    if (loadedPages.ContainsKey(i))
                    {
                        ReportPageData pageData = GetCurrentPageData(loadedPages[i]);

                        if (pageData != null && !pageContents.ContainsKey(pageData.PageId))
                        {
                            pageContents.Add(pageData.PageId, pageData);
                        }
                        else if (pageData != null && pageContents.ContainsKey(pageData.PageId))
                        {
                            pageContents[pageData.PageId] = pageData;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns null for a null control and the panel's own GetReportData result for an
        /// MntReportBasePage. For any other control it returns a new empty ReportPageData.
        /// </summary>
        ReportPageData GetCurrentPageData(UserControl userControl)
        {
            ReportPageData retval = new ReportPageData();

            if (userControl == null)
            {
                return null;
            }

            if (userControl is MntReportBasePage)
            {
                retval = (userControl as MntReportBasePage)?.GetReportData();
            }

            return retval;
        }

        /// <summary>
        /// Maps the panel button ids to presenter actions; any id not listed is ignored.
        /// </summary>
        void page_ReportButtonActionClicked(string id, string destinationFilePath)
        {
            switch (id)
            {
                case "CreateReport":
                    mntReportHmiPresenter.SendPerformActionRequest("PERFORM_CREATE_NEW", null);
                    // Index 1 is tpdata, the second tab added to customTabControl1. Creating or
                    // importing a report therefore moves the user to the first data page.
                    this.customTabControl1.SelectedIndex = 1;
                    break;
                case "ImportDevice":
                    mntReportHmiPresenter.SendPerformActionRequest("RETRIEVE_FROM_DRIVE", null);
                    this.customTabControl1.SelectedIndex = 1;
                    break;
                case "ImportPC":
                    mntReportHmiPresenter.SendPerformActionRequest("PERFORM_IMPORT_PC", null);
                    this.customTabControl1.SelectedIndex = 1;
                    break;
                case "StorePC":
                    // Data is gathered right before each store, so the presenter receives the
                    // values currently shown on the pages.
                    GetAllReportData();
                    // For the PC, the arguments are an array of the dictionary and the chosen
                    // path. The drive store below passes the dictionary alone.
                    mntReportHmiPresenter.SendPerformActionRequest("STORE_TO_PC", new object[] { pageContents, destinationFilePath });
                    break;
                case "StoreDrive":
                    GetAllReportData();
                    mntReportHmiPresenter.SendPerformActionRequest("STORE_TO_DRIVE", pageContents);
                    break;
            }

        }

        public override void DestroyLayout()
        {
            if (loadedPages != null)
            {
                loadedPages.Clear();
                loadedPages = null;
            }

            if (pageContents != null)
            {
                pageContents.Clear();
                pageContents = null;
            }

            if (currentPanel != null)
            {
                currentPanel.DestroyLayout();
                currentPanel = null;
            }

            if (page != null)
            {
                // A new delegate for the same target and method compares equal, so this removes
                // the handler added in BuildLayout.
                page.ReportButtonActionClicked -= new NotifyButtonClickEvenetDelegate(page_ReportButtonActionClicked);
            }

            if (page1 != null)
            {
                page1.ReportButtonActionClicked -= new NotifyButtonClickEvenetDelegate(page_ReportButtonActionClicked);
            }

            base.DestroyLayout();
            // Resetting the flag lets a later BuildLayout load the panels and subscribe again.
            _builtlayout = false;
        }

        public override void Unload()
        {
            base.Unload();
            // Only the built flag is reset here; the dictionaries and subscriptions are not
            // touched. The next BuildLayout then runs its full setup again.
            this._builtlayout = false;
        }

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {          
            // The presenter is created only once. Its typed copy in mntReportHmiPresenter is what
            // BuildLayout and the button handler call.
            if (this.SketchViewPresenter == null)
            {
                this.SketchViewPresenter = new MntReportHmiPresenter(id, this);
                mntReportHmiPresenter = this.SketchViewPresenter as MntReportHmiPresenter;
            }

            return this.SketchViewPresenter;
        }

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return this.SketchViewPresenter;
        }



        #endregion

        #region Private Methods

        /// <summary>
        /// Looks the panel up by name, builds it with an empty context and docks it to fill the tab
        /// with scrolling. The id is registered even when the lookup returned null;
        /// GetCurrentPageData then returns null for that key, which GetAllReportData skips.
        /// </summary>
        void LoadPagePanel(TabPage tabPage, string pageName, int id)
        {
            MntReportBasePage panel = null;

            panel = this.GetPanel(pageName) as MntReportBasePage;
            if (string.IsNullOrEmpty(pageName) == false && panel != null)
            {
                currentPanel = panel;
                currentPanel.BuildLayout("");
                currentPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                currentPanel.AutoScroll = true;
                tabPage.Controls.Add(currentPanel);
            }

            loadedPages.Add(id, panel);
        }

        private void tpStart_Click(object sender, EventArgs e)
        {

        }

        private void customTabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Before BuildLayout has run, the flag is false, so the standard topic is shown.
            if (this.isExpertLevel)
            {
                this.ShowHelp("HHID=SERVICE:EXPERT::IDH_MAINTAIN_REPORT");
            }
            else
            {
                this.ShowHelp("HHID=SERVICE:STANDARD::IDH_MAINTAIN_REPORT");
            }
        }

        #endregion

        #region Designer

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblReportsHeader;
        private System.Windows.Forms.Panel pnlGreenLine;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// The tab order set in InitializeComponent (start, data, status, action, tests, save)
        /// gives the indices used by SelectedIndex in page_ReportButtonActionClicked.
        /// </summary>
        private DeviceView.TabsPanel.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tpstart;
        private System.Windows.Forms.TabPage tpdata;
        private System.Windows.Forms.TabPage tpStatus;
        private System.Windows.Forms.TabPage tpAction;
        private System.Windows.Forms.TabPage tpTests;
        private System.Windows.Forms.TabPage tpSave;
        private System.Windows.Forms.Button btnHelp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MntReportTabPage));
            this.lblReportsHeader = new System.Windows.Forms.Label();
            this.pnlGreenLine = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.customTabControl1 = new DeviceView.TabsPanel.CustomTabControl();
            this.tpstart = new System.Windows.Forms.TabPage();
            this.tpdata = new System.Windows.Forms.TabPage();
            this.tpStatus = new System.Windows.Forms.TabPage();
            this.tpAction = new System.Windows.Forms.TabPage();
            this.tpTests = new System.Windows.Forms.TabPage();
            this.tpSave = new System.Windows.Forms.TabPage();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.customTabControl1.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this.lblReportsHeader, "lblReportsHeader");
            this.lblReportsHeader.ForeColor = System.Drawing.Color.FromArgb(0, 148, 49);
            this.lblReportsHeader.Name = "lblReportsHeader";
            this.pnlGreenLine.BackColor = System.Drawing.Color.FromArgb(0, 149, 48);
            resources.ApplyResources(this.pnlGreenLine, "pnlGreenLine");
            this.pnlGreenLine.Name = "pnlGreenLine";
            this.panel1.Controls.Add(this.customTabControl1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            this.customTabControl1.AllowDrop = true;
            this.customTabControl1.ClosedTabPageList = null;
            this.customTabControl1.Controls.Add(this.tpstart);
            this.customTabControl1.Controls.Add(this.tpdata);
            this.customTabControl1.Controls.Add(this.tpStatus);
            this.customTabControl1.Controls.Add(this.tpAction);
            this.customTabControl1.Controls.Add(this.tpTests);
            this.customTabControl1.Controls.Add(this.tpSave);
            resources.ApplyResources(this.customTabControl1, "customTabControl1");
            this.customTabControl1.IsMouseOver = false;
            this.customTabControl1.Multiline = true;
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.SelectedTabFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customTabControl1.ShowTabCloser = false;
            this.customTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.customTabControl1.TabBorderWidth = 1F;
            this.customTabControl1.TabHeaderBorderWidth = 1F;
            this.customTabControl1.TabHeaderCurve = 8;
            this.customTabControl1.TabHeaderGap = 5;
            this.customTabControl1.SelectedIndexChanged += new System.EventHandler(this.customTabControl1_SelectedIndexChanged);
            resources.ApplyResources(this.tpstart, "tpstart");
            this.tpstart.Name = "tpstart";
            this.tpstart.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tpdata, "tpdata");
            this.tpdata.Name = "tpdata";
            this.tpdata.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tpStatus, "tpStatus");
            this.tpStatus.Name = "tpStatus";
            this.tpStatus.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tpAction, "tpAction");
            this.tpAction.Name = "tpAction";
            this.tpAction.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tpTests, "tpTests");
            this.tpTests.Name = "tpTests";
            this.tpTests.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.tpSave, "tpSave");
            this.tpSave.Name = "tpSave";
            this.tpSave.UseVisualStyleBackColor = true;
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblReportsHeader);
            this.Controls.Add(this.pnlGreenLine);
            this.Name = "MntReportTabPage";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(OperationValue);
            this.panel1.ResumeLayout(false);
            this.customTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

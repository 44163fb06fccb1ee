/*
 * Drives a Windows Forms topology panel where the user picks a drive family and narrows its
 * reference catalogue by voltage, power (kW or HP), current, IP rating and country standard. A
 * ReferenceFilterUtility, created in BuildLayout, returns the catalogue lists and filtered
 * subsets. The Populate methods copy those results into the combo boxes and the reference list
 * box, then restore the user's previous choice. The chosen power and voltage are also turned into
 * short code fragments shown in the reference labels. CreateHMIPresenter has to run before
 * BuildLayout, because BuildLayout reads the presenter and sends requests through it. BuildLayout
 * has to run before any filtering method, because those methods call the utility it creates.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUILibrary;
using GUILibrary.Controls.WindowsForms.CollapsablePanel;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.TopologyPanel;
using NeraDtmKernelPresenters.Helpers.TopologyPanel;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// Class NeraTopology
    /// Implements the <see cref="HMIDeviceLibrary.TopologyPanel.TopologyHMIPanel" />
    /// </summary>
    /// <seealso cref="HMIDeviceLibrary.TopologyPanel.TopologyHMIPanel" />
    public partial class NeraTopology : TopologyHMIPanel
    {
        /// <summary>
        /// The reference filtering content
        /// </summary>
        private const string REFERENCE_FILTERING_CONTENT = "referenceFilteringContent";

        /// <summary>
        /// Key of the presenter request that switches the create-topology button;
        /// SetFilterForFamily sends it with false every time the filter changes.
        /// </summary>
        private const string CREATE_TOPOLOGY_BTN_MANAGEMENT = "createTopologyButtonManagement";

        /// <summary>
        /// The option board selection
        /// </summary>
        private const string OPTION_BOARD_SELECTION = "OPTION_BOARD_SELECTION";

        /// <summary>
        /// The updat e_ valu e_ t o_ model
        /// </summary>
        private const string UPDATE_VALUE_TO_MODEL = "updateValueToModel";

        /// <summary>
        /// The get previous selection
        /// </summary>
        private const string GET_PREVIOUS_SELECTION = "GET_PREVIOUS_SELECTION";

        /// <summary>
        /// The get d t m_ tag
        /// </summary>
        private const string GET_DTM_TAG = "GET_DTM_TAG";

        /// <summary>
        /// The get device name
        /// </summary>
        private const string GET_DEVICE_NAME = "GET_DEVICE_NAME";

        /// <summary>
        /// Flag to differentiate create dtm with getreferenceinfo when updatingUI
        /// </summary>
        private const string CreationModeActivated = "CreationModeActivated";

        /// <summary>
        /// The partial factory setting message
        /// </summary>
        private const string PARTIAL_FACTORY_SETTINGS_MSG = "PARTIAL_FACTORY_SETTINGS_MSG";

        /// <summary>
        /// option board 1 selection combobox
        /// </summary>
        private const string COMBO_OPTION_BOARD1 = "comboBoxOptionBoard1";

        /// <summary>
        /// option board 2 selection combobox
        /// </summary>
        private const string COMBO_OPTION_BOARD2 = "comboBoxOptionBoard2";

        /// <summary>
        /// Control parameters status
        /// </summary>
        private const string CONTROL_PARAMETERS_STATUS = "CONTROL_PARAMETERS_STATUS";

        /// <summary>
        /// Empty item
        /// </summary>
        private const string INVARIANT_EMPTY_ITEM = "empty";

        /// <summary>
        /// Name of the event raised when a wizard button is pressed; the constant is protected so
        /// derived panels can use it.
        /// </summary>
        protected const string WIZARD_BUTTON_PRESSED_EVENT = "ButtonPressed";

        /// <summary>
        /// Value that identifies the wizard's OK button in that event.
        /// </summary>
        protected const string WIZARD_BUTTON_OK = "OK";

        /// <summary>
        /// The alert
        /// </summary>
        private bool isPartialFactoryMsgShown;

        /// <summary>
        /// The show partial factory MSG
        /// </summary>
        private bool showPartialFactoryMsg;

        /// <summary>
        /// The is create mode activated
        /// </summary>
        private bool IsCreateModeActivated;

        /// <summary>
        /// The module modified
        /// </summary>
        private bool moduleModified;

        /// <summary>
        /// The build reference objects for modify complete
        /// </summary>
        private bool buildReferenceObjectsForModifyComplete;

        /// <summary>
        /// The firmware modified
        /// </summary>
        private bool firmwareModified;

        /// <summary>
        /// Family name used as a case label in PopulateVoltageOptionsBasedOnFamily, where it turns
        /// on all six three-phase voltage options.
        /// </summary>
        private const string APMLSTD = "APMLStandard";

        /// <summary>
        /// Resource key of the message shown when a topology is downgraded.
        /// </summary>
        private const string DOWNGRADE_TOPOLOGY_MSG = "DOWNGRADE_TOPOLOGY_MSG";

        /// <summary>
        /// Resource key of the message shown when a topology is upgraded.
        /// </summary>
        private const string UPGRADE_TOPOLOGY_MSG = "UPGRADE_TOPOLOGY_MSG";

        /// <summary>
        /// A flag to control the display of Downgrade Topology message.
        /// </summary>
        private bool ShowDowngradeTopoMsg;

        /// <summary>
        /// Native country standard.
        /// </summary>
        private const string None = "None";

        /// <summary>
        /// Gets or sets the size of the reference section original.
        /// </summary>
        /// <value>The size of the reference section original.</value>
        private Size ReferenceSectionOriginalSize { get; set; }
        
        /// <summary>
        /// The option board section original size
        /// </summary>
        /// <value>The size of the option board section original.</value>
        private Size OptionBoardSectionOriginalSize { get; set; }

        /// <summary>
        /// The reference minimized
        /// </summary>
        private bool isReferenceMinimized;

        /// <summary>
        /// The option board minimized
        /// </summary>
        private bool isOptionBoardMinimized;

        /// <summary>
        /// The temp reference list
        /// </summary>
        private List<ReferenceInfo> tempReferenceList = new List<ReferenceInfo>();

        /// <summary>
        /// The chosen reference
        /// </summary>
        private ReferenceInfo chosenReference = new ReferenceInfo();

        /// <summary>
        /// The single phase voltage list
        /// </summary>
        private List<string> singlePhaseVoltageList;

        /// <summary>
        /// The three phase voltage list
        /// </summary>
        private List<string> threePhaseVoltageList;

        /// <summary>
        /// The power list
        /// </summary>
        private List<string> powerList;

        /// <summary>
        /// The h p list
        /// </summary>
        private List<string> hpList;

        /// <summary>
        /// The current list
        /// </summary>
        private List<string> currentList;

        /// <summary>
        /// The firmware list
        /// </summary>
        private List<string> firmwareList;

        /// <summary>
        /// The ip list
        /// </summary>
        private List<string> ipList;

        /// <summary>
        /// The country standard list
        /// </summary>

        private List<string> countryStandardList;

        /// <summary>
        /// The opt board control parameters list
        /// </summary>
        private List<ReferenceInfo> refInfoList;

        /// <summary>
        /// The option board1 list
        /// </summary>
        private List<string> optionBoard1List = new List<string>();

        /// <summary>
        /// The option board2 list
        /// </summary>
        private List<string> optionBoard2List = new List<string>();

        /// <summary>
        /// The option board2 allowed list
        /// </summary>
        private List<string> optionBoard2AllowedList = new List<string>() { "Digital and analogic I/O Module", "Output relay module", "None" };
        

        /// <summary>
        /// The profinet v2 supported versions
        /// </summary>
        private List<string> profinetV2SupportedVersions = new List<string> { "V3.8IEXX", "V4.1IEXX", "V4.2IEXX", "V4.3IEXX", "V4.5IEXX" };

        /// <summary>
        /// The firmware option board mapping dictionary
        /// </summary>
        private Dictionary<double, List<string>> firmwareOptionBoardMappingDict = new Dictionary<double, List<string>> { { 1.5, new List<string> { "EtherNet/IP - ModbusTCP" } }, { 1.6, new List<string> { "EtherNet/IP - ModbusTCP+MDLink" } }, { 1.7, new List<string> { "BACnet" } }, { 2.2, new List<string> { "Powerlink" } } };
        
        /// <summary>
        /// The reference information
        /// </summary>
        private ReferenceInfo referenceInfo = new ReferenceInfo();

        /// <summary>
        /// The selected family
        /// </summary>
        private string selectedFamily = string.Empty;

        /// <summary>
        /// The last selected data
        /// </summary>
        private SelectedReferenceData _lastSelectedData = new SelectedReferenceData() { };

        /// <summary>
        /// The reference update complete
        /// </summary>
        private ManualResetEvent referenceUpdateComplete = new ManualResetEvent(initialState: false);

        /// <summary>
        /// Nera Binary config file Path.
        /// </summary>
        private string BinaryConfigurationFilePath = "";

        /// <summary>
        /// Reference filter utility.
        /// </summary>
        private ReferenceFilterUtility referenceFilterUtility = null;

        /// <summary>
        /// Option board 1 list not allowed to be added in Digital Version 3.6IEXX.
        /// </summary>
        private List<string> optionBoard1ListNotAllowedInLowerVersionsV36 = new List<string>() { "dPAC VW3A3530D" };

        /// <summary>
        /// Neratopologyhmipresenter.
        /// </summary>
        NeraTopologyHMIPresenter neraTopologyHmiPresenter = null;

        /// <summary>
        /// Flag to identify IP21 LHD STD/APM Families.
        /// </summary>
        bool isControlParametersExist = false;

        /// <summary>
        /// Flag indicating whether an update is required.
        /// </summary>
        private bool updateRequired = true;

        /// <summary>
        /// Container and controls set up by InitializeComponent; they stay null until the
        /// constructor has called it.
        /// </summary>
        private IContainer components;
        private CustomPanel pnlFamily;
        private CustomPanel pnlHeaderFamily;
        private Label lblStandard;
        private Label lblNeraFamily;
        private Label lblMCECompact;
        private CustomPanel pnlMCECompact;
        private Button btnMCECompact;
        private Label lblMCE;
        private CustomPanel pnlMCELH;
        private CustomPanel pnlLHD;
        private Button btnIP55;
        private CustomPanel pnlStdFly;
        private Button btnStd;
        private FlowLayoutPanel flowLayoutPnlMain;
        private CustomPanel pnlReference;
        /// <summary>
        /// Search box for the reference list; lstBox below shows each distinct reference string
        /// from tempReferenceList once, sorted.
        /// </summary>
        private TextBox txtBoxSearch;
        private ListBox lstBox;
        /// <summary>
        /// Firmware versions; PopulateReferenceDependancies fills it and can preselect its first
        /// entry in create mode.
        /// </summary>
        private ComboBox cmbBoxVersion;
        private Label lblVersion;
        private ComboBox cmbBoxCurrent;
        private Label lblCurrent;
        private ComboBox cmbBoxPower;
        /// <summary>
        /// These two radio buttons decide whether cmbBoxPower shows kW values from powerList or HP
        /// values from hpList; BuildLayout checks kW by default.
        /// </summary>
        private RadioButton rdBtnHP;
        private RadioButton rdBtnKW;
        private Label lblPower;
        private GroupBox grpBox3phase;
        private Label lblVoltage;
        private PictureBox pictureBoxRefMinimize;
        private Label lblReferenceFilter;
        /// <summary>
        /// Six three-phase voltage radio buttons in total, from O1 to O6;
        /// PopulateVoltageOptionsBasedOnFamily sets their visibility and text for each family.
        /// </summary>
        private RadioButton radioBtn3phaseO1;
        private RadioButton radioBtn3phaseO2;
        /// <summary>
        /// When this Std family button is checked, UpdateReferenceSelectionBasedOnPower converts HP
        /// with the 690V rule if the fifth voltage option is also checked.
        /// </summary>
        private RadioButton radioButtonStd;
        private RadioButton radioBtnMCE;
        private PictureBox pictureBoxOBMinimize;
        private Label lblOptionBoards;
        private Label lblOptionBoard2;
        private Label lblOptionBoard1;
        private ComboBox comboBoxOptionBoard2;
        private ComboBox comboBoxOptionBoard1;
        private TextBox txtBoxDeviceName;
        private Label lblDeviceName;
        private Label lblReferenceHighlight;
        private Button btnReset;
        private Label lblRefereneATV;
        private Label lblReference630;
        /// <summary>
        /// These labels hold pieces of the reference code: the power piece is written by
        /// UpdateReferenceSelectionBasedOnPower, and the voltage piece by
        /// UpdateReferenceSelectionBasedOnVoltage.
        /// </summary>
        private Label lblReferenceVoltageSelection;
        private Label lblReferencePowerSelection;
        private Label lblReferenceHardwareSelection;
        private ToolTip toolTip1;
        private Panel pnlSeperator;
        private CustomPanel pnlHeaderReference;
        private CustomPanel panelOBMain;
        private CustomPanel panelOBHeader;
        private CustomPanel panelDeviceName;
        private Label labelOptionBoard;
        private Button btnMCELHD;
        private RadioButton radioBtnLHD;
        private RadioButton radioBtnMCELH;
        private RadioButton radioBtnMCECompact;
        /// <summary>
        /// IP and country standard choices; the Populate...BasedOnReference methods rebuild them
        /// from each filtered list and keep the previous selection.
        /// </summary>
        private ComboBox cmbBoxIP;
        private Label lblIP;
        private ComboBox cmbBoxStandard;
        private Label lblCountryStd;
        private RadioButton radioButtonFSP;
        private Label lblFSP;
        private CustomPanel pnlFSP;
        private Button btnFSP;
        private RadioButton radioBtn3phaseO3;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel pnlSEPInformatioin;
        private Label label1;
        private PictureBox pictureBox1;
        private RadioButton radioBtn3phaseO4;
        private RadioButton radioBtn3phaseO5;
        private RadioButton radioBtn3phaseO6;
        private RadioButton radioBtnAPMStandard;
        private Label lblAPMStandard;
        private CustomPanel pnlAPMStandard;
        private Button btnAPMStandard;
        private RadioButton radioBtnAPMLowHarmonic;
        private Label lblAPMLowHarmonic;
        private CustomPanel pnlAPMLowHarmonic;
        private Button btnAPMLowHarmonic;
        private RadioButton rbAPMLiquid;
        private Label label2;
        private Button btnAPMLC;
        private Button button1;
        private CustomPanel pnlAPMLC;
        private Label label3;

        /// <summary>
        /// Init Nera Topology
        /// </summary>
        public NeraTopology()
        {
            // Must come first, because every control used in the following lines is created here.
            InitializeComponent();
            // Binding empty lists means these two combo boxes take their items from a bound
            // DataSource rather than from Items.Add.
            comboBoxOptionBoard1.DataSource = new List<string>();
            comboBoxOptionBoard2.DataSource = new List<string>();

            // Routes the help button in the base panel to this class's help handler.
            psButtonHelp.Click += new EventHandler(this.buttonHelp_Click);
        }

        /// <summary>
        /// Populate the views 
        /// </summary>
        /// <param name="context">Context Data from Kernel</param>
        public override void BuildLayout(string context)
        {
            // The base layout runs first, so topologyHMIPresenter and the base controls are ready
            // before this panel reads them.
            base.BuildLayout(context);

            //Profiling Time Calculation: IsDriveFamilySelectionRequired
            Stopwatch stopWatch = new Stopwatch();
            stopWatch.Start();

            // A new utility is made on every BuildLayout call. PopulateReferenceDependancies and
            // SetFilterForFamily dereference it, so they must not run before this line.
            referenceFilterUtility = new ReferenceFilterUtility();
            // The cast gives null when the presenter is of another type. In that case both
            // presenter requests are skipped and isControlParametersExist keeps its value, which
            // starts as false.
            neraTopologyHmiPresenter = this.topologyHMIPresenter as NeraTopologyHMIPresenter;

            //Send Indication to Hmi Presenter to Send filter Search content.
            if (neraTopologyHmiPresenter != null)
            {
                // Sent with a null payload; only the key tells the presenter what is requested.
                neraTopologyHmiPresenter.SendSetInfoRequest(REFERENCE_FILTERING_CONTENT, null);
                //Check for Control Parameters Exists
                object result = neraTopologyHmiPresenter.SendGetInfoRequest(CONTROL_PARAMETERS_STATUS);
                // Only a boolean reply changes the flag; any other reply, including null, leaves
                // it unchanged.
                if(result is bool)
                    isControlParametersExist = (bool)result;
            }
            //Default KW selection
            rdBtnKW.Checked = true;
            //Disable DeviceName if ControlParameters exist
            if (isControlParametersExist)
            {
                // Inside this branch the flag is true, so the device name box is always disabled
                // here.
                txtBoxDeviceName.Enabled = !isControlParametersExist;
            }

            //Store Panel Layout        
            OptionBoardSectionOriginalSize = this.panelOBMain.Size;
            // Both sizes are taken at this point, after the base layout has run, so they reflect
            // the designer layout rather than any later resize.
            ReferenceSectionOriginalSize = this.pnlReference.Size;

            stopWatch.Stop();
            SetSEPInformationPanalVisibility();
        }        

        /// <summary>
        /// Scroll To Control
        /// </summary>
        /// <param name="activeControl">The active control.</param>
        /// <returns>The location to scroll</returns>
        protected override Point ScrollToControl(Control activeControl)
        {
            // Returns the base scroll position unchanged.
            return base.ScrollToControl(activeControl);
        }

        /// <summary>
        /// Create the HMI presenter for the topology
        /// </summary>
        /// <param name="id">The process instance name</param>
        /// <returns>The HMI presenter instance</returns>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // The presenter is made lazily on the first call only. Later calls return the same
            // instance and ignore their id.
            if (topologyHMIPresenter == null)
            {
                topologyHMIPresenter = new NeraTopologyHMIPresenter(id, this);
            }

            return topologyHMIPresenter;
        }

        /// <summary>
        /// Gets the HMI presenter.
        /// </summary>
        /// <param name="id">The process instance name</param>
        /// <returns>The HMI presenter instance</returns>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            // Ignores id. It returns null until CreateHMIPresenter has run.
            return topologyHMIPresenter;
        }

        /// <summary>
        /// Populates the reference dependancies and handles the event when obtained.
        /// </summary>
        /// <param name="selectedDriveFamily">The selected drive family.</param>
        private void PopulateReferenceDependancies(string selectedDriveFamily)
        {
            // The utility hands back every catalogue list through a ref parameter for the selected
            // family. Any list that is null after the call skips its block below, so that control
            // keeps its old items.
            referenceFilterUtility.PopulateReferenceDependancies(selectedDriveFamily, ref refInfoList, ref powerList, ref singlePhaseVoltageList, ref threePhaseVoltageList, ref hpList, ref firmwareList, ref currentList, ref ipList, ref countryStandardList);

            if (firmwareList != null)
            {
                cmbBoxVersion.Items.Clear();
                cmbBoxVersion.BeginUpdate();
                foreach (string firmware in firmwareList)
                {
                    // The duplicate check means each firmware version appears only once, even when
                    // several references share it.
                    if (!cmbBoxVersion.Items.Contains(firmware))
                        cmbBoxVersion.Items.Add(firmware);
                }
                if (cmbBoxVersion.Items.Count > 0)
                {
                    this.SortComboBoxItems(this.cmbBoxVersion);
                    // After sorting, no version is selected, so nothing is chosen until the user
                    // picks one or the create-mode preselect at the end of this method runs.
                    this.cmbBoxVersion.SelectedIndex = -1;
                    
                }
                cmbBoxVersion.EndUpdate();
            }

            if (refInfoList != null)
            {
                lstBox.Items.Clear();
                tempReferenceList.Clear();
                // tempReferenceList keeps every ReferenceInfo, duplicates included, while the list
                // box below shows each reference string only once.
                tempReferenceList.AddRange(refInfoList);

                lstBox.BeginUpdate();
                foreach (ReferenceInfo reference in refInfoList)
                {
                    if (!lstBox.Items.Contains(reference.Reference))
                        lstBox.Items.Add(reference.Reference);
                }
                lstBox.EndUpdate();
                // Sorting runs after EndUpdate, on the complete list, and the selection is then
                // cleared so no reference counts as chosen after a refresh.
                this.SortReferences(this.lstBox);
                lstBox.SelectedIndex = -1;
            }

            if (powerList != null)
            {
                cmbBoxPower.Items.Clear();
                cmbBoxPower.BeginUpdate();

                // The kW or HP radio button decides which list fills the combo box. Entries are
                // not checked for duplicates here, but empty strings are skipped; if neither
                // button is checked the box stays empty.
                if (rdBtnKW.Checked)
                {
                    foreach (string power in powerList)
                    {
                        if (!string.IsNullOrEmpty(power))
                        {
                            cmbBoxPower.Items.Add(power);
                        }
                    }
                }
                else if (rdBtnHP.Checked)
                {
                    foreach (string hp in hpList)
                    {
                        if (!string.IsNullOrEmpty(hp))
                        {
                            cmbBoxPower.Items.Add(hp);
                        }
                    }
                }

                this.SortComboBoxItems(this.cmbBoxPower);
                cmbBoxPower.EndUpdate();
            }

            if (currentList != null)
            {
                cmbBoxCurrent.Items.Clear();
                cmbBoxCurrent.BeginUpdate();
                // Unlike power, currents are added as given, without a duplicate check or an
                // empty-string filter.
                foreach (string current in currentList)
                {
                    cmbBoxCurrent.Items.Add(current);
                }
                this.SortComboBoxItems(this.cmbBoxCurrent);
                cmbBoxCurrent.EndUpdate();
            }

            if (ipList != null)
            {
                cmbBoxIP.Items.Clear();
                cmbBoxIP.BeginUpdate();
                foreach (string ip in ipList)
                {
                    cmbBoxIP.Items.Add(ip);
                }
                this.SortComboBoxItems(this.cmbBoxIP);
                cmbBoxIP.EndUpdate();
            }

            if (countryStandardList != null)
            {
                cmbBoxStandard.Items.Clear();
                cmbBoxStandard.BeginUpdate();
                // Country standards keep the order in which the utility returns them; this is the
                // only list in the method that is not sorted.
                foreach (string standard in countryStandardList)
                    cmbBoxStandard.Items.Add(standard);
                cmbBoxStandard.EndUpdate();
            }

            // Version - Firmware (Pre-Select First if available)
            if (this.cmbBoxVersion.Items.Count > 0 && this.IsCreateModeActivated)
            {
                this.cmbBoxVersion.SelectedIndex = 0;
                // Stores the chosen text in Tag before the handler runs, and the handler is then
                // called directly. Setting SelectedIndex in code does not raise
                // SelectionChangeCommitted, which WinForms raises only for a change made by the
                // user.
                this.cmbBoxVersion.Tag = this.cmbBoxVersion.Text;
                this.cmbBoxVersion_SelectionChangeCommitted(this.cmbBoxVersion, new EventArgs());
            }
        }

        /// <summary>
        /// Populates the current options based on reference.
        /// </summary>
        /// <param name="filteredList">The filtered list.</param>
        /// <param name="selectedCurrent">The selected current.</param>
        private void PopulateCurrentOptionsBasedOnReference(List<ReferenceInfo> filteredList, string selectedCurrent)
        {
            // Rebuilds the current choices from the filtered references, one entry per distinct
            // value, then restores the caller's selection.
            cmbBoxCurrent.Items.Clear();

            foreach (ReferenceInfo referenceObj in filteredList)
            {
                if (!cmbBoxCurrent.Items.Contains(referenceObj.Current))
                {
                    cmbBoxCurrent.Items.Add(referenceObj.Current);
                    cmbBoxCurrent.SelectedIndex = -1;
                }
            }

            this.SortComboBoxItems(this.cmbBoxCurrent);
            // A previous choice found in the new items is reselected. One no longer offered is
            // appended after sorting and still selected, so it shows at the end. For example,
            // "12A" against a filtered set of "9A" and "16A" gives 9A, 16A, 12A with 12A selected.
            // An empty choice leaves nothing selected.
            if (!string.IsNullOrEmpty(selectedCurrent) && cmbBoxCurrent.Items.Contains(selectedCurrent))
            {
                cmbBoxCurrent.SelectedItem = selectedCurrent;
                return;
            }
            else if (!string.IsNullOrEmpty(selectedCurrent) && !cmbBoxCurrent.Items.Contains(selectedCurrent))
            {
                cmbBoxCurrent.Items.Add(selectedCurrent);
                cmbBoxCurrent.SelectedItem = selectedCurrent;
                return;
            }
            else if (string.IsNullOrEmpty(selectedCurrent) && cmbBoxCurrent.Items.Count > 0)
            {   
                cmbBoxCurrent.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Populates the ip options based on reference.
        /// </summary>
        /// <param name="filteredList">The filtered list.</param>
        /// <param name="selectedIp">The selected ip.</param>
        private void PopulateIpOptionsBasedOnReference(List<ReferenceInfo> filteredList, string selectedIp)
        {
            // Same pattern as the current list: distinct IP values, sorted, then the previous
            // choice kept, appended when the filtered set lacks it.
            cmbBoxIP.Items.Clear();

            foreach (ReferenceInfo referenceObj in filteredList)
            {
                if (!cmbBoxIP.Items.Contains(referenceObj.IP))
                {
                    cmbBoxIP.Items.Add(referenceObj.IP);
                    cmbBoxIP.SelectedIndex = -1;
                }
            }

            this.SortComboBoxItems(this.cmbBoxIP);

            if (!string.IsNullOrEmpty(selectedIp) && cmbBoxIP.Items.Contains(selectedIp))
            {
                cmbBoxIP.SelectedItem = selectedIp;
                return;
            }
            else if (!string.IsNullOrEmpty(selectedIp) && !cmbBoxIP.Items.Contains(selectedIp))
            {
                cmbBoxIP.Items.Add(selectedIp);
                cmbBoxIP.SelectedItem = selectedIp;
                return;
            }
            else if (string.IsNullOrEmpty(selectedIp) && cmbBoxIP.Items.Count > 0)
            {
                // For IP and Standard, Retain empty if selected - for single item retaining empty 
                cmbBoxIP.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Populates the Country standard options based on reference.
        /// </summary>
        /// <param name="filteredList">The filtered list.</param>
        /// <param name="selectedCountryStd">The selected Country standard.</param>
        private void PopulateCountryStandardOptionsBasedOnReference(List<ReferenceInfo> filteredList, string selectedCountryStd)
        {
            // Country standards are collected as distinct values without sorting, then the
            // previous choice is restored in the same three ways as for current and IP.
            cmbBoxStandard.Items.Clear();

            foreach (ReferenceInfo referenceObj in filteredList)
            {
                if (!cmbBoxStandard.Items.Contains(referenceObj.CountryStandard))
                {
                    cmbBoxStandard.Items.Add(referenceObj.CountryStandard);
                    cmbBoxStandard.SelectedIndex = -1;
                }
            }

            if (!string.IsNullOrEmpty(selectedCountryStd) && cmbBoxStandard.Items.Contains(selectedCountryStd))
            {
                cmbBoxStandard.SelectedItem = selectedCountryStd;
                return;
            }
            else if (!string.IsNullOrEmpty(selectedCountryStd) && !cmbBoxStandard.Items.Contains(selectedCountryStd))
            {
                cmbBoxStandard.Items.Add(selectedCountryStd);
                cmbBoxStandard.SelectedItem = selectedCountryStd;
                return;
            }
            else if (string.IsNullOrEmpty(selectedCountryStd) && cmbBoxStandard.Items.Count > 0)
            {
                // For IP and Standard, Retain empty if selected - for single item retaining empty  
                cmbBoxStandard.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Populates the power options based on reference.
        /// </summary>
        /// <param name="filteredList">The filtered list of references.</param>
        /// <param name="selectedPowerOption">The selected power option.</param>
        /// <param name="selectedPower">The reference.</param>
        private void PopulatePowerOptionsBasedOnReference(List<ReferenceInfo> filteredList, string selectedPower, string selectedPowerOption)
        {
            //Clear CmbBoxPower and re-fill 
            string tempSelectedPower = selectedPower;
            // Clears the combo box; the selected power was copied into a local first and is put
            // back at the end.
            cmbBoxPower.Items.Clear();

            // Both lists must already exist. They are emptied and rebuilt from the filtered
            // references, so a later kW/HP toggle refills from this subset rather than from the
            // whole catalogue.
            if (hpList != null && powerList != null)
            {
                hpList.Clear();
                powerList.Clear();
                foreach (ReferenceInfo referenceObj in filteredList)
                {
                    // The option must be exactly "Power" or "HP". Any other value leaves the combo
                    // box with only the restored selection, although both backing lists are still
                    // rebuilt.
                    if (selectedPowerOption == "Power")
                    {
                        if (!cmbBoxPower.Items.Contains(referenceObj.Power) && !string.IsNullOrEmpty(referenceObj.Power))
                        {
                            cmbBoxPower.Items.Add(referenceObj.Power);
                            cmbBoxPower.SelectedIndex = -1;
                        }

                    }
                    else if (selectedPowerOption == "HP")
                    {
                        if (!cmbBoxPower.Items.Contains(referenceObj.HP) && !string.IsNullOrEmpty(referenceObj.HP))
                        {
                            cmbBoxPower.Items.Add(referenceObj.HP);
                            cmbBoxPower.SelectedIndex = -1;
                        }

                    }

                    // powerList and hpList are both rebuilt whichever unit is shown, skipping
                    // duplicates and empty values.
                    if (!powerList.Contains(referenceObj.Power) && !string.IsNullOrEmpty(referenceObj.Power))
                    {
                        powerList.Add(referenceObj.Power);
                    }

                    if (!hpList.Contains(referenceObj.HP) && !string.IsNullOrEmpty(referenceObj.HP))
                    {
                        hpList.Add(referenceObj.HP);
                    }
                }
            }

            this.SortComboBoxItems(this.cmbBoxPower);

            // Same restore rule as the other lists. A power missing from the filtered set is
            // appended after sorting and selected; an empty one leaves no selection.
            if (!string.IsNullOrEmpty(tempSelectedPower) && cmbBoxPower.Items.Contains(tempSelectedPower))
            {
                cmbBoxPower.SelectedItem = tempSelectedPower;
                return;
            }
            else if (!string.IsNullOrEmpty(tempSelectedPower) && !cmbBoxPower.Items.Contains(tempSelectedPower))
            {
                cmbBoxPower.Items.Add(tempSelectedPower);
                cmbBoxPower.SelectedItem = tempSelectedPower;
                return;
            }
            else if (string.IsNullOrEmpty(tempSelectedPower) && cmbBoxPower.Items.Count > 0)
            {
                cmbBoxPower.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Handles the country standard based on family.
        /// </summary>
        /// <param name="selectedFamilies">The selected families.</param>
        private void HandleCountryStandardBasedOnFamily(string selectedFamilies)
        {
            // The country standard field is shown only for the exact strings "MCECompact" and
            // "MCELH"; every other family, including unknown ones, hides it.
            switch (selectedFamilies)
            {
                case "IP21/IP21Z":
                case "IP21 LHD":
                    cmbBoxStandard.Visible = this.lblCountryStd.Visible = false;
                    break;

                case "MCECompact":
                    cmbBoxStandard.Visible = this.lblCountryStd.Visible = true;
                    break;

                case "MCELH":
                    cmbBoxStandard.Visible = this.lblCountryStd.Visible = true;
                    break;

                default:
                    cmbBoxStandard.Visible = this.lblCountryStd.Visible = false;
                    break;

            }
        }

        /// <summary>
        /// Populates the voltage options based on family.
        /// </summary>
        /// <param name="selectedFamilies">The selected families.</param>
        private void PopulateVoltageOptionsBasedOnFamily(string selectedFamilies)
        {
            // Each case sets which of the six voltage radio buttons are visible and what they
            // read. Cases that do not mention a button's text leave the text it already had.
            switch (selectedFamilies)
            {
                // This LHD family offers one option, the second button, relabelled "400...480V".
                case "IP21 LHD":
                case "IP21LHD":
                    radioBtn3phaseO1.Visible = false;
                    radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO3.Visible = false;
                    radioBtn3phaseO2.Text = "400...480V";
                    radioBtn3phaseO4.Visible = radioBtn3phaseO5.Visible = false;
                    radioBtn3phaseO6.Visible = false;
                    break;

                // Compact and LH families show three fixed voltages, 400V, 440V and 480V, on the
                // first three buttons and hide the other three.
                case "MCE Compact":
                case "MCECompact":
                    radioBtn3phaseO1.Visible = radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO3.Visible = true;
                    radioBtn3phaseO4.Visible = radioBtn3phaseO5.Visible = false;
                    radioBtn3phaseO6.Visible = false;
                    radioBtn3phaseO1.Text = "400V";
                    radioBtn3phaseO2.Text = "440V";
                    radioBtn3phaseO3.Text = "480V";
                    break;

                case "MCE LH":
                case "MCELHD":
                    radioBtn3phaseO1.Visible = radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO3.Visible = true;
                    radioBtn3phaseO4.Visible = radioBtn3phaseO5.Visible = false;
                    radioBtn3phaseO6.Visible = false;
                    radioBtn3phaseO1.Text = "400V";
                    radioBtn3phaseO2.Text = "440V";
                    radioBtn3phaseO3.Text = "480V";
                    break;

                // The APM families show all six buttons, from 400V up to 690V.
                case "APM Standard":
                case "APMStandard":
                case "Standard APM Single Drive":
                    radioBtn3phaseO1.Visible = radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO3.Visible = true;
                    radioBtn3phaseO1.Text = "400V";
                    radioBtn3phaseO2.Text = "440V";
                    radioBtn3phaseO3.Text = "480V";
                    radioBtn3phaseO4.Visible = true;
                    radioBtn3phaseO5.Visible = true;
                    radioBtn3phaseO6.Visible = true;
                    radioBtn3phaseO4.Text = "500V";
                    radioBtn3phaseO5.Text = "600V";
                    radioBtn3phaseO6.Text = "690V";
                    break;

                case "APM Low Harmonic":
                case "APMLowHarmonic":
                case "APM Low Harmonic/Regen":
                    radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO3.Visible = true;
                    radioBtn3phaseO1.Text = "400V";
                    radioBtn3phaseO2.Text = "440V";
                    radioBtn3phaseO3.Text = "480V";
                    radioBtn3phaseO4.Visible = true;
                    radioBtn3phaseO5.Visible = true;
                    radioBtn3phaseO6.Visible = true;
                    radioBtn3phaseO1.Visible = true;
                    radioBtn3phaseO4.Text = "500V";
                    radioBtn3phaseO5.Text = "600V";
                    radioBtn3phaseO6.Text = "690V";
                    break;
                     
                // This family shows four options: 200...240V, 380...480V, 600V and 500...690V on
                // buttons 1, 2, 4 and 5; buttons 3 and 6 are hidden.
                case "IP21/IP21Z":
                    radioBtn3phaseO1.Text = "200...240V";
                    radioBtn3phaseO2.Text = "380...480V";
                    radioBtn3phaseO3.Visible = false;
                    radioBtn3phaseO1.Visible = radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO4.Visible = radioBtn3phaseO5.Visible = true;
                    radioBtn3phaseO6.Visible = false;
                    radioBtn3phaseO4.Text = "600V";
                    radioBtn3phaseO5.Text = "500...690V";
                    break;

                // FSP shows a single option, the second button, relabelled "380...440V".
                case "FSP":
                    radioBtn3phaseO2.Text = "380...440V";
                    radioBtn3phaseO1.Visible = false;
                    radioBtn3phaseO3.Visible = false;
                    radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO4.Visible = radioBtn3phaseO5.Visible = false;
                    radioBtn3phaseO6.Visible = false;
                    break;

                case APMLSTD:
                    radioBtn3phaseO1.Visible = true;
                    radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO3.Visible = true;
                    radioBtn3phaseO4.Visible = true;
                    radioBtn3phaseO5.Visible = true;
                    radioBtn3phaseO6.Visible = true;
                    radioBtn3phaseO1.Text = "400V";
                    radioBtn3phaseO2.Text = "440V";
                    radioBtn3phaseO3.Text = "480V";
                    radioBtn3phaseO4.Text = "500V";
                    radioBtn3phaseO5.Text = "600V";
                    radioBtn3phaseO6.Text = "690V";
                    break;

                // For an unmatched family, buttons 1 and 2 are shown and buttons 3 and 6 are
                // hidden. Buttons 4 and 5 and all texts keep their previous state.
                default:
                    radioBtn3phaseO1.Visible = radioBtn3phaseO2.Visible = true;
                    radioBtn3phaseO3.Visible = false;
                    radioBtn3phaseO6.Visible = false;
                    break;
            }

        }

        /// <summary>
        /// Populates the references based on filtered list.
        /// </summary>
        /// <param name="filteredList">The filtered list.</param>
        private void PopulateReferencesBasedOnFilteredList(List<ReferenceInfo> filteredList)
        {
            // tempReferenceList mirrors the filtered references in full, while the list box gets
            // each reference string once, sorted, with nothing selected.
            tempReferenceList.Clear();
            tempReferenceList.AddRange(filteredList);
            lstBox.Items.Clear();
            lstBox.BeginUpdate();
            foreach (ReferenceInfo referenceObj in filteredList)
            {
                if (!lstBox.Items.Contains(referenceObj.Reference))
                {
                    lstBox.Items.Add(referenceObj.Reference);
                }
            }
            lstBox.EndUpdate();
            this.SortReferences(this.lstBox);
            lstBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Updates the reference selection based on power.
        /// </summary>
        /// <param name="selectedPower">The selected power.</param>
        /// <param name="selectedPowerOption">The selected power option.</param>
        private void UpdateReferenceSelectionBasedOnPower(string selectedPower, string selectedPowerOption)
        {
            // Turns the chosen power into the power piece of the reference code and writes it to
            // lblReferencePowerSelection.
            string powerString = string.Empty;
            // HP is converted to kW before the code is built. The 690V conversion applies to the
            // Std family's fifth three-phase voltage option (500...690V), the plain one otherwise.
            if (selectedPowerOption == "HP")
            {
                if (radioBtn3phaseO5.Checked  && radioButtonStd.Checked)
                {
                    powerString = referenceFilterUtility.ToggleHPtokW690V(selectedPower);
                }
                else
                {
                    powerString = referenceFilterUtility.ToggleHPtokW(selectedPower);
                }
            }

            else
            {
                powerString = selectedPower;
            }

            // Text such as "5.5kW" splits into "5.5" and an empty rest. A value without "kW" keeps
            // its whole text as the first part. A null power gives a null array, which leads to
            // "***".
            string[] powerSplit = powerString?.Split(new string[] { "kW" }, StringSplitOptions.None);
            if (powerSplit != null && !string.IsNullOrEmpty(powerSplit[0]))
            {
                double doubleValue = 0;
                // The invariant culture makes the period the decimal separator whatever the user's
                // locale. Text that does not parse leaves the label as it was.
                if (Double.TryParse(powerSplit[0],
                                    NumberStyles.Float,
                                    CultureInfo.InvariantCulture,
                                    out doubleValue))
                {
                    // 0.75 kW has its own code, "U07".
                    if (doubleValue.Equals(0.75))
                    {
                        lblReferencePowerSelection.Text = "U07";
                        return;
                    }
                    // From 1 to 9 kW the code is "U" plus ten times the value, so 2.2 gives
                    // 22.000000000000004, which rounds to "U22", and 5.5 gives "U55".
                    if ((doubleValue) >= 1 && (doubleValue) <= 9 && !doubleValue.Equals(0.75))
                    {
                        lblReferencePowerSelection.Text = "U" + Convert.ToInt32(doubleValue * 10);
                        return;
                    }

                    else if ((doubleValue) >= 10 && (doubleValue) <= 99)
                    {
                        // From 10 to 99 kW the value is rounded to a whole number: 15 gives "D15"
                        // and 18.5 gives "D18", because Convert.ToInt32 rounds halves to the even
                        // number.
                        lblReferencePowerSelection.Text = "D" + Convert.ToInt32(doubleValue * 1);
                        return;
                    }

                    else if ((doubleValue) >= 100 && (doubleValue) <= 999)
                    {
                        // From 100 to 999 kW the code uses the tens, rounded down: 110 gives "C11"
                        // and 132 gives "C13".
                        lblReferencePowerSelection.Text = "C" + Convert.ToInt32(Math.Floor(doubleValue * 0.1));
                        return;
                    }

                    else if ((doubleValue) >= 1000 && (doubleValue) <= 9999)
                    {
                        // From 1000 to 9999 kW the code uses the hundreds, rounded: 1200 gives
                        // "M12". The T band below works the same way in thousands.
                        lblReferencePowerSelection.Text = "M" + Convert.ToInt32(doubleValue * 0.01);
                        return;
                    }

                    else if ((doubleValue) >= 10000 && (doubleValue) <= 99999)
                    {
                        lblReferencePowerSelection.Text = "T" + Convert.ToInt32(doubleValue * 0.001);
                        return;
                    }
                }
            }

            else
            {
                // "***" is written only when there is no power text before "kW". Values outside
                // the listed bands leave the label unchanged.
                lblReferencePowerSelection.Text = "***";
            }
        }

        /// <summary>
        /// Updates the reference selection based on voltage.
        /// </summary>
        /// <param name="selectedVoltage">The selected voltage.</param>
        private void UpdateReferenceSelectionBasedOnVoltage(string selectedVoltage)
        {
            // Only these three exact voltage texts have a code; any other text, including an empty
            // or null one, gives "**".
            switch (selectedVoltage)
            {
                case "200...240V":
                    lblReferenceVoltageSelection.Text = "M3";
                    return;

                case "380...480V":
                    lblReferenceVoltageSelection.Text = "N4";
                    return;

                case "600...690V":
                    lblReferenceVoltageSelection.Text = "Y";
                    return;

                default:
                    lblReferenceVoltageSelection.Text = "**";
                    break;
            }
        }

        /// <summary>
        /// Sets the filter for family.
        /// </summary>
        /// <param name="selectedVoltage">The selected voltage.</param>
        /// <param name="selectedPowerOption">The selected power option.</param>
        /// <param name="selectedPower">The selected power.</param>
        /// <param name="selectedCurrent">The selected current.</param>
        private void SetFilterForFamily(string neraSelectedFamily, string selectedVoltage, string selectedVoltageOption, string selectedPower, string selectedPowerOption, string selectedCurrent, string selectedIp)
        {
            // The utility returns the references that match every given criterion for the family.
            // A null result skips all the repopulating below, but the button request and the
            // single-reference check still run.
            List<ReferenceInfo> filteredList = referenceFilterUtility.SetFilterForFamily(neraSelectedFamily, selectedVoltage, selectedVoltageOption, selectedPower, selectedPowerOption, selectedCurrent, selectedIp);

            if (neraTopologyHmiPresenter != null)
            {
                // Filtering always disables the create-topology button first.
                // CheckForSingleReference at the end runs after it, whatever the result.
                neraTopologyHmiPresenter.SendSetInfoRequest(CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
            }

            if (filteredList != null)
            {                
                // Firmware versions are reloaded for the family before the reference-driven lists
                // are rebuilt.
                PopulateFirmwareVersionsBasedOnFamily(neraSelectedFamily);

                PopulateReferencesBasedOnFilteredList(filteredList);

                // Each Populate call gets the caller's earlier choice so it can be kept. Country
                // standards are not rebuilt on this path.
                PopulatePowerOptionsBasedOnReference(filteredList, selectedPower, selectedPowerOption);

                PopulateCurrentOptionsBasedOnReference(filteredList, selectedCurrent);

                PopulateIpOptionsBasedOnReference(filteredList, selectedIp);

                // The reference label is cleared first, then the power and voltage code pieces are
                // written from the current choices and the code labels are shown.
                SetReferenceSelection(string.Empty);
                UpdateReferenceSelectionBasedOnPower(selectedPower, selectedPowerOption);
                UpdateReferenceSelectionBasedOnVoltage(selectedVoltage);
                ManageVisibilityOfReferenceSelectionLabels(true);
            }
            // Runs even when the utility returned no list.
            CheckForSingleReference();
        }
    }
}

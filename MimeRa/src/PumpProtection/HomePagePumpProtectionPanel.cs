/*
 * Shows a pump-protection overview with one settings button, label and shield icon per protection,
 * and swaps that overview for a named sub-panel when a settings button is clicked. BuildLayout
 * asks the presenter once for nine protection parameters, and SetControlValue records for each
 * parameter code whether its value is anything other than "NO". While a sub-panel is open, the
 * action area offers either Home or Reset and Activate. Activate first updates the matching shield
 * icon from the recorded flag and then tells the presenter to apply. Returning to the overview
 * goes through the sub-panel's PageCancelled event, which removes and destroys the sub-panel;
 * calls from other threads are marshalled onto the UI thread before any control is touched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GUILibrary;
using static NeraSketchViewCommon.MessageIds.Actions;
using MimeRa.Properties;
using NeraSketchViewCommon;
using GUIDeviceLibrary;
using HMIDeviceLibrary.SketchView;
using MimeRa.NoFlow;
using IDisposable = System.IDisposable;
using MimeRa.PumpOutletPressure;
using MimeRa.PumpHighFlow;

namespace MimeRa.PumpProtection
{
    public partial class HomePagePumpProtectionPanel : SketchViewBase
    {
        #region Members

        /// <summary>
        /// Parameter infos keyed by code, as returned by the presenter's "Initialize" request. It
        /// starts empty so OnLoad has nothing to apply before BuildLayout runs, and it becomes null
        /// if the reply is not this dictionary type.
        /// </summary>
        private Dictionary<string, PumpProtectionInfo> _parameters = new Dictionary<string, PumpProtectionInfo>();
        bool _flagCyclicStart, _flagInletPressure, _flagDryRunning, _flagThermal, _flagOutletHigh, _flagHighFlow, _flagNoFlow;
        /// <summary>
        /// The shown sub-panel when it is a SketchViewPump. ActionButton_Click does nothing while
        /// this is null, so Home, Reset and Activate only act for that panel type.
        /// </summary>
        SketchViewPump _currentPanel;
        /// <summary>
        /// The sub-panel currently docked in pnlMainContainer; while it is non-null,
        /// SetControlValue leaves the shield icons' visibility alone.
        /// </summary>
        GUILibraryInterfaces.BaseClassContainer.PanelContainer _panelToShow;
        /// <summary>
        /// Set before InitializePanel runs so a repeated BuildLayout returns at once; DestroyLayout
        /// and Unload clear it so the next build asks the presenter again.
        /// </summary>
        bool _layoutBuilt;
        HomePagePumpProtectionHMIPresenter _hmiPresenter;
        List<string> _paramsList;
        /// <summary>
        /// Whether each shield icon may be shown on the overview. These start false and only
        /// ExecuteApplyAction sets them, so an icon stays hidden until its sub-panel has been
        /// applied once.
        /// </summary>
        bool _pbAntiJam, _pbCyclicStart, _pbThermal, _pbHighFlow, _pbOutletHigh, _pbNoFlow, _pbInletPressure, _pbDryRun;
        private bool _isPs3Fdt;
        private bool _isOnline;
        /// <summary>
        /// Anti-jam state comes from two parameter codes, JETC and JATC; each is held separately so
        /// the combined flag can be recomputed whenever either arrives.
        /// </summary>
        private bool _AntiJamAssignment1;
        private bool _AntiJamAssignment2;
        /// <summary>
        /// Last action sent to the presenter, Cancel or Apply.
        /// </summary>
        GlobalActions _globalAction;
        #endregion

        #region Actions Bits

        /// <summary>
        /// Whether each protection's parameter value was something other than "NO" when last
        /// reported; ExecuteApplyAction uses these to pick the shield image.
        /// </summary>
        private bool pbNoFlow_flag;

        private bool pbHighFlow_flag;
        private bool pbOutletHigh_flag;
        private bool pbThermal_flag;
        private bool pbDryRun_flag;
        private bool pbInletPressure_flag;
        private bool pbCyclicStart_flag;
        private bool pbAntiJam_flag;
        #endregion

        #region Constructor
        public HomePagePumpProtectionPanel()
        {
            InitializeComponent();
            // Filled with the parameter codes by InitializePanel.
            _paramsList = null;
        }
        #endregion

        #region Overrides

        /// <summary>
        /// Called when the form is loaded.
        /// </summary>
        /// <param name="e">The <see cref="T:System.EventArgs" /> object that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            // Re-applies every held parameter; each call still returns early if the control's
            // window handle does not exist yet.
            if (_parameters != null)
                foreach (var parameter in _parameters.Values)
                    SetControlValue(parameter);
            base.OnLoad(e);
        }

        /// <summary>
        /// As the global context (or project) is loaded, it will call this method so each panel container will 
        /// allocate the presenter it needs, when it is first needed (on lazy loading)
        /// </summary>
        /// <param name="id">An identifier. It is recommented, but not mandatory, that the value should be related 
        /// to the panel container</param>
        /// <returns>An object of the type HMIPresenter</returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // A new presenter is created only when the base SketchViewPresenter is null; otherwise
            // the field is returned unchanged, which is null if it was never set here.
            // InitializePanel and ExecuteApplyAction use this field.
            if (SketchViewPresenter == null)
                _hmiPresenter = new HomePagePumpProtectionHMIPresenter(id, this);
            return _hmiPresenter;

        }

        /// <summary>
        /// This method is called on demand, to retrieve a reference for a specific, already created,
        /// presenter.
        /// </summary>
        /// <param name="id">An identifier. In this case, it is optional</param>
        /// <returns>An object of the type HMIPresenter</returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return _hmiPresenter;

        }

        /// <summary>
        /// This method will be called by the framework to build the layout for the panel container.
        /// It shows the protection overview and requests the initial values of the protection parameters.
        /// </summary>
        /// <param name="context">wildcard for context data</param>
        public override void BuildLayout(string context)
        {
            if (_layoutBuilt)
                return;

            _layoutBuilt = true;

            // InitializePanel calls _hmiPresenter without a null check, so CreateHMIPresenter must
            // have created it before the first build.
            InitializePanel();
            base.BuildLayout(context);
            // The whole panel, sub-panels included, is disabled when modification is not allowed.
            Enabled = AllowModification;
        }

        /// <summary>
        /// Destroys the layout of the panel container, removing any graphical controls that
        /// may have been created.
        /// </summary>
        public override void DestroyLayout()
        {
            _layoutBuilt = false;
            // The sub-panel is taken out of the container before its own layout is destroyed; the
            // reference itself is kept.
            if (_panelToShow != null)
            {
                pnlMainContainer.Controls.Remove(_panelToShow);
                _panelToShow.DestroyLayout();
            }
            base.DestroyLayout();
        }

        /// <summary>
        /// Unloads the graphical layout. This method is only called when the context is 
        /// being unloaded
        /// </summary>
        public override void Unload()
        {
            _layoutBuilt = false;
            // As in DestroyLayout, but the sub-panel is unloaded rather than only having its
            // layout destroyed.
            if (_panelToShow != null)
            {
                pnlMainContainer.Controls.Remove(_panelToShow);
                _panelToShow.Unload();
            }
            base.Unload();
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            // Invoke waits for the UI thread, so the caller returns only after Enabled has been
            // updated.
            if (InvokeRequired)
                Invoke((MethodInvoker)(() => SetAllowModificationValue(allowModification)));
            else
            {
                base.SetAllowModificationValue(allowModification);
                Enabled = AllowModification;
            }
        }

        public void SetActionButtonsVisiblity(bool isVisible)
        {
            // BeginInvoke queues the change and returns at once; the buttons change later on the
            // UI thread.
            if (InvokeRequired)
                BeginInvoke((MethodInvoker)(() => SetActionButtonsVisiblity(isVisible)));
            else
                ShowButtons(isVisible);
        }
        /// <summary>
        /// This method is called to notify this panel of property changes
        /// Here we must enable or disable the activate button according to the state of the apply action
        /// </summary>
        /// <param name="infoId">Id of the Info</param>
        /// <param name="newValue">The value, in this case a boolean</param>
        public void SetActionState(string infoId, object newValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetActionState(infoId, newValue)));
            }
            else
            {
                // Only "SetApplyActionState" is handled and other ids are ignored. The value must
                // be a boxed bool, or the cast throws.
                switch (infoId)
                {
                    case "SetApplyActionState":
                        bool isActivateBtnEnabled = (bool)newValue;
                        btnActivate.Enabled = isActivateBtnEnabled;
                        break;
                }
            }

        }

        public void SetControlValue(PumpProtectionInfo controlInfo)
        {
            // Calls made before the window handle exists are dropped rather than queued, because
            // BeginInvoke needs a handle; OnLoad replays the held parameters.
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetControlValue(controlInfo)));
                return;
            }

            // Any value whose text is not exactly "NO" counts as enabled; the comparison is
            // case-sensitive, so "no" also counts as enabled. Unknown codes are ignored, and Value
            // must not be null because ToString is called on it.
            switch (controlInfo.ParameterCode)
            {
                case "JETC":
                    // Example: JETC "NO" with JATC "YES" gives pbAntiJam_flag true; only both "NO"
                    // gives false.
                    _AntiJamAssignment1 = controlInfo.Value.ToString() != "NO";
                    pbAntiJam_flag = _AntiJamAssignment1 || _AntiJamAssignment2;
                    // Visibility follows _pbAntiJam rather than the new flag, and is set only
                    // while no sub-panel is shown.
                    if (_panelToShow == null)
                        pbAntiJam.Visible = _pbAntiJam;
                    break;
                case "JATC":
                    _AntiJamAssignment2 = controlInfo.Value.ToString() != "NO";
                    pbAntiJam_flag = _AntiJamAssignment1 || _AntiJamAssignment2;
                    if (_panelToShow == null)
                        pbAntiJam.Visible = _pbAntiJam;
                    break;
                case "PCPM":
                    pbCyclicStart_flag = controlInfo.Value.ToString() != "NO";
                    if (_panelToShow == null)
                        pbCyclicStart.Visible = _pbCyclicStart;
                    break;
                case "IPPM":
                    pbInletPressure_flag = controlInfo.Value.ToString() != "NO";
                    if (_panelToShow == null)
                        pbInletPressure.Visible = _pbInletPressure;
                    break;
                case "DRYM":
                    pbDryRun_flag = controlInfo.Value.ToString() != "NO";
                    if (_panelToShow == null)
                        pbDryRun.Visible = _pbDryRun;
                    break;
                case "THT":
                    pbThermal_flag = controlInfo.Value.ToString() != "NO";
                    if (_panelToShow == null)
                        pbThermal.Visible = _pbThermal;
                    break;
                case "OPPM":
                    pbOutletHigh_flag = controlInfo.Value.ToString() != "NO";
                    if (_panelToShow == null)
                        pbOutletHigh.Visible = _pbOutletHigh;
                    break;
                case "HFPM":
                    pbHighFlow_flag = controlInfo.Value.ToString() != "NO";
                    if (_panelToShow == null)
                        pbHighFlow.Visible = _pbHighFlow;
                    break;
                case "PLFM":
                    pbNoFlow_flag = controlInfo.Value.ToString() != "NO";
                    if (_panelToShow == null)
                        pbNoFlow.Visible = _pbNoFlow;
                    break;

            }
        }
        #endregion

        #region Button Events
        private void btnInletPressure_Click(object sender, EventArgs e)
        {
            // Each settings button opens its sub-panel by the name passed to GetPanel through
            // ShowPanel.
            ShowPanel("InletPressureProtectionPanel");
        }

        private void btnCyclicStart_Click(object sender, EventArgs e)
        {
            ShowPanel("V0_MenuPumpCyclingStartProtectionPanel");
        }

        private void btnAntiJam_Click(object sender, EventArgs e)
        {
            ShowPanel("V0_MenuAntiJamPanel");
        }
        #endregion

        #region Private methods
        private void InitializePanel()
        {
            // Show the overview before requesting parameters.
            VisibilityOfControls(true);
            _paramsList = new List<string>();
            // Codes come from the buttons' designer Tag values plus "JATC", which has no button.
            // The order is JETC, JATC, PCPM, IPPM, DRYM, THT, OPPM, HFPM, PLFM.
            _paramsList.Add(btnAntiJam.Tag.ToString());
            _paramsList.Add("JATC");
            _paramsList.Add(btnCyclicStart.Tag.ToString());
            _paramsList.Add(btnInletPressure.Tag.ToString());
            _paramsList.Add(btnDryRunning.Tag.ToString());
            _paramsList.Add(btnThermalProtection.Tag.ToString());
            _paramsList.Add(btnOutletHighLow.Tag.ToString());
            _paramsList.Add(btnHighFlow.Tag.ToString());
            _paramsList.Add(btnNoFlow.Tag.ToString());

            // The reply replaces _parameters. This method does not apply it to the controls, so
            // values reach them through SetControlValue or a later OnLoad.
            _parameters =  _hmiPresenter.SendPerformActionRequest("Initialize", _paramsList) as Dictionary<string, PumpProtectionInfo>;
        }

        private void ShowPanel(string panelName)
        {
            // The overview is hidden and the action area shown first, so if GetPanel finds nothing
            // by this name the overview stays hidden with only the action area visible.
            VisibilityOfControls(false);
            _panelToShow = GetPanel(panelName) as GUILibraryInterfaces.BaseClassContainer.PanelContainer;
            if (_panelToShow != null)
            {
                
                // Only SketchViewPump sub-panels get the PageCancelled handler and a layout build;
                // other PanelContainer types are docked without either.
                if ((_currentPanel = _panelToShow as SketchViewPump) != null)
                {
                    _currentPanel.PageCancelled += CurrentPanel_PageCancelled;
                    _currentPanel.BuildLayout("");
                }

                if (_hmiPresenter != null)
                {
                    //Check for FDT and Online
                    _isPs3Fdt = this._hmiPresenter.IsPS3FDT();
                    _isOnline = this._hmiPresenter.IsOnline();
                    // Reset and Activate appear only when both checks are true; otherwise only
                    // Home is shown.
                    ShowButtons(_isPs3Fdt && _isOnline);


                    //Set the state of the action buttons.
                    var actionsInitialState = _hmiPresenter.SendGetInfoRequest("GetInitialStateOfActions")
                        as Dictionary<GlobalActions, bool>;

                    // Both the Home and Apply entries set btnActivate. Apply is checked last, so
                    // when both are present its value wins; for example, Home true and Apply false
                    // leave Activate disabled.
                    if (actionsInitialState != null && actionsInitialState.ContainsKey(GlobalActions.Home))
                        btnActivate.Enabled = actionsInitialState[GlobalActions.Home];
                    if (actionsInitialState != null && actionsInitialState.ContainsKey(GlobalActions.Cancel))
                        btnReset.Enabled = actionsInitialState[GlobalActions.Cancel];
                    if (actionsInitialState != null && actionsInitialState.ContainsKey(GlobalActions.Apply))
                        btnActivate.Enabled = actionsInitialState[GlobalActions.Apply];
                }

                // Fill docking lets the sub-panel take the space of the hidden overview.
                _panelToShow.Dock = DockStyle.Fill;
                pnlMainContainer.Controls.Add(_panelToShow);
            }
        }

        private void CurrentPanel_PageCancelled(object sender, CancelEventArgs e)
        {
            // Restores the overview and hides the action area, then removes and destroys the
            // sub-panel as DestroyLayout does.
            VisibilityOfControls(true);
            if (_panelToShow != null)
            {
                pnlMainContainer.Controls.Remove(_panelToShow);
                _panelToShow.DestroyLayout();
            }
        }

        private void VisibilityOfControls(bool isVisible)
        {
            // The action area is always the opposite of the overview: visible only while a
            // sub-panel is shown.
            actionAreaPanel.Visible = !isVisible;
            lblProtectionActivated.Visible = isVisible;
            pictureBox2.Visible = isVisible;
            btnAntiJam.Visible = isVisible;
            btnOutletHighLow.Visible = isVisible;
            btnNoFlow.Visible = isVisible;
            btnInletPressure.Visible = isVisible;
            btnDryRunning.Visible = isVisible;
            btnCyclicStart.Visible = isVisible;
            btnThermalProtection.Visible = isVisible;
            btnHighFlow.Visible = isVisible;
            lblAntiJam.Visible = isVisible;
            lblThermalProtection.Visible = isVisible;
            lblCyclicStart.Visible = isVisible;
            lblDryRunning.Visible = isVisible;
            lblInletPressure.Visible = isVisible;
            lblNoFlow.Visible = isVisible;
            lblHighFlow.Visible = isVisible;
            lblOutletFlowProtection.Visible = isVisible;
            pictureBox1.Visible = isVisible;
            labelAntiJam.Visible = isVisible;
            panel2.Visible = isVisible;
            panel3.Visible = isVisible;
            panel4.Visible = isVisible;
            panel5.Visible = isVisible;
            if (isVisible)
            {
                // On return, each shield icon's visibility comes from its _pb field, so icons for
                // protections never applied stay hidden.
                pbCyclicStart.Visible = _pbCyclicStart;
                pbThermal.Visible = _pbThermal;
                pbAntiJam.Visible = _pbAntiJam;
                pbHighFlow.Visible = _pbHighFlow;
                pbOutletHigh.Visible = _pbOutletHigh;
                pbNoFlow.Visible = _pbNoFlow;
                pbInletPressure.Visible = _pbInletPressure;
                pbDryRun.Visible = _pbDryRun;

            }
            else
            {
                pbCyclicStart.Visible = false;
                pbThermal.Visible = false;
                pbAntiJam.Visible = false;
                pbHighFlow.Visible = false;
                pbOutletHigh.Visible = false;
                pbNoFlow.Visible = false;
                pbInletPressure.Visible = false;
                pbDryRun.Visible = false;
            }
        }

        #endregion

        #region Private events

        private void ActionButton_Click(object sender, EventArgs e)
        {
            var btn = sender as Button;
            // Does nothing unless the shown sub-panel is a SketchViewPump. Each branch ends by
            // calling PageCancelledMeth(false) on that panel, whose PageCancelled event is wired
            // to CurrentPanel_PageCancelled.
            if (btn != null && _currentPanel != null)
                if (btn.Name == "btnReset" && _panelToShow != null)
                {
                    // Cancel is sent to the presenter before the sub-panel is told to close.
                    ExecuteCancelAction();
                    _currentPanel.PageCancelledMeth(false);
                }
                else if (btn.Name == "btnActivate")
                {
                    ExecuteApplyAction();
                    _currentPanel.PageCancelledMeth(false);
                }

                else if (btn.Name == "btnHome")
                    _currentPanel.PageCancelledMeth(false);
        }

        private void ExecuteCancelAction()
        {
            // The presenter receives the action through ExecuteAction; the field keeps the last
            // one sent.
            _globalAction = GlobalActions.Cancel;
            _hmiPresenter.ExecuteAction(_globalAction);
        }

        private void ExecuteApplyAction()
        {
            //This is to enable or disable dashboard panel heading icon based on the condition (Shield Enable Disable).
            if (_panelToShow is PumpPressure)
            {
                // Only the branch matching the shown sub-panel's type runs. The image uses the
                // flag last reported by SetControlValue, so OPPM last seen as "NO" gives
                // Shield_NotActive, while any other value gives ShieldIcon. Setting _pbOutletHigh
                // lets the icon appear once the overview returns.
                pbOutletHigh.Image = pbOutletHigh_flag ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbOutletHigh = true;
            }
            else if (_panelToShow is PumpHighFlow.PumpHighFlow)
            {
                pbHighFlow.Image = pbHighFlow_flag ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbHighFlow = true;
            }
            else if (_panelToShow is NoFlowPanel)
            {
                pbNoFlow.Image = (pbNoFlow_flag) ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbNoFlow = true;
            }
            else if (_panelToShow is InletPressureProtection.InletPressureProtectionPanel)
            {
                pbInletPressure.Image = (pbInletPressure_flag ) ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbInletPressure = true;
            }
            else if (_panelToShow is DryRunning.DryRunningPanel)
            {
                pbDryRun.Image = (pbDryRun_flag) ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbDryRun = true;
            }
            else if (_panelToShow is AntiJam.AntiJamHmiPanel)
            {
                pbAntiJam.Image = (pbAntiJam_flag) ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbAntiJam = true;
            }
            else if (_panelToShow is ThermalMonitoring.ThermalMonitoringUC)
            {
                pbThermal.Image = (pbThermal_flag) ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbThermal = true;
            }
            else if (_panelToShow is PumpCyclingStartProtection.PumpCyclingStartProtectionHmiPanel)
            {
                pbCyclicStart.Image = (pbCyclicStart_flag) ? Resources.ShieldIcon : Resources.Shield_NotActive;
                _pbCyclicStart = true;
            }
                
            // Runs even when no branch above matched, so Apply reaches the presenter for any
            // sub-panel type.
            _globalAction = GlobalActions.Apply;
            _hmiPresenter.ExecuteAction(_globalAction);
        }

        private void ShowButtons(bool val)
        {
            // Home is visible exactly when Reset and Activate are hidden.
            btnHome.Visible = !val;
            btnReset.Visible = val;
            btnActivate.Visible = val;
        }

        private void btnThermalProtection_Click(object sender, EventArgs e)
        {
            ShowPanel("ThermalMonitoringUC");
        }

        private void btnOutletHighLow_Click(object sender, EventArgs e)
        {
            ShowPanel("PumpPressure");
        }

        private void btnHighFlow_Click(object sender, EventArgs e)
        {
            ShowPanel("PumpHighFlow");
        }

        private void btnDryRunning_Click(object sender, EventArgs e)
        {
            ShowPanel("DryRunningUC");
        }

        private void btnNoFlow_Click(object sender, EventArgs e)
        {
            ShowPanel("NoFlowUC");
        }

        #endregion

    }
}

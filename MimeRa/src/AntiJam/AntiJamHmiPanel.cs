/*
 * Hosts the anti-jam parameter editors and keeps their enabled state and visibility in step with
 * the values the base sketch view pushes in. BuildLayout registers the designer's parameter
 * controls with the base class, selects the custom cycle option and places the
 * "CustomAntiJamPanel" sub-panel into flowLayoutPanelSymmetric. SetControlValue, marshalled to the
 * UI thread, derives two flags from the JETC and JATC codes, and their OR enables or disables
 * every protection control through ActivateControlsForProtection. The JATC code also chooses which
 * trigger sub-panel is shown. The cycle radio buttons swap which sub-panel is hosted, and
 * DestroyLayout and Unload clear the hosts before releasing both sub-panels.
 */
using System;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces.BaseClassContainer;
using MimeRa.PumpProtection;

namespace MimeRa.AntiJam
{
    /// <summary>
    /// GUI implementation regarding Anti-jam panel
    /// </summary>
    public partial class AntiJamHmiPanel : SketchViewPump
    {
        /// <summary>
        /// Sub-panels fetched by name through GetPanel; at most one of them is placed in
        /// flowLayoutPanelSymmetric at a time, and either may stay null if no panel of that name
        /// and type is found.
        /// </summary>
        private PanelContainer _symmetricAntiJamPanel;
        private PanelContainer _customAntiJamPanel;
        /// <summary>
        /// _active1 comes from the JETC code, _active2 from the JATC code, and _active is their OR;
        /// it gates the protection controls.
        /// </summary>
        private bool _active1, _active2, _active;
        /// <summary>
        /// Last JATC code seen; ShowDepencyParamsOfJatc reads it to decide which trigger panel to
        /// show.
        /// </summary>
        private string _paramJatcValue;
        
        /// <summary>Creates a new instance of AntiJamHmiPanel class.</summary>
        public AntiJamHmiPanel()
        {
            InitializeComponent();               
            panelId = "V0_MenuAntiJamPanel";
            toolTipAntiJam.SetToolTip(lblAutomaticTrigger, MimeRa.Properties.Resources.TOOLTIP_JATC);
            // Both flags are still false here, so _active starts false until SetControlValue
            // receives JETC or JATC.
            _active = _active1 || _active2;
        }

        /// <summary>
        /// Builds this widget. 
        /// </summary>
        /// <param name="context">isAllWidgets -> build all widgets/widget belongs to widget identifier</param>
        public override void BuildLayout(string context)
        {
            SetApplyDiscardMode();
            isTooltipNeeded = true;
                        
            // Once layoutBuilt is true, the event handlers are not bound again, while the sketch
            // view control list below is repopulated on every call.
            if (!layoutBuilt)            
            {
                base.BindEventHanders(Controls);
            }
                      
            base.PopulateSketchViewControlsList(Controls);
            if (!layoutBuilt)
            {
                base.BuildLayout(context);
            }
            // Setting Checked raises rdobtn_CheckedChanged. On the first build both sub-panels are
            // still null, so the handler does nothing; the steps below load the custom panel
            // unconditionally.
            rdoSymmetricCycle.Checked = false;
            rdoCustomCycle.Checked = true;
            flowLayoutPanelSymmetric.Controls.Clear();
            if (_symmetricAntiJamPanel != null)
            {
                _symmetricAntiJamPanel.DestroyLayout();
            }
            // The "as" cast yields null if the panel is missing or is not a PanelContainer; the
            // null check then leaves the host empty.
            _customAntiJamPanel = GetPanel("CustomAntiJamPanel") as PanelContainer;

            if (_customAntiJamPanel != null)
            {
                _customAntiJamPanel.BuildLayout("");
                flowLayoutPanelSymmetric.Controls.Add(_customAntiJamPanel);
                // Index 0 makes the sub-panel the first child in the flow order.
                flowLayoutPanelSymmetric.Controls.SetChildIndex(_customAntiJamPanel, 0);
            }
            // Both cycle variants are hosted in flowLayoutPanelSymmetric, so flowLayoutPanelCustom
            // stays hidden.
            flowLayoutPanelSymmetric.Visible = true;
            flowLayoutPanelCustom.Visible = false;
            btnPortSettings.Visible = false;
        }
        
        /// <summary>
        /// This function is Destroy Layout.
        /// </summary>
        public override void DestroyLayout()
        {
            // Hosts are emptied before the sub-panels are destroyed, so no destroyed panel remains
            // parented here; the base teardown runs last.
            flowLayoutPanelSymmetric.Controls.Clear();
            flowLayoutPanelCustom.Controls.Clear();
            if (_symmetricAntiJamPanel != null)
            {
                _symmetricAntiJamPanel.DestroyLayout();
            }
            if (_customAntiJamPanel != null)
            {
                _customAntiJamPanel.DestroyLayout();
            }
            base.DestroyLayout();
        }

        /// <summary>
        /// Performs actions in case of unloading a widget
        /// <remarks>Called when unloading widget</remarks>
        /// </summary>
        public override void Unload()
        {
            // Same ordering as DestroyLayout: detach the sub-panels from the hosts, unload each
            // one, then unload the base.
            flowLayoutPanelSymmetric.Controls.Clear();
            flowLayoutPanelCustom.Controls.Clear();
            if (_symmetricAntiJamPanel != null)
            {
                _symmetricAntiJamPanel.Unload();
            }
            if (_customAntiJamPanel != null)
            {
                _customAntiJamPanel.Unload();
            }
            base.Unload();
        }

        /// <summary>
        /// This function is used to get HMIPresenter.
        /// </summary>
        /// <param name="id">widget identifier</param>
        /// <returns>HMIPresenter</returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // Creates the presenter on the first call and returns the cached instance afterwards,
            // whatever id is passed later.
            return hmiPresenter ?? (hmiPresenter = new AntiJamHmiPresenter(id, this));
        }

        /// <summary>
        /// This function is used to get HMIPresenter.
        /// </summary>
        /// <param name="id">widget identifier</param>
        /// <returns>HMIPresenter</returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            // Returns only what CreateHMIPresenter cached; it never creates a presenter itself.
            return hmiPresenter;
        }
        
        /// <summary>
        /// Populated with certain control information
        /// </summary>
        /// <param name="controlInfo">object of certain control</param>
        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            if (controlInfo == null) 
                return;
            
            if (InvokeRequired)
            {
                // BeginInvoke queues the call on the UI thread and returns at once, so the caller
                // continues before the value is applied.
                BeginInvoke(new MethodInvoker(() => SetControlValue(controlInfo)));
                return;
            }

            // The base applies the value first; the dependency logic below runs only once the
            // window handle exists and the value is non-null.
            base.SetControlValue(controlInfo);
             
            if (IsHandleCreated)
            {
                if (controlInfo.Value != null)
                {
                    if (string.Equals(controlInfo.Id, jetcSketchViewUserControl.Name))
                    {
                        // The displayed value is mapped back to its enumeration code. Only the
                        // code "NO" clears the flag; any other code, including an unmatched one,
                        // sets it. Example: JETC "NO" with JATC "TIME" still gives _active true.
                        if (string.Equals(GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString()), "NO"))
                        {
                            _active1 = false;
                        }
                        else
                        {
                            _active1 = true;
                        }
                        _active = _active1 || _active2;
                        ActivateControlsForProtection(_active);
                        // Returning here keeps a JETC update from reaching the sequence-control
                        // branch below.
                        return;
                    }
                    
                    if (string.Equals(controlInfo.Id, jatcSketchViewUserControl.Name))
                    {
                        string paravalue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        // TIME enables only the time-to-trigger editor, TORQUE enables the torque
                        // level and delay editors, and any other code disables all three.
                        if (string.Equals(paravalue, "TIME"))
                        {
                            jtctSketchViewUserControl.ValueControlEnabled = true;
                            jtclSketchViewUserControl.ValueControlEnabled = false;
                            jtcdSketchViewUserControl.ValueControlEnabled = false;
                        }
                        else if (string.Equals(paravalue, "TORQUE"))
                        {
                            jtclSketchViewUserControl.ValueControlEnabled = true;
                            jtcdSketchViewUserControl.ValueControlEnabled = true;
                            jtctSketchViewUserControl.ValueControlEnabled = false;
                        }
                        else
                        {
                            jtctSketchViewUserControl.ValueControlEnabled = false;
                            jtclSketchViewUserControl.ValueControlEnabled = false;
                            jtcdSketchViewUserControl.ValueControlEnabled = false;
                        }
                        _paramJatcValue = paravalue;
                        // The stored code also decides which trigger panel is visible, separately
                        // from which editors are enabled.
                        ShowDepencyParamsOfJatc();
                        if (string.Equals(paravalue, "NO"))
                        {
                            _active2 = false;
                        }
                        else
                        {
                            _active2 = true;
                        }
                        _active = _active1 || _active2;
                        ActivateControlsForProtection(_active);
                        return;
                    }
                    
                    // Whenever one of the four sequence parameters receives a value, the current
                    // _active state is applied again to all four, so a new value does not change
                    // which of them accept input.
                    if (string.Equals(controlInfo.Id, jnbcSketchViewUserControl.Name) || string.Equals(controlInfo.Id, jamnSketchViewUserControl.Name) || string.Equals(controlInfo.Id, jamtSketchViewUserControl.Name) || string.Equals(controlInfo.Id, jambSketchViewUserControl.Name))
                    {
                        jnbcSketchViewUserControl.ValueControlEnabled = _active;
                        jamnSketchViewUserControl.ValueControlEnabled = _active;
                        jamtSketchViewUserControl.ValueControlEnabled = _active;
                        jambSketchViewUserControl.ValueControlEnabled = _active;
                    }
                }
            }
        }

        /// <summary>
        /// Activate and dispercte controls for protection parameters
        /// </summary>
        /// <param name="enable">boolean true: Enable, false: Disable</param>
        private void ActivateControlsForProtection(bool enable)
        {
            // Applies one state to the seven parameter editors, both cycle radio buttons and both
            // hosts, so a disabled state also disables the hosted sub-panel.
            jambSketchViewUserControl.ValueControlEnabled = enable;
            jamtSketchViewUserControl.ValueControlEnabled = enable;
            jamnSketchViewUserControl.ValueControlEnabled = enable;
            jnbcSketchViewUserControl.ValueControlEnabled = enable;
            jtcdSketchViewUserControl.ValueControlEnabled = enable;
            jtclSketchViewUserControl.ValueControlEnabled = enable;
            jtctSketchViewUserControl.ValueControlEnabled = enable;

            rdoSymmetricCycle.Enabled = enable;
            rdoCustomCycle.Enabled = enable;
            flowLayoutPanelCustom.Enabled = enable;
            flowLayoutPanelSymmetric.Enabled = enable;
        }

        /// <summary>
        /// This function handles the event when the state of a radio button is changed.
        /// </summary>
        /// <param name="sender">form triggered Radio button.</param>
        /// <param name="e">EventArgs.</param>
        private void rdobtn_CheckedChanged(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(()=>rdobtn_CheckedChanged(sender, e)));
                return;
            }
            RadioButton radio = sender as RadioButton;
            // Nothing happens until BuildLayout or an earlier switch has fetched at least one
            // sub-panel.
            if (_customAntiJamPanel != null || _symmetricAntiJamPanel != null)
            {
                if (radio != null)
                {
                    // CheckedChanged fires for the button being cleared as well as the one being
                    // set; only the newly checked button passes this test.
                    if (radio.Name == "rdoSymmetricCycle" && radio.Checked)
                    {
                        flowLayoutPanelSymmetric.Controls.Clear();
                        if (_customAntiJamPanel != null)
                        {
                            _customAntiJamPanel.DestroyLayout();
                        }
                        // The symmetric variant is also placed into flowLayoutPanelSymmetric,
                        // replacing the custom panel destroyed just above.
                        _symmetricAntiJamPanel = GetPanel("SymmetricAntiJamPanel") as PanelContainer;

                        if (_symmetricAntiJamPanel != null)
                        {
                            _symmetricAntiJamPanel.BuildLayout(""); 
                            flowLayoutPanelSymmetric.Controls.Add(_symmetricAntiJamPanel);
                            flowLayoutPanelSymmetric.Controls.SetChildIndex(_symmetricAntiJamPanel, 0);
                        }
                    }
                    else if(radio.Name == "rdoCustomCycle" && radio.Checked)
                    {
                        flowLayoutPanelSymmetric.Controls.Clear();
                        if (_symmetricAntiJamPanel != null)
                        {
                            _symmetricAntiJamPanel.DestroyLayout();
                        }
                        _customAntiJamPanel = GetPanel("CustomAntiJamPanel") as PanelContainer;

                        if (_customAntiJamPanel != null)
                        {
                            _customAntiJamPanel.BuildLayout(""); 
                            flowLayoutPanelSymmetric.Controls.Add(_customAntiJamPanel);
                            flowLayoutPanelSymmetric.Controls.SetChildIndex(_customAntiJamPanel, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Display only depencdency parameter of JATC
        /// </summary>
        private void ShowDepencyParamsOfJatc()
        {
            // TIME shows the time panel, TORQUE shows the torque panel, and any other code,
            // including NO or null, hides both.
            if (string.Equals(_paramJatcValue, "TIME"))
            {
                pnlAutoTriggerTime.Visible = true;
                pnlAutoTrigTorque.Visible = false;
            }
            else if (string.Equals(_paramJatcValue, "TORQUE"))
            {
                pnlAutoTriggerTime.Visible = false;
                pnlAutoTrigTorque.Visible = true;
            }
            else
            {
                pnlAutoTriggerTime.Visible = false;
                pnlAutoTrigTorque.Visible = false;
            }
        }
    }
}

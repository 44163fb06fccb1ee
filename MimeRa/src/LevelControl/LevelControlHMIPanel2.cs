/*
 * Shows a level-control and multi-pump setup as sketch-view controls spread over two tabs, and
 * keeps radio buttons, child order, visibility, images and enabled state in step with parameter
 * values pushed into the panel. SetControlValue is the main path: it moves the call onto the UI
 * thread, lets the base class apply the value, then picks a branch by control id. Each branch
 * turns the raw value into an enumeration code, keeps it in a field and redraws the parts that
 * depend on it. Because the fields keep the last code seen, a later update can combine several
 * parameters. BuildLayout reports the level-control status as true through the presenter, and
 * DestroyLayout reports it back as false. Validation of the sensor and FS1A controls can prompt
 * the user or show the FS1A configure button.
 */
namespace MimeRa.LevelControl
{
    #region Namespace Imports

    using CommonDtmPanels.Common;
    using CommonDtmShared.Common;
    using DD.FM;
    using GUILibraryInterfaces.UIPresenter;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    #endregion

    public partial class LevelControlHMIPanel2 : SketchViewCommonPanel
    {
        /// <summary>
        /// Last decoded enumeration codes and parsed numbers from SetControlValue. They persist
        /// between calls so that one parameter's branch can use another parameter's latest value;
        /// each stays null or 0 until its own update arrives.
        /// </summary>
        private string _mplaParamValue;
        private string _lcmParamValue;
        private string _lcntParamValue;
        /// <summary>
        /// The ushort fields are filled by UInt16.TryParse, so a value that is not a whole number
        /// from 0 to 65535 leaves the field at 0 and does not throw.
        /// </summary>
        private ushort _mppnParamValue;
        private ushort _mpgnParamValue;
        private ushort _lcpnParamValue;
        private string _mpsaPramValue;
        private string _lcstPramValue;
        private string _mpdtParamValue;
        private string _mppcParamValue;
        /// <summary>
        /// Read once from the presenter on the first BuildLayout, then overwritten whenever an
        /// update with id "MultiLinkEnabled" arrives.
        /// </summary>
        private bool multiLinkEnabled;

        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPageArchitecture;
        private Label label2;
        private SketchviewUserControl mpsaSketchViewUserControl;
        private GroupBox groupBox2;
        private FlowLayoutPanel flowpnlPumps;
        private Label lblPump1;
        private SketchviewUserControl mpo1SketchViewUserControl;
        private SketchviewUserControl mpi1SketchViewUserControl;
        private Label lblPump2;
        private SketchviewUserControl mpo2SketchViewUserControl;
        private SketchviewUserControl mpi2SketchViewUserControl;
        private Label lblPump3;
        private SketchviewUserControl mpo3SketchViewUserControl;
        private SketchviewUserControl mpi3SketchViewUserControl;
        private Label lblPump4;
        private SketchviewUserControl mpo4SketchViewUserControl;
        private SketchviewUserControl mpi4SketchViewUserControl;
        private Label lblPump5;
        private SketchviewUserControl mpo5SketchViewUserControl;
        private SketchviewUserControl mpi5SketchViewUserControl;
        private Label lblPump6;
        private SketchviewUserControl mpo6SketchViewUserControl;
        private SketchviewUserControl mpi6SketchViewUserControl;
        private GroupBox groupBox1;
        private Label label12;
        private Label label9;
        private Panel panelHelpCycling;
        private Label label13;
        private Label labelLeadPump;
        private SketchviewUserControl mpidSketchViewUserControl;
        private SketchviewUserControl mppcSketchViewUserControl;
        private Panel pnlLeadPumpAlternation;
        private ToolTip toolTip1;
        private TabPage tabPageControlSettings;
        private GroupBox groupBoxLevelControlMode;
        private Panel pnlLevelControlMode;
        private RadioButton rdoMode_Empty;
        private RadioButton rdoMode_Fill;
        private RadioButton rdoMode_No;
        private GroupBox groupBoxControl;
        private Label label19;
        private Panel panel7;
        private GroupBox groupBoxPumpLevel;
        private Label label16;
        private Label label1;
        private Label label17;
        private GroupBox groupBoxSensor;
        private Panel pnlSensorType;
        private RadioButton rdoSensor_Switch;
        private RadioButton rdoSensor_Pressure;
        private RadioButton rdoSensor_Level;
        private SketchviewUserControl lcmSketchViewUserControl;
        private SketchviewUserControl lcntSketchViewUserControl;
        private Panel panelPumpLvlSettings;
        private Label lblPumpSet1;
        private Label lblPumpSet2;
        private Label lblPumpSet3;
        private Label lblPumpSet4;
        private Label lblPumpSet5;
        private Label lblPumpSet6;
        private SketchviewUserControl lrl1SketchViewUserControl;
        private SketchviewUserControl lrl6SketchViewUserControl;
        private SketchviewUserControl lrl5SketchViewUserControl;
        private SketchviewUserControl lrl4SketchViewUserControl;
        private SketchviewUserControl lrl3SketchViewUserControl;
        private SketchviewUserControl lrl2SketchViewUserControl;
        private SketchviewUserControl lpl1SketchViewUserControl;
        private SketchviewUserControl lhl1SketchViewUserControl;
        private SketchviewUserControl lpl6SketchViewUserControl;
        private SketchviewUserControl lpl5SketchViewUserControl;
        private SketchviewUserControl lpl4SketchViewUserControl;
        private SketchviewUserControl lpl3SketchViewUserControl;
        private SketchviewUserControl lhl2SketchViewUserControl;
        private SketchviewUserControl lpl2SketchViewUserControl;
        private SketchviewUserControl lhl6SketchViewUserControl;
        private SketchviewUserControl lhl5SketchViewUserControl;
        private SketchviewUserControl lhl4SketchViewUserControl;
        private SketchviewUserControl lhl3SketchViewUserControl;
        private FlowLayoutPanel flowLayoutPanelParent;
        private GroupBox groupBoxSwitch;
        private SketchviewUserControl lcstSketchViewUserControl;
        private SketchviewUserControl lcrxSketchViewUserControl;
        private SketchviewUserControl lcw1SketchViewUserControl;
        private SketchviewUserControl lcw4SketchViewUserControl;
        private SketchviewUserControl lcw3SketchViewUserControl;
        private SketchviewUserControl lcw2SketchViewUserControl;
        private SketchviewUserControl lcwhSketchViewUserControl;
        private SketchviewUserControl lcwlSketchViewUserControl;
        private SketchviewUserControl lcw6SketchViewUserControl;
        private SketchviewUserControl lcw5SketchViewUserControl;
        private SketchviewUserControl lcsaSketchViewUserControl;
        private SketchviewUserControl apptSketchViewUserControl;
        private Panel pnlSensorTypeSelect;
        private FlowLayoutPanel flowLayoutPanelControl;
        private Panel lcstPanel;
        private SketchviewUserControl lclsSketchSiewUserControl;
        private FlowLayoutPanel flowLayoutPanelSwitch;
        private FlowLayoutPanel flowLayoutPanelPumpLevel;
        private Panel panellevelHeading;
        private LinkLabel linkLabel1;
        private SketchviewUserControl mplaSketchViewUserControl;
        private Panel panelLeadPumpInfo;
        private Label lblLeadPumpSequence;
        private ComboBox cboLeadPumpOption;
        private SketchviewUserControl mppnSketchViewUserControl;
        private SketchviewUserControl mpgnSketchViewUserControl;
        private SketchviewUserControl mpdtSketchViewUserControl;
        private SketchviewUserControl mgidSketchViewUserControl;
        private FlowLayoutPanel flowLayoutPanelsettingsBase;
        private Panel panelLabels;
        private GroupBox groupBoxError;
        private SketchviewUserControl lcfbSketchViewUserControl;
        private PictureBox lcmPicPencil;
        private PictureBox lcmModifiedFS;
        private PictureBox lcntPicPencil;
        private PictureBox lcntModifiedFS;
        private Label label4;
        private Label label3;
        private SketchviewUserControl mpcpSketchviewUserControl;
        private SketchviewUserControl mpmdSketchviewUserControl;
        private SketchviewUserControl mltosketchviewUserControl;
        private SketchviewUserControl mpdbsketchviewUserControl;
        private FlowLayoutPanel panel3;
        private Panel mpidPanel;
        private Panel mplaPanel;
        private FlowLayoutPanel flowLayoutPanel1;
        private Panel mppcPanel;
        private Panel mpfbPanel;
        private SketchviewUserControl mpfbSketchViewUserControl;
        private Panel panelHelpFault;
        private Panel mdlbPanel;
        private Label label5;
        private SketchviewUserControl mdlbSketchviewUserControl;
        private Panel panelMDLB;
        private Panel mpid2Panel;
        private Label label6;
        private SketchviewUserControl mpid2SketchviewUserControl;
        private SketchviewUserControl mpmaSketchviewUserControl;
        private SketchviewUserControl mpmeSketchviewUserControl;
        private SketchviewUserControl mppdSketchviewUserControl3;
        private Panel lcrxPanel;
        private Panel panel2;
        private SketchviewUserControl lcpmSketchViewUserControl;
        private SketchviewUserControl lcpnSketchviewUserControl;
        private Panel panel4;
        private GroupBox groupBox3;
        private Button button1;
        private SketchviewUserControl FS1ASketchviewUserControl;
        private SketchviewUserControl LCDTSketchviewUserControl;
        private SketchviewUserControl lcpnSketchSiewUserControl;
        private Panel panel5;
        private Panel panel6;
        private Panel mpcpPanel;
        private Button btnConfigureFS1A;
        private Panel pnlHydraulicSystemCharacteristic;
        private Label lblHydraulicSystemCharacteristic;
        private SketchviewUserControl lclfSketchViewUserControl;
        private SketchviewUserControl lcdkSketchviewUserControl;
        private SketchviewUserControl lcdjSketchviewUserControl;
        private SketchviewUserControl lctjSketchviewUserControl;
        private Panel pnlDisturbanceFlowEstimator;
        private Label lblDisturbanceFlowEstimator;
        private SketchviewUserControl lcvfSketchViewControl;
        private SketchviewUserControl lcnbSketchViewControl;
        private SketchviewUserControl lcqfSketchViewControl;
        private Panel pnlPiRegulatoronDisturbanceFlow;
        private Label lblPiRegulatoronDisturbanceFlow;
        private SketchviewUserControl lctiSketchviewUserControl;
        private SketchviewUserControl lcdfSketchviewUserControl;
        private SketchviewUserControl LCQGSketchviewUserControl;
        private SketchviewUserControl lckpSketchviewUserControl;
        private SketchviewUserControl LCQTsketchviewUserControl;
        private SketchviewUserControl lctkSketchviewUserControl;
        private SketchviewUserControl LCTVSketchviewUserControl;

        private int extraSpace = 26;

        public LevelControlHMIPanel2()
        {
            // The designer controls must exist before the tooltips and event handlers below can be
            // attached to them.
            InitializeComponent();
            toolTip1.SetToolTip(
                this.panelHelpCycling, MimeRa.Properties.Resources.ToolTip_MultiPumpCycling);
            toolTip1.SetToolTip(
                this.panelHelpFault, MimeRa.Properties.Resources.ToolTip_MultiPumpFault);
            // The fault help panel and the MDLB help panel share one tooltip text resource.
            toolTip1.SetToolTip(
                this.panelMDLB, MimeRa.Properties.Resources.ToolTip_MultiPumpFault);
            // Every level-control mode and sensor-type radio button shares one Enter handler.
            this.rdoSensor_Level.Enter += this.OnRadioCtrlEnter;
            this.rdoSensor_Pressure.Enter += this.OnRadioCtrlEnter;
            this.rdoSensor_Switch.Enter += this.OnRadioCtrlEnter;
            this.rdoMode_Empty.Enter += this.OnRadioCtrlEnter;
            this.rdoMode_Fill.Enter += this.OnRadioCtrlEnter;
            this.rdoMode_No.Enter += this.OnRadioCtrlEnter;
            // Runs before any value has arrived, so the configure button starts hidden whenever
            // the FS1A control is not visible at construction.
            UpdateBtnFS1AVisibility();
            this.lcsaSketchViewUserControl.Validated += this.LcsaSketchViewUserControl_Validated;
            this.FS1ASketchviewUserControl.Validated += Fs1aSketchviewUserControl_Validated;
        }

        /// <summary>
        /// Can only hide the FS1A configure button, never show it; UpdateFS1AConfigureControlStatus
        /// is what makes it visible.
        /// </summary>
        private void UpdateBtnFS1AVisibility()
        {
            if (!this.FS1ASketchviewUserControl.Visible)
            {
                this.btnConfigureFS1A.Visible = false;
            }
        }

        /// <summary>
        /// After the user edits FS1A, the button is re-evaluated through the literal parameter id
        /// "FS1A". The pushed-value path in SetControlValue uses controlInfo.ParameterCode instead.
        /// </summary>
        private void Fs1aSketchviewUserControl_Validated(object sender, EventArgs e)
        {
            UpdateFs1AButtonStatus("FS1A");
        }

        /// <summary>
        /// Shows the configure button only when the FS1A control is visible and its current code is
        /// neither "NO" nor "SLSF". For example, a code of "SLSF" hides it and any other code shows
        /// it. A hidden FS1A control always hides the button, whatever the value.
        /// </summary>
        private void UpdateFs1AButtonStatus(string parameterId)
        {
            if (FS1ASketchviewUserControl.Visible)
            {
                var fs1AValue = GetCurrentValue(parameterId);
                var fs1AParameterValue = GetCodeOfEnumeration(parameterId, fs1AValue);
                // The literals come first in these comparisons, so a null code matches neither one
                // and the button is shown.
                if ("NO".Equals(fs1AParameterValue) || "SLSF".Equals(fs1AParameterValue))
                {
                    UpdateFS1AConfigureControlStatus(false);
                }
                else
                {
                    UpdateFS1AConfigureControlStatus(true);
                }
            }
            else
            {
                btnConfigureFS1A.Visible = false;
            }
        }

        private void UpdateFS1AConfigureControlStatus(bool isVisible)
        {
            // The caption is rebuilt on every status change, even when the button ends up hidden.
            // It is the Configure resource followed by the control's current value text, or the
            // resource alone when the value is null.
            btnConfigureFS1A.Text = Properties.Resources.Configure + FS1ASketchviewUserControl.Value?.ToString();
            btnConfigureFS1A.Visible = isVisible;
        }

        /// <summary>
        /// Shows or hides, all together, the FS1A, LCTV, LCQG, LCQT, LCDT, lcdj and lcdk controls
        /// and the three headed panels. The only caller passes whether the LCST code equals "adv",
        /// ignoring case.
        /// </summary>
        private void SetLCSTDependantParameterVisibility(bool equals)
        {
            this.lcdjSketchviewUserControl.Visible = equals;
            this.lcdkSketchviewUserControl.Visible = equals;
            // Hiding FS1A here does not touch btnConfigureFS1A directly; the button only follows
            // once UpdateFs1AButtonStatus runs again.
            this.FS1ASketchviewUserControl.Visible = equals;
            this.LCTVSketchviewUserControl.Visible = equals;
            this.LCQGSketchviewUserControl.Visible = equals;
            this.LCQTsketchviewUserControl.Visible = equals;
            this.LCDTSketchviewUserControl.Visible = equals;
            this.pnlDisturbanceFlowEstimator.Visible = equals;
            this.pnlHydraulicSystemCharacteristic.Visible = equals;
            this.pnlPiRegulatoronDisturbanceFlow.Visible = equals;
        }

        private void LcsaSketchViewUserControl_Validated(object sender, EventArgs e)
        {
            // Turns the displayed value into its enumeration code through the control's linked
            // parameter name, so the check below compares codes and not display text.
            var sensorValue = GetCodeOfEnumeration(
                lcsaSketchViewUserControl.LinkedParameterName,
                lcsaSketchViewUserControl.Value.ToString());

            // The prompt appears for any sensor code except "NO". On a Yes it opens
            // the parameter tab and then the pump function node, in that order.
            if (!"NO".Equals(sensorValue))
            {
                // A synchronous presenter request that shows a Yes/No question box and returns the
                // button the user chose.
                var response = hmiPresenter.SendPerformActionRequest("DisplayInformationMessageWithButtons", new object[] { "Sensor", new List<string> { "Configure sensor parameter?" }, MsgStyle.MsgQuestion, MsgBt.MsgYesNo });
                // The type test comes before the unboxing cast, so a null or non-MsgBt response
                // counts as "not Yes" and does not throw.
                if ((response is MsgBt) && ((MsgBt)response == MsgBt.Yes))
                {
                    hmiPresenter.SendPerformActionRequest("ActivateParameterTab", null);
                    hmiPresenter.SendPerformActionRequest("ActivatePumpFunctionNode", null);
                }
            }
        }

        public override void BuildLayout(string context)
        {
            // Linking names, binding handlers, reporting status and reading MultiLinkEnabled are
            // done only while layoutBuilt is false, so they do not repeat when the layout is
            // rebuilt.
            if (!this.layoutBuilt)
            {
                this.BindLinkedParameterNames(this.Controls);
                this.BindEventHanders(this.Controls);
                this.hmiPresenter.SendSetInfoRequest("SetLevelControlStatus", true);

                // The presenter must be an HMIPresenter and GetInfo must return a boxed bool, or
                // these casts throw.
                this.multiLinkEnabled = (bool)((HMIPresenter)this.hmiPresenter).GetInfo("MultiLinkEnabled");
            }

            // Runs on every call, built or not, so the list of sketch-view controls is collected
            // again each time.
            this.PopulateSketchViewControlsList(this.Controls);

            // Checks the same flag a second time. The base BuildLayout and the tooltip flag are
            // applied only on a first build, after the control list above has been filled.
            if (!this.layoutBuilt)
            {
                base.BuildLayout(context);
                this.isTooltipNeeded = true;
            }
        }

        /// <summary>
        /// Switches modifiability for the whole panel. The base state is set first, then every
        /// top-level control is enabled or disabled.
        /// </summary>
        protected override void SetAllowModificationValueLocal(bool allowModification)
        {
            base.SetAllowModificationValueLocal(allowModification);

            foreach (Control ctrl in this.Controls)
            {
                // Changes only direct children; nested controls follow their parent's Enabled
                // state.
                ctrl.Enabled = allowModification;
            }

            // Forced on after the loop so that the link and tab switching stay usable when
            // modification is off. The two tab pages then carry the allowModification state
            // themselves.
            this.linkLabel1.Enabled = true;
            this.tabControl1.Enabled = true;
            this.tabPageArchitecture.Enabled = allowModification;
            this.tabPageControlSettings.Enabled = allowModification;
        }

        public override void DestroyLayout()
        {
            // Sends the false status only when a layout was built, matching the true sent in
            // BuildLayout. It runs before base.DestroyLayout, which may change layoutBuilt.
            if (this.layoutBuilt)
            {
                this.hmiPresenter.SendSetInfoRequest("SetLevelControlStatus", false);
            }

            base.DestroyLayout();
        }

        /// <summary>
        /// Applies one pushed parameter value to the panel. A call from another thread is re-posted
        /// with BeginInvoke and returns at once, so the real work always runs on the UI thread,
        /// asynchronously for the caller.
        /// </summary>
        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)(() => { this.SetControlValue(controlInfo); }));
                return;
            }

            // The base class applies the value first. The branches below only add panel-specific
            // effects and only run when the handle exists and both the info and its value are
            // non-null.
            base.SetControlValue(controlInfo);
            if (this.IsHandleCreated && controlInfo != null && controlInfo.Value != null)
            {
                if ("MultiLinkEnabled".Equals(controlInfo.Id))
                {
                    // This is an unboxing cast, so a MultiLinkEnabled update must carry a boxed
                    // bool.
                    this.multiLinkEnabled = (bool)controlInfo.Value;
                }
                else if (string.Equals(controlInfo.Id, mplaSketchViewUserControl.Name))
                {
                    var parameterValue = GetCodeOfEnumeration(
                                             controlInfo.ParameterCode, controlInfo.Value.ToString());
                    this._mplaParamValue = parameterValue;

                    DecodeAndApplyLeadPumpImage();
                }
                else if (string.Equals(controlInfo.Id, this.mpsaSketchViewUserControl.Name))
                {
                    var parameterValue = GetCodeOfEnumeration(
                                             controlInfo.ParameterCode, controlInfo.Value.ToString());
                    this._mpsaPramValue = parameterValue;

                    // MPSA affects three views, so the visibility, the lead-pump image and the
                    // level-control pumps are all redecoded in this order after the code is
                    // cached.
                    DecodeAndApplyMPSAVisibility();
                    DecodeAndApplyLeadPumpImage();
                    DecodeAndApplyLevelControlPumps();
                }
                else if (string.Equals(controlInfo.Id, this.lcstSketchViewUserControl.Name))
                {
                    var parameterValue = GetCodeOfEnumeration(
                                             controlInfo.ParameterCode, controlInfo.Value.ToString());
                    this._lcstPramValue = parameterValue;
                    // Compares the LCST code with "adv", ignoring case, so "ADV" or "Adv" both
                    // show the advanced-parameter set and any other code hides it.
                    SetLCSTDependantParameterVisibility("Adv".ToLowerInvariant().Equals(this._lcstPramValue.ToLowerInvariant()));
                }
                else if (string.Equals(controlInfo.Id, this.lcmSketchViewUserControl.Name))
                {
                    var parameterValue = GetCodeOfEnumeration(
                                             controlInfo.ParameterCode, controlInfo.Value.ToString());
                    this._lcmParamValue = parameterValue;
                    // Each mode radio button's Tag holds the code it stands for, so the decoded
                    // mode is matched by comparing it with the Tag text. A code that matches no
                    // tag changes neither the checked button nor the group visibility.
                    if (string.Equals(parameterValue, this.rdoMode_No.Tag.ToString()))
                    {
                        this.UpdateControlChecked(this.rdoMode_No, true);
                        this.SetVisibilityOnLevelControlModeChange(false);
                    }
                    else if (string.Equals(parameterValue, this.rdoMode_Fill.Tag.ToString()))
                    {
                        this.UpdateControlChecked(this.rdoMode_Fill, true);
                        // Fill puts lcwl at index 1, lcw1 to lcw6 at indices 2 to 7 and lcwh at
                        // index 8 in the switch flow panel. The calls run in sequence, and each
                        // SetChildIndex shifts the other children.
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcwlSketchViewUserControl, 1);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw1SketchViewUserControl, 2);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw2SketchViewUserControl, 3);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw3SketchViewUserControl, 4);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw4SketchViewUserControl, 5);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw5SketchViewUserControl, 6);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw6SketchViewUserControl, 7);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcwhSketchViewUserControl, 8);
                        this.SetVisibilityOnLevelControlModeChange(true);
                    }
                    else if (string.Equals(parameterValue, this.rdoMode_Empty.Tag.ToString()))
                    {
                        this.UpdateControlChecked(this.rdoMode_Empty, true);
                        // Empty keeps lcwl at index 1 and lcwh at index 8 but gives lcw1 to lcw6
                        // the indices 7 down to 2, the reverse of the Fill order, so the pump
                        // switch rows stack the other way.
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcwlSketchViewUserControl, 1);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw1SketchViewUserControl, 7);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw2SketchViewUserControl, 6);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw3SketchViewUserControl, 5);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw4SketchViewUserControl, 4);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw5SketchViewUserControl, 3);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcw6SketchViewUserControl, 2);
                        this.flowLayoutPanelSwitch.Controls.SetChildIndex(this.lcwhSketchViewUserControl, 8);
                        this.SetVisibilityOnLevelControlModeChange(true);
                    }

                    // If any one of the three mode buttons differs from the pushed enabled flag,
                    // all three are set, so the group never stays partly enabled from this update.
                    if (this.rdoMode_No.Enabled != controlInfo.ValueControlEnabled
                        || this.rdoMode_Fill.Enabled != controlInfo.ValueControlEnabled
                        || this.rdoMode_Empty.Enabled != controlInfo.ValueControlEnabled)
                    {
                        this.UpdateControlEnabled(this.rdoMode_Empty, controlInfo.ValueControlEnabled);
                        this.UpdateControlEnabled(this.rdoMode_Fill, controlInfo.ValueControlEnabled);
                        this.UpdateControlEnabled(this.rdoMode_No, controlInfo.ValueControlEnabled);
                    }

                    // The pencil and the second marker follow the ModifiedCv and ModifiedFs flags
                    // of each mode update.
                    this.lcmPicPencil.Visible = controlInfo.ModifiedCv;
                    this.lcmModifiedFS.Visible = controlInfo.ModifiedFs;

                    this.DecodeAndApplyLevelControlModeImage();
                }
                else if (string.Equals(controlInfo.Id, this.lcntSketchViewUserControl.Name))
                {
                    var parameterValue = GetCodeOfEnumeration(
                        controlInfo.ParameterCode,
                        controlInfo.Value.ToString());

                    this._lcntParamValue = parameterValue;
                    // Same Tag-based matching as the mode branch. An unmatched sensor code leaves
                    // the current radio selection as it was.
                    if (string.Equals(parameterValue, this.rdoSensor_Switch.Tag.ToString()))
                    {
                        this.UpdateControlChecked(this.rdoSensor_Switch, true);
                    }
                    else if (string.Equals(parameterValue, this.rdoSensor_Level.Tag.ToString()))
                    {
                        this.UpdateControlChecked(this.rdoSensor_Level, true);
                    }
                    else if (string.Equals(parameterValue, this.rdoSensor_Pressure.Tag.ToString()))
                    {
                        this.UpdateControlChecked(this.rdoSensor_Pressure, true);
                    }

                    if (this.rdoSensor_Switch.Enabled != controlInfo.ValueControlEnabled
                        || this.rdoSensor_Level.Enabled != controlInfo.ValueControlEnabled
                        || this.rdoSensor_Pressure.Enabled != controlInfo.ValueControlEnabled)
                    {
                        this.UpdateControlEnabled(this.rdoSensor_Switch, controlInfo.ValueControlEnabled);
                        this.UpdateControlEnabled(this.rdoSensor_Level, controlInfo.ValueControlEnabled);
                        this.UpdateControlEnabled(this.rdoSensor_Pressure, controlInfo.ValueControlEnabled);
                    }

                    // lctj and lctk are hidden only for the sensor code "SW"; any other code, null
                    // included, shows them.
                    this.lctjSketchviewUserControl.Visible =
                            !string.Equals(this._lcntParamValue, "SW");
                    this.lctkSketchviewUserControl.Visible =
                                    !string.Equals(this._lcntParamValue, "SW");

                    this.lcntPicPencil.Visible = controlInfo.ModifiedCv;
                    this.lcntModifiedFS.Visible = controlInfo.ModifiedFs;

                    this.DecodeAndApplyLevelControlSensorImage();
                }
                else if (string.Equals(controlInfo.Id, this.mppnSketchViewUserControl.Name))
                {
                    // Pump number and group number each trigger the same three redecodes, because
                    // the pump layout and the sensor image depend on both counts.
                    UInt16.TryParse(controlInfo.Value.ToString(), out this._mppnParamValue);

                    this.DecodeAndApplyApplicationPumpNumbers();
                    DecodeAndApplyLevelControlPumps();
                    DecodeAndApplyLevelControlSensorImage();
                }
                else if (string.Equals(controlInfo.Id, this.mpgnSketchViewUserControl.Name))
                {
                    UInt16.TryParse(controlInfo.Value.ToString(), out this._mpgnParamValue);

                    this.DecodeAndApplyApplicationPumpNumbers();
                    DecodeAndApplyLevelControlPumps();
                    DecodeAndApplyLevelControlSensorImage();
                }
                else if (string.Equals(controlInfo.Id, this.lcpnSketchviewUserControl.Name))
                {
                    // The LCPN count only affects the level-control pump display.
                    UInt16.TryParse(controlInfo.Value.ToString(), out this._lcpnParamValue);
                    DecodeAndApplyLevelControlPumps();
                }
                else if (string.Equals(controlInfo.Id, this.apptSketchViewUserControl.Name))
                {
                    var parameterValue = this.GetCodeOfEnumeration(
                                             controlInfo.ParameterCode, controlInfo.Value.ToString());

                    // The GPMP code asks the presenter to move to the pump application node; every
                    // other code stays on the current view.
                    if (string.Equals(parameterValue, "GPMP"))
                    {
                        this.hmiPresenter.SendPerformActionRequest("ActivatePumpApplicationNode", null);
                    }

                    // Fill and Empty become selectable only for the "LEVEL" application; the No
                    // mode button is left untouched. Whichever of this branch or the mode branch
                    // runs last decides the Fill and Empty enabled state.
                    if (string.Equals(parameterValue, "LEVEL"))
                    {
                        this.UpdateControlEnabled(this.rdoMode_Empty, true);
                        this.UpdateControlEnabled(this.rdoMode_Fill, true);
                    }
                    else
                    {
                        this.UpdateControlEnabled(this.rdoMode_Empty, false);
                        this.UpdateControlEnabled(this.rdoMode_Fill, false);
                    }
                }
                else if (string.Equals(controlInfo.Id, this.mpdtSketchViewUserControl.Name))
                {
                    var parameterValue = this.GetCodeOfEnumeration(
                                             controlInfo.ParameterCode, controlInfo.Value.ToString());

                    // The MPDT and MPPC codes are cached and then feed the same MPSA visibility
                    // decoding as the MPSA branch.
                    this._mpdtParamValue = parameterValue;

                    this.DecodeAndApplyMPSAVisibility();
                }
                else if (string.Equals(controlInfo.Id, this.mppcSketchViewUserControl.Name))
                {
                    var parameterValue = this.GetCodeOfEnumeration(
                                             controlInfo.ParameterCode, controlInfo.Value.ToString());

                    this._mppcParamValue = parameterValue;

                    this.DecodeAndApplyMPSAVisibility();
                }
                else if (string.Equals(controlInfo.Id, this.FS1ASketchviewUserControl.Name))
                {
                    // The FS1A update path uses the pushed ParameterCode as the id for reading the
                    // current value.
                    UpdateFs1AButtonStatus(controlInfo.ParameterCode);
                }
            }
        }

        /// <summary>
        /// Enables or disables the control, error, pump-level, sensor and switch group boxes
        /// together. When the mode is activated it also re-applies the lctj/lctk rule for the "SW"
        /// code. Deactivation leaves their visibility as it was, since the groups are disabled
        /// anyway.
        /// </summary>
        private void SetVisibilityOnLevelControlModeChange(bool levelControlModeActivated)
        {
            GroupBox flt = this.groupBoxControl;
            GroupBox err = this.groupBoxError;
            GroupBox pmp = this.groupBoxPumpLevel;

            // A chained assignment: all five group boxes get the same Enabled value.
            flt.Enabled = err.Enabled = pmp.Enabled = groupBoxSensor.Enabled = groupBoxSwitch.Enabled = levelControlModeActivated;

            if (levelControlModeActivated)
            {
                // Uses the cached sensor code, so the lctj/lctk visibility is correct even when
                // the mode update arrives after the sensor update.
                this.lctjSketchviewUserControl.Visible =
                !string.Equals(this._lcntParamValue, "SW");
                this.lctkSketchviewUserControl.Visible =
                !string.Equals(this._lcntParamValue, "SW");
            }
        }
    }
}

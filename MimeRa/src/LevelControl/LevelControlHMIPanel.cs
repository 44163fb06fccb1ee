/*
 * Shows and edits level-control and multi-pump parameters on two tab pages. Parameter values reach
 * SetControlValue, which may be called off the UI thread and then re-posts itself to the UI
 * thread. It finds the sketch view control whose Name equals the value's Id, stores a decoded code
 * or number in a private field, and re-runs one or more DecodeAndApply helpers that check radio
 * buttons, toggle Enabled and Visible, and swap child controls in panels. The helpers read several
 * stored fields together; for example, pump-row visibility depends on the LCPN, MPPN and LCNT
 * values. The result therefore always reflects whichever values have arrived so far, and each
 * arriving value re-runs the helpers that depend on it. BuildLayout sends a status request of true
 * on its first build, and DestroyLayout sends false.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using MimeRa.Properties;
using MimeRa.Diagnostic.LevelControlUC;
using MimeRaControls;

namespace MimeRa.LevelControl
{
    public partial class LevelControlHMIPanel : SketchViewCommonPanel
    {
        /// <summary>
        /// Enumeration code of the MPLA value, as returned by GetCodeOfEnumeration; null until the
        /// first MPLA value arrives.
        /// </summary>
        private string _mplaParamValue = null;
        /// <summary>
        /// LCM code, compared with the mode radio buttons' Tag strings and with "NO", "FILL" and
        /// "EMPTY".
        /// </summary>
        private string _lcmParamValue = null;
        /// <summary>
        /// LCNT code; only "SW" makes the per-pump switch controls visible, so until an LCNT value
        /// arrives they stay hidden whenever the pump helper runs.
        /// </summary>
        private string _lcntParamValue = null;
        /// <summary>
        /// Application pump count from MPPN; ushort.TryParse leaves it 0 on unparsable text; it is
        /// also the fallback count when LCPN is 0.
        /// </summary>
        private ushort _mppnParamValue = 0;
        /// <summary>
        /// Level-control pump count from LCPN; 0, whether never set or unparsable, means use the
        /// MPPN count instead.
        /// </summary>
        private ushort _lcpnParamValue = 0;
        /// <summary>
        /// MPSA code, stored for the MPSA visibility and lead pump image helpers.
        /// </summary>
        private string _mpsaPramValue = null;
        /// <summary>
        /// MPDT code; a change re-runs the MPSA visibility helper.
        /// </summary>
        private string _mpdtParamValue = null;
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tabPage1;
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
        private Label labelMPFB;
        private Panel panelHelpFault;
        private Label label9;
        private Panel panelHelpCycling;
        private Label label13;
        private Label labelLeadPump;
        private SketchviewUserControl mpidSketchViewUserControl;
        private SketchviewUserControl mpfbSketchViewUserControl;
        private SketchviewUserControl mppcSketchViewUserControl;
        private Panel pnlLeadPumpAlternation;
        private ToolTip toolTip1;
        private TabPage tabPage2;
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
        private SketchviewUserControl lctvSketchViewUserControl;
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
        private Panel panel2;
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
        private SketchviewUserControl LCPN_Control;
        private Panel panel5;
        private Panel panel6;
        private int extraSpace = 26;

        /// <summary>
        /// Wires tooltips and event handlers onto designer controls, so InitializeComponent must
        /// run first to create them.
        /// </summary>
        public LevelControlHMIPanel()
        {
            InitializeComponent();
            toolTip1.SetToolTip(panelHelpCycling, Resources.ToolTip_MultiPumpCycling);
            toolTip1.SetToolTip(panelHelpFault, Resources.ToolTip_MultiPumpFault);
            // All six radio buttons share one Enter handler.
            rdoSensor_Level.Enter += OnRadioCtrlEnter;
            rdoSensor_Pressure.Enter += OnRadioCtrlEnter;
            rdoSensor_Switch.Enter += OnRadioCtrlEnter;
            rdoMode_Empty.Enter += OnRadioCtrlEnter;
            rdoMode_Fill.Enter += OnRadioCtrlEnter;
            rdoMode_No.Enter += OnRadioCtrlEnter;
            // Resize and ControlAdded on both flow panels re-run the group box sizing, so the
            // boxes re-fit whenever their content changes size or gains a control.
            flowLayoutPanelControl.Resize += ResizeGroupBox;
            flowLayoutPanelControl.ControlAdded += ResizeGroupBox;
            flowLayoutPanelParent.Resize += ResizeGroupBoxSwitch;
            flowLayoutPanelParent.ControlAdded += ResizeGroupBoxSwitch;
        }

        /// <summary>
        /// Name binding, handler binding and the status request happen only while layoutBuilt is
        /// false; the sketch view control list is repopulated on every call.
        /// </summary>
        public override void BuildLayout(string context)
        {           
            if(!layoutBuilt)
            {
                BindLinkedParameterNames(Controls);
                BindEventHanders(Controls);
                // Paired with the false request that DestroyLayout sends when the layout was
                // built.
                hmiPresenter.SendSetInfoRequest("SetLevelControlStatus", true);
            }
            // Runs on every call, including rebuilds after the layout already exists.
            PopulateSketchViewControlsList(Controls);
            if(!layoutBuilt)
            {
                // The base build, enabling tooltips and the forced resize all happen only on the
                // first build.
                base.BuildLayout(context);
                //Allow tooltip to be shown now that layout has been built fully.
                isTooltipNeeded = true;
                // Sizes the group boxes once directly, without waiting for a Resize or
                // ControlAdded event.
                ResizeGroupBox(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Lets the base class apply the flag first, then sets Enabled on every direct child to the
        /// flag. The tab control and link label are then re-enabled so tabs can still be switched
        /// and the link used while the pages follow the flag.
        /// </summary>
        protected override void SetAllowModificationValueLocal(bool allowModification)
        {
            base.SetAllowModificationValueLocal(allowModification);

            // Only direct children are touched; nested controls follow their parent's Enabled
            // state.
            foreach (Control control in Controls)
            {
                control.Enabled = allowModification;                
            }
            linkLabel1.Enabled = true;
            tabControl1.Enabled = true;
            tabPage1.Enabled = allowModification;
            tabPage2.Enabled = allowModification;
        }
        
        /// <summary>
        /// The false status is sent only when a layout exists, matching the true sent on the first
        /// BuildLayout, and it is sent before the base class tears the layout down.
        /// </summary>
        public override void DestroyLayout()
        {
            if (layoutBuilt)
            {
                hmiPresenter.SendSetInfoRequest("SetLevelControlStatus", false);
            }
            base.DestroyLayout();
        }


        /// <summary>
        /// Dispatches one parameter value to the branch whose control Name equals controlInfo.Id;
        /// at most one branch runs per call, and Ids matching no branch are handled only by the
        /// base call.
        /// </summary>
        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            // When called from another thread, the same call is queued on the UI thread with
            // BeginInvoke and this call returns at once; the queued call then takes the normal
            // path.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    SetControlValue(controlInfo);
                    return;
                }));
                return;
            }
            // The base class sees every value, including null ones and those arriving before the
            // handle exists; the branches below run only when the handle exists and the value is
            // not null.
            base.SetControlValue(controlInfo);
            //if UI is yet to be created.
            if (!IsHandleCreated || controlInfo == null || controlInfo.Value == null)
                return;
            //We need to set up the local variables that will be used by images

            #region MPLA - Multi-Pump Lead Pump Alternation
            if (String.Equals(controlInfo.Id, mplaSketchViewUserControl.Name)) //MPLA
            {
                // Maps the code to a combo index: "NO" gives 0, "YES" gives 1, and any other code
                // gives 2.
                _mplaParamValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());

                if (_mplaParamValue == "NO")
                {
                    cboLeadPumpOption.SelectedIndex = 0;
                }
                else if (_mplaParamValue == "YES")
                {
                    cboLeadPumpOption.SelectedIndex = 1;
                }
                else
                {
                    cboLeadPumpOption.SelectedIndex = 2;
                }
                if (IsHandleCreated)
                    DecodeAndApplyLeadPumpImage();

            }
            #endregion MPLA - Multi-Pump Lead Pump Alternation

            #region MPSA - Multi-Pump Sequence Alternation
            else if (String.Equals(controlInfo.Id, mpsaSketchViewUserControl.Name)) //MPSA
            {
                // Both helpers are re-run because MPSA affects visibility as well as the lead pump
                // image.
                _mpsaPramValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                if (IsHandleCreated)
                {
                    DecodeAndApplyMPSAVisibility();
                    DecodeAndApplyLeadPumpImage();
                }

            }
            #endregion MPSA - Multi-Pump Sequence Alternation

            #region LCM - Level Controlling Mode
            else if (String.Equals(controlInfo.Id, lcmSketchViewUserControl.Name)) //LCM
            {
                // The mode is chosen by comparing the code with each radio button's Tag. A code
                // matching no Tag leaves the radios, the child order and the group enables
                // unchanged.
                _lcmParamValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());               
                if (string.Equals(_lcmParamValue, rdoMode_No.Tag.ToString()))
                {
                    // No-flow mode disables the five settings group boxes, without hiding them.
                    UpdateControlChecked(rdoMode_No, true);
                    SetVisibilityOnLevelControlModeChange(false);
                }
                else if (string.Equals(_lcmParamValue, rdoMode_Fill.Tag.ToString()))
                {
                    UpdateControlChecked(rdoMode_Fill, true);
                    // The indices put lcwl at 0 and lcwh at 7, with lcw1 through lcw6 ascending
                    // between them for Fill.
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcwlSketchViewUserControl, 0);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw1SketchViewUserControl, 1);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw2SketchViewUserControl, 2);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw3SketchViewUserControl, 3);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw4SketchViewUserControl, 4);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw5SketchViewUserControl, 5);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw6SketchViewUserControl, 6);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcwhSketchViewUserControl, 7);
                    SetVisibilityOnLevelControlModeChange(true);
                }
                else if (string.Equals(_lcmParamValue, rdoMode_Empty.Tag.ToString()))
                {
                    UpdateControlChecked(rdoMode_Empty, true);
                    // Empty keeps lcwl at 0 and lcwh at 7 but assigns lcw1 through lcw6 in
                    // descending order: lcw6 at 1 and lcw1 at 6.
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcwlSketchViewUserControl, 0);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw1SketchViewUserControl, 6);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw2SketchViewUserControl, 5);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw3SketchViewUserControl, 4);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw4SketchViewUserControl, 3);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw5SketchViewUserControl, 2);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcw6SketchViewUserControl, 1);
                    flowLayoutPanelSwitch.Controls.SetChildIndex(lcwhSketchViewUserControl, 7);
                    SetVisibilityOnLevelControlModeChange(true);
                }
                // Enabled is pushed to all three radios only when at least one differs from
                // ValueControlEnabled. This can re-enable Fill and Empty after an APPT value other
                // than "LEVEL" has disabled them.
                if (!(rdoMode_No.Enabled == controlInfo.ValueControlEnabled && rdoMode_Fill.Enabled == controlInfo.ValueControlEnabled && rdoMode_Empty.Enabled == controlInfo.ValueControlEnabled))
                {
                    UpdateControlEnabled(rdoMode_Empty, controlInfo.ValueControlEnabled);
                    UpdateControlEnabled(rdoMode_Fill, controlInfo.ValueControlEnabled);
                    UpdateControlEnabled(rdoMode_No, controlInfo.ValueControlEnabled);
                }
                if (IsHandleCreated)
                {
                    // The pencil icon follows the ModifiedCv flag and the second icon follows
                    // ModifiedFs.
                    lcmPicPencil.Visible = controlInfo.ModifiedCv;
                    lcmModifiedFS.Visible = controlInfo.ModifiedFs;
                    DecodeAndApplyLevelControlModeImage();
                }
            }
            #endregion LCM - Level Controlling Mode

            #region LCNT - Level Controlling Sensor
            else if (String.Equals(controlInfo.Id, lcntSketchViewUserControl.Name)) //LCNT
            {
                // Same Tag matching as LCM, but the sensor choice does not change group box
                // enables; the sensor image helper below decides what is shown.
                _lcntParamValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());                
                if (string.Equals(_lcntParamValue, rdoSensor_Switch.Tag.ToString()))
                {
                    UpdateControlChecked(rdoSensor_Switch, true);
                }
                else if (string.Equals(_lcntParamValue, rdoSensor_Level.Tag.ToString()))
                {
                    UpdateControlChecked(rdoSensor_Level, true);
                }
                else if (string.Equals(_lcntParamValue, rdoSensor_Pressure.Tag.ToString()))
                {
                    UpdateControlChecked(rdoSensor_Pressure, true);
                }
                // As for the mode radios, Enabled is updated only when some sensor radio differs
                // from ValueControlEnabled.
                if (!(rdoSensor_Switch.Enabled == controlInfo.ValueControlEnabled && rdoSensor_Level.Enabled == controlInfo.ValueControlEnabled && rdoSensor_Pressure.Enabled == controlInfo.ValueControlEnabled))
                {
                    UpdateControlEnabled(rdoSensor_Switch, controlInfo.ValueControlEnabled);
                    UpdateControlEnabled(rdoSensor_Level, controlInfo.ValueControlEnabled);
                    UpdateControlEnabled(rdoSensor_Pressure, controlInfo.ValueControlEnabled);
                }

                if (IsHandleCreated)
                {
                    lcntPicPencil.Visible = controlInfo.ModifiedCv;
                    lcntModifiedFS.Visible = controlInfo.ModifiedFs;
                    DecodeAndApplyLevelControlSensorImage();
                }
            }
            #endregion LCNT - Level Controlling Sensor

            #region MPPN - Multi-Pump Pump Numbers
            else if (String.Equals(controlInfo.Id, mppnSketchViewUserControl.Name)) //MPPN
            {
                // A failed parse leaves the count at 0, which hides pump rows 2 to 6.
                ushort.TryParse(controlInfo.Value.ToString(), out _mppnParamValue);
                if (IsHandleCreated)
                {
                    // All three helpers re-run because the pump-level rows fall back to MPPN when
                    // LCPN is 0, and the sensor helper re-evaluates the pumps for switch sensors.
                    DecodeAndApplyApplicationPumpNumbers();
                    DecodeAndApplyLevelControlPumps();
                    DecodeAndApplyLevelControlSensorImage();
                }

            }
            #endregion MPPN - Multi-Pump Pump Numbers

            #region LCPN - Level Controlling Pump Numbers
            else if (String.Equals(controlInfo.Id, LCPN_Control.Name)) //LCPN
            {
                // Only the level-control rows depend on LCPN, so only that helper re-runs.
                ushort.TryParse(controlInfo.Value.ToString(), out _lcpnParamValue);
                if (IsHandleCreated)
                {
                    DecodeAndApplyLevelControlPumps();
                }

            }
            #endregion LCPN - Level Controlling Pump Numbers

            #region APPT - Application Type
            else if (String.Equals(controlInfo.Id, apptSketchViewUserControl.Name)) //APPT
            {
                // An application type of "LEVEL" enables Fill and Empty; any other code disables
                // both and leaves No Flow as the only enabled mode. A later LCM value can change
                // this again through the Enabled sync above.
                var apptValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                if(string.Equals(apptValue, "LEVEL"))
                {
                    //Level, "No Flow" or "Fill" or "Empty" option will be selectable
                    UpdateControlEnabled(rdoMode_Empty, true);
                    UpdateControlEnabled(rdoMode_Fill, true);
                }
                else
                {
                    //Pump, "No Flow" only option available
                    UpdateControlEnabled(rdoMode_Empty, false);
                    UpdateControlEnabled(rdoMode_Fill, false);
                }           
            }
            #endregion

            #region MPDT - Multi-Pump Duty type
            else if(String.Equals(controlInfo.Id, mpdtSketchViewUserControl.Name)) //MPDT
            {                
                // The MPDT code is stored and the MPSA visibility helper is re-run.
                _mpdtParamValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                if (IsHandleCreated)
                {
                    DecodeAndApplyMPSAVisibility();
                }
            }            
            #endregion
        }

        #region Local Helper  Methods        
        /// <summary>
        /// Toggles Enabled, not Visible, on the five settings group boxes; it is called only when
        /// the LCM code matches one of the three mode Tags.
        /// </summary>
        private void SetVisibilityOnLevelControlModeChange(bool levelControlModeActivated)
        {
            //Setting Common Panel
            groupBoxControl.Enabled = levelControlModeActivated;
            groupBoxError.Enabled = levelControlModeActivated;
            groupBoxPumpLevel.Enabled = levelControlModeActivated;
            groupBoxSensor.Enabled = levelControlModeActivated;
            groupBoxSwitch.Enabled = levelControlModeActivated;            
        }
        /// <summary>
        /// Pump n's row (2 to 6) is visible when the MPPN count is at least n. For example, a count
        /// of 3 shows pumps 2 and 3 and hides 4 to 6, a count of 0 or 1 hides all five, and counts
        /// above 6 behave like 6. The pump 1 row is not changed here.
        /// </summary>
        private void DecodeAndApplyApplicationPumpNumbers()
        {
            bool MPPN2 = false;
            bool MPPN3 = false;
            bool MPPN4 = false;
            bool MPPN5 = false;
            bool MPPN6 = false;
            if (_mppnParamValue > 1)
            {
                MPPN2 = true;
            }
            if (_mppnParamValue > 2)
            {
                MPPN3 = true;
            }
            if (_mppnParamValue > 3)
            {
                MPPN4 = true;
            }
            if (_mppnParamValue > 4)
            {
                MPPN5 = true;
            }
            if (_mppnParamValue > 5)
            {
                MPPN6 = true;
            }
            //Set the pump 2
            mpo2SketchViewUserControl.Visible = mpi2SketchViewUserControl.Visible = lblPump2.Visible = MPPN2;

            //Set the pump 3
            mpo3SketchViewUserControl.Visible = mpi3SketchViewUserControl.Visible = lblPump3.Visible = MPPN3;

            //Set the pump 4
            mpo4SketchViewUserControl.Visible = mpi4SketchViewUserControl.Visible = lblPump4.Visible = MPPN4;

            //Set the pump 5
            mpo5SketchViewUserControl.Visible = mpi5SketchViewUserControl.Visible = lblPump5.Visible = MPPN5;

            //Set the pump 6
            mpo6SketchViewUserControl.Visible = mpi6SketchViewUserControl.Visible = lblPump6.Visible = MPPN6;
        }

        /// <summary>
        /// Applies the effective level-control pump count to the switch controls and to the level
        /// setting rows, using the same at-least-n thresholds as the MPPN rows.
        /// </summary>
        private void DecodeAndApplyLevelControlPumps()
        {
            bool LPN2 = false;
            bool LPN3 = false;
            bool LPN4 = false;
            bool LPN5 = false;
            bool LPN6 = false;

            // LCPN takes priority unless it is 0. For example, LCPN 0 with MPPN 4 gives 4, while
            // LCPN 2 with MPPN 4 gives 2.
            var lcpnValue = _lcpnParamValue == 0 ? _mppnParamValue : _lcpnParamValue;

            if (lcpnValue > 1)
            {
                LPN2 = true;
            }
            if (lcpnValue > 2)
            {
                LPN3 = true;
            }
            if (lcpnValue > 3)
            {
                LPN4 = true;
            }
            if (lcpnValue > 4)
            {
                LPN5 = true;
            }
            if (lcpnValue > 5)
            {
                LPN6 = true;
            }

            //if not switch then dont show
            var switchSensor = string.Equals(_lcntParamValue, "SW");

            // For non-switch sensors all six per-pump switch controls are hidden, whatever the
            // count. For switch sensors lcw1 is always shown and lcw2 to lcw6 follow the count.
            if (!switchSensor)
            {
                MakeLCWSketchViewControlsFalse(); 
            }
            else
            {
                //Set the pump 1
                lcw1SketchViewUserControl.Visible = switchSensor;
                //Set the pump 2
                lcw2SketchViewUserControl.Visible = LPN2;

                //Set the pump 3
                lcw3SketchViewUserControl.Visible = LPN3;

                //Set the pump 4
                lcw4SketchViewUserControl.Visible = LPN4;

                //Set the pump 5
                lcw5SketchViewUserControl.Visible = LPN5;

                //Set the pump 6
                lcw6SketchViewUserControl.Visible = LPN6;
            }

            //Set the pump 2
            lblPumpSet2.Visible = lrl2SketchViewUserControl.Visible = lhl2SketchViewUserControl.Visible = lpl2SketchViewUserControl.Visible = LPN2;

            //Set the pump 3
            lblPumpSet3.Visible = lrl3SketchViewUserControl.Visible = lhl3SketchViewUserControl.Visible = lpl3SketchViewUserControl.Visible = LPN3;

            //Set the pump 4
            lblPumpSet4.Visible = lrl4SketchViewUserControl.Visible = lhl4SketchViewUserControl.Visible = lpl4SketchViewUserControl.Visible = LPN4;

            //Set the pump 5
            lblPumpSet5.Visible = lrl5SketchViewUserControl.Visible = lhl5SketchViewUserControl.Visible = lpl5SketchViewUserControl.Visible = LPN5;

            //Set the pump 6
            lblPumpSet6.Visible = lrl6SketchViewUserControl.Visible = lhl6SketchViewUserControl.Visible = lpl6SketchViewUserControl.Visible = LPN6;
        }

        /// <summary>
        /// Hides the six per-pump switch controls; it is used for non-switch sensors by both the
        /// pump helper and the sensor helper.
        /// </summary>
        private void MakeLCWSketchViewControlsFalse()
        {
            lcw1SketchViewUserControl.Visible = false;
            lcw2SketchViewUserControl.Visible = false;
            lcw3SketchViewUserControl.Visible = false;
            lcw4SketchViewUserControl.Visible = false;
            lcw5SketchViewUserControl.Visible = false;
            lcw6SketchViewUserControl.Visible = false;
        }

        /// <summary>
        /// Rebuilds the sensor area for "SW", "LEVEL" or "PRES"; any other code, including null,
        /// changes nothing. Each branch passes the old children to DisposeAll and clears them
        /// before adding one new settings control, so the panel holds exactly one.
        /// </summary>
        private void DecodeAndApplyLevelControlSensorImage()
        {
            if (String.Equals(_lcntParamValue, "SW"))
            {
                // Switch sensors hide lcsa, the pump level group, lcrx, lctv and label19, and show
                // the per-pump switch controls through the pump helper.
                pnlSensorType.Controls.DisposeAll();
                pnlSensorType.Controls.Clear();
                pnlSensorType.Controls.Add(new SwitchSensorSettings());

                lcsaSketchViewUserControl.Visible = false;

                // Re-runs the pump helper so the switch controls match the current pump count.
                DecodeAndApplyLevelControlPumps();

                groupBoxPumpLevel.Visible = false;

                lcrxSketchViewUserControl.Visible = false;

                lctvSketchViewUserControl.Visible = false;

                label19.Visible = false;
            }
            else if (String.Equals(_lcntParamValue, "LEVEL"))
            {
                // Level and pressure sensors show lcsa, the pump level group, lcrx, lctv and
                // label19, and hide the per-pump switch controls; the two branches differ only in
                // the settings control added.
                pnlSensorType.Controls.DisposeAll();
                pnlSensorType.Controls.Clear();
                pnlSensorType.Controls.Add(new LevelSensorSettings());

                lcsaSketchViewUserControl.Visible = true;

                //To disables these sketchview controls
                MakeLCWSketchViewControlsFalse();

                groupBoxPumpLevel.Visible = true;

                lcrxSketchViewUserControl.Visible = true;

                lctvSketchViewUserControl.Visible = true;

                label19.Visible = true;
            }
            else if (String.Equals(_lcntParamValue, "PRES"))
            {
                pnlSensorType.Controls.DisposeAll();
                pnlSensorType.Controls.Clear();
                pnlSensorType.Controls.Add(new PressureSensorSettings());

                lcsaSketchViewUserControl.Visible = true;

                //To disables these sketchview controls
                MakeLCWSketchViewControlsFalse();

                groupBoxPumpLevel.Visible = true;

                lcrxSketchViewUserControl.Visible = true;

                lctvSketchViewUserControl.Visible = true;

                label19.Visible = true;
            }
        }

        /// <summary>
        /// Shows the mode picture: "NO" uses a background image with no children, while "FILL" and
        /// "EMPTY" clear the background image and host one child control. Any other code leaves the
        /// panel unchanged.
        /// </summary>
        private void DecodeAndApplyLevelControlModeImage()
        {
            if (String.Equals(_lcmParamValue, "NO"))
            {
                // Old children are passed to DisposeAll and removed before the background image is
                // set, so no child control covers it.
                pnlLevelControlMode.Controls.DisposeAll();
                pnlLevelControlMode.Controls.Clear();
                pnlLevelControlMode.BackgroundImage = Resources.NoFlowMode;
            }
            else if (String.Equals(_lcmParamValue, "FILL"))
            {
                // The background image is cleared first so only the new child control shows.
                pnlLevelControlMode.BackgroundImage = null;
                pnlLevelControlMode.Controls.DisposeAll();
                pnlLevelControlMode.Controls.Clear();
                pnlLevelControlMode.Controls.Add(new LevelControlModeFill());
            }
            else if (String.Equals(_lcmParamValue, "EMPTY"))
            {
                pnlLevelControlMode.BackgroundImage = null;
                pnlLevelControlMode.Controls.DisposeAll();
                pnlLevelControlMode.Controls.Clear();
                pnlLevelControlMode.Controls.Add(new LevelControlEmpty());
            }
        }
        #endregion
    }
}

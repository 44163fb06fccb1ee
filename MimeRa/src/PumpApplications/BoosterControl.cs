/*
 * Drives a two-tab booster and multi-pump settings panel from incoming parameter values and sends
 * user choices back as parameter writes. Updates arrive through SetControlValue, which picks a
 * branch by the control Id, stores the value's code in a private field and then runs the decode
 * methods that depend on that field. These methods show or hide rows, check radio buttons, swap a
 * picture or graph control and add or remove the second tab. Going the other way, the radio
 * buttons and the lead pump combo box do not hold values of their own: their handlers write a
 * displayed value into a linked parameter control and call OnSketchviewControl_Validated on it.
 * Because the decode methods only read the cached fields, they can be run again in any order on
 * load, and a field that has not arrived yet takes the default branch.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using CommonDtmPanels.Common;
using System.ComponentModel;
using CommonDtmShared.Common;
using System.Linq;
using MimeRaControls;

namespace MimeRa.PumpApplications
{
    public partial class BoosterControl : SketchViewCommonPanel
    {
        #region Private Members

        /// <summary>
        /// Holds the MPLA code; DecodeAndApplyMplaValue and DecodeAndApplyLeadPumpImage both read
        /// it, so it must be set before either one runs.
        /// </summary>
        private string _mplaParamValue = string.Empty;
        /// <summary>
        /// Pump count parsed from MPPN. If the parse fails, TryParse sets it to 0, and
        /// DecodeAndApplyPumpNumbers then hides pump rows 2 to 6.
        /// </summary>
        private UInt16 _mppnParamValue = 0;
        /// <summary>
        /// BSDC code, compared against the staging radio tags "SPD" and "FBK".
        /// </summary>
        private string _bsdcParamValue = string.Empty;
        /// <summary>
        /// BSDM code, compared against the method radio tags "BSPD", "BFBK" and "ADVC".
        /// </summary>
        private string _bsdmParamValue = string.Empty;
        /// <summary>
        /// MPSA code. "NVSD" switches the panel to its alternative layout, both in
        /// DecodeAndApplyMPSAVisibility and in DecodeAndApplyLeadPumpImage.
        /// </summary>
        private string _mpsaPramValue = string.Empty;
        /// <summary>
        /// MPDT code. It only matters when MPSA is "NVSD", and there "MAST" shows MPGN and keeps
        /// the second tab.
        /// </summary>
        private string _mpdtParamValue = string.Empty;

        /// <summary>
        /// Long label from the last BSDC update. It becomes the condition group box caption, and it
        /// stays null until the first BSDC update arrives.
        /// </summary>
        private string _bsdcLongLabel;
        private bool _bsdcValueCtrlEnabled;
        /// <summary>
        /// Long label and enabled state from the last BSDM update. DecodeAndApplyBsdmValue applies
        /// both to the method group box and to its three radio buttons.
        /// </summary>
        private string _bsdmLongLabel;
        private bool _bsdmValueCtrlEnabled;

        /// <summary>
        /// BCM code. DecodeBcmValue enables both booster group boxes only when this is "YES".
        /// </summary>
        string bcmParamValue = string.Empty;
        #endregion

        #region Constructor

        /// <summary>
        /// The tooltip and handler setup below uses designer-created fields, so it has to come
        /// after InitializeComponent. The LabelWidth values set here replace some of the designer
        /// values, for example bcm 250 becomes 260 and bsbs 290 becomes 280.
        /// </summary>
        public BoosterControl()
        {
            InitializeComponent();
            this.toolTip1.SetToolTip(panelHelpCycling, Properties.Resources.ToolTip_MultiPumpCycling);
            this.toolTip1.SetToolTip(panelHelpFault, Properties.Resources.ToolTip_MultiPumpFault);

            // Each radio button stands in for a hidden parameter control. Entering one is reported
            // to the base class as entering bsdc or bsdm (see OnRadioCtrlEnter).
            rdoStagingPressure.Enter += OnRadioCtrlEnter;
            rdoStagingSpeed.Enter += OnRadioCtrlEnter;
            rdoMethodAdvanced.Enter += OnRadioCtrlEnter;
            rdoMethodBasicPressure.Enter += OnRadioCtrlEnter;
            rdoMethodBasicSpeed.Enter += OnRadioCtrlEnter;
            this.mppnSketchViewUserControl.HideLongLabel = true;
            this.mpgnSketchViewUserControl.HideLongLabel = true;
            this.mplaSketchViewUserControl.HideLongLabel = true;
            this.mppcSketchViewUserControl.HideLongLabel = true;
            this.mpidSketchViewUserControl.HideLongLabel = true;
            this.mpfbSketchViewUserControl.HideLongLabel = true;
            this.bcmSketchViewUserControl.HideLongLabel = true;
            this.bssSketchViewUserControl.HideLongLabel = true;
            this.bdsSketchViewUserControl.HideLongLabel = true;
            this.bsdSketchViewUserControl.HideLongLabel = true;
            this.bddSketchViewUserControl.HideLongLabel = true;
            this.bcwaSketchViewUserControl.HideLongLabel = true;
            this.bcoaSketchViewUserControl.HideLongLabel = true;
            this.bsbsSketchViewUserControl.HideLongLabel = true;
            this.bsbtSketchViewUserControl.HideLongLabel = true;
            this.bsrdSketchViewUserControl.HideLongLabel = true;
            this.bdbsSketchViewUserControl.HideLongLabel = true;
            this.bdbtSketchViewUserControl.HideLongLabel = true;
            this.bdrdSketchViewUserControl.HideLongLabel = true;
            this.ffsdSketchViewUserControl.HideLongLabel = true;
            this.ffddSketchViewUserControl.HideLongLabel = true;
            this.ffgSketchViewUserControl.HideLongLabel = true;
            this.fftgSketchViewUserControl.HideLongLabel = true;
            this.bsdtSketchViewUserControl.HideLongLabel = true;

            this.bcmSketchViewUserControl.LabelWidth = 260f;
            this.bssSketchViewUserControl.LabelWidth = 350f;
            this.bdsSketchViewUserControl.LabelWidth = 350f;
            this.bsdSketchViewUserControl.LabelWidth = 350f;
            this.bddSketchViewUserControl.LabelWidth = 350f;
            this.bcwaSketchViewUserControl.LabelWidth = 350f;
            this.bcoaSketchViewUserControl.LabelWidth = 350f;
            this.bsbsSketchViewUserControl.LabelWidth = 280f;
            this.bsbtSketchViewUserControl.LabelWidth = 280f;
            this.bsrdSketchViewUserControl.LabelWidth = 280f;
            this.bdbsSketchViewUserControl.LabelWidth = 280f;
            this.bdbtSketchViewUserControl.LabelWidth = 280f;
            this.bdrdSketchViewUserControl.LabelWidth = 280f;
            this.ffsdSketchViewUserControl.LabelWidth = 300f;
            this.ffddSketchViewUserControl.LabelWidth = 300f;
            this.ffgSketchViewUserControl.LabelWidth = 300f;
            this.fftgSketchViewUserControl.LabelWidth = 300f;
            this.bsdtSketchViewUserControl.LabelWidth = 350f;
            this.mppcSketchViewUserControl.LabelWidth = 280f;
            this.mpfbSketchViewUserControl.LabelWidth = 280f;
            this.mplaSketchViewUserControl.LabelWidth = 280f;
            this.mppnSketchViewUserControl.LabelWidth = 300f;
            this.mpidSketchViewUserControl.LabelWidth = 310f;
            this.mpgnSketchViewUserControl.LabelWidth = 300f;
            this.mpdtSketchViewUserControl.LabelWidth = 300f;

            this.labelAdvDes.Text = Properties.Resources.BoosterMethod_Adv_Des;
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// On the first build it binds parameter names and event handlers and tells the presenter
        /// that level control is active. It then refreshes the control list on every call, and on
        /// the first build only it finishes with the base layout.
        /// </summary>
        public override void BuildLayout(string context)
        {
            // layoutBuilt is read here and again below. Both blocks see the same value unless
            // PopulateSketchViewControlsList changes it.
            if (!this.layoutBuilt)
            {
                base.BindLinkedParameterNames(this.Controls);
                base.BindEventHanders(this.Controls);
                // This "SetLevelControlStatus" true request is paired with the false request in
                // DestroyLayout, which is sent only when layoutBuilt is set.
                hmiPresenter.SendSetInfoRequest("SetLevelControlStatus", true);
                hmiPresenter.SendSetInfoRequest("UpdatePumpApplicationNodes", null);
            }

            // This runs on every call, including rebuilds. The binding above runs before it on the
            // first call.
            base.PopulateSketchViewControlsList(this.Controls);

            if (!this.layoutBuilt)
            {
                base.BuildLayout(context);
                isTooltipNeeded = true;
            }
        }

        /// <summary>
        /// Only the direct children of the panel are switched, which are tabControl1 and
        /// linkLabel1. Nested controls follow their parent's Enabled state through WinForms.
        /// </summary>
        protected override void SetAllowModificationValueLocal(bool allowModification)
        {
            base.SetAllowModificationValueLocal(allowModification);

            foreach (Control c in Controls)
            {
                c.Enabled = allowModification;
            }

            // The navigation link is re-enabled after the loop, so it stays usable while
            // modification is not allowed.
            this.linkLabel1.Enabled = true;
        }

        /// <summary>
        /// The status request goes out before base.DestroyLayout, while layoutBuilt still shows
        /// whether BuildLayout sent the matching true request.
        /// </summary>
        public override void DestroyLayout()
        {
            if (this.layoutBuilt)
            {
                hmiPresenter.SendSetInfoRequest("SetLevelControlStatus", false);
            }
            base.DestroyLayout();
        }

        /// <summary>
        /// Sets the control values.
        /// </summary>
        /// <param name="controlInfo">The control info.</param>
        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            // Calls from a non-UI thread are re-posted with BeginInvoke and return at once. The
            // rest of the method then runs on the UI thread, after the call that queued it has
            // already returned.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => SetControlValue(controlInfo)));
                return;
            }

            // The base class gets the update first. Each branch below then caches a code and
            // re-runs only the decode methods that depend on it.
            base.SetControlValue(controlInfo);

            // Updates with a null value are skipped here. Values that arrive before the handle
            // exists are cached too, and BoosterPanel_Load replays the cached fields.
            if (controlInfo != null && controlInfo.Value != null)
            {

                // Branches are chosen by matching controlInfo.Id against a designer control Name,
                // so renaming one of these controls breaks its branch.
                if (String.Equals(controlInfo.Id, this.bcmSketchViewUserControl.Name))
                {
                    string paramCodeValue = base.GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    bcmParamValue = paramCodeValue;
                    DecodeBcmValue();
                }
                else if (String.Equals(controlInfo.Id, this.mplaSketchViewUserControl.Name))
                {
                    string paramCodeValue = base.GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    _mplaParamValue = paramCodeValue;
                    // The lead pump image depends on both MPLA and MPSA, so it is rebuilt here and
                    // also in the MPSA branch.
                    DecodeAndApplyMplaValue();
                    DecodeAndApplyLeadPumpImage();
                }
                else if (String.Equals(controlInfo.Id, this.mpsaSketchViewUserControl.Name))
                {
                    string paramCodeValue = base.GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    _mpsaPramValue = paramCodeValue;
                    // MPSA decides the layout, and its value also picks the NVSD picture over the
                    // fixed or variable lead pump picture.
                    DecodeAndApplyMPSAVisibility();
                    DecodeAndApplyLeadPumpImage();
                }
                else if (String.Equals(controlInfo.Id, this.mppnSketchViewUserControl.Name))
                {
                    // The raw value is parsed as a number and is not passed through
                    // GetCodeOfEnumeration. Text that does not parse, or that exceeds the UInt16
                    // range, leaves the count at 0.
                    UInt16.TryParse(controlInfo.Value.ToString(), out _mppnParamValue);
                    DecodeAndApplyPumpNumbers();
                }
                else if (String.Equals(controlInfo.Id, this.bsdcSketchViewUserControl.Name))
                {
                    // The radio buttons are enabled from the allowed values before the current
                    // value checks one of them. Only a radio whose code is in EnumItems stays
                    // enabled.
                    UpdateControlPossibleValues(controlInfo);
                    string paramCodeValue = base.GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    _bsdcParamValue = paramCodeValue;
                    _bsdcLongLabel = controlInfo.LongLabel;
                    // The pencil and wrench pictures show the ModifiedCv and ModifiedFs flags of
                    // the hidden BSDC control, because that control is not shown itself.
                    bsdcPicPencil.Visible = controlInfo.ModifiedCv;
                    bsdcModifiedFS.Visible = controlInfo.ModifiedFs;
                    DecodeAndApplyBsdcValue();
                    DecodeAndApplyBoosterCondition();
                }
                else if (String.Equals(controlInfo.Id, this.bsdmSketchViewUserControl.Name))
                {
                    string paramCodeValue = base.GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    _bsdmParamValue = paramCodeValue;
                    _bsdmValueCtrlEnabled = controlInfo.ValueControlEnabled;
                    _bsdmLongLabel = controlInfo.LongLabel;
                    bsdmPicPencil.Visible = controlInfo.ModifiedCv;
                    bsdmModifiedFS.Visible = controlInfo.ModifiedFs;
                    // Row visibility is applied first, then the radio buttons and caption. Each
                    // reads only _bsdmParamValue and the cached BSDM fields, so the two calls do
                    // not depend on each other.
                    DecodeAndApplyBoosterMethod();
                    DecodeAndApplyBsdmValue();
                }
                else if (String.Equals(controlInfo.Id, this.mpdtSketchViewUserControl.Name))
                {
                    string paramCodeValue = base.GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    _mpdtParamValue = paramCodeValue;
                    // MPDT changes MPGN visibility and decides whether tabPage2 is shown, so the
                    // whole MPSA layout is applied again.
                    DecodeAndApplyMPSAVisibility();
                }
            }
        }

        /// <summary>
        /// Checks the radio whose Tag equals the cached BSDM code. A code that matches none of the
        /// three leaves all three unchanged.
        /// </summary>
        private void DecodeAndApplyBsdmValue()
        {
            if (string.Equals(_bsdmParamValue, rdoMethodBasicSpeed.Tag.ToString()))
            {
                base.UpdateControlChecked(rdoMethodBasicSpeed, true);
            }
            else if (string.Equals(_bsdmParamValue, rdoMethodBasicPressure.Tag.ToString()))
            {
                base.UpdateControlChecked(rdoMethodBasicPressure, true);
            }
            else if (string.Equals(_bsdmParamValue, rdoMethodAdvanced.Tag.ToString()))
            {
                base.UpdateControlChecked(rdoMethodAdvanced, true);
            }

            // The enabled state is pushed to all three radios when any one of them differs, so
            // they always end up with the same state.
            if (rdoMethodBasicSpeed.Enabled != _bsdmValueCtrlEnabled ||
                rdoMethodBasicPressure.Enabled != _bsdmValueCtrlEnabled ||
                rdoMethodAdvanced.Enabled != _bsdmValueCtrlEnabled)
            {
                base.UpdateControlEnabled(rdoMethodBasicSpeed, _bsdmValueCtrlEnabled);
                base.UpdateControlEnabled(rdoMethodBasicPressure, _bsdmValueCtrlEnabled);
                base.UpdateControlEnabled(rdoMethodAdvanced, _bsdmValueCtrlEnabled);
            }

            groupBoxMethod.Text = _bsdmLongLabel;
        }

        /// <summary>
        /// The visibility of MPSA control is being decided between NVSD and other cases in three different scenarios which can be
        /// 1.MPSA value change from tool poll, 2.MPDT value change from tool poll and 3.When the panel is loaded
        ///  
        /// </summary>
        private void DecodeAndApplyMPSAVisibility()
        {
            // In the NVSD layout pump row 1 is relabelled as the local pump, MPPN is replaced by
            // MGID and MPDT, and the lead pump and fault controls are hidden.
            if (("NVSD").Equals(_mpsaPramValue))
            {
                mppnSketchViewUserControl.Visible = false;
                mgidSketchViewUserControl.Visible = true;
                this.lblPump1.Text = Properties.Resources.MultiPump_LocalPump;
                panelLeadPump.Visible = false;
                panelLeadPumpInfo.Visible = false;
                mplaSketchViewUserControl.Visible = false;
                labelLeadPump.Visible = false;
                mpdtSketchViewUserControl.Visible = true;
                // MPGN is shown only for the NVSD and "MAST" combination. The else branch hides it
                // whatever MPDT is.
                mpgnSketchViewUserControl.Visible = ("MAST").Equals(_mpdtParamValue);
                labelMPFB.Visible = false;
                mpfbSketchViewUserControl.Visible = false;
                panelHelpFault.Visible = false;
                this.toolTip1.SetToolTip(panelHelpCycling, Properties.Resources.ToolTip_MultiPumpCycling_MULTIDRIVE);

            }
            else
            {
                mpgnSketchViewUserControl.Visible = false;
                mpdtSketchViewUserControl.Visible = false;
                mgidSketchViewUserControl.Visible = false;
                mppnSketchViewUserControl.Visible = true;
                this.lblPump1.Text = Properties.Resources.MultiPump_Pump1;
                panelLeadPump.Visible = true;
                panelLeadPumpInfo.Visible = true;
                mplaSketchViewUserControl.Visible = true;
                labelLeadPump.Visible = true;
                labelMPFB.Visible = true;
                mpfbSketchViewUserControl.Visible = true;
                panelHelpFault.Visible = true;
                this.toolTip1.SetToolTip(panelHelpCycling, Properties.Resources.ToolTip_MultiPumpCycling);
            }

            // The second tab is kept for non-NVSD, or for NVSD with MPDT "MAST". For example, MPSA
            // "NVSD" with MPDT "MAST" keeps the tab, and with any other MPDT the tab is removed.
            if (("NVSD").Equals(_mpsaPramValue) && ("MAST").Equals(_mpdtParamValue) || !("NVSD").Equals(_mpsaPramValue))
            {
                // The Contains check stops the tab from being added twice. The tab is appended at
                // the end, after tabPage1.
                if (!this.tabControl1.TabPages.Contains(tabPage2))
                    this.tabControl1.TabPages.Add(tabPage2);

            }
            else
            {
                this.tabControl1.TabPages.Remove(tabPage2);
            }
        }

        /// <summary>
        /// Sets the basic speed parameters visibilty.
        /// </summary>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        private void SetBasicSpeedParametersVisibilty(bool visible)
        {
            // The caller may be on another thread, so the call is marshalled with BeginInvoke. In
            // that case the visibility changes after this method returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => SetBasicSpeedParametersVisibilty(visible)));
                return;
            }

            // These six rows belong to the "BSPD" method. DecodeAndApplyBoosterMethod shows them
            // only for that code.
            this.bsbsSketchViewUserControl.Visible = visible;
            this.bsbtSketchViewUserControl.Visible = visible;
            this.bsrdSketchViewUserControl.Visible = visible;
            this.bdbsSketchViewUserControl.Visible = visible;
            this.bdbtSketchViewUserControl.Visible = visible;
            this.bdrdSketchViewUserControl.Visible = visible;
        }

        /// <summary>
        /// Sets the advance condition parameters visibilty.
        /// </summary>
        /// <param name="visible">if set to <c>true</c> [visible].</param>
        private void SetAdvanceConditionParametersVisibilty(bool visible)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => SetAdvanceConditionParametersVisibilty(visible)));
                return;
            }

            // These rows and the description label belong to the "ADVC" method. They use the same
            // BeginInvoke marshalling as SetBasicSpeedParametersVisibilty.
            this.ffsdSketchViewUserControl.Visible = visible;
            this.ffddSketchViewUserControl.Visible = visible;
            this.ffgSketchViewUserControl.Visible = visible;
            this.fftgSketchViewUserControl.Visible = visible;
            this.labelAdvDes.Visible = visible;
        }

        /// <summary>
        /// Decodes the and apply booster method.
        /// </summary>
        private void DecodeAndApplyBoosterMethod()
        {
            // "ADVC" shows only the advanced rows and "BSPD" shows only the basic speed rows. Any
            // other code, including "BFBK", hides both groups.
            if (string.Equals(_bsdmParamValue, "ADVC"))
            {
                SetAdvanceConditionParametersVisibilty(true);
                SetBasicSpeedParametersVisibilty(false);
            }
            else if (string.Equals(_bsdmParamValue, "BSPD"))
            {
                SetAdvanceConditionParametersVisibilty(false);
                SetBasicSpeedParametersVisibilty(true);
            }
            else
            {
                SetAdvanceConditionParametersVisibilty(false);
                SetBasicSpeedParametersVisibilty(false);
            }
        }

        /// <summary>
        /// Updates the control possible values.
        /// </summary>
        /// <param name="controlInfo"></param>
        private void UpdateControlPossibleValues(SketchviewControlInfo controlInfo)
        {
            // Does nothing when there is no info or no EnumItems, so the radio buttons keep their
            // previous enabled state.
            if (controlInfo != null && controlInfo.EnumItems != null)
            {
                List<string> enumItems = new List<string>();
                foreach (string enumItem in controlInfo.EnumItems)
                {
                    // Each allowed value is converted to its code, so the checks below compare
                    // codes with codes.
                    enumItems.Add(base.GetCodeOfEnumeration(controlInfo.ParameterCode, enumItem));
                }

                // Only BSDC updates change radio buttons here. "FBK" controls the pressure radio
                // and "SPD" the speed radio.
                if (String.Equals(controlInfo.Id, this.bsdcSketchViewUserControl.Name))
                {
                    rdoStagingPressure.Enabled = enumItems != null && enumItems.Contains("FBK");
                    rdoStagingSpeed.Enabled = enumItems != null && enumItems.Contains("SPD");
                }
            }
        }

        /// <summary>
        /// Decodes the BCM Value
        /// </summary>
        private void DecodeBcmValue()
        {
            // The comparison is exact and case-sensitive. Any code other than "YES" disables both
            // booster group boxes, and with them every control inside.
            this.groupBoxCondition.Enabled = "YES".Equals(bcmParamValue);
            this.groupBoxMethod.Enabled = "YES".Equals(bcmParamValue);
        }

        /// <summary>
        /// Decodes the and apply BSDC Value.
        /// </summary>
        private void DecodeAndApplyBsdcValue()
        {
            // Each radio is checked only when the code equals its own tag. A code equal to neither
            // tag unchecks both.
            base.UpdateControlChecked(rdoStagingSpeed, string.Equals(_bsdcParamValue, rdoStagingSpeed.Tag.ToString()));
            base.UpdateControlChecked(rdoStagingPressure, string.Equals(_bsdcParamValue, rdoStagingPressure.Tag.ToString()));
            groupBoxCondition.Text = _bsdcLongLabel;
        }

        /// <summary>
        /// Decodes the and apply booster condition.
        /// </summary>
        private void DecodeAndApplyBoosterCondition()
        {
            // "SPD" shows the speed start and stop rows and the speed graph. Every other code,
            // "FBK" included, shows the BCWA row and the pressure graph instead.
            if (string.Equals(_bsdcParamValue, "SPD"))
            {
                this.bssSketchViewUserControl.Visible = true;
                this.bdsSketchViewUserControl.Visible = true;
                this.bcwaSketchViewUserControl.Visible = false;
                // Disposal runs before Clear while the old graph is still in the collection. A new
                // graph instance replaces it on every call, even when the code is the same.
                pnlBoosterCondition.Controls.DisposeAll();
                pnlBoosterCondition.Controls.Clear();
                pnlBoosterCondition.Controls.Add(new MimeRa.Diagnostic.LevelControlUC.Booster_SpeedGraph());
            }
            else
            {
                this.bssSketchViewUserControl.Visible = false;
                this.bdsSketchViewUserControl.Visible = false;
                this.bcwaSketchViewUserControl.Visible = true;
                pnlBoosterCondition.Controls.DisposeAll();
                pnlBoosterCondition.Controls.Clear();
                pnlBoosterCondition.Controls.Add(new MimeRa.Diagnostic.LevelControlUC.Booster_PresGraph());
            }
        }

        /// <summary>
        /// Decodes the and apply pump numbers.
        /// </summary>
        private void DecodeAndApplyPumpNumbers()
        {
            // Row N is shown when the count is at least N. For example, MPPN 4 gives v2, v3 and v4
            // true, so rows 2 to 4 are visible and rows 5 and 6 are hidden. Row 1 is never touched
            // here, and counts above 6 show all rows.
            bool v2 = _mppnParamValue > 1;
            bool v3 = _mppnParamValue > 2;
            bool v4 = _mppnParamValue > 3;
            bool v5 = _mppnParamValue > 4;
            bool v6 = _mppnParamValue > 5;

            // The chained assignment gives the input control, the output control and the label of
            // one pump row the same visibility.
            mpi2SketchViewUserControl.Visible = mpo2SketchViewUserControl.Visible = lblPump2.Visible = v2;
            mpi3SketchViewUserControl.Visible = mpo3SketchViewUserControl.Visible = lblPump3.Visible = v3;
            mpi4SketchViewUserControl.Visible = mpo4SketchViewUserControl.Visible = lblPump4.Visible = v4;
            mpi5SketchViewUserControl.Visible = mpo5SketchViewUserControl.Visible = lblPump5.Visible = v5;
            mpi6SketchViewUserControl.Visible = mpo6SketchViewUserControl.Visible = lblPump6.Visible = v6;
        }

        /// <summary>
        /// Decodes and apply MPLA value.
        /// </summary>
        private void DecodeAndApplyMplaValue()
        {
            // "NO" maps to index 0, "YES" to index 1 and any other code to index 2.
            // cboLeadPumpOption_SelectionChangeCommitted maps these indexes back to codes. Setting
            // SelectedIndex in code does not raise SelectionChangeCommitted, so this does not
            // write the value back.
            this.cboLeadPumpOption.SelectedIndex = ("NO") == this._mplaParamValue ? 0 : ("YES") == this._mplaParamValue ? 1 : 2;
        }

        /// <summary>
        /// Addes lead pump image.
        /// </summary>
        private void DecodeAndApplyLeadPumpImage()
        {
            // NVSD always shows the NVSD picture, whatever MPLA is. Otherwise "NO" shows the fixed
            // lead pump picture and every other MPLA code shows the variable one.
            if (!("NVSD").Equals(_mpsaPramValue))
            {
                if (("NO").Equals(_mplaParamValue))
                {
                    // Each branch disposes and clears the old child before adding a new one, so
                    // the panel keeps exactly one picture control.
                    this.pnlLeadPumpAlternation.Controls.DisposeAll();
                    this.pnlLeadPumpAlternation.Controls.Clear();
                    this.pnlLeadPumpAlternation.Controls.Add(new MimeRa.Diagnostic.LevelControlUC.FixedLeadPump());
                }
                else
                {
                    this.pnlLeadPumpAlternation.Controls.DisposeAll();
                    this.pnlLeadPumpAlternation.Controls.Clear();
                    this.pnlLeadPumpAlternation.Controls.Add(new MimeRa.Diagnostic.LevelControlUC.VariableLeadPump());
                }
            }
            else
            {
                this.pnlLeadPumpAlternation.Controls.DisposeAll();
                this.pnlLeadPumpAlternation.Controls.Clear();
                this.pnlLeadPumpAlternation.Controls.Add(new MimeRa.Diagnostic.LevelControlUC.NVSD());
            }
        }

        /// <summary>
        /// Called when [radio control enter].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnRadioCtrlEnter(object sender, EventArgs e)
        {
            // The radio Tag chooses which hidden parameter control the base enter handling
            // receives. "FBK" and "SPD" go to BSDC, and "BFBK", "BSPD" and "ADVC" go to BSDM.
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                string tag = radioButton.Tag.ToString();
                CancelEventArgs cancelEventArgs = new CancelEventArgs();
                if (tag == "FBK" || tag == "SPD")
                {
                    base.OnSketchviewControl_Enter(this.bsdcSketchViewUserControl, cancelEventArgs);
                    // The return keeps a staging tag from being tested against the method tags.
                    return;
                }

                if (tag == "BFBK" || tag == "BSPD" || tag == "ADVC")
                {
                    base.OnSketchviewControl_Enter(this.bsdmSketchViewUserControl, cancelEventArgs);
                }
            }
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// Handles the LinkClicked event of the linkLabel1 control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The event data.</param>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The two action requests are sent in this order: first the display tab, then the
            // level control node.
            hmiPresenter.SendPerformActionRequest("ActivateDisplayTab", null);
            hmiPresenter.SendPerformActionRequest("ActivateLevelControlNode", null);
        }

        /// <summary>
        /// Called when [BASDC Check Changed].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnBasdc_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires on the radio that gets unchecked. Only the checked one
            // goes on to write a value.
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                string radioTag = rb.Tag.ToString();

                string paramCodeValue = base.GetCodeOfEnumeration(bsdcSketchViewUserControl.LinkedParameterName, bsdcSketchViewUserControl.Value.ToString());
                // The write and validation are skipped when the BSDC control already holds this
                // code. This is the case when the check came from DecodeAndApplyBsdcValue applying
                // a matching polled value.
                if (!string.Equals(paramCodeValue, radioTag))
                {
                    // The tag code is turned into its displayed text before it is assigned,
                    // because the control's Value holds displayed text, which the line above
                    // converts back to a code.
                    bsdcSketchViewUserControl.Value = base.GetDisplayedValueOfCode(bsdcSketchViewUserControl.LinkedParameterName, radioTag);
                    OnSketchviewControl_Validated(bsdcSketchViewUserControl, e);
                }
            }
        }

        /// <summary>
        /// Works the same way as OnBasdc_CheckedChanged, but for the method radio buttons and the
        /// BSDM control.
        /// </summary>
        private void OnBsdm_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rb = sender as RadioButton;
            if (rb != null && rb.Checked)
            {
                string radioTag = rb.Tag.ToString();

                string paramCodeValue = base.GetCodeOfEnumeration(bsdmSketchViewUserControl.LinkedParameterName, bsdmSketchViewUserControl.Value.ToString());
                if (!string.Equals(paramCodeValue, radioTag))
                {
                    bsdmSketchViewUserControl.Value = base.GetDisplayedValueOfCode(bsdmSketchViewUserControl.LinkedParameterName, radioTag);
                    OnSketchviewControl_Validated(bsdmSketchViewUserControl, e);
                }
            }
        }

        /// <summary>
        /// Replays every decode step with the cached values, including those cached before the
        /// handle existed. Before any poll the fields are empty, so the default
        /// (non-NVSD, pressure, no method rows) layout is shown.
        /// </summary>
        private void BoosterPanel_Load(object sender, EventArgs e)
        {
            // Every decode step is run here because any of them may have been skipped or only
            // partly applied before load. The order puts MPSA visibility before the lead pump
            // image, matching the MPSA branch in SetControlValue.
            DecodeAndApplyMplaValue();
            DecodeAndApplyBsdcValue();
            DecodeAndApplyBsdmValue();
            DecodeAndApplyMPSAVisibility();
            DecodeAndApplyLeadPumpImage();
            DecodeAndApplyPumpNumbers();
            DecodeAndApplyBoosterMethod();
            DecodeAndApplyBoosterCondition();
        }

        /// <summary>
        /// Maps the selected index back to an MPLA code: 0 is "NO", 1 is "YES" and any other index
        /// is "RED". It writes only when the current code differs, and then validates so the change
        /// is sent.
        /// </summary>
        private void cboLeadPumpOption_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null && comboBox.SelectedIndex == 0)
            {
                var paramCodeValue = base.GetCodeOfEnumeration(mplaSketchViewUserControl.LinkedParameterName, mplaSketchViewUserControl.Value.ToString());
                if (!string.Equals(paramCodeValue, "NO"))
                {
                    mplaSketchViewUserControl.Value = base.GetDisplayedValueOfCode(mplaSketchViewUserControl.LinkedParameterName, "NO");
                    OnSketchviewControl_Validated(mplaSketchViewUserControl, e);
                }
            }
            else if (comboBox != null && comboBox.SelectedIndex == 1)
            {
                var paramCodeValue = base.GetCodeOfEnumeration(mplaSketchViewUserControl.LinkedParameterName, mplaSketchViewUserControl.Value.ToString());
                if (!string.Equals(paramCodeValue, "YES"))
                {
                    mplaSketchViewUserControl.Value = base.GetDisplayedValueOfCode(mplaSketchViewUserControl.LinkedParameterName, "YES");
                    OnSketchviewControl_Validated(mplaSketchViewUserControl, e);
                }
            }
            else
            {
                // The else branch also catches a null sender, and in that case it still writes
                // "RED" to the MPLA control.
                var paramCodeValue = base.GetCodeOfEnumeration(mplaSketchViewUserControl.LinkedParameterName, mplaSketchViewUserControl.Value.ToString());
                if (!string.Equals(paramCodeValue, "RED"))
                {
                    mplaSketchViewUserControl.Value = base.GetDisplayedValueOfCode(mplaSketchViewUserControl.LinkedParameterName, "RED");
                    OnSketchviewControl_Validated(mplaSketchViewUserControl, e);
                }
            }
        }
        #endregion
    }
}

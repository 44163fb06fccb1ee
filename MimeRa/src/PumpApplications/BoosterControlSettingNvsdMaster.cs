/*
 * Keeps a panel of booster control settings in step with parameter values that arrive through
 * SetControlValue. Each incoming value is matched to a control by Id, turned into its code with
 * GetCodeOfEnumeration, and cached in a field. The Decode methods then read those cached codes to
 * set which controls show, which radio is checked, which graph is drawn and whether the group
 * boxes are enabled. The MPST code picks the visible parameter rows and radio set, but it reads
 * the cached BSDC code, so both must be stored before the Decode calls run. In the other
 * direction, checking a condition radio writes the matching code back into the BSDC control and
 * validates it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces.UIPresenter;
using MimeRa.Diagnostic.LevelControlUC;
using MimeRa.Properties;
using MimeRaControls;

namespace MimeRa.PumpApplications
{
    public partial class BoosterControlSettingNvsdMaster : SketchViewCommonPanel
    {
        public BoosterControlSettingNvsdMaster()
        {
            InitializeComponent();

            // Only these two radios forward Enter to the BSDC control; the flow-based and
            // optimized radios get no Enter handler.
            rdFeedback.Enter += OnRadioCtrlEnter;
            rdSpeed.Enter += OnRadioCtrlEnter;

            // After the user edits FS1A, the Configure button is rechecked so its text and
            // visibility follow the new value.
            fs1aSketchviewUserControl.Validated += Fs1aSketchviewUserControl_Validated;
        }

        /// <summary>
        /// Runs after FS1A passes validation and reads the value through FS1A's fixed parameter ID
        /// rather than through the sender.
        /// </summary>
        private void Fs1aSketchviewUserControl_Validated(object sender, EventArgs e)
        {
            UpdateFs1AButtonStatus(FS1ASketchviewUserControlParameterIDs.FS1A);
        }

        /// <summary>
        /// The button caption joins the Configure resource string with FS1A's displayed value, so
        /// it changes whenever that value changes.
        /// </summary>
        private void UpdateFS1AConfigureControlStatus(bool isVisible)
        {
            btnConfigureFS1A.Text = Resources.Configure + fs1aSketchviewUserControl.Value;
            btnConfigureFS1A.Visible = isVisible;            
        }

        #region Properties
        /// <summary>
        /// Codes of the last values received for BSDC, MPST, BCM and BSDM. Each stays null until
        /// its value first arrives with a created handle, and the Decode methods treat null as
        /// matching no code.
        /// </summary>
        private string bsdcParamValue;
        private string mpstParamValue;
        private string bcmParamValue;
        private string bsdmParamValue;

        /// <summary>
        /// Last ValueControlEnabled reported for BSDM, applied to the method radio by
        /// DecodeAndApplyBsdmValue.
        /// </summary>
        private bool bsdmValueCtrlEnabled;

        /// <summary>
        /// Long labels received for BSDM and BSDC, shown as the captions of gbMethod and
        /// gbCondition.
        /// </summary>
        private string bsdmLongLabel;
        private string bsdcLongLabel;

        #endregion

        #region Overridden Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // MPST runs first because it sets the visibility that the other steps work within.
            // Values cached before load are applied here, since SetControlValue does nothing
            // beyond the base call until the handle exists.
            DecodeAndApplyMpstValue();
            DecodeAndApplyBsdcValue();
            DecodeAndApplyBoosterCondition();
            DecodeAndApplyBsdmValue();
            // Visibility may have just changed through the MPST step, so the FS1A button is
            // rechecked last.
            UpdateFs1AButtonStatus(FS1ASketchviewUserControlParameterIDs.FS1A);
        }

        public override void BuildLayout(string context)
        {
            // Linked names and event handlers are bound only while layoutBuilt is false, so
            // repeated calls do not attach handlers twice.
            if (!layoutBuilt)
            {
                BindLinkedParameterNames(Controls);
                BindEventHanders(Controls);
            }
            // The sketch-view control list is rebuilt on every call, not only on the first.
            PopulateSketchViewControlsList(Controls);
            if (!layoutBuilt)
            {
                base.BuildLayout(context);
                this.isTooltipNeeded = true;
            }

        }

        /// <summary>
        /// Every id gets the same presenter; the argument is ignored.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            // Calls from a worker thread are posted to the UI thread with BeginInvoke and return
            // at once, so the caller does not wait for the update to finish.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetControlValue(controlInfo)));
                return;
            }

            base.SetControlValue(controlInfo);
            // Before the handle exists, only the base call runs and nothing is cached, so OnLoad
            // decodes from whatever the fields already hold.
            if (this.IsHandleCreated && controlInfo != null)
            {

                // Controls are matched by comparing controlInfo.Id with the designer Name of each
                // control, so renaming a control in the designer breaks its branch here.
                if (string.Equals(controlInfo.Id, bcmSketchViewUserControl.Name))
                {

                    string value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    bcmParamValue = value;
                    DecodeBcmValue();
                }
                else if (string.Equals(controlInfo.Id, bsdcSketchViewUserControl.Name))
                {
                    // Radio enabling runs before the caches change. It depends only on the
                    // enumeration list that arrives with the value.
                    UpdateControlPossibleValues(controlInfo);
                    string value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    bsdcParamValue = value;
                    bsdcLongLabel = controlInfo.LongLabel;
                    bsdcPicPencil.Visible = controlInfo.ModifiedCv;
                    bsdcModifiedFS.Visible = controlInfo.ModifiedFs;
                    // A BSDC change can alter the MPST-driven rows (for example, under DMC, bss
                    // shows only for SPD), so all three Decode steps run again in order.
                    DecodeAndApplyMpstValue();
                    DecodeAndApplyBsdcValue();
                    DecodeAndApplyBoosterCondition();
                }
                else if (string.Equals(controlInfo.Id, mpstSketchViewUserControl.Name))
                {
                    // An MPST change reruns the same three steps, since both the visible rows and
                    // the method image depend on it.
                    string value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    mpstParamValue = value;
                    DecodeAndApplyMpstValue();
                    DecodeAndApplyBsdcValue();
                    DecodeAndApplyBoosterCondition();
                }
                else if (string.Equals(controlInfo.Id, bsdmSketchViewUserControl.Name))
                {
                    string value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    bsdmParamValue = value;
                    bsdmValueCtrlEnabled = controlInfo.ValueControlEnabled;
                    bsdmLongLabel = controlInfo.LongLabel;
                    bsdmPicPencil.Visible = controlInfo.ModifiedCv;
                    bsdmModifiedFS.Visible = controlInfo.ModifiedFs;
                    DecodeAndApplyBsdmValue();
                }
                else if (string.Equals(controlInfo.Id, pifSketchviewUserControl.Name))
                {
                    string value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    // ACCP is hidden only when PIF's code is "NO"; any other code shows it.
                    accpSketchViewUserControl.Visible = !value.Equals("NO");
                }
                else if (string.Equals(controlInfo.Id, fs1aSketchviewUserControl.Name))
                {
                    // Unlike the other callers, this one passes the parameter code that came with
                    // the value.
                    UpdateFs1AButtonStatus(controlInfo.ParameterCode);
                }
            }
        }

        private void UpdateFs1AButtonStatus(string parameterId)
        {
            // Visible reads false when any parent is hidden, so the button also hides in that
            // case. Toggling FS1A's visibility raises VisibleChanged, which comes back here.
            if (fs1aSketchviewUserControl.Visible)
            {
                string currValue = GetCurrentValue(parameterId);
                string modelValue = GetCodeOfEnumeration(parameterId, currValue);
                // The codes "NO" and "SLSF" hide the button; any other code, including one with no
                // mapping, shows it with a refreshed caption.
                if ("NO".Equals(modelValue) ||
                    "SLSF".Equals(modelValue))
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

        protected override void SetAllowModificationValueLocal(bool enableVal)
        {
            base.SetAllowModificationValueLocal(enableVal);
            // After the base applies enableVal, the three group boxes are set again from BCM
            // alone. They are enabled only when its code is "YES", whatever enableVal was.
            gbCondition.Enabled = "YES".Equals(bcmParamValue);
            gbBoosterControl.Enabled = "YES".Equals(bcmParamValue);
            gbMethod.Enabled = "YES".Equals(bcmParamValue);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Turns each enumeration item into its code and enables only the condition radios whose
        /// codes are in the list. For example, items that map to SPD and FBK enable rdSpeed and
        /// rdFeedback and disable the other three. With null EnumItems the radios are left as they
        /// are.
        /// </summary>
        private void UpdateControlPossibleValues(SketchviewControlInfo controlInfo)
        {
            if (controlInfo != null && controlInfo.EnumItems != null)
            {
                List<string> enumLabelsList = new List<string>();
                foreach (string enumItem in controlInfo.EnumItems)
                {
                    enumLabelsList.Add(GetCodeOfEnumeration(controlInfo.ParameterCode, enumItem));
                }

                if (string.Equals(controlInfo.Id, bsdcSketchViewUserControl.Name))
                {
                    rdFeedback.Enabled = enumLabelsList.Contains(BsdcEnumLabels.FBK);
                    rdSpeed.Enabled = enumLabelsList.Contains(BsdcEnumLabels.SPD);
                    rdFeedbackFlow.Enabled = enumLabelsList.Contains(BsdcEnumLabels.FBFL);
                    rdSpeedFlow.Enabled = enumLabelsList.Contains(BsdcEnumLabels.SPFL);
                    rdEnergyOptimized.Enabled = enumLabelsList.Contains(BsdcEnumLabels.OPT);
                }
            }
        }

        /// <summary>
        /// Any code other than "YES", including null before BCM arrives, disables all three group
        /// boxes.
        /// </summary>
        private void DecodeBcmValue()
        {
            gbCondition.Enabled = "YES".Equals(bcmParamValue);
            gbBoosterControl.Enabled = "YES".Equals(bcmParamValue);
            gbMethod.Enabled = "YES".Equals(bcmParamValue);
        }


        /// <summary>
        /// Checks the radio whose designer Tag equals the BSDC code and unchecks the rest. An
        /// unknown or null code leaves all five unchecked. Each check can raise
        /// OnRadio_CheckedChanged.
        /// </summary>
        private void DecodeAndApplyBsdcValue()
        {
            UpdateControlChecked(rdSpeed, string.Equals(bsdcParamValue, rdSpeed.Tag.ToString()));
            UpdateControlChecked(rdFeedback, string.Equals(bsdcParamValue, rdFeedback.Tag.ToString()));
            UpdateControlChecked(rdSpeedFlow, string.Equals(bsdcParamValue, rdSpeedFlow.Tag.ToString()));
            UpdateControlChecked(rdFeedbackFlow, string.Equals(bsdcParamValue, rdFeedbackFlow.Tag.ToString()));
            UpdateControlChecked(rdEnergyOptimized, string.Equals(bsdcParamValue, rdEnergyOptimized.Tag.ToString()));
            gbCondition.Text = bsdcLongLabel;
        }

        private void DecodeAndApplyBoosterCondition()
        {
            // The graph panel is rebuilt from the BSDC code on each call; a code outside the five
            // labels leaves it with no graph.
            pnlBoosterCondition.Controls.DisposeAll();
            if (string.Equals(bsdcParamValue, BsdcEnumLabels.SPD))
            {
                pnlBoosterCondition.Controls.Add(new Booster_SpeedGraph2());
            }
            else if (string.Equals(bsdcParamValue, BsdcEnumLabels.FBK))
            {
                pnlBoosterCondition.Controls.Add(new Booster_FeedbackGraph());
            }
            else if (string.Equals(bsdcParamValue, BsdcEnumLabels.SPFL))
            {
                pnlBoosterCondition.Controls.Add(new Booster_SpeedFlowGraph());

            }
            else if (string.Equals(bsdcParamValue, BsdcEnumLabels.FBFL))
            {
                pnlBoosterCondition.Controls.Add(new Booster_FeedbackFlowGraph());

            }
            else if (string.Equals(bsdcParamValue, BsdcEnumLabels.OPT))
            {
                pnlBoosterCondition.Controls.Add(new Booster_PresGraph());

            }

            // The method image follows MPST: SYNC and DMC each get their own image, and AMC or any
            // other code leaves the panel empty.
            pnlBsdmImage.Controls.DisposeAll();
            if (string.Equals(mpstParamValue, "SYNC"))
            {
                pnlBsdmImage.Controls.Add(new BoosterMethodFeedbackSync());
            }
            else if (!string.Equals(mpstParamValue, "AMC") && string.Equals(mpstParamValue, "DMC"))
            {
                pnlBsdmImage.Controls.Add(new BoosterMethodFeedbackDmc());
            }

        }

        private void DecodeAndApplyMpstValue()
        {
            // Each MPST mode sets its own rows and radio pairs, and some rows depend on the BSDC
            // code as well. For example, AMC with OPT shows bsdh, heo, heg and wpxf and hides bss
            // and bdf. The DMC branch never sets bsdt, and a code outside the three modes leaves
            // every control as it was.
            if ("DMC".Equals(mpstParamValue))
            {
                fs1aSketchviewUserControl.Visible = false;

                bcwaSketchViewUserControl.Visible = "FBK".Equals(bsdcParamValue);
                bsdhSketchViewUserControl.Visible = false;
                bssSketchViewUserControl.Visible = "SPD".Equals(bsdcParamValue);
                bdfSketchviewUserControl.Visible = false;
                bsdSketchViewUserControl.Visible = true;
                bdsSketchviewUserControl.Visible = "SPD".Equals(bsdcParamValue);
                bddSketchViewUserControl.Visible = true;
                bcoaSketchViewUserControl.Visible = true;
                heoSketchviewUserControl.Visible = false;
                hegSketchviewUserControl.Visible = false;
                wpxfSketchviewUserControl.Visible = false;
                bcpnSketchViewUserControl.Visible = true;
                mpfsSketchviewUserControl.Visible = true;

                pnlSpeed.Visible = true;
                rdSpeed.Visible = true;
                pnlSpeedFlow.Visible = false;
                rdSpeedFlow.Visible = false;
                pnlFeedback.Visible = true;
                rdFeedback.Visible = true;
                pnlFeedbackFlow.Visible = false;
                rdFeedbackFlow.Visible = false;
                pnlEnergyOptimized.Visible = false;
                rdEnergyOptimized.Visible = false;
            }
            else if ("AMC".Equals(mpstParamValue))
            {
                // In AMC only the flow-based and optimized radios show, while DMC and SYNC show
                // only Speed and Feedback.
                bdsSketchviewUserControl.Visible = false;
                fs1aSketchviewUserControl.Visible = true;

                bssSketchViewUserControl.Visible = "SPFL".Equals(bsdcParamValue);
                bdfSketchviewUserControl.Visible = "SPFL".Equals(bsdcParamValue) || "FBFL".Equals(bsdcParamValue);
                bsdSketchViewUserControl.Visible = true;
                bddSketchViewUserControl.Visible = true;
                bcwaSketchViewUserControl.Visible = "FBFL".Equals(bsdcParamValue);
                bcoaSketchViewUserControl.Visible = true;
                bsdhSketchViewUserControl.Visible = "OPT".Equals(bsdcParamValue);
                bsdtSketchViewUserControl.Visible = true;
                heoSketchviewUserControl.Visible = "OPT".Equals(bsdcParamValue);
                hegSketchviewUserControl.Visible = "OPT".Equals(bsdcParamValue);
                wpxfSketchviewUserControl.Visible = "OPT".Equals(bsdcParamValue);
                bcpnSketchViewUserControl.Visible = true;
                mpfsSketchviewUserControl.Visible = false;

                pnlSpeed.Visible = false;
                rdSpeed.Visible = false;
                pnlSpeedFlow.Visible = true;
                rdSpeedFlow.Visible = true;
                pnlFeedback.Visible = false;
                rdFeedback.Visible = false;
                pnlFeedbackFlow.Visible = true;
                rdFeedbackFlow.Visible = true;
                pnlEnergyOptimized.Visible = true;
                rdEnergyOptimized.Visible = true;
            }
            else if ("SYNC".Equals(mpstParamValue))
            {
                // SYNC hides nearly every row and keeps only bcwa and bsdt.
                bdsSketchviewUserControl.Visible = false;
                fs1aSketchviewUserControl.Visible = false;
                bssSketchViewUserControl.Visible = false;
                bdfSketchviewUserControl.Visible = false;
                bsdSketchViewUserControl.Visible = false;
                bddSketchViewUserControl.Visible = false;
                bcwaSketchViewUserControl.Visible = true;
                bcoaSketchViewUserControl.Visible = false;
                bsdhSketchViewUserControl.Visible = false;
                bsdtSketchViewUserControl.Visible = true;
                heoSketchviewUserControl.Visible = false;
                hegSketchviewUserControl.Visible = false;
                wpxfSketchviewUserControl.Visible = false;
                bcpnSketchViewUserControl.Visible = false;
                mpfsSketchviewUserControl.Visible = false;

                pnlSpeed.Visible = true;
                rdSpeed.Visible = true;
                pnlSpeedFlow.Visible = false;
                rdSpeedFlow.Visible = false;
                pnlFeedback.Visible = true;
                rdFeedback.Visible = true;
                pnlFeedbackFlow.Visible = false;
                rdFeedbackFlow.Visible = false;
                pnlEnergyOptimized.Visible = false;
                rdEnergyOptimized.Visible = false;
            }
        }

        private void DecodeAndApplyBsdmValue()
        {
            // The method radio is checked only when the code equals its Tag and is never unchecked
            // here.
            if (string.Equals(bsdmParamValue, rdoMethodBasicPressure.Tag.ToString()))
            {
                UpdateControlChecked(rdoMethodBasicPressure, true);
            }
            // The enable state is pushed when it differs, or when the radio reads disabled, since a
            // disabled parent also makes it read disabled.
            if(rdoMethodBasicPressure.Enabled != bsdmValueCtrlEnabled || !rdoMethodBasicPressure.Enabled)
            {
                UpdateControlEnabled(rdoMethodBasicPressure,bsdmValueCtrlEnabled);
            }
            // The group caption follows the BSDM long label, even when that label is null.
            gbMethod.Text = bsdmLongLabel;
        }
        #endregion

        #region Events
        private void OnRadioCtrlEnter(object sender, EventArgs e)
        {
            RadioButton ctrl = sender as RadioButton;
            if (ctrl != null)
            {
                // Only the FBK and SPD tags forward Enter, with a fresh CancelEventArgs. The BSDC
                // control then gets the same Enter handling it would if it had focus itself.
                string tag = ctrl.Tag.ToString();
                System.ComponentModel.CancelEventArgs eventArgs = new System.ComponentModel.CancelEventArgs();
                if (tag == BsdcEnumLabels.FBK || tag == BsdcEnumLabels.SPD)
                {
                    OnSketchviewControl_Enter(bsdcSketchViewUserControl, eventArgs);
                }
            }
        }

        private void OnRadio_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton ctrl = sender as RadioButton;

            if (ctrl != null)
            {
                // Only the radio that became checked acts. The one being unchecked raises the same
                // event and is ignored.
                if (ctrl.Checked)
                {
                    if (rdSpeed.Tag != null)
                    {
                        string tag = ctrl.Tag.ToString();
                        // The write is skipped when BSDC's current code already equals the tag. A
                        // check made by DecodeAndApplyBsdcValue to mirror the cached value
                        // therefore sends nothing back, as long as the control already shows that
                        // value.
                        if (!string.Equals(GetCodeOfEnumeration(bsdcSketchViewUserControl.LinkedParameterName, bsdcSketchViewUserControl.Value.ToString()), tag))
                        {
                            // The tag code is turned back into its displayed text before it is
                            // stored, then validated as if the user had edited BSDC.
                            bsdcSketchViewUserControl.Value = GetDisplayedValueOfCode(bsdcSketchViewUserControl.LinkedParameterName, tag);
                            OnSketchviewControl_Validated(bsdcSketchViewUserControl, e);
                        }
                    }
                }
            }
        }
        #endregion

        private void btnConfigureFS1A_Click(object sender, EventArgs e)
        {
            // Asks the presenter to show the dialog named by the string; nothing else on the panel
            // changes here.
            hmiPresenter.SendPerformActionRequest(ActionsPerformedInPanel.ShowDialog, "FS1AConfigurationControlDialog");
        }

        private void fs1aSketchviewUserControl_VisibleChanged(object sender, EventArgs e)
        {
            // Wired in the designer. This catches the visibility changes made by
            // DecodeAndApplyMpstValue, so the button follows FS1A being shown or hidden.
            UpdateFs1AButtonStatus(FS1ASketchviewUserControlParameterIDs.FS1A);
        }
    }
}

/*
 * Maps three yes/no radio-button pairs (OFI, NRD and SVL) onto enumerated parameter values held by
 * matching sketch view controls, on a panel that also shows numeric parameters. Incoming values
 * arrive through SetControlValue, which converts the value to a code and checks the button whose
 * Tag equals that code. User clicks flow the other way: a handler turns the button's Tag back into
 * a displayed value, stores it in the sketch control and calls OnSketchviewControl_Validated. OFI
 * constrains SVL: checking OFI YES forces SVL to NO and locks svlPanel, and checking OFI NO
 * unlocks it.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using CommonDtmShared.Common;
using CommonDtmPanels.Common;

namespace MimeRa.MotorControl
{
    public partial class MCHMIPanelPage2 : SketchViewCommonPanel
    {
        public MCHMIPanelPage2()
        {
            // Creates every child control and wires the CheckedChanged handlers below; each NO
            // button starts checked, so each pair has a selection before any value arrives.
            InitializeComponent();
        }

        /// <summary>
        /// Can run more than once; the first-build steps are gated on layoutBuilt, but the sketch
        /// view list is refreshed on every call.
        /// </summary>
        public override void BuildLayout(string context)
        {
            if (!layoutBuilt)
            {
                // Handlers are bound only while layoutBuilt is false, and this happens before
                // base.BuildLayout runs.
                BindEventHanders(this.Controls);
            }
            // Runs unconditionally, so repeated BuildLayout calls rescan this.Controls each time.
            PopulateSketchViewControlsList(this.Controls);         

            if (!layoutBuilt)
            {
                base.BuildLayout(context);
                // Set only on the first build, after the base layout has been built.
                isTooltipNeeded = true;
            }
        }

        /// <summary>
        /// Updates a parameter's display. Calls from other threads are re-posted to the UI thread
        /// before anything is touched.
        /// </summary>
        public override void SetControlValue(CommonDtmShared.Common.SketchviewControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                // BeginInvoke does not wait; the re-posted call finds InvokeRequired false and
                // continues past this check.
                BeginInvoke((MethodInvoker)delegate() { SetControlValue(controlInfo); });
                return;
            }

            // The base update always runs, even when the radio-button logic below is skipped.
            base.SetControlValue(controlInfo);           

            // Radio buttons are updated only when the panel's handle exists, controlInfo is
            // non-null and its Value is non-null; otherwise only the base update applies.
            if (IsHandleCreated)
            {
                if (controlInfo != null && controlInfo.Value != null)
                {
                    // controlInfo.Id is compared with the designer Name of a sketch control, so
                    // renaming one of these three controls stops its radio pair from updating.
                    if (string.Equals(controlInfo.Id, ofiSketchViewUserControl.Name))
                    {
                        // Converts the value to its enumeration code. If the code is "NO", the NO
                        // button is checked; if it is "YES", the YES button is checked. Any other
                        // code leaves both buttons as they were.
                        string code = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        if (string.Equals(code, rdoBtnOfiNo.Tag.ToString()))
                        {
                            UpdateControlChecked(rdoBtnOfiNo, true);
                        }
                        else if (string.Equals(code, rdoBtnOfiYes.Tag.ToString()))
                        {
                            UpdateControlChecked(rdoBtnOfiYes, true);
                        }

                        // Both buttons in the pair are set together, but only when either one's
                        // Enabled state differs from controlInfo.ValueControlEnabled.
                        if (rdoBtnOfiNo.Enabled != controlInfo.ValueControlEnabled || rdoBtnOfiYes.Enabled != controlInfo.ValueControlEnabled)
                        {
                            UpdateControlEnabled(rdoBtnOfiNo, controlInfo.ValueControlEnabled);
                            UpdateControlEnabled(rdoBtnOfiYes, controlInfo.ValueControlEnabled);
                        }
                        
                        // The pencil follows ModifiedCv and the second marker follows ModifiedFs,
                        // for every matched update.
                        ofiPicPencil.Visible = controlInfo.ModifiedCv;
                        ofiModifiedFS.Visible = controlInfo.ModifiedFs;
                    }
                    else if (string.Equals(controlInfo.Id, nrdSketchViewUserControl.Name))
                    {
                        string code = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        if (string.Equals(code, rdoBtnNrdNo.Tag.ToString()))
                        {
                            UpdateControlChecked(rdoBtnNrdNo, true);
                        }
                        else if (string.Equals(code, rdoBtnNrdYes.Tag.ToString()))
                        {
                            UpdateControlChecked(rdoBtnNrdYes, true);
                        }

                        if (rdoBtnNrdNo.Enabled != controlInfo.ValueControlEnabled || rdoBtnNrdYes.Enabled != controlInfo.ValueControlEnabled)
                        {
                            UpdateControlEnabled(rdoBtnNrdNo, controlInfo.ValueControlEnabled);
                            UpdateControlEnabled(rdoBtnNrdYes, controlInfo.ValueControlEnabled);
                        }
                        
                        nrdPicPencil.Visible = controlInfo.ModifiedCv;
                        nrdModifiedFS.Visible = controlInfo.ModifiedFs;
                    }
                    else if (string.Equals(controlInfo.Id, svlSketchViewUserControl.Name))
                    {
                        string code = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        if (string.Equals(code, rdoBtnSvlNo.Tag.ToString()))
                        {
                            UpdateControlChecked(rdoBtnSvlNo, true);
                        }
                        else if (string.Equals(code, rdoBtnSvlYes.Tag.ToString()))
                        {
                            UpdateControlChecked(rdoBtnSvlYes, true);
                        }

                        if (rdoBtnSvlNo.Enabled != controlInfo.ValueControlEnabled || rdoBtnSvlYes.Enabled != controlInfo.ValueControlEnabled)
                        {
                            UpdateControlEnabled(rdoBtnSvlNo, controlInfo.ValueControlEnabled);
                            UpdateControlEnabled(rdoBtnSvlYes, controlInfo.ValueControlEnabled);
                        }
                        
                        svlPicPencil.Visible = controlInfo.ModifiedCv;
                        svlModifiedFS.Visible = controlInfo.ModifiedFs;
                    }
                }
            }
        }
        /*---------------------------------------------------------
        * OnRdoBtnOfiNoRadioCheckedChanged() *
          ----------------------------------------------------------
        * Description : Method will call when Ofi no radio button state  changed
        * Inputs      : sender object and event argument
        ------------------------------------------------------------*/
        private void OnRdoBtnOfiNoRadioCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;

            if( radioButton != null && radioButton.Checked)
            {
                // Writes only when OFI does not already hold the NO code, so checking NO to match
                // a value already stored sends nothing back.
                if (!string.Equals(GetCodeOfEnumeration(ofiSketchViewUserControl.LinkedParameterName, ofiSketchViewUserControl.Value.ToString()), rdoBtnOfiNo.Tag.ToString()))
                {
                    // The displayed text is stored first, and then validation is raised on the
                    // control with the event args passed in.
                    ofiSketchViewUserControl.Value = GetDisplayedValueOfCode(ofiSketchViewUserControl.LinkedParameterName, rdoBtnOfiNo.Tag.ToString());
                    OnSketchviewControl_Validated(ofiSketchViewUserControl, e);
                }
                // This undoes the lock set by the OFI "YES" handler whenever "NO" is checked.
                svlPanel.Enabled = true;
            }
        }
        /*---------------------------------------------------------
        * OnRdoBtnOfiYesRadioCheckedChanged() *
          ----------------------------------------------------------
        * Description : Method will call when Ofi Yes radio button state  changed
        * Inputs      : sender object and event argument
        ------------------------------------------------------------*/
        private void OnRdoBtnOfiYesRadioCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;

            if (radioButton != null && radioButton.Checked)
            {
                // The same guard as for "NO" applies here. If OFI already holds the "YES" code,
                // SVL is not forced off, but its panel is locked whenever "YES" is checked.
                if (!string.Equals(GetCodeOfEnumeration(ofiSketchViewUserControl.LinkedParameterName, ofiSketchViewUserControl.Value.ToString()), rdoBtnOfiYes.Tag.ToString()))
                {
                    // Same conversion as the NO handler: the Tag code "YES" is turned into the
                    // parameter's displayed value before validation.
                    ofiSketchViewUserControl.Value = GetDisplayedValueOfCode(ofiSketchViewUserControl.LinkedParameterName, rdoBtnOfiYes.Tag.ToString());
                    OnSketchviewControl_Validated(ofiSketchViewUserControl, e);
                    // Runs after the OFI value has been validated. If SVL NO was not already
                    // checked, this raises rdoBtnSvlNo_CheckedChanged, which writes the SVL NO
                    // value if SVL does not already hold it.
                    rdoBtnSvlNo.Checked = true;
                }
                // Runs even when the guard above skipped the write, so SVL stays locked whenever
                // OFI YES ends up checked.
                svlPanel.Enabled = false;
            }
        }
        /*---------------------------------------------------------
        * OnRdoBtnNrdNoRadioCheckedChanged() *
          ----------------------------------------------------------
        * Description : Method will call when Nrd no radio button state  changed
        * Inputs      : sender object and event argument
        ------------------------------------------------------------*/
        private void OnRdoBtnNrdNoRadioCheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked)
            {
                // Same guard as the OFI handlers; unlike OFI, NRD changes affect no other group.
                if (!string.Equals(GetCodeOfEnumeration(nrdSketchViewUserControl.LinkedParameterName, nrdSketchViewUserControl.Value.ToString()), rdoBtnNrdNo.Tag.ToString()))
                {
                    nrdSketchViewUserControl.Value = GetDisplayedValueOfCode(nrdSketchViewUserControl.LinkedParameterName, rdoBtnNrdNo.Tag.ToString());
                    OnSketchviewControl_Validated(nrdSketchViewUserControl, e);
                }
            }
        }
        /*---------------------------------------------------------
        * OnRdoBtnNrdYesRadioCheckedChanged() *
          ----------------------------------------------------------
        * Description : Method will call when Nrd yes radio button state  changed
        * Inputs      : sender object and event argument
        ------------------------------------------------------------*/
        private void OnRdoBtnNrdYesRadioCheckedChanged(object sender, EventArgs e)            
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked)
            {
                if (!string.Equals(GetCodeOfEnumeration(nrdSketchViewUserControl.LinkedParameterName, nrdSketchViewUserControl.Value.ToString()), rdoBtnNrdYes.Tag.ToString()))
                {
                    // NRD YES stores its displayed value and raises validation only when the
                    // current code differs from the YES tag.
                    nrdSketchViewUserControl.Value = GetDisplayedValueOfCode(nrdSketchViewUserControl.LinkedParameterName, rdoBtnNrdYes.Tag.ToString());
                    OnSketchviewControl_Validated(nrdSketchViewUserControl, e);
                }
            }            
        }

        private void rdoBtnSvlNo_CheckedChanged(object sender, EventArgs e)
        {
            // Only the button becoming checked acts. The code comparison then decides
            // whether the SVL value is rewritten.
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(svlSketchViewUserControl.LinkedParameterName, svlSketchViewUserControl.Value.ToString()), rdoBtnSvlNo.Tag.ToString()))
            {
                svlSketchViewUserControl.Value = GetDisplayedValueOfCode(svlSketchViewUserControl.LinkedParameterName, rdoBtnSvlNo.Tag.ToString());
                OnSketchviewControl_Validated(svlSketchViewUserControl, e);
            }
        }

        private void rdoBtnSvlYes_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // Mirrors the SVL NO handler with the YES tag. The user cannot check this button while
            // OFI YES has locked svlPanel.
            if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(svlSketchViewUserControl.LinkedParameterName, svlSketchViewUserControl.Value.ToString()), rdoBtnSvlYes.Tag.ToString()))
            {
                // The value is stored before OnSketchviewControl_Validated is called, so
                // validation sees the new YES value.
                svlSketchViewUserControl.Value = GetDisplayedValueOfCode(svlSketchViewUserControl.LinkedParameterName, rdoBtnSvlYes.Tag.ToString());
                OnSketchviewControl_Validated(svlSketchViewUserControl, e);
            }
        }
    }
}

/*
 * Reads the panel's selection controls and writes a chosen reference back into them. The
 * CheckForSelectionOf* methods turn the family radio buttons and the power, current, IP,
 * country-standard and version combos into plain strings, each empty when nothing is selected. The
 * family click handler gathers those strings and passes them to SetFilterForFamily.
 * BackPopulateFamilyAndVoltage, ManageHpRadioButton and BackSelectVoltage go the other way,
 * checking the radio buttons and relabelling the voltage buttons to match a reference. Two
 * vocabularies are in use: control Tags such as "IP21/IP21Z" or "MCE LH", and family keys such as
 * "Standard" or "MCELHD". The click handler maps the first onto the second.
 */
namespace ElviLia.TopologyPanel
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    using GUILibrary.Controls.WindowsForms.CollapsablePanel;
    using HMIDeviceLibrary;
    using HMIDeviceLibrary.TopologyPanel;
    using Properties;

    public partial class NeraTopology : TopologyHMIPanel
    {
        /// <summary>
        /// Tests every family radio button in turn with independent ifs rather than else-if, so if
        /// several were checked the last one tested wins, and an empty string comes back when none
        /// is. The returned keys are the same strings the Family switches in
        /// BackPopulateFamilyAndVoltage and ManageHpRadioButton match on, so a new family must be
        /// added to all of them.
        /// </summary>
        private string CheckForSelectionOfFamily()
        {
            string family = string.Empty;
            if (radioButtonStd.Checked)
            {
                family = ("Standard");
            }

            if (radioBtnLHD.Checked)
            {
                family = ("IP21LHD");
            }

            if (radioBtnMCECompact.Checked)
            {
                family = ("MCECompact");
            }

            if (radioBtnMCELH.Checked)
            {
                family = ("MCELHD");
            }

            if (radioButtonFSP.Checked)
            {
                family = ("FSP");
            }

            if (radioBtnAPMStandard.Checked)
            {
                family = ("APMStandard");
            }

            if (radioBtnAPMLowHarmonic.Checked)
            {
                family = ("APMLowHarmonic");
            }

            if (rbAPMLiquid.Checked)
            {
                family = (APMLSTD);
            }

            return family;
        }

        /// <summary>
        /// Returns a two-slot array: slot 0 holds the selected power combo item's text and slot 1
        /// holds the unit key, "Power" for kW or "HP". kW is tested first, so it wins if both are
        /// checked. For example, kW checked and item "7.5" selected gives {"7.5", "Power"}. With no
        /// unit checked and no item selected, both slots stay empty. Callers pass power[0] and
        /// power[1] to SetFilterForFamily in that order.
        /// </summary>
        private string[] CheckForSelectionOfPower()
        {
            string[] power_type = { string.Empty, string.Empty };
            if (rdBtnKW.Checked)
            {
                power_type[1] = "Power";
            }
            else if (rdBtnHP.Checked)
            {
                power_type[1] = "HP";
            }

            // The null check on SelectedItem comes before ToString, so an empty selection leaves
            // the slot as an empty string rather than throwing.
            if (cmbBoxPower?.SelectedItem != null)
            {
                power_type[0] = cmbBoxPower?.SelectedItem.ToString();
            }

            return power_type;
        }

        /// <summary>
        /// Returns the current combo's selected text, or an empty string when the combo has no
        /// selection.
        /// </summary>
        private string CheckForSelectionOfCurrent()
        {
            string currentForSlt = string.Empty;
            if (cmbBoxCurrent?.SelectedItem != null)
            {
                currentForSlt = cmbBoxCurrent?.SelectedItem.ToString();
            }

            return currentForSlt;
        }

        /// <summary>
        /// Returns the selected IP text, or empty. The click handler still reads this for APM
        /// families but passes an empty IP to their filter instead.
        /// </summary>
        private string CheckForSelectionOfIp()
        {
            string ipForSlt = string.Empty;
            if (cmbBoxIP?.SelectedItem != null)
            {
                ipForSlt = cmbBoxIP.SelectedItem?.ToString();
            }

            return ipForSlt;
        }

        /// <summary>
        /// Returns the selected country-standard text, or empty. Every family branch in this
        /// partial hides that combo.
        /// </summary>
        private string CheckForSelectionOfCountryStd()
        {
            string countryStdForSlt = string.Empty;
            if (cmbBoxStandard?.SelectedItem != null)
            {
                countryStdForSlt = cmbBoxStandard?.SelectedItem.ToString();
            }

            return countryStdForSlt;
        }

        /// <summary>
        /// Shows a reference in both the search box and the highlight label without re-running the
        /// search. ChangeReferenceName is unsubscribed first, because setting Text would otherwise
        /// raise TextChanged, and it is subscribed again at the end.
        /// </summary>
        private void SetReferenceSelection(string selectedReference)
        {
            this.txtBoxSearch.TextChanged -= this.ChangeReferenceName;
            this.txtBoxSearch.Text = this.lblReferenceHighlight.Text = selectedReference;
            // The colour reflects lstBox at the moment of the call: red when it has no items,
            // green otherwise. The list must therefore already be filled for the new reference
            // before this method runs.
            this.txtBoxSearch.ForeColor = this.lstBox.Items.Count == 0 ? System.Drawing.Color.Red : System.Drawing.Color.FromArgb(79, 166, 0);
            this.txtBoxSearch.TextChanged += this.ChangeReferenceName;
        }

        /// <summary>
        /// Switches between the five breakdown labels and the single highlight label. The two
        /// groups always get opposite visibility, so exactly one style is on screen.
        /// </summary>
        private void ManageVisibilityOfReferenceSelectionLabels(bool invidualLabelsVisibility)
        {
            this.lblRefereneATV.Visible = this.lblReference630.Visible = this.lblReferencePowerSelection.Visible = this.lblReferenceVoltageSelection.Visible = this.lblReferenceHardwareSelection.Visible = invidualLabelsVisibility;
            this.lblReferenceHighlight.Visible = !invidualLabelsVisibility;
        }

        /// <summary>
        /// Gives every button in the sequence the same Checked value. Passing false clears them
        /// all, and an empty sequence does nothing.
        /// </summary>
        private void SelectUnselectFamilies(IEnumerable<RadioButton> radioButtons, bool selected)
        {
            foreach (var radioButton in radioButtons)
            {
                radioButton.Checked = selected;
            }
        }

        /// <summary>
        /// Pushes a reference's family and three-phase voltage into the radio buttons. The IP label
        /// and combo are first made visible, and only the three APM cases hide them again. A null
        /// reference or an unknown family matches no case here and goes straight to the voltage
        /// switch, where a null ThreePhase also matches nothing.
        /// </summary>
        private void BackPopulateFamilyAndVoltage(ReferenceInfo selectedReference)
        {
            lblIP.Visible = true;
            cmbBoxIP.Visible = true;
            // Each case checks its own family button and unchecks the others it lists, and it also
            // hides the country-standard label and combo.
            switch (selectedReference?.Family)
            {
                case "Standard":
                    {
                        this.radioButtonStd.Checked = true;
                        this.radioBtnLHD.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        break;
                    }

                case "IP21LHD":
                    {
                        this.radioBtnLHD.Checked = true;
                        this.radioButtonStd.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        break;
                    }

                case "MCECompact":
                    {
                        this.radioBtnMCECompact.Checked = true;
                        this.radioBtnLHD.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        break;
                    }

                case "MCELHD":
                    {
                        this.radioBtnMCELH.Checked = true;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        break;
                    }

                // The APM families get their six fixed voltage labels from SetVoltageForAPM rather
                // than from the switch further down.
                case "APMStandard":
                    {
                        lblIP.Visible = false;
                        cmbBoxIP.Visible = false;
                        this.radioBtnAPMStandard.Checked = true;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        // APMStandard and APMLowHarmonic return after SetVoltageForAPM, so the
                        // voltage switch below does not relabel or check their buttons again.
                        this.SetVoltageForAPM(selectedReference.ThreePhase);
                        return;
                    }

                case "APMLowHarmonic":
                    {
                        lblIP.Visible = false;
                        cmbBoxIP.Visible = false;
                        this.radioBtnAPMLowHarmonic.Checked = true;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.SetVoltageForAPM(selectedReference.ThreePhase);
                        return;
                    }

                case "FSP":
                    {
                        this.radioButtonFSP.Checked = true;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        break;
                    }

                // APMLSTD is a constant, so the same value serves as the family key here, as the
                // click Tag, and as the SetFilterForFamily argument.
                case APMLSTD:
                    {
                        lblIP.Visible = false;
                        cmbBoxIP.Visible = false;
                        this.rbAPMLiquid.Checked = true;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.SetVoltageForAPM(selectedReference.ThreePhase);
                        return;
                    }
            }

            // Voltage handling for non-APM families. Range values relabel the first two buttons as
            // ranges, while 400V, 440V and 480V relabel the first three buttons as single
            // voltages. For example, ThreePhase "480V" checks O3 and leaves the labels reading
            // 400V, 440V and 480V.
            switch (selectedReference?.ThreePhase)
            {
                case "200...240V":
                    {
                        this.radioBtn3phaseO1.Text = "200...240V";
                        this.radioBtn3phaseO2.Text = "380...480V";
                        this.radioBtn3phaseO1.Checked = true;
                        break;
                    }

                case "380...480V":
                    {
                        this.radioBtn3phaseO1.Text = "200...240V";
                        this.radioBtn3phaseO2.Text = "380...480V";
                        this.radioBtn3phaseO2.Checked = true;
                        break;
                    }

                // Only O2 is relabelled here, so O1 keeps whatever text an earlier call gave it.
                case "380...440V":
                    {
                        this.radioBtn3phaseO2.Text = "380...440V";
                        this.radioBtn3phaseO2.Checked = true;
                        break;
                    }

                // The button is checked before the labels are rewritten, so the check lands on O1
                // whatever its old text was. In this scheme 440V sits on O2 and 480V on O3, not in
                // ascending order.
                case "400V":
                    {
                        if (!this.radioBtn3phaseO1.Checked)
                        {
                            this.radioBtn3phaseO1.Checked = true;
                        }

                        this.radioBtn3phaseO1.Text = "400V";
                        this.radioBtn3phaseO3.Text = "480V";
                        this.radioBtn3phaseO2.Text = "440V";
                        break;
                    }

                case "480V":
                    {
                        if (!this.radioBtn3phaseO3.Checked)
                        {
                            this.radioBtn3phaseO3.Checked = true;
                        }

                        this.radioBtn3phaseO1.Text = "400V";
                        this.radioBtn3phaseO3.Text = "480V";
                        this.radioBtn3phaseO2.Text = "440V";
                        break;
                    }

                case "440V":
                    {
                        if (!this.radioBtn3phaseO2.Checked)
                        {
                            this.radioBtn3phaseO2.Checked = true;
                        }

                        this.radioBtn3phaseO1.Text = "400V";
                        this.radioBtn3phaseO3.Text = "480V";
                        this.radioBtn3phaseO2.Text = "440V";
                        break;
                    }

                // 500V and the 600V or 500...690V values check O4 and O5 while relabelling only O1
                // and O2, so the O4 and O5 texts are left as they were.
                case "500V":
                    {
                        radioBtn3phaseO1.Text = "200...240V";
                        radioBtn3phaseO2.Text = "380...480V";
                        radioBtn3phaseO4.Checked = true;
                        break;
                    }

                case "600V":
                case "500...690V":
                    {
                        radioBtn3phaseO1.Text = "200...240V";
                        radioBtn3phaseO2.Text = "380...480V";
                        radioBtn3phaseO5.Checked = true;
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the fixed APM voltage labels 400V through 690V on O1 to O6, then checks the button
        /// whose label equals the value. A value with no case, such as a range like "380...480V",
        /// changes only the labels and leaves the checked state as it was.
        /// </summary>
        private void SetVoltageForAPM(string ThreePhase)
        {
            radioBtn3phaseO1.Text = "400V";
            radioBtn3phaseO2.Text = "440V";
            radioBtn3phaseO3.Text = "480V";
            radioBtn3phaseO4.Text = "500V";
            radioBtn3phaseO5.Text = "600V";
            radioBtn3phaseO6.Text = "690V";
            // The mapping matches the labels just set, for example "440V" goes to O2 and "690V" to
            // O6.
            switch (ThreePhase)
            {
                case "400V":
                {
                    if (!this.radioBtn3phaseO1.Checked)
                    {
                        this.radioBtn3phaseO1.Checked = true;
                    }

                    break;
                }

                case "480V":
                {
                    if (!this.radioBtn3phaseO3.Checked)
                    {
                        this.radioBtn3phaseO3.Checked = true;
                    }

                    break;
                }

                case "440V":
                {
                    if (!this.radioBtn3phaseO2.Checked)
                    {
                        this.radioBtn3phaseO2.Checked = true;
                    }

                    break;
                }   
                
                case "500V":
                {
                    radioBtn3phaseO4.Checked = true;
                    break;
                }

                case "600V":
                {
                    radioBtn3phaseO5.Checked = true;
                    break;
                }

                case "690V":
                {
                    if (!this.radioBtn3phaseO6.Checked)
                    {
                        this.radioBtn3phaseO6.Checked = true;
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Shows or hides the HP unit button according to the reference's family. APMLowHarmonic
        /// has no case, and neither has a null reference, so both leave the unit buttons untouched.
        /// Only the APMStandard and APMLSTD branch changes rdBtnKW.
        /// </summary>
        private void ManageHpRadioButton(ReferenceInfo selectedReference)
        {
            switch (selectedReference?.Family)
            {
                case "Standard":
                    rdBtnHP.Enabled = true;
                    rdBtnHP.Visible = true;
                    break;
                case "IP21LHD":
                    rdBtnHP.Enabled = true;
                    rdBtnHP.Visible = true;
                    break;
                case "MCECompact":
                    rdBtnHP.Enabled = false;
                    rdBtnHP.Visible = false;
                    break;
                case "MCELHD":
                    rdBtnHP.Enabled = false;
                    rdBtnHP.Visible = false;
                    break;
                case "FSP":
                    rdBtnHP.Enabled = false;
                    rdBtnHP.Visible = false;
                    break;
                // For these APM families, availability follows the reference data: each unit
                // button is shown only when the matching HP or Power field is non-empty.
                case "APMStandard":
                case APMLSTD:
                    if (!string.IsNullOrEmpty(selectedReference.HP))
                    {
                        rdBtnHP.Enabled = true;
                        rdBtnHP.Visible = true;
                    }
                    else
                    {
                        rdBtnHP.Enabled = false;
                        rdBtnHP.Visible = false;
                    }

                    if (!string.IsNullOrEmpty(selectedReference.Power))
                    {
                        rdBtnKW.Enabled = true;
                        rdBtnKW.Visible = true;
                    }
                    else
                    {
                        // With no kW value, kW is hidden, and if an HP value exists the panel is
                        // switched to HP. The order matters: HP is checked first, then
                        // ToggleDisplayKWtoHP is called directly, and only after that is the HP
                        // value selected in the power combo.
                        rdBtnKW.Enabled = false;
                        rdBtnKW.Visible = false;
                        if (!string.IsNullOrEmpty(selectedReference.HP))
                        {
                            this.rdBtnHP.Checked = true;
                            this.ToggleDisplayKWtoHP(null, null);
                            this.cmbBoxPower.SelectedItem = chosenReference.HP;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Checks the three-phase button that matches a "voltage/phase" string. When called off the
        /// UI thread it queues itself with BeginInvoke and returns at once, so the controls change
        /// later and asynchronously, not before this call returns.
        /// </summary>
        private void BackSelectVoltage(string voltageValue)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.BackSelectVoltage(voltageValue)));
                return;
            }

            var voltagePhaseSplit = this.SplitVoltageAndPhase(voltageValue);
            // Every voltage selection is cleared first. A value that matches no case, or an empty
            // input whose first slot is "", therefore ends with nothing checked.
            this.ClearAllVoltageSelections();
            switch (voltagePhaseSplit[0])
            {
                case "200...240V":
                    {
                        this.radioBtn3phaseO1.Checked = true;
                    }

                    break;
                // This method matches "400...480V", while BackPopulateFamilyAndVoltage uses
                // "380...480V". The two switches take different input strings.
                case "400...480V":
                    {
                        this.radioBtn3phaseO2.Checked = true;
                    }

                    break;
                case "400V":
                    {
                        this.radioBtn3phaseO1.Checked = true;
                    }

                    break;
                case "480V":
                    {
                        this.radioBtn3phaseO3.Checked = true;
                    }

                    break;
                case "440V":
                    {
                        // For "440V/SinglePhase" nothing is checked, because the selections were
                        // already cleared. Plain "440V" gives a one-element split, which the
                        // Length test covers before [1] is read.
                        if (voltagePhaseSplit.Length < 2 || voltagePhaseSplit[1] != "SinglePhase")
                        {
                            this.radioBtn3phaseO2.Checked = true;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Splits on the first '/' only. "200...240V/ThreePhase" becomes {"200...240V",
        /// "ThreePhase"}, and "a/b/c" becomes {"a", "b/c"}. Null or empty input returns two empty
        /// strings, but a value with no '/' returns a single element, so callers must check Length
        /// before reading index 1.
        /// </summary>
        private string[] SplitVoltageAndPhase(string voltagePhaseValue)
        {
            string[] splitValue = { string.Empty, string.Empty };
            if (!string.IsNullOrEmpty(voltagePhaseValue))
            {
                splitValue = voltagePhaseValue.Split(new[] { '/' }, 2);
            }

            return splitValue;
        }

        /// <summary>
        /// Hover highlight for a family tile. The Tag is read from a Label, Button or Panel sender,
        /// and the Tag must be non-null. Any other sender type leaves the family empty, and nothing
        /// changes.
        /// </summary>
        private void ActionOnMouseHoverOverFamily(object sender, EventArgs e)
        {
            string family = string.Empty;
            if (sender is Label)
            {
                family = (sender as Label).Tag.ToString();
            }
            else if (sender is Button)
            {
                family = (sender as Button).Tag.ToString();
            }
            else if (sender is Panel)
            {
                family = (sender as Panel).Tag.ToString();
            }

            // Only the five tags below have a highlight, so hovering APM tiles changes nothing
            // here. Each case sets a horizontal Gainsboro-to-WhiteSmoke gradient with no border,
            // then calls Invalidate so the panel repaints with it.
            switch (family)
            {
                case "IP21/IP21Z":
                    {
                        this.pnlStdFly.BackColor = System.Drawing.Color.Gainsboro;
                        this.pnlStdFly.BackColor2 = System.Drawing.Color.WhiteSmoke;
                        this.pnlStdFly.GradientMode = LinearGradientMode.Horizontal;
                        this.pnlStdFly.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        this.pnlStdFly.Invalidate();
                        break;
                    }

                case "IP21 LHD":
                    {
                        this.pnlLHD.BackColor = System.Drawing.Color.Gainsboro;
                        this.pnlLHD.BackColor2 = System.Drawing.Color.WhiteSmoke;
                        this.pnlLHD.GradientMode = LinearGradientMode.Horizontal;
                        this.pnlLHD.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        this.pnlLHD.Invalidate();
                        break;
                    }

                case "MCE Compact":
                    {
                        this.pnlMCECompact.BackColor = System.Drawing.Color.Gainsboro;
                        this.pnlMCECompact.BackColor2 = System.Drawing.Color.WhiteSmoke;
                        this.pnlMCECompact.GradientMode = LinearGradientMode.Horizontal;
                        this.pnlMCECompact.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        this.pnlMCECompact.Invalidate();
                        break;
                    }

                case "MCE LH":
                    {
                        this.pnlMCELH.BackColor = System.Drawing.Color.Gainsboro;
                        this.pnlMCELH.BackColor2 = System.Drawing.Color.WhiteSmoke;
                        this.pnlMCELH.GradientMode = LinearGradientMode.Horizontal;
                        this.pnlMCELH.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        this.pnlMCELH.Invalidate();
                        break;
                    }

                case "FSP":
                    {
                        this.pnlFSP.BackColor = System.Drawing.Color.Gainsboro;
                        this.pnlFSP.BackColor2 = System.Drawing.Color.WhiteSmoke;
                        this.pnlFSP.GradientMode = LinearGradientMode.Horizontal;
                        this.pnlFSP.BorderStyle = System.Windows.Forms.BorderStyle.None;
                        this.pnlFSP.Invalidate();
                        break;
                    }
            }
        }

        /// <summary>
        /// Undoes the hover highlight by setting both gradient colours to SystemColors.Window.
        /// GradientMode and BorderStyle are left as the hover set them, and equal colours paint as
        /// a flat fill. It covers the same five tags as the hover handler.
        /// </summary>
        private void ActionOnMouseLeaveFromFamily(object sender, EventArgs e)
        {
            string family = string.Empty;
            if (sender is Label)
            {
                family = (sender as Label).Tag.ToString();
            }
            else if (sender is Button)
            {
                family = (sender as Button).Tag.ToString();
            }
            else if (sender is Panel)
            {
                family = (sender as Panel).Tag.ToString();
            }

            switch (family)
            {
                case "IP21/IP21Z":
                    {
                        this.pnlStdFly.BackColor = this.pnlStdFly.BackColor2 = System.Drawing.SystemColors.Window;
                        this.pnlStdFly.Invalidate();
                        break;
                    }

                case "IP21 LHD":
                    {
                        this.pnlLHD.BackColor = this.pnlLHD.BackColor2 = System.Drawing.SystemColors.Window;
                        this.pnlLHD.Invalidate();
                        break;
                    }

                case "MCE Compact":
                    {
                        this.pnlMCECompact.BackColor = this.pnlMCECompact.BackColor2 = System.Drawing.SystemColors.Window;
                        this.pnlMCECompact.Invalidate();
                        break;
                    }

                case "MCE LH":
                    {
                        this.pnlMCELH.BackColor = this.pnlMCELH.BackColor2 = System.Drawing.SystemColors.Window;
                        this.pnlMCELH.Invalidate();
                        break;
                    }

                case "FSP":
                    {
                        this.pnlFSP.BackColor = this.pnlFSP.BackColor2 = System.Drawing.SystemColors.Window;
                        this.pnlFSP.Invalidate();
                        break;
                    }
            }
        }

        /// <summary>
        /// Handles a click on a family tile or radio button. Order matters here. Borders are
        /// cleared, any earlier family's filters are reset, voltage options are rebuilt for the new
        /// family, and only then are power, voltage, current and IP read. The tag's family key and
        /// those values then go to SetFilterForFamily, and the option-board combos are refreshed at
        /// the end.
        /// </summary>
        private void ActionOnMouseClickOverFamily(object sender, EventArgs e)
        {
            string tag = string.Empty;
            string[] power = { string.Empty, string.Empty };
            string[] voltage = { string.Empty, string.Empty };
            var current = string.Empty;
            var ip = string.Empty;
            this.ClearBorderFromAllFamilies();
            // Unlike the hover handlers, RadioButton senders are accepted as well. Every accepted
            // sender must carry a non-null Tag.
            if (sender is Label)
            {
                tag = (sender as Label).Tag.ToString();
            }
            else if (sender is RadioButton)
            {
                tag = (sender as RadioButton).Tag.ToString();
            }
            else if (sender is Button)
            {
                tag = (sender as Button).Tag.ToString();
            }
            else if (sender is Panel)
            {
                tag = (sender as Panel).Tag.ToString();
            }

            // On the first click no family is stored yet, so ClearAllFilters is skipped.
            if (!string.IsNullOrEmpty(this.selectedFamily))
            {
                this.ClearAllFilters();
            }

            this.cmbBoxVersion.SelectedItem = null;
            // This must run before CheckForSelectionOfVoltage, so the voltage read reflects the
            // new family's options rather than the previous family's.
            this.PopulateVoltageOptionsBasedOnFamily(tag);
            power = this.CheckForSelectionOfPower();
            voltage = this.CheckForSelectionOfVoltage();
            current = this.CheckForSelectionOfCurrent();
            ip = this.CheckForSelectionOfIp();
            // selectedFamily stores the display Tag, such as "MCE LH", not the family key passed
            // to SetFilterForFamily.
            this.selectedFamily = tag;
            // IP controls are shown by default, and only the APM branches hide them again.
            lblIP.Visible = true;
            cmbBoxIP.Visible = true;
            switch (tag)
            {
                case "IP21/IP21Z":
                    {
                        // The Standard family keeps both the kW and HP unit buttons available.
                        this.SetFilterForFamily("Standard", voltage[0], voltage[1], power[0], power[1], current, ip);
                        this.radioButtonStd.Checked = true;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.rbAPMLiquid.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.rdBtnHP.Enabled = true;
                        this.rdBtnHP.Visible = true;
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlStdFly.Invalidate();
                        break;
                    }

                case "IP21 LHD":
                    {
                        SetFilterForFamily("IP21LHD", voltage[0], voltage[1], power[0], power[1], current, ip);
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.radioBtnLHD.Checked = true;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.rdBtnHP.Enabled = true;
                        this.rdBtnHP.Visible = true;
                        this.rbAPMLiquid.Checked = false;
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlLHD.Invalidate();
                        break;
                    }

                case "MCE Compact":
                    {
                        // MCE, FSP and similar families offer no HP, so kW is forced on and
                        // ToggleDisplayKWtoHP is called directly to update the power display.
                        this.SetFilterForFamily("MCECompact", voltage[0], voltage[1], power[0], power[1], current, ip);
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.rbAPMLiquid.Checked = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnMCECompact.Checked = true;
                        this.rdBtnHP.Enabled = false;
                        this.rdBtnHP.Visible = false;
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnKW.Checked = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlMCECompact.Invalidate();
                        break;
                    }

                case "MCE LH":
                    {
                        SetFilterForFamily("MCELHD", voltage[0], voltage[1], power[0], power[1], current, ip);
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCELH.Checked = true;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.rbAPMLiquid.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.rdBtnHP.Visible = false;
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnKW.Checked = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlMCECompact.Invalidate();
                        break;
                    }

                // Two tile Tags map to the same APMStandard key. APM filters always get an empty
                // IP, whatever the IP combo holds.
                case "APM Standard":
                case "Standard APM Single Drive":
                    {
                        SetFilterForFamily("APMStandard", voltage[0], voltage[1], power[0], power[1], current, "");
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.radioBtnAPMStandard.Checked = true;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.rbAPMLiquid.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.rdBtnHP.Enabled = true;
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnHP.Visible = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlAPMStandard.Invalidate();
                        lblIP.Visible = false;
                        cmbBoxIP.Visible = false;
                        break;
                    }

                case "FSP":
                    {
                        SetFilterForFamily("FSP", voltage[0], voltage[1], power[0], power[1], current, ip);
                        this.radioButtonStd.Checked = false;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioButtonFSP.Checked = true;
                        this.rbAPMLiquid.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.rdBtnHP.Enabled = false;
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnHP.Visible = false;
                        this.rdBtnKW.Checked = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlMCECompact.Invalidate();
                        break;
                    }

                // Both low-harmonic Tags map to the APMLowHarmonic key, again with an empty IP.
                case "APM Low Harmonic":
                case "APM Low Harmonic/Regen":
                    {
                        SetFilterForFamily("APMLowHarmonic", voltage[0], voltage[1], power[0], power[1], current, "");
                        this.radioBtnAPMLowHarmonic.Checked = true;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.rbAPMLiquid.Checked = false;
                        this.rdBtnHP.Enabled = true;
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnHP.Visible = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlAPMStandard.Invalidate();
                        lblIP.Visible = false;
                        cmbBoxIP.Visible = false;
                        break;
                    }

                // The liquid APM Tag and family key are the same constant.
                case APMLSTD:
                    {
                        this.SetFilterForFamily(APMLSTD, voltage[0], voltage[1], power[0], power[1], current, string.Empty);
                        this.rbAPMLiquid.Checked = true;
                        this.radioBtnAPMLowHarmonic.Checked = false;
                        this.radioBtnAPMStandard.Checked = false;
                        this.radioButtonStd.Checked = false;
                        this.radioBtnMCELH.Checked = false;
                        this.radioButtonFSP.Checked = false;
                        this.radioBtnMCECompact.Checked = false;
                        this.radioBtnLHD.Checked = false;
                        this.rdBtnHP.Enabled = true;
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnHP.Visible = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.lblCountryStd.Visible = false;
                        this.cmbBoxStandard.Visible = false;
                        this.pnlAPMStandard.Invalidate();
                        lblIP.Visible = false;
                        cmbBoxIP.Visible = false;
                        break;
                    }
            }

            // This runs after the switch for every tag, including an unknown one, which sets no
            // filter and no radio but still refreshes the option-board combos.
            ChangeComboItems(COMBO_OPTION_BOARD1, this.optionBoard1List);
            ChangeComboItems(COMBO_OPTION_BOARD2, this.optionBoard2List);
        }

        /// <summary>
        /// The cast to EventArgs makes overload resolution pick the EventArgs version. Without it,
        /// the call would bind to this MouseEventArgs overload again and recurse.
        /// </summary>
        private void ActionOnMouseClickOverFamily(object sender, MouseEventArgs e)
        {
            ActionOnMouseClickOverFamily(sender, (EventArgs)e);
        }

        /// <summary>
        /// Returns the selected firmware version text, or empty. The click handler sets that
        /// combo's selection to null, so right after a family click this returns empty.
        /// </summary>
        private string CheckForSelectionOfFirmware()
        {
            var versionForSlt = string.Empty;
            if (cmbBoxVersion?.SelectedItem != null)
            {
                versionForSlt = cmbBoxVersion?.SelectedItem.ToString();
            }

            return versionForSlt;
        }
    }
}

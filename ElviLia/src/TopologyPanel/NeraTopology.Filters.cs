/*
 * Handles the filter controls used to choose a drive reference: the voltage radio buttons, the
 * power and current combo boxes, the firmware versions and the two option-board slots. Each filter
 * event reads the other filters from their controls and passes them with its own value to
 * referenceFilterUtility. The filtered list it returns refills the reference list box and the
 * other filter combos. When the panel is not in create mode, BuildReferenceFilteringObjects loads
 * the configuration file, reads the previous selection into _lastSelectedData and restores every
 * control from it. The CheckIfModify methods then compare new choices with that baseline to set
 * showPartialFactoryMsg, ShowDowngradeTopoMsg and firmwareModified. Work that reaches the controls
 * from another thread is re-posted to the UI thread with BeginInvoke, and setup waits until the
 * window handle exists.
 */
using GUILibrary.Controls.WindowsForms.CollapsablePanel;
using HMIDeviceLibrary.HMIConstants;
using HMIDeviceLibrary.TopologyPanel;
using NeraDtmKernelPresenters.Helpers.TopologyPanel;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace ElviLia.TopologyPanel
{
    public partial class NeraTopology : TopologyHMIPanel
    {
        /// <summary>
        /// Populate Firmware version list based on selected family
        /// </summary>
        /// <param name="neraSelectedFamily">family name</param>
        private void PopulateFirmwareVersionsBasedOnFamily(string neraSelectedFamily)
        {
            // The utility returns the versions known for the family. When it returns null the
            // combo keeps whatever items it already had.
            var firmwareList = referenceFilterUtility.SetFirmwareVersionsBasedOnFamily(neraSelectedFamily);
            if (firmwareList != null)
            {
                // The items are rebuilt from scratch, and the Contains check keeps one entry per
                // version, so a version listed twice by the utility appears once.
                cmbBoxVersion.Items.Clear();
                cmbBoxVersion.BeginUpdate();
                foreach (var eachItem in firmwareList)
                {
                    if (!cmbBoxVersion.Items.Contains(eachItem))
                    {
                        cmbBoxVersion.Items.Add(eachItem);
                    }
                }
                if (cmbBoxVersion.Items.Count > 0)
                {
                    // After sorting, the selection is cleared, so a family change always leaves
                    // the version unchosen until the user or SetFirmwareVersionOnLastSelection
                    // picks one.
                    SortComboBoxItems(cmbBoxVersion);
                    cmbBoxVersion.SelectedIndex = -1;
                }
                cmbBoxVersion.EndUpdate();
            }
        }

        /// <summary>
        /// Event to set filter references based on power
        /// </summary>
        /// <param name="sender">combobox control which triggered event</param>
        /// <param name="e">event arg</param>
        private void SetFilterForPower(object sender, EventArgs e)
        {
            // This runs before any filtering so the modify flags reflect the new power against
            // _lastSelectedData.Power. The comparison only happens when the combo's Tag is the
            // string "Power".
            CheckIfModifyTopologyCreation(sender);
            string strConvertPower = string.Empty;

            ComboBox cmbBox = sender as ComboBox;
            if (cmbBox != null)
            {
                // The unit string sent to the utility is "Power" when the kW button is checked and
                // "HP" otherwise. SetFilterForVoltage derives "kW" or "HP" from the item text
                // instead.
                if (rdBtnKW.Checked)
                {
                    strConvertPower = "Power";
                }
                else
                {
                    strConvertPower = "HP";
                }

                // The other active filters are read from their controls, so the new list keeps
                // every current restriction and not just the power value.
                string selectedCurrent = CheckForSelectionOfCurrent();
                string[] selectedVoltage = CheckForSelectionOfVoltage();
                string selectedFamily = CheckForSelectionOfFamily();
                string selectedIp = CheckForSelectionOfIp();
                // The voltage array always holds two entries: index 0 is the checked button's text
                // and index 1 its tag, both empty when no voltage is checked. A combo with no
                // selected item passes null as the power.
                var filteredReferenceList = referenceFilterUtility.SetReferencesBasedOnPower(selectedFamily, selectedVoltage[0], selectedVoltage[1],
                    cmbBox.SelectedItem?.ToString(), strConvertPower, selectedCurrent, selectedIp);
                // The presenter gets CREATE_TOPOLOGY_BTN_MANAGEMENT with false on every power
                // change, before the result is checked and even when the list is null.
                neraTopologyHmiPresenter?.SendSetInfoRequest(HMIConstants.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);

                if (filteredReferenceList != null)
                {
                    // The reference list and the current and IP combos are refilled from the
                    // filtered list, keeping their present choices. The power combo is not
                    // refilled because it is the control that fired.
                    PopulateReferencesBasedOnFilteredList(filteredReferenceList);
                    PopulateCurrentOptionsBasedOnReference(filteredReferenceList, selectedCurrent);
                    PopulateIpOptionsBasedOnReference(filteredReferenceList, selectedIp);
                    //After filter change,reference list highlighting need to be removed.
                    SetReferenceSelection(string.Empty);
                    // The labels are made visible first so the power label written by the next
                    // call can be seen.
                    ManageVisibilityOfReferenceSelectionLabels(true);
                    UpdateReferenceSelectionBasedOnPower(cmbBox.SelectedItem?.ToString(), strConvertPower);
                }
                // Runs even when the utility returned null, so the single-reference handling
                // always sees the list box as it now stands.
                CheckForSingleReference();
            }
        }

        /// <summary>
        /// Event to set filter references based on voltage
        /// </summary>
        /// <param name="sender">radiobutton control which triggered event</param>
        /// <param name="e">event arg</param>
        private void SetFilterForVoltage(object sender, EventArgs e)
        {
            // The modify check runs before the radio buttons are touched. It may itself clear
            // every voltage button and re-check the sender when the sender matches the stored
            // voltage.
            CheckIfModifyTopologyCreationForVoltage(sender);

            RadioButton selectedVoltageRadioBtn = sender as RadioButton;
            if (selectedVoltageRadioBtn != null)
            {
                // Text is the voltage and Tag the phase, the same pair joined as "text/tag" in
                // CheckIfModifyTopologyCreationForVoltage. Every voltage button must therefore
                // have a Tag.
                string voltageText = selectedVoltageRadioBtn.Text;
                string phaseText = selectedVoltageRadioBtn.Tag.ToString();
                // All six voltage buttons are cleared and only the sender is re-checked further
                // down, so exactly one voltage stays checked.
                ClearAllVoltageSelections();
                // Both branches reset every filter, including version, IP and standard, so the
                // power, current and IP values read further down come from freshly cleared combos.
                // Only the family selection survives.
                if (IsCreateModeActivated)
                {
                    ClearAllFilters();
                }
                else
                {
                    ClearAllFilters();
                    cmbBoxPower.SelectedItem = null;
                    cmbBoxCurrent.SelectedItem = null;
                }
                selectedVoltageRadioBtn.Checked = true;
                // At "600V" the unit switches to horsepower: HP is shown, enabled and checked
                // while kW is unchecked and hidden. For any other voltage kW is checked and shown,
                // and the HP button keeps its present visibility.
                if (voltageText != null && voltageText.Equals("600V"))
                {
                    rdBtnHP.Visible = true;
                    rdBtnHP.Enabled = true;
                    rdBtnHP.Checked = true;
                    rdBtnKW.Checked = false;
                    rdBtnKW.Visible = false;
                    // The toggle handler is called directly with null arguments so the power
                    // display follows the unit chosen just above.
                    ToggleDisplayKWtoHP(null, null);
                }
                else
                {
                    rdBtnKW.Checked = true;
                    rdBtnKW.Visible = true;
                    rdBtnKW.Enabled = true;
                    ToggleDisplayKWtoHP(null, null);
                }
                string[] selectedPower = CheckForSelectionOfPower();
                string selectedCurrent = CheckForSelectionOfCurrent();
                string selectedFamily = CheckForSelectionOfFamily();
                string selectedIp = CheckForSelectionOfIp();
                // The voltage and phase come straight from the sender, not from
                // CheckForSelectionOfVoltage, together with whatever the other filters now hold.
                var filteredReferenceList = referenceFilterUtility.SetReferencesBasedOnVoltage(selectedFamily, voltageText, phaseText, selectedPower[0], selectedPower[1], selectedCurrent, selectedIp);
                neraTopologyHmiPresenter?.SendSetInfoRequest(HMIConstants.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
                if (filteredReferenceList != null)
                {
                    PopulateReferencesBasedOnFilteredList(filteredReferenceList);
                    PopulatePowerOptionsBasedOnReference(filteredReferenceList, selectedPower[0], selectedPower[1]);
                    PopulateCurrentOptionsBasedOnReference(filteredReferenceList, selectedCurrent);
                    PopulateIpOptionsBasedOnReference(filteredReferenceList, selectedIp);
                    //After filter change,reference list highlighting need to be removed.
                    SetReferenceSelection(string.Empty);
                    // When the filtered list is empty the voltage label shows "**" instead of a
                    // reference value.
                    if (lstBox.Items.Count > 0)
                    {
                        UpdateReferenceSelectionBasedOnVoltage(voltageText);
                    }
                    else
                    {
                        lblReferenceVoltageSelection.Text = "**";
                    }
                }
                // Everything from here runs whether or not a list came back. The voltage label is
                // refreshed again from the sender's text after the single-reference check.
                CheckForSingleReference();
                string convertPower = string.Empty;
                UpdateReferenceSelectionBasedOnVoltage(selectedVoltageRadioBtn.Text);
                // The unit is taken from the item text: "kW" if it contains kW, else "HP" if it
                // contains HP, else it stays empty. For example, an item "15kW" gives "kW" and
                // updates the power label with that unit.
                if (cmbBoxPower.SelectedItem != null)
                {
                    if (cmbBoxPower.SelectedItem.ToString().Contains("kW"))
                    {
                        convertPower = "kW";
                    }
                    else if (cmbBoxPower.SelectedItem.ToString().Contains("HP"))
                    {
                        convertPower = "HP";
                    }
                    UpdateReferenceSelectionBasedOnPower(cmbBoxPower.SelectedItem.ToString(), convertPower);
                }
            }
            // Reached even when the sender was not a radio button, so the reference labels are
            // always left visible.
            ManageVisibilityOfReferenceSelectionLabels(true);
        }

        /// <summary>
        /// Event to set filter references based on current
        /// </summary>
        /// <param name="sender">combobox control which triggered event</param>
        /// <param name="e">event arg</param>
        private void SetFilterForCurrent(object sender, EventArgs e)
        {
            // The combo's Tag must be "Current" for the modify check to compare the value with
            // _lastSelectedData.Current.
            CheckIfModifyTopologyCreation(sender);
            ComboBox cmbBox = sender as ComboBox;
            if (cmbBox != null)
            {
                string[] selectedPower = CheckForSelectionOfPower();
                string[] selectedVoltage = CheckForSelectionOfVoltage();

                string selectedFamily = CheckForSelectionOfFamily();
                string selectedIp = CheckForSelectionOfIp();
                // The current value is the sender's selected item, or null when nothing is
                // selected. Voltage and power come as two-entry arrays from their controls.
                var filteredReferenceList = referenceFilterUtility.SetReferencesBasedOnCurrent(selectedFamily, selectedVoltage[0],
                    selectedVoltage[1], selectedPower[0], selectedPower[1], cmbBox.SelectedItem?.ToString(), selectedIp);
                neraTopologyHmiPresenter?.SendSetInfoRequest(HMIConstants.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);

                if (filteredReferenceList != null)
                {
                    // The current combo is not refilled because it is the control that fired. The
                    // reference list, power and IP options are rebuilt from the filtered list.
                    PopulateReferencesBasedOnFilteredList(filteredReferenceList);
                    PopulatePowerOptionsBasedOnReference(filteredReferenceList, selectedPower[0], selectedPower[1]);
                    PopulateIpOptionsBasedOnReference(filteredReferenceList, selectedIp);
                    //After filter change,reference list highlighting need to be removed.
                    SetReferenceSelection(string.Empty);
                }
            }
            // Sits outside the sender check, so it also runs when the sender is not a ComboBox.
            CheckForSingleReference();
        }

        /// <summary>
        /// Populates all the filtering information to its related controls based on last selected reference
        /// </summary>
        /// <param name="lastSelectedReferenceData"></param>
        private void PopulateAllInformationBasedOnLastSelection(SelectedReferenceData lastSelectedReferenceData)
        {
            // The family panel is disabled, so the family of an existing topology cannot be
            // changed while it is restored.
            pnlFamily.Enabled = false;
            // Only family and version narrow the list here. The other filters are empty strings
            // and the unit is "Power", matching the kW setting used by SetFilterForPower. A null
            // selection passes null for both values.
            var filteredReferenceList = referenceFilterUtility.SetReferencesBasedOnFirmware(lastSelectedReferenceData?.Family, lastSelectedReferenceData?.Version, "", "", "", "Power", "", "");
            if (filteredReferenceList != null)
            {
                PopulateReferencesBasedOnFilteredList(filteredReferenceList);
                // The selections are read after the reference list is refilled and used to rebuild
                // the power, current and IP options around the full family-and-version list.
                string[] selectedPower = CheckForSelectionOfPower();
                string selectedCurrent = CheckForSelectionOfCurrent();
                string selectedIp = CheckForSelectionOfIp();
                PopulatePowerOptionsBasedOnReference(filteredReferenceList, selectedPower[0], selectedPower[1]);
                PopulateCurrentOptionsBasedOnReference(filteredReferenceList, selectedCurrent);
                PopulateIpOptionsBasedOnReference(filteredReferenceList, selectedIp);
            }

            // Voltage options are built for the family before the stored voltage is checked below,
            // so the voltage buttons are in place when one is selected.
            PopulateVoltageOptionsBasedOnFamily(lastSelectedReferenceData?.Family);
            // Called even when the data is null, in which case a null reference is looked up in
            // the list box and written to the highlight label.
            SetSelectedReference(lastSelectedReferenceData?.Reference);
            if (lastSelectedReferenceData != null)
            {
                // The three APM families use their own voltage-to-button mapping in SetAPMVolt.
                // Every other family goes through SetVoltageBasedOnLastSelection. Family must be
                // non-null here.
                if (lastSelectedReferenceData.Family.Equals("APMStandard") || lastSelectedReferenceData.Family.Equals("APMLowHarmonic") || lastSelectedReferenceData.Family.Equals(APMLSTD))
                {
                    SetAPMVolt(lastSelectedReferenceData.Voltage);
                }
                else
                {
                    SetVoltageBasedOnLastSelection(lastSelectedReferenceData.Voltage);
                }
                // Version, option boards and device name are restored last, after the lists they
                // select from have been filled.
                SetFirmwareVersionOnLastSelection(lastSelectedReferenceData.Version);
                SetOptionBoardBasedOnLastSelection(lastSelectedReferenceData.OptionBoard1, lastSelectedReferenceData.OptionBoard2);
                SetDeviceNameBasedOnLastSelection(lastSelectedReferenceData.DeviceName);
            }
        }

        /// <summary>
        /// Set firmware version based on the last selection
        /// </summary>
        /// <param name="firmwareVersion">Firmware version</param>
        private void SetFirmwareVersionOnLastSelection(string firmwareVersion)
        {
            // From a worker thread the call is re-posted to the UI thread and returns at once. The
            // caller's following steps may therefore run before the version is actually selected.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetFirmwareVersionOnLastSelection(firmwareVersion)));
            }
            else
            {

                // A version is selected only if the combo already lists it. The shown text is then
                // copied into Tag.
                if (firmwareVersion != null && cmbBoxVersion.Items.Contains(firmwareVersion))
                {
                    cmbBoxVersion.SelectedItem = firmwareVersion;
                    cmbBoxVersion.Tag = cmbBoxVersion.Text;
                }
            }
        }

        /// <summary>
        /// Set voltage based on the last selection
        /// </summary>
        /// <param name="lastSelectedVoltage">Voltage and amps info</param>
        private void SetVoltageBasedOnLastSelection(string lastSelectedVoltage)
        {
            // Same UI-thread re-posting as the firmware setter; the radio buttons are only touched
            // on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetVoltageBasedOnLastSelection(lastSelectedVoltage)));
            }
            else
            {

                if (lastSelectedVoltage != null)
                {
                    // Clearing first means an unrecognised voltage leaves no voltage button
                    // checked.
                    ClearAllVoltageSelections();
                    // The stored value has the form "voltage/phase", and only the part before the
                    // first '/' is kept. For example, "380...480V/x" gives "380...480V".
                    string voltageText = lastSelectedVoltage.Split(new char[] { '/' }, 2)[0];
                    // Several stored texts share one button. "200...240V" and "400V" check O1;
                    // "380...480V", "400...480V", "380...440V" and "440V" check O2; "480V" checks
                    // O3; "500V" checks O4; "600V" and "500...690V" check O5; "690V" checks O6.
                    switch(voltageText) {

                        case "200...240V":
                            radioBtn3phaseO1.Checked = true;
                            break;
                        case "380...480V":
                            radioBtn3phaseO2.Checked = true;
                            break;
                        case "400...480V":
                            radioBtn3phaseO2.Checked = true;
                            break;
                        case "380...440V":
                            radioBtn3phaseO2.Checked = true;
                            break;
                        case "400V":
                            radioBtn3phaseO1.Checked = true;
                            break;
                        case "480V":
                            radioBtn3phaseO3.Checked = true;
                            break;
                        case "440V":
                            if (!radioBtn3phaseO2.Checked)
                                radioBtn3phaseO2.Checked = true;
                            break;
                        case "500V":
                            radioBtn3phaseO4.Checked = true;
                            break;
                        case "600V":
                            radioBtn3phaseO5.Checked = true;
                            break;
                        case "500...690V":
                            radioBtn3phaseO5.Checked = true;
                            break;
                        case "690V":
                            radioBtn3phaseO6.Checked = true; break;


                    }

                }
            }
        }

        /// <summary>
        /// Set APM voltage based on the last selection
        /// </summary>
        /// <param name="lastSelectedVoltage">Voltage and amps info</param>
        private void SetAPMVolt(string lastSelectedVoltage)
        {
            // Unlike the general voltage setter, there is no UI-thread re-posting, no null check
            // and no clearing of the other buttons. The caller must pass a non-null value on the
            // UI thread.
            string voltageText = lastSelectedVoltage.Split(new char[] { '/' }, 2)[0];
            // The APM mapping differs from the general one. "500...690V" checks O4 here but O5 in
            // SetVoltageBasedOnLastSelection, and "440V" checks O2 in both.
            switch (voltageText)
            {
                case "400V":
                    if (!radioBtn3phaseO1.Checked)
                        radioBtn3phaseO1.Checked = true;
                    break;
                case "440V":
                    if (!radioBtn3phaseO2.Checked)
                        radioBtn3phaseO2.Checked = true;
                    break;
                case "480V":
                    if (!radioBtn3phaseO3.Checked)
                        radioBtn3phaseO3.Checked = true;
                    break;
                case "500...690V":
                    if (!radioBtn3phaseO4.Checked)
                        radioBtn3phaseO4.Checked = true;
                    break;
                case "500V":
                    if (!radioBtn3phaseO4.Checked)
                        radioBtn3phaseO4.Checked = true;
                    break;
                case "600V":
                    if (!radioBtn3phaseO5.Checked)
                        radioBtn3phaseO5.Checked = true;
                    break;
                case "690V":
                    if (!radioBtn3phaseO6.Checked)
                        radioBtn3phaseO6.Checked = true;
                    break;
        }
        }

        /// <summary>
        /// Highlights reference in reference list based on last selection
        /// </summary>
        /// <param name="lastSelectedReference">Reference name</param>
        private void SetSelectedReference(string lastSelectedReference)
        {
            // Re-posted to the UI thread like the other restore setters.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetSelectedReference(lastSelectedReference)));
            }
            else
            {
                // The list item is selected only if present. The selection labels are hidden and
                // the highlight label shows the reference even when the list does not contain it.
                if (lstBox.Items.Contains(lastSelectedReference))
                {
                    lstBox.SelectedItem = lastSelectedReference;
                }
                ManageVisibilityOfReferenceSelectionLabels(false);
                lblReferenceHighlight.Text = lastSelectedReference;
            }
        }

        /// <summary>
        /// Select Option Boards based on last selection
        /// </summary>
        /// <param name="optionBoard1">Option Board one data</param>
        /// <param name="optionBoard2">>Option Board two data</param>
        private void SetOptionBoardBasedOnLastSelection(string optionBoard1, string optionBoard2)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetOptionBoardBasedOnLastSelection(optionBoard1, optionBoard2)));
            }
            else
            {
                // Slot 1's list is rebuilt before its stored board is looked up. Slot 2's list is
                // rebuilt only when slot 1 ends up at index 0, but the slot 2 lookup runs either
                // way.
                UpdateOptionBoardSlotList(comboBoxOptionBoard1);
                if (comboBoxOptionBoard1.Items.Contains(optionBoard1))
                {
                    comboBoxOptionBoard1.SelectedItem = optionBoard1;
                }

                if (comboBoxOptionBoard1.SelectedIndex == 0)
                {
                    UpdateOptionBoardSlotList(comboBoxOptionBoard2);
                }

                if (comboBoxOptionBoard2.Items.Contains(optionBoard2))
                {
                    comboBoxOptionBoard2.SelectedItem = optionBoard2;
                }
            }
        }

        /// <summary>
        /// Update Topology Device Name
        /// </summary>
        /// <param name="deviceName">Selected Topology Device Name</param>
        private void SetDeviceNameBasedOnLastSelection(string deviceName)
        {
            // Writes the text box directly without re-posting to the UI thread, so the caller must
            // already be on it.
            txtBoxDeviceName.Text = deviceName;
        }

        /// <summary>
        /// To check if Modify Topology is triggered
        /// </summary>
        /// <param name="sender">Argument Sent by lstbox event triggered</param>
        /// <returns>if modify Topology condition or not</returns>
        private bool CheckIfModifyTopologyCreationForReference(object sender)
        {
            // The flag is cleared on every call, so it only stays set for the selection being
            // checked now.
            bool isModify = false;
            ListBox lstBoxItem = sender as ListBox;
            showPartialFactoryMsg = false;
            if (lstBoxItem != null && lstBoxItem.SelectedItem != null)
            {
                // A selected reference that differs from _lastSelectedData.Reference counts as a
                // modification. _lastSelectedData must be set whenever an item is selected.
                isModify = lstBoxItem.SelectedItem.ToString() != _lastSelectedData.Reference;
            }
            // The partial-factory message is flagged only outside create mode, for a real change,
            // and only while the message has not yet been shown.
            if (!IsCreateModeActivated & isModify && !isPartialFactoryMsgShown)
            {
                showPartialFactoryMsg = true;
            }
            return isModify;
        }

        /// <summary>
        /// To check if Modify Topology is triggered by a firmware change
        /// </summary>
        /// <returns>if modify Topology condition or not</returns>
        private bool CheckIfModifyTopologyCreationForFirmware()
        {
            bool isModify = false;
            // Only the downgrade flag is reset here; showPartialFactoryMsg keeps its earlier value
            // unless the upgrade branch below clears it.
            ShowDowngradeTopoMsg = false;
            if (cmbBoxVersion.SelectedItem != null)
            {
                // The version differs from the stored one whenever the selected text differs,
                // including an unchanged number with a different prefix.
                isModify = cmbBoxVersion.SelectedItem.ToString() != _lastSelectedData.Version;
            }
            if (!IsCreateModeActivated & isModify && !isPartialFactoryMsgShown)
            {
                // With last version "V2.1", choosing "V2.0" sets ShowDowngradeTopoMsg, while
                // choosing "V2.2" clears showPartialFactoryMsg. firmwareModified is set in both
                // cases and is not reset by this method.
                if (IsFWDowngrade(cmbBoxVersion.SelectedItem.ToString(), _lastSelectedData.Version))
                {
                    ShowDowngradeTopoMsg = true;
                }
                else
                {
                    showPartialFactoryMsg = false;
                }
                firmwareModified = true;
            }
            return isModify;
        }

        /// <summary>
        /// Method to check if the firmware selected value is less than the previous version
        /// </summary>
        /// <param name="currentFW"> Newly selected FirmWare version </param>
        /// <param name="lastSelectedFW">Previously slected firmware version</param>
        /// <returns></returns>
        private bool IsFWDowngrade(string currentFW, string lastSelectedFW)
        {
            // If either version is null the result is false.
            bool isDowngrade = false;
            if(currentFW!=null && lastSelectedFW!=null)
            { 
                // Every character except digits and dots is removed before the version is split
                // at its dots, so "V2.1" becomes "2.1". The parts are compared as numbers from the
                // left, so "2.10" is higher than "2.9".
                string[] lastSelectedFWParts = System.Text.RegularExpressions.Regex.Replace(lastSelectedFW, @"[^0-9.]", "").Split('.');
                string[] selectedFWParts = System.Text.RegularExpressions.Regex.Replace(currentFW, @"[^0-9.]", "").Split('.');
                // A part that cannot be read, or is missing, counts as 0. Only a strictly lower
                // version is a downgrade; an equal version is not.
                for (int i = 0; i < Math.Max(lastSelectedFWParts.Length, selectedFWParts.Length); i++)
                {
                    int lastSelectedFWVal;
                    int selectedFWVal;
                    if (i >= lastSelectedFWParts.Length || !int.TryParse(lastSelectedFWParts[i], out lastSelectedFWVal))
                    {
                        lastSelectedFWVal = 0;
                    }
                    if (i >= selectedFWParts.Length || !int.TryParse(selectedFWParts[i], out selectedFWVal))
                    {
                        selectedFWVal = 0;
                    }
                    // The first unequal part decides and ends the loop. For example, last 3.1
                    // against selected 3.0 finds 1 > 0 in the second part and returns true.
                    if (lastSelectedFWVal != selectedFWVal)
                    {
                        isDowngrade = lastSelectedFWVal > selectedFWVal;
                        break;
                    }
                }
            }
            return isDowngrade;
        }

        /// <summary>
        /// To check if Modify Topology is triggered
        /// </summary>
        /// <param name="sender">Argument Sent by Voltage event triggered</param>
        /// <returns>if modify Topology condition or not</returns>
        private bool CheckIfModifyTopologyCreationForVoltage(object sender)
        {
            bool isModify = false;
            // Both message flags are reset at the start of every voltage change.
            ShowDowngradeTopoMsg = false;
            showPartialFactoryMsg = false;
            RadioButton radioBtnStd = sender as RadioButton;
            if (radioBtnStd != null)
            {
                // Text and Tag are joined with '/' to match the "voltage/phase" form of the stored
                // Voltage.
                string voltageAndPhase = radioBtnStd.Text + "/" + radioBtnStd.Tag?.ToString();
                isModify = voltageAndPhase != _lastSelectedData.Voltage;
                // Picking the stored voltage again still counts as a modification when the
                // reference list is empty.
                if (voltageAndPhase == _lastSelectedData.Voltage && lstBox.Items.Count == 0) { isModify = true; }
                // When the sender matches the stored voltage and phase, every voltage button is
                // cleared and the sender alone is re-checked. The second cast yields the same
                // sender.
                string[] splitVoltage = SplitVoltageAndPhase(_lastSelectedData.Voltage);
                if (splitVoltage[0] == radioBtnStd.Text && splitVoltage[1]==radioBtnStd.Tag.ToString())
                {
                    ClearAllVoltageSelections();
                    RadioButton radioBtnStandard = sender as RadioButton;
                    if (radioBtnStandard != null)
                    {
                        radioBtnStandard.Checked = true;
                    }
                } 
            }
            // Outside create mode, a voltage change flags the partial-factory message only when
            // the selected firmware still equals the stored version.
            if (!IsCreateModeActivated & isModify && !isPartialFactoryMsgShown)
            {
                if (cmbBoxVersion?.SelectedItem?.ToString() == _lastSelectedData?.Version)
                {
                    showPartialFactoryMsg = true;
                }
            }
            return isModify;
        }

        /// <summary>
        /// Check if modiy is selected
        /// </summary>
        /// <param name="sender">Argument sent by combobox events</param>
        /// <returns>modify information</returns>
        private bool CheckIfModifyTopologyCreation(object sender)
        {
            bool isModify = false;
            showPartialFactoryMsg = false;
            ComboBox cmbBox = sender as ComboBox;
            // The combo is identified by its Tag string: "Power", "Current", "OptionBoard1" or
            // "OptionBoard2". Any other tag or a non-ComboBox sender leaves isModify false. With
            // no stored data, any selected item counts as a change, while a null item against null
            // data does not.
            if (cmbBox != null && (string)cmbBox.Tag == "Power")
            {
                isModify = cmbBox.SelectedItem?.ToString() != _lastSelectedData?.Power;
            }
            else if (cmbBox != null && (string)cmbBox.Tag == "Current")
            {
                isModify = cmbBox.SelectedItem?.ToString() != _lastSelectedData?.Current;
            }
            else if (cmbBox != null && (string)cmbBox.Tag == "OptionBoard1")
            {
                isModify = cmbBox.SelectedItem?.ToString() != _lastSelectedData?.OptionBoard1;
            }
            else if (cmbBox != null && (string)cmbBox.Tag == "OptionBoard2")
            {
                isModify = cmbBox.SelectedItem?.ToString() != _lastSelectedData?.OptionBoard2;
            }

            // Same rule as for voltage: the partial-factory flag needs modify mode, a real change,
            // a message not yet shown and an unchanged firmware version.
            if (!IsCreateModeActivated & isModify && !isPartialFactoryMsgShown)
            {
                if (cmbBoxVersion?.SelectedItem?.ToString() == _lastSelectedData?.Version)
                {
                    showPartialFactoryMsg = true;
                }
            }
            return isModify;
        }

        /// <summary>
        /// Initializing reference filter support object.This function is designed to support Build Network in Package Manager 
        /// which builds topology controls in background
        /// </summary>
        /// <param name="binaryConfigurationFilePath">Binary File Path</param>
        public void BuildReferenceFilteringObjects(string binaryConfigurationFilePath)
        {
            // Before the handle exists the path is only stored, and OnHandleCreated runs this
            // method again once the handle is created.
            if (!IsHandleCreated)
            {
                BinaryConfigurationFilePath = binaryConfigurationFilePath;
                return;
            }
            // Later calls from another thread are re-posted to the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => BuildReferenceFilteringObjects(binaryConfigurationFilePath)));
            }
            else
            {
                // If the file does not exist, or the utility is null, nothing is loaded and the
                // controls are left as they are.
                if (System.IO.File.Exists(binaryConfigurationFilePath))
                {
                    if (referenceFilterUtility != null)
                    {
                        referenceFilterUtility.LoadReferenceDependancies(binaryConfigurationFilePath);

                        // Setup continues only when loading produced the family-to-firmware
                        // mapping.
                        if (referenceFilterUtility.FamilyFirmWareReferenceInfoMapping != null)
                        {
                            // The presenter's answer must be a boolean, because it is cast
                            // directly.
                            IsCreateModeActivated = (bool)neraTopologyHmiPresenter.SendGetInfoRequest(HMIConstants.CreationModeActivated);
                            if (IsCreateModeActivated)
                            {
                                // Create mode loads the dependencies for every family, sets the
                                // device name and returns without reading any previous selection,
                                // so _lastSelectedData is not refreshed here in that mode.
                                PopulateReferenceDependancies("All");
                                string deviceName = neraTopologyHmiPresenter.SendGetInfoRequest(HMIConstants.GET_DEVICE_NAME) as string;
                                UpdateDeviceName(deviceName);
                                return;
                            }
                            //Get the previously selected reference information
                            _lastSelectedData = (SelectedReferenceData)neraTopologyHmiPresenter.SendGetInfoRequest(HMIConstants.GET_PREVIOUS_SELECTION);
                            /// In case of MCL/STD Drive modify topology as MCL/STD is created with 600V and it can be modified using Power
                            /// so the filters using HP need to be enabled and displayed to get correct references
                            if (_lastSelectedData != null && _lastSelectedData.Family.Equals("Standard") && _lastSelectedData.Voltage.Contains("600V"))
                            {
                                rdBtnKW.Visible = false;
                                rdBtnHP.Visible = true;
                                rdBtnHP.Enabled = true;
                                rdBtnHP.Checked = true;
                                rdBtnKW.Checked = false;
                                ToggleDisplayKWtoHP(null, null);
                            }
                            // When there is no previous selection or no Power string, the HP
                            // button is chosen. Only the part before the
                            // first '/' is checked, so with "15kW/20HP" the kW button is chosen.
                            if (_lastSelectedData?.Power?.Split('/')[0].Contains("kW") == true)
                            {
                                // Both units are set here, so the 600V block above can end with kW
                                // checked again when the stored power starts with a kW value.
                                rdBtnKW.Checked = true;
                            }
                            else
                            {
                                rdBtnHP.Checked = true;
                            }
                            // Standard, IP21LHD, APMStandard and APMLowHarmonic show and enable
                            // HP, while MCECompact, APMLSTD, MCELHD and FSP hide and disable it.
                            // Other families leave the button as it is, and a hidden HP button may
                            // still be the checked one.
                            switch (_lastSelectedData?.Family)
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
                                case APMLSTD:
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
                                case "APMStandard":
                                    rdBtnHP.Enabled = true;
                                    rdBtnHP.Visible = true;
                                    break;
                                case "APMLowHarmonic":
                                    rdBtnHP.Enabled = true;
                                    rdBtnHP.Visible = true;
                                    break;
                            }
                            // Dependencies for the stored family must be loaded before the
                            // controls are restored from the previous selection.
                            PopulateReferenceDependancies(_lastSelectedData?.Family);
                            PopulateAllInformationBasedOnLastSelection(_lastSelectedData);
                            // Blocks the UI thread for up to 3000 ms waiting for
                            // referenceUpdateComplete. The result is discarded, so setup carries
                            // on after a timeout too.
                            _ = referenceUpdateComplete.WaitOne(3000);
                            neraTopologyHmiPresenter.SendSetInfoRequest(HMIConstants.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
                            // Set only at the end of the modify path; the create-mode and
                            // early-exit paths never reach it.
                            buildReferenceObjectsForModifyComplete = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replays a setup call that arrived before the handle existed, once the base class has
        /// created the handle.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);  
            // Only an empty string skips the replay, so the stored path must be non-empty for
            // setup to run here.
            if (BinaryConfigurationFilePath != "")
            {
                BuildReferenceFilteringObjects(BinaryConfigurationFilePath);
            }
        }

        /// <summary>
        /// Update Last Selected data to find which will help to find if it is modify topology or new topology 
        /// </summary>
        /// <param name="lastSelectedData">TopologyData</param>
        public void UpdatePreviousSelection(SelectedReferenceData lastSelectedData)
        {
            // Replaces the baseline that every CheckIfModify method compares against; the
            // reference is stored without copying.
            _lastSelectedData = lastSelectedData;
        }

        /// <summary>
        /// To Update OptionBoard Combobox items based on availbility of HM DLL OptionBoard list
        /// </summary>
        /// <param name="comboId">Combobox ID</param>
        /// <param name="values">List of option Boards</param>
        public void ChangeComboItems(string comboId, List<string> values)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ChangeComboItems(comboId, values)));
            }
            else
            {
                // The caller's list is changed in place. Removing and re-adding None moves it to
                // the end, for example ["A", None, "B"] becomes ["A", "B", None].
                values.Remove(HMIConstants.None);
                if (!values.Contains(HMIConstants.None))
                {
                    values.Add(HMIConstants.None);
                }
                // Without a selected family, slot 1 receives only None, because card entries need
                // a family.
                string family = CheckForSelectionOfFamily();

                switch (comboId)
                {
                    case HMIConstants.COMBO_OPTION_BOARD1:
                        {
                            // The DataSource must be a List<string>. It is cleared and refilled in
                            // place, then the CurrencyManager refresh makes the combo show the new
                            // contents.
                            List<string> comboHasItemSource = (List<string>)comboBoxOptionBoard1.DataSource;
                            // The displayed text is saved so the same board can be reselected
                            // after the refill.
                            string currentValue = comboBoxOptionBoard1.Text;
                            CurrencyManager currencyManager = (CurrencyManager)comboBoxOptionBoard1.BindingContext[comboHasItemSource];
                            comboHasItemSource.Clear();
                            foreach (var item in values)
                            {

                                // The INVARIANT_EMPTY_ITEM entry is never added, and duplicates
                                // are skipped.
                                if (item != HMIConstants.INVARIANT_EMPTY_ITEM && !string.IsNullOrEmpty(family) && !comboHasItemSource.Contains(item))
                                {
                                    comboHasItemSource.Add(item);
                                }
                                // None is added even without a family, so slot 1 always offers it.
                                if (item == HMIConstants.None && !comboHasItemSource.Contains(item))
                                {
                                    comboHasItemSource.Add(item);
                                }

                                //This list  'optionBoard1List' shall be now updated with all available option boards in topology. 
                                //The added items shall be then removed based on allowed / not allowed type.
                                //This will make the list free from duplicates.
                                if (!this.optionBoard1List.Contains(item))
                                {
                                    // optionBoard1List collects every item from every call, None
                                    // and the empty item included, without duplicates.
                                    this.optionBoard1List?.Add(item);
                                }
                            }


                            // Special case to accomodate dPAC only for NERA, as it is only allowed in Option Board 1
                            if (optionBoard1List != null)
                            {
                                // The dPAC entry is added once, placed before "EtherNet/IP -
                                // ModbusTCP" or at index 0 when that entry is absent.
                                if (!optionBoard1List.Contains("dPAC VW3A3530D"))
                                {
                                    int index = optionBoard1List.IndexOf("EtherNet/IP - ModbusTCP");
                                    index = index == -1 ? 0 : index;
                                    optionBoard1List.Insert(index, "dPAC VW3A3530D");
                                }
                            }

                            //In Rev11,only one instance of Profinet is allowed. presence of PN-V2 means PN-V1 cannot be present
                            SetProfinetV2ForSlotA(comboHasItemSource);

                            currencyManager.Refresh();
                            // The position goes back to the saved board if it is still listed,
                            // otherwise to None. For example, if "X" was shown and is no longer
                            // offered, None is selected.
                            currencyManager.Position = comboHasItemSource.Contains(currentValue) ? comboHasItemSource.IndexOf(currentValue) : comboHasItemSource.IndexOf(HMIConstants.None);
                        }
                        break;

                    case HMIConstants.COMBO_OPTION_BOARD2:
                        {
                            List<string> comboHasItemSource = (List<string>)comboBoxOptionBoard2.DataSource;
                            string currentValue = comboBoxOptionBoard2.Text;
                            // Slot 2's contents depend on slot 1's displayed text at the time of
                            // the call.
                            string optionBoard1 = comboBoxOptionBoard1.Text;
                            CurrencyManager currencyManager = comboBoxOptionBoard2.BindingContext[comboHasItemSource] as CurrencyManager;
                            comboHasItemSource.Clear();
                            foreach (var item in values)
                            {
                                // In case when no card is selected in OB1, OB2 list also should not hold any cards
                                if (optionBoard1 == HMIConstants.None || string.IsNullOrEmpty(optionBoard1))
                                {
                                    if (!comboHasItemSource.Contains(HMIConstants.None))
                                    {
                                        comboHasItemSource.Add(HMIConstants.None);
                                    }
                                }
                                // Special case to accomodate dPAC only for NERA, as it is allowed only in Option Board 1. Option Board 2 list shall not have this item
                                if (optionBoard1 != string.Empty && item != HMIConstants.INVARIANT_EMPTY_ITEM && !comboHasItemSource.Contains(item) && optionBoard2AllowedList.Contains(item))
                                {
                                    comboHasItemSource.Add(item.ToString());
                                }

                                //This list  'optionBoard2List' shall be now updated with all available option boards in topology. 
                                //The added items shall be then removed based on allowed / not allowed type.
                                //This will make the list free from duplicates.
                                if (!this.optionBoard2List.Contains(item) && optionBoard2AllowedList.Contains(item))
                                {
                                    // optionBoard2List gathers allowed items across calls without
                                    // duplicates.
                                    this.optionBoard2List?.Add(item);
                                }
                            }
                            if (currencyManager != null)
                            {
                                currencyManager.Refresh();
                                // Restores the earlier board's index, which is -1 when that board
                                // is no longer listed.
                                currencyManager.Position = comboHasItemSource.IndexOf(currentValue);
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// To Change Label value based on HM DLL Optionboard available
        /// </summary>
        /// <param name="labelId">Lable name</param>
        /// <param name="value"></param>
        public void ChangeLabelValue(string labelId, string value)
        {
            // Re-posted to the UI thread like ChangeComboItems.
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => ChangeLabelValue(labelId, value)));
            }
            else
            {
                switch (labelId)
                {
                    case HMIConstants.COMBO_OPTION_BOARD1:
                        {
                            List<string> comboHasItemSource = (List<string>)comboBoxOptionBoard1.DataSource;
                            // The value is appended without a duplicate check, so two calls with
                            // the same value list it twice. It is then selected after the refresh.
                            comboHasItemSource.Add(value);
                            ((CurrencyManager)comboBoxOptionBoard1.BindingContext[comboHasItemSource]).Refresh();
                            comboBoxOptionBoard1.SelectedItem = value;
                        }
                        break;
                    case HMIConstants.COMBO_OPTION_BOARD2:
                        {
                            List<string> comboHasItemSource = (List<string>)comboBoxOptionBoard2.DataSource;
                            comboHasItemSource.Add(value);
                            ((CurrencyManager)comboBoxOptionBoard2.BindingContext[comboHasItemSource]).Refresh();
                            comboBoxOptionBoard2.SelectedItem = value;
                        }
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// To start help window
        /// </summary>
        /// <param name="sender">Help button object</param>
        /// <param name="e">Argument sender from help button</param>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            // The panel's own Tag is passed to the help call, so it must be set before the button
            // is used.
            topologyHMIPresenter.ShowHelp(Tag.ToString());
        }

        /// <summary>
        /// This method is used to clear the radio button selection of StdVoltage
        /// </summary>
        private void ClearAllVoltageSelections()
        {
            // Callers check one button again afterwards; on its own this leaves no voltage chosen.
            radioBtn3phaseO1.Checked = false;
            radioBtn3phaseO2.Checked = false;
            radioBtn3phaseO3.Checked = false;
            radioBtn3phaseO4.Checked = false;
            radioBtn3phaseO5.Checked = false;
            radioBtn3phaseO6.Checked = false;
        }

        /// <summary>
        /// This method is used to clear the border of family panels
        /// </summary>
        private void ClearBorderFromAllFamilies()
        {
            // Only the four family panels named here are reset, and each is invalidated so the
            // removed border is repainted.
            pnlLHD.BorderColor = pnlMCELH.BorderColor = pnlMCECompact.BorderColor = pnlStdFly.BorderColor = SystemColors.WindowFrame;
            pnlStdFly.BorderStyle = pnlMCECompact.BorderStyle = pnlLHD.BorderStyle = pnlMCELH.BorderStyle = BorderStyle.None;
            pnlStdFly.Invalidate();
            pnlMCECompact.Invalidate();
            pnlLHD.Invalidate();
            pnlMCELH.Invalidate();
        }

        /// <summary>
        /// This method is used to clear the radio button selection of Family
        /// </summary>
        private void ClearAllFamilySelections()
        {
            // Clears only these four family buttons.
            radioButtonStd.Checked = false;
            radioBtnLHD.Checked = false;
            radioBtnMCECompact.Checked = false;
            radioBtnMCELH.Checked = false;
        }
        /// <summary>
        /// This method is to clear previous selections done for filters
        /// </summary>
        private void ClearAllFilters()
        {
            // The family choice is not part of this reset, so filtering after it still runs within
            // the chosen family.
            ClearAllVoltageSelections();
            cmbBoxPower.SelectedItem = null;
            cmbBoxCurrent.SelectedItem = null;
            cmbBoxVersion.SelectedItem = null;
            cmbBoxIP.SelectedItem = null;
            cmbBoxStandard.SelectedItem = null;
        }

        /// <summary>
        /// To get which standard voltage radio button is checked
        /// </summary>
        /// <returns>Voltage and related Amperes from radio button</returns>
        private string[] CheckForSelectionOfVoltage()
        {
            // Always returns two entries: the text and tag of the first checked button in order O1
            // to O6, or two empty strings when none is checked. Callers index [0] and [1] without
            // checking.
            string[] voltageAndCurrentSelected = new string[2] { string.Empty, string.Empty };
            if (radioBtn3phaseO1.Checked)
            {
                voltageAndCurrentSelected[0] = radioBtn3phaseO1.Text;
                voltageAndCurrentSelected[1] = radioBtn3phaseO1.Tag.ToString();
            }
            else if (radioBtn3phaseO2.Checked)
            {
                voltageAndCurrentSelected[0] = radioBtn3phaseO2.Text;
                voltageAndCurrentSelected[1] = radioBtn3phaseO2.Tag.ToString();
            }
            else if (radioBtn3phaseO3.Checked)
            {
                voltageAndCurrentSelected[0] = radioBtn3phaseO3.Text;
                voltageAndCurrentSelected[1] = radioBtn3phaseO3.Tag.ToString();
            }
            else if (radioBtn3phaseO4.Checked)
            {
                voltageAndCurrentSelected[0] = radioBtn3phaseO4.Text;
                voltageAndCurrentSelected[1] = radioBtn3phaseO4.Tag.ToString();
            }
            else if (radioBtn3phaseO5.Checked)
            {
                voltageAndCurrentSelected[0] = radioBtn3phaseO5.Text;
                voltageAndCurrentSelected[1] = radioBtn3phaseO5.Tag.ToString();
            }
            else if (radioBtn3phaseO6.Checked)
            {
                voltageAndCurrentSelected[0] = radioBtn3phaseO6.Text;
                voltageAndCurrentSelected[1] = radioBtn3phaseO6.Tag.ToString();
            }
            return voltageAndCurrentSelected;
        }

    }
}

/*
 * Handles the user actions of the reference-selection dialog: resetting filters, searching for and
 * picking a drive reference, choosing firmware and option boards, switching the power unit, and
 * validating and committing the choice. Selection handlers clone the matching ReferenceInfo from
 * tempReferenceList into chosenReference. They then back-fill the family, voltage, power, current
 * and firmware controls from it. Shared state includes chosenReference, _lastSelectedData (the
 * earlier selection that current choices are compared against), and the flags
 * IsCreateModeActivated and updateRequired. Most handlers finish by telling
 * neraTopologyHmiPresenter, through CREATE_TOPOLOGY_BTN_MANAGEMENT, whether the create/OK button
 * is enabled. ClickingButtonOK packs the final choice into a SelectedReferenceData and sends it
 * with UPDATE_VALUE_TO_MODEL.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using HMIDeviceLibrary.TopologyPanel;
using System.Globalization;
using Timer = System.Windows.Forms.Timer;
using System.Threading;
using NeraDtmKernelPresenters.Helpers.TopologyPanel;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// This class is the interface between TopologyHMIpanel(side of Device DTM) and NeraTopologyHmiPresenter(side of Nera DTM)
    /// </summary>
    public partial class NeraTopology : TopologyHMIPanel
    {
        /// <summary>
        /// Reset handler. It clears the reference labels, the voltage selection and the power,
        /// current, IP and standard combos, and forces the kW display. It then rebuilds the
        /// reference list from whatever family, power, IP and current selections remain. Modify
        /// mode also filters by firmware, while create mode filters by family alone.
        /// </summary>
        private void ClickOnResetButton(object sender, EventArgs e)
        {
            //Resetting reference label in Nera context
            SetReferenceSelection(string.Empty);
            // Placeholder text shown while no reference is chosen.
            lblReferencePowerSelection.Text = "***";
            lblReferenceVoltageSelection.Text = "**";

            //clear all previous nera stuff here
            ClearAllVoltageSelections();
            cmbBoxPower.SelectedItem = null;
            cmbBoxCurrent.SelectedItem = null;
            cmbBoxIP.SelectedItem = null;
            cmbBoxStandard.SelectedItem = null;
            // kW is forced before ToggleDisplayKWtoHP so the power combo lists kW values. Because
            // cmbBoxPower was just cleared, there is no selected value to convert.
            rdBtnKW.Checked = true;
            rdBtnKW.Visible = true;
            rdBtnKW.Enabled = true;
            this.ToggleDisplayKWtoHP(null, null);
            // These are read after the combos were cleared, so they reflect only selections that
            // the clearing above did not touch. The power result is indexed at [0] and [1] below,
            // so it must hold at least two entries.
            string selectedFamily = this.CheckForSelectionOfFamily();
            string[] power = CheckForSelectionOfPower();
            string IP = CheckForSelectionOfIp();
            string current = this.CheckForSelectionOfCurrent();
            // Modify mode (create mode off) filters references by family and firmware version
            // together.
            if (!this.IsCreateModeActivated)
            {
                string firmVersion = this.CheckForSelectionOfFirmware();
                // With no firmware selected, the version from _lastSelectedData is used instead
                // and recorded through SetFirmwareVersionOnLastSelection, so the filter below
                // still has a version.
                if (string.IsNullOrEmpty(firmVersion))
                {
                    firmVersion = this._lastSelectedData.Version;
                    SetFirmwareVersionOnLastSelection(firmVersion);
                }
                // The filter needs both a family and a version; if either is missing, the
                // reference list is not repopulated here.
                if (!string.IsNullOrEmpty(selectedFamily) && !string.IsNullOrEmpty(firmVersion))
                {
                    // Only the family, the firmware and the two power entries are passed; the
                    // other criteria are given as empty strings.
                    List<ReferenceInfo> references = this.referenceFilterUtility.SetReferencesBasedOnFirmware(selectedFamily, firmVersion, "", "", power[0], power[1], "", "");
                    if (this.neraTopologyHmiPresenter != null)
                    {
                        this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
                    }
                    if (references != null)
                    {
                        // Each option combo is refilled from the filtered references, using the
                        // remaining power, current and IP values. The reference selection is then
                        // cleared and recomputed from power and an empty voltage, and the
                        // selection labels are shown.
                        this.PopulateReferencesBasedOnFilteredList(references);
                        this.PopulatePowerOptionsBasedOnReference(references, power[0], power[1]);
                        this.PopulateCurrentOptionsBasedOnReference(references, current);
                        this.PopulateIpOptionsBasedOnReference(references, IP);
                        SetReferenceSelection(string.Empty);
                        this.UpdateReferenceSelectionBasedOnPower(power[0], power[1]);
                        this.UpdateReferenceSelectionBasedOnVoltage("");
                        ManageVisibilityOfReferenceSelectionLabels(true);
                    }
                    // If the filtering leaves exactly one entry in lstBox, it is selected
                    // automatically.
                    this.CheckForSingleReference();
                }
            }
            else
            {
                // In create mode the firmware selection is dropped as well.
                this.cmbBoxVersion.SelectedItem = null;
                if (!String.IsNullOrEmpty(selectedFamily))
                {

                    this.SetFilterForFamily(selectedFamily, "", "", power[0], power[1], "", IP);
                }
                else if (selectedFamily == string.Empty)
                {
                    this.PopulateReferenceDependancies("All");
                }
            }
            // This runs in both modes, so the reset always ends with the create/OK button
            // disabled, even if CheckForSingleReference enabled it just before.
            if (this.neraTopologyHmiPresenter != null)
            {
                this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
            }
        }

        /// <summary>
        /// Populating the option board 1 & option board 2  combo boxes.
        /// </summary>
        /// <param name="comboBox"></param>
        private void UpdateOptionBoardSlotList(ComboBox comboBox)
        {
            // Rebuilds one slot's bound list in place. It starts from the slot's master list and
            // removes boards unavailable for the firmware, plus the board chosen in the other
            // slot, then restores the previous selection if it survived. updateRequired stays
            // false for the whole rebuild and is set to true again at the end.
            this.updateRequired = false;
            // Each slot excludes the board currently shown in the other slot, so both slots cannot
            // hold the same board.
            ComboBox otherOptionBoardCombo = comboBox == comboBoxOptionBoard1 ? comboBoxOptionBoard2 : comboBoxOptionBoard1;
            String currentSelectedItem = comboBox.Text;
            // The combo's DataSource must be a List<string>. It is cleared and refilled in place,
            // so the binding keeps the same list object.
            List<string> optionBoardList = (List<string>)comboBox.DataSource;
            // A plain List<string> raises no change notifications, so this CurrencyManager is what
            // later refreshes the display and moves the selection.
            CurrencyManager cm = comboBox.BindingContext[optionBoardList] as CurrencyManager;
            string selectedFamily = CheckForSelectionOfFamily();

            optionBoardList.Clear();
            // Slot A offers only None while no family is selected.
            if (comboBox == comboBoxOptionBoard1 && string.IsNullOrEmpty(selectedFamily))
            {
                optionBoardList.Add(NeraTopology.None);
            }
            else if (comboBox == comboBoxOptionBoard1)
            {
                // Adding Slot A list in combo  
                foreach (var item in optionBoard1List)
                {
                    // The master list's invariant empty entry is never offered.
                    if (item.ToString() != NeraTopology.INVARIANT_EMPTY_ITEM)
                    {
                        optionBoardList.Add(item.ToString());
                    }
                }
                double FwVersion;
                // Characters 1 to 3 of the version text are parsed with the invariant culture. For
                // example, "V2.4.1" gives "2.4", which is 2.4. Every mapping key above that value
                // removes its boards, so with keys 2.0 and 3.0 only the boards listed under 3.0
                // are dropped.
                if (!String.IsNullOrEmpty(cmbBoxVersion.Text) && Double.TryParse(cmbBoxVersion.Text.Substring(1, 3), NumberStyles.Any, CultureInfo.InvariantCulture, out FwVersion))
                {
                    foreach (double version in firmwareOptionBoardMappingDict.Keys)
                    {
                        if (FwVersion < version)
                        {
                            foreach (string options in firmwareOptionBoardMappingDict[version])
                            {
                                if (optionBoardList.Contains(options))
                                {
                                    optionBoardList.Remove(options);
                                }
                            }
                        }
                    }
                }
                // Apart from the numeric check, a version text containing any of these substrings
                // drops every board in optionBoard1ListNotAllowedInLowerVersionsV36. Contains
                // matches anywhere in the text, so "V1.10" also matches "1.1".
                if (!String.IsNullOrEmpty(cmbBoxVersion.Text))
                {
                    if (cmbBoxVersion.Text.Contains("1.1") || cmbBoxVersion.Text.Contains("1.2") || cmbBoxVersion.Text.Contains("1.3") || cmbBoxVersion.Text.Contains("1.4") ||
                        cmbBoxVersion.Text.Contains("1.5") || cmbBoxVersion.Text.Contains("1.6") || cmbBoxVersion.Text.Contains("1.7") || cmbBoxVersion.Text.Contains("1.8") ||
                        cmbBoxVersion.Text.Contains("1.9") || cmbBoxVersion.Text.Contains("2.1") || cmbBoxVersion.Text.Contains("2.2") || cmbBoxVersion.Text.Contains("2.3") ||
                        cmbBoxVersion.Text.Contains("2.4") || cmbBoxVersion.Text.Contains("2.5") || cmbBoxVersion.Text.Contains("2.6") || cmbBoxVersion.Text.Contains("3.2") ||
                        cmbBoxVersion.Text.Contains("3.3") || cmbBoxVersion.Text.Contains("3.4") || cmbBoxVersion.Text.Contains("3.5") || cmbBoxVersion.Text.Contains("3.6"))
                    {
                        foreach (string optionNotAllowedForLowerFW in optionBoard1ListNotAllowedInLowerVersionsV36)
                        {
                            if (optionBoardList.Contains(optionNotAllowedForLowerFW))
                            {
                                optionBoardList.Remove(optionNotAllowedForLowerFW);
                            }
                        }
                    }
                }
                // SetProfinetV2ForSlotA receives the firmware-filtered slot A list before the
                // cross-slot exclusion below.
                SetProfinetV2ForSlotA(optionBoardList);
            }
            else if (comboBox == comboBoxOptionBoard2)
            {
                //Adding Slot B list in combo 
                foreach (var item in optionBoard2List)
                {
                    // Slot B takes its master list with no firmware filtering.
                    if (item.ToString() != NeraTopology.INVARIANT_EMPTY_ITEM)
                    {
                        optionBoardList.Add(item.ToString());
                    }
                }
            }

            // None is never excluded, so both slots can show None at the same time.
            if (otherOptionBoardCombo.Text != NeraTopology.None)
            {
                if (optionBoardList.Contains(otherOptionBoardCombo.Text))
                {
                    optionBoardList.Remove(otherOptionBoardCombo.Text);
                }
            }
            // Pushes the rebuilt list to the combo before the position is set.
            if (cm != null)
            {
                cm.Refresh();
            }
            // If the previously shown text is gone from the rebuilt list, the selection moves to
            // None. Otherwise it returns to that item at its new index.
            if (-1 == optionBoardList.IndexOf(currentSelectedItem))
            {
                if (cm != null)
                {
                    cm.Position = optionBoardList.IndexOf(NeraTopology.None);
                }
            }
            else
            {
                if (cm != null)
                {
                    cm.Position = optionBoardList.IndexOf(currentSelectedItem);
                }
            }
            // The presenter's OPTION_BOARD_SELECTION answer is cast to bool and decides which of
            // the OK-button rules applies.
            bool userProtocolExists = (bool)this.neraTopologyHmiPresenter.SendGetInfoRequest(NeraTopology.OPTION_BOARD_SELECTION);
            this.ManageOkButtonBasedOnOptionBoard(userProtocolExists);
            this.updateRequired = true;
        }

        /// <summary>
        /// To Manage Ok button based on the option board chosen.
        /// </summary>
        /// <param name="userProtocolExists"></param>
        private void ManageOkButtonBasedOnOptionBoard(bool userProtocolExists)
        {
            // This first case covers option boards in use with slot A starting with "EtherNet/IP -
            // ModbusTCP", which includes the "+MDLink" variant. Here the button is enabled and the
            // warning label hidden once a reference is chosen and the search box has text. When
            // those conditions are unmet, this branch leaves the button as it was.
            if (userProtocolExists && this.comboBoxOptionBoard1 != null && this.comboBoxOptionBoard1.SelectedItem.ToString().StartsWith("EtherNet/IP - ModbusTCP"))
            {
                if (!string.IsNullOrEmpty(this.chosenReference?.ToString()) && this.txtBoxSearch.Text != string.Empty)
                {
                    this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, true);
                    this.labelOptionBoard.Visible = false;
                }
            }
            else if (userProtocolExists && this.comboBoxOptionBoard1 != null && !this.comboBoxOptionBoard1.SelectedItem.ToString().StartsWith("EtherNet/IP - ModbusTCP"))
            {
                // Option boards are in use but slot A holds another board: once a reference is
                // chosen, the button is disabled and labelOptionBoard is shown.
                if (!string.IsNullOrEmpty(this.chosenReference?.ToString()))
                {
                    this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
                    this.labelOptionBoard.Visible = true;
                }
            }
            else if (!userProtocolExists)
            {
                // Without option boards, if an earlier selection exists and both slots still match
                // it, the button stays off because nothing changed. For example, saved
                // "None"/"None" against current "None"/"None" means disabled. Otherwise the button
                // turns on only when the search text, a chosen reference and a list selection are
                // all present.
                bool enableCreateOrOkButton = false;

                if (this._lastSelectedData?.Reference != null && this._lastSelectedData.OptionBoard1.Equals(this.comboBoxOptionBoard1?.SelectedItem?.ToString()) && this._lastSelectedData.OptionBoard2.Equals(this.comboBoxOptionBoard2?.SelectedItem?.ToString()))
                {
                    enableCreateOrOkButton = false;
                }
                else
                {
                    if (!String.IsNullOrEmpty(this.txtBoxSearch.Text) && !string.IsNullOrEmpty(this.chosenReference?.Reference) && this.lstBox.SelectedIndex != -1)
                    {
                        enableCreateOrOkButton = true;
                    }
                }
                this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, enableCreateOrOkButton);
            }
        }

        ///// <summary>
        ///// To check if option board is modified.
        ///// </summary>
        ///// <param name="sender"></param>
        ///// <returns></returns>
        private bool CheckIfOptionboardModified(object sender)
        {
            // Returns true as soon as either slot has a selected item whose text differs from the
            // same slot in _lastSelectedData. With no saved data, or with nothing selected in a
            // slot, that slot counts as unchanged.
            bool isModified = false;
            if (this._lastSelectedData != null)
            {
                if (comboBoxOptionBoard1?.SelectedItem != null && comboBoxOptionBoard1?.SelectedItem?.ToString() != this._lastSelectedData.OptionBoard1)
                {
                    isModified = true;
                    return isModified;
                }
                if (comboBoxOptionBoard2?.SelectedItem != null && comboBoxOptionBoard2?.SelectedItem?.ToString() != this._lastSelectedData.OptionBoard2)
                {
                    isModified = true;
                    return isModified;
                }
            }
            return isModified;
        }

        private void OnComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            // Both slots are rebuilt on any change because each list depends on the other slot's
            // choice. Slot B is rebuilt first, so slot A's rebuild excludes slot B's
            // already-updated text.
            this.UpdateOptionBoardSlotList(this.comboBoxOptionBoard2);
            this.UpdateOptionBoardSlotList(this.comboBoxOptionBoard1);
        }

        ///// <summary>
        ///// This function performs additional validation for Rack panel
        ///// </summary>
        ///// <returns></returns>
        protected override bool ValidateDialog()
        {
            // If any of moduleModified, ShowDowngradeTopoMsg, showPartialFactoryMsg or
            // firmwareModified is set, the presenter is asked through
            // PARTIAL_FACTORY_SETTINGS_MSG, with firmwareModified passed along. A false answer
            // fails validation. A true answer clears moduleModified, firmwareModified and
            // showPartialFactoryMsg, so those three no longer trigger the request.
            bool partialFactoryCallSuccess = true;
            if (this.moduleModified || this.ShowDowngradeTopoMsg || this.showPartialFactoryMsg || this.firmwareModified)
            {
                if ((!(bool)this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.PARTIAL_FACTORY_SETTINGS_MSG, this.firmwareModified)))
                {
                    partialFactoryCallSuccess = false;
                }
                else
                {

                    this.moduleModified = false;
                    this.firmwareModified = false;
                    this.showPartialFactoryMsg = false;
                }
            }
            // && short-circuits here, so base validation runs only when the presenter step did not
            // fail. For example, if moduleModified is true and the presenter returns false, the
            // method returns false without calling base.ValidateDialog.
            return partialFactoryCallSuccess && base.ValidateDialog();

        }

        protected override void ClickingButtonOK()
        {
            // Collects the dialog state into a new SelectedReferenceData and sends it to the
            // presenter. Fields whose source is missing, such as no chosen reference or no version
            // or board selected, keep their default values.
            SelectedReferenceData selectedReferenceDataObj = new SelectedReferenceData();
            string selectedFamily = CheckForSelectionOfFamily();
            selectedReferenceDataObj.Family = selectedFamily;
            if (this.chosenReference != null)
            {
                selectedReferenceDataObj.Reference = this.chosenReference.Reference;
            }

            if (this.cmbBoxVersion?.SelectedItem != null)
            {
                selectedReferenceDataObj.Version = this.cmbBoxVersion?.SelectedItem.ToString();
            }
            string[] selectedVoltage = CheckForSelectionOfVoltage();
            // Voltage is stored as "first/second" only when exactly two parts come back.
            if(selectedVoltage.Length == 2) selectedReferenceDataObj.Voltage = selectedVoltage[0] + "/" + selectedVoltage[1];
            // Power is stored as the checked unit's value followed by its conversion: "kW/hp" when
            // kW is checked and "hp/kW" when HP is checked. Standard uses the 690 V conversions
            // when ThreePhase is "500...690V", and with "600V" and HP it stores the hp value
            // alone. For example, Power "5.5" with kW checked and another voltage gives "5.5/"
            // followed by TogglekWtoHp("5.5").
            if (selectedFamily.Equals("Standard"))
            {
                if (rdBtnKW.Checked)
                {
                    if (this.chosenReference != null)
                    {
                        if (this.chosenReference.ThreePhase.Equals("500...690V"))
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.Power + "/" + this.referenceFilterUtility.TogglekWtoHp690V(this.chosenReference.Power);
                        }
                        else
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.Power + "/" + this.referenceFilterUtility.TogglekWtoHp(this.chosenReference.Power);
                        }
                    }
                }
                else if (rdBtnHP.Checked)
                {
                    if (this.chosenReference != null)
                    {
                        if (this.chosenReference.ThreePhase.Equals("600V"))
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.HP;
                        }
                        else if (this.chosenReference.ThreePhase.Equals("500...690V"))
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.HP + "/" + this.referenceFilterUtility.ToggleHPtokW690V(this.chosenReference.HP);
                        }
                        else
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.HP + "/" + this.referenceFilterUtility.ToggleHPtokW(this.chosenReference.HP);
                        }
                    }
                }
            }
            else if (selectedFamily.Equals("APMStandard") || selectedFamily.Equals("APMLowHarmonic") || selectedFamily.Equals(NeraTopology.APMLSTD))
            {
                // APM families append the converted part only when the reference also has a value
                // in the other unit. For example, a reference with Power "7.5" and empty HP stores
                // just "7.5".
                if (this.chosenReference != null)
                {
                    if (this.rdBtnKW.Checked)
                    {
                        if (!String.IsNullOrEmpty(this.chosenReference.HP))
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.Power + "/" + this.referenceFilterUtility.TogglekWtoHp(this.chosenReference.Power);
                        }
                        else
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.Power;
                        }
                    }
                    else if (this.rdBtnHP.Checked)
                    {
                        if (!String.IsNullOrEmpty(this.chosenReference.Power))
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.HP + "/" + this.referenceFilterUtility.ToggleHPtokW(this.chosenReference.HP);
                        }
                        else
                        {
                            selectedReferenceDataObj.Power = this.chosenReference.HP;
                        }
                    }
                }
            }
            else
            {
                // Other families store the kW value alone for kW, and "hp/kW" for HP.
                if (this.chosenReference != null)
                {
                    if (this.rdBtnKW.Checked)
                    {
                        selectedReferenceDataObj.Power = this.chosenReference.Power;
                    }
                    else if (this.rdBtnHP.Checked)
                    {
                        selectedReferenceDataObj.Power = this.chosenReference.HP + "/" + this.referenceFilterUtility.ToggleHPtokW(this.chosenReference.HP);
                    }
                }
            }
            selectedReferenceDataObj.Current = this.chosenReference?.Current;
            selectedReferenceDataObj.IP = this.chosenReference?.IP;
            selectedReferenceDataObj.DeviceName = this.txtBoxDeviceName?.Text;
            selectedReferenceDataObj.CountryStnadard = this.chosenReference?.CountryStandard;
            // The family is read again here. HardwareType is fixed text for Standard and APMLSTD,
            // the Tag of the matching radio button for the other listed families, and empty for
            // anything else.
            switch (this.CheckForSelectionOfFamily())
            {
                case "Standard":
                    selectedReferenceDataObj.HardwareType = "Standard Drive Wall Mounting";
                    break;
                case "IP21LHD":
                    selectedReferenceDataObj.HardwareType = this.radioBtnLHD.Tag.ToString();
                    break;
                case "MCECompact":
                    selectedReferenceDataObj.HardwareType = this.radioBtnMCECompact.Tag.ToString();
                    break;
                case "MCELHD":
                    selectedReferenceDataObj.HardwareType = this.radioBtnMCELH.Tag.ToString();
                    break;
                case "APMStandard":
                    selectedReferenceDataObj.HardwareType = this.radioBtnAPMStandard.Tag.ToString();
                    break;
                case "APMLowHarmonic":
                    selectedReferenceDataObj.HardwareType = this.radioBtnAPMLowHarmonic.Tag.ToString();
                    break;
                case "FSP":
                    selectedReferenceDataObj.HardwareType = this.radioButtonFSP.Tag.ToString();
                    break;
                case NeraTopology.APMLSTD:
                    selectedReferenceDataObj.HardwareType = "APM Liquid";
                    break;
                default:
                    selectedReferenceDataObj.HardwareType = String.Empty;
                    break;

            }
            if (this.comboBoxOptionBoard1?.SelectedItem != null)
            {
                selectedReferenceDataObj.OptionBoard1 = this.comboBoxOptionBoard1?.SelectedItem.ToString();
            }
            if (this.comboBoxOptionBoard2?.SelectedItem != null)
            {
                selectedReferenceDataObj.OptionBoard2 = this.comboBoxOptionBoard2?.SelectedItem.ToString();
            }
            // Three specific slot A boards set the MLFA1 and EFW1 codes; any other board leaves
            // both unset.
            if (selectedReferenceDataObj.OptionBoard1 != null && selectedReferenceDataObj.OptionBoard1.Equals("EtherNet/IP - ModbusTCP+MDLink"))
            {
                selectedReferenceDataObj.MLFA1 = "1";
                selectedReferenceDataObj.EFW1 = "1";
            }
            else if (selectedReferenceDataObj.OptionBoard1 != null && selectedReferenceDataObj.OptionBoard1.Equals("EtherNet/IP - ModbusTCP"))
            {
                selectedReferenceDataObj.MLFA1 = "0";
                selectedReferenceDataObj.EFW1 = "1";
            }
            else if (selectedReferenceDataObj.OptionBoard1 != null && selectedReferenceDataObj.OptionBoard1.Equals("dPAC VW3A3530D"))
            {
                selectedReferenceDataObj.MLFA1 = "0";
                selectedReferenceDataObj.EFW1 = "9";
            }
            if (this.neraTopologyHmiPresenter != null)
            {
                this.neraTopologyHmiPresenter.SendSetInfoRequest(UPDATE_VALUE_TO_MODEL, selectedReferenceDataObj);
            }
        }

        private void ChangeReferenceName(object sender, EventArgs e)
        {
            // Rebuilds the reference list from the search text on every change. The filters are
            // cleared and the kW display forced before matching.
            this.lstBox.Items.Clear();
            this.ClearAllFilters();
            // Upper-casing with the invariant culture lets lower-case typing match upper-case
            // reference names. For example, "abc" becomes "ABC" and matches "ABC12" and "ABC34".
            string searchReference = this.txtBoxSearch.Text.ToUpper(CultureInfo.InvariantCulture);
            this.rdBtnKW.Visible = true;
            this.rdBtnKW.Enabled = true;
            this.rdBtnKW.Checked = true;
            this.ToggleDisplayKWtoHP(null, null);
            // An empty search restores the family, power and IP filtered list and clears the
            // reference selection, rather than listing nothing.
            if (String.IsNullOrEmpty(searchReference))
            {
                //Reset all dependancies and return the refernce list
                string selectedFamily = this.CheckForSelectionOfFamily();
                string[] power = CheckForSelectionOfPower();
                string IP = CheckForSelectionOfIp();
                this.SetFilterForFamily(selectedFamily, "", "", power[0], power[1], "", IP);
                SetReferenceSelection(string.Empty);
                ManageVisibilityOfReferenceSelectionLabels(true);
            }
            else
            {
                this.lstBox.BeginUpdate();

                // This is a prefix match against tempReferenceList with duplicate names skipped.
                // String.StartsWith(string) uses the current culture's comparison.
                foreach (ReferenceInfo reference in this.tempReferenceList)
                {
                    if (reference.Reference.StartsWith(searchReference) && !this.lstBox.Items.Contains(reference.Reference))
                    {
                        this.lstBox.Items.Add(reference.Reference);
                    }
                }
                // BeginUpdate and EndUpdate suppress repainting while the items are added; sorting
                // happens afterwards.
                this.lstBox.EndUpdate();
                SortReferences(this.lstBox);
                lblReferenceHighlight.Text = string.Empty;
                ManageVisibilityOfReferenceSelectionLabels(true);

            }
            // The search text turns red when nothing matches and green otherwise.
            this.txtBoxSearch.ForeColor = this.lstBox.Items.Count == 0 ? Color.Red : Color.FromArgb(79, 166, 0);

            // Any edit disables the create/OK button until a reference is chosen again.
            if (this.neraTopologyHmiPresenter != null)
            {
                this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
            }
            // Only a sole, exact match auto-selects. For example, "ABC1" with both "ABC1" and
            // "ABC12" listed leaves two items and selects nothing.
            if (lstBox.Items.Count == 1 && searchReference == lstBox.Items[0].ToString())
            {
                this.CheckForSingleReference();
            }
        }

        /// <summary>
        /// When lstBox holds exactly one entry, this selects it and fills the dialog from its
        /// ReferenceInfo, much as a list pick would; otherwise it disables the create/OK button. It
        /// is called after a reset and after an exact search match.
        /// </summary>
        private void CheckForSingleReference()
        {
            //Check for single reference

            if (this.lstBox.Items.Count == 1)
            {
                this.lstBox.SelectedItem = this.lstBox.Items[0];
                this.SetReferenceSelection(this.lstBox.Items[0].ToString());
                ManageVisibilityOfReferenceSelectionLabels(false);
                
                string selectedReferenceValue = this.lstBox.Items[0].ToString();
                // If several entries share the text, the last match is kept; with no match,
                // chosenReference keeps its earlier value.
                foreach (ReferenceInfo reference in this.tempReferenceList)
                {
                    if (reference.Reference == selectedReferenceValue)
                    {
                        this.chosenReference = (ReferenceInfo)reference.Clone();
                    }
                }
                if(chosenReference != null)
                {
                    // Standard drives with ThreePhase "600V" are offered in HP only, so kW is
                    // hidden and HP is forced. Standard and the APM families keep the currently
                    // checked unit with kW available, and every other family is forced to kW.
                    if (this.chosenReference.Family.Equals("Standard") && this.chosenReference.ThreePhase.Equals("600V"))
                    {

                        this.rdBtnKW.Visible = false;
                        this.rdBtnHP.Visible = true;
                        this.rdBtnHP.Enabled = true;
                        this.rdBtnHP.Checked = true;
                        this.rdBtnKW.Checked = false;
                        this.ToggleDisplayKWtoHP(null, null);

                    }
                    else if (this.chosenReference.Family.Equals("Standard") || this.chosenReference.Family.Equals("APMStandard") || this.chosenReference.Family.Equals("APMLowHarmonic") || this.chosenReference.Family.Equals(NeraTopology.APMLSTD))
                    {
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;

                    }
                    else
                    {
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnKW.Checked = true;
                        this.ToggleDisplayKWtoHP(null, null);
                    }
                }                
                // Family and voltage are back-filled from the reference first, so the voltage
                // options are rebuilt for the family now read back from the controls.
                this.BackPopulateFamilyAndVoltage(this.chosenReference);
                this.ManageHpRadioButton(this.chosenReference);
                this.selectedFamily = this.CheckForSelectionOfFamily();
                this.PopulateVoltageOptionsBasedOnFamily(this.selectedFamily);
                // The power combo gets the reference's value in whichever unit is checked after
                // the rules above.
                if (this.rdBtnKW.Checked)
                {
                    this.cmbBoxPower.SelectedItem = this.chosenReference?.Power;
                }
                else if (this.rdBtnHP.Checked)
                {
                    this.cmbBoxPower.SelectedItem = this.chosenReference?.HP;
                }
                this.cmbBoxCurrent.SelectedItem = this.chosenReference?.Current;
                this.SelectFwVersion();
                this.CheckIfModifyTopologyCreationForReference(this.lstBox);
                // If the presenter reports no option-board selection, the button is enabled at
                // once; otherwise ManageOkButtonBasedOnOptionBoard decides. labelOptionBoard's
                // visibility follows the same answer.
                if (this.neraTopologyHmiPresenter != null)
                {
                    bool isOptionBoardAvailablle = (bool)this.neraTopologyHmiPresenter.SendGetInfoRequest(NeraTopology.OPTION_BOARD_SELECTION);
                    if (!isOptionBoardAvailablle)
                    {

                        this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, true);

                    }
                    else
                    {
                        if (this.chosenReference != null)
                        {
                            this.ManageOkButtonBasedOnOptionBoard(isOptionBoardAvailablle);
                        }

                    }
                    this.labelOptionBoard.Visible = isOptionBoardAvailablle;
                }
            }
            else
            {
                // With zero or several entries nothing is selected and the button stays off.
                this.neraTopologyHmiPresenter?.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
            }

        }

        private void txtBoxSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) commits a reference whose name equals the typed text. The text
            // is not upper-cased here, so unlike the search filter this comparison is
            // case-sensitive.
            if (e.KeyChar ==13)
            {
                foreach (ReferenceInfo reference in this.tempReferenceList)
                {
                    if (reference.Reference == this.txtBoxSearch.Text)
                    {
                        this.chosenReference = (ReferenceInfo)reference.Clone();
                        // This fills the dialog from the reference and takes the newest firmware
                        // without checking for an earlier choice. It then enables the create/OK
                        // button without asking about option boards.
                        SetReferenceSelection(this.chosenReference.Reference);
                        ManageVisibilityOfReferenceSelectionLabels(false);
                        this.BackPopulateFamilyAndVoltage(this.chosenReference);
                        this.ManageHpRadioButton(this.chosenReference);
                        if (this.rdBtnKW.Checked)
                        {
                            this.cmbBoxPower.SelectedItem = this.chosenReference.Power;
                        }
                        else if (this.rdBtnHP.Checked)
                        {
                            this.cmbBoxPower.SelectedItem = this.chosenReference.HP;
                        }
                        this.SelectLatestFermwareVersion(this.chosenReference);
                        if (this.neraTopologyHmiPresenter != null)
                        {
                            this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// When the selected index of Reference Listbox is changed.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// 
        private void lstBox_SelectedValueChanged(object sender, EventArgs e)
        {
            // The modify-topology check runs before chosenReference is updated from the new
            // selection.
            this.CheckIfModifyTopologyCreationForReference(sender);
            if (this.lstBox.SelectedIndex != -1)
            {
                string chosenReferenceValue = this.lstBox.SelectedItem.ToString();
                // The last matching entry wins; with no match, chosenReference keeps its previous
                // value.
                foreach (ReferenceInfo reference in this.tempReferenceList)
                {
                    if (reference.Reference == chosenReferenceValue)
                    {
                        this.chosenReference = (ReferenceInfo)reference.Clone();
                    }
                }
                // Same unit rule as CheckForSingleReference, except that Standard and APM
                // references show each unit button only when the reference has a value in that
                // unit. For example, Power "" and HP "10" hides kW and shows HP.
                if (this.chosenReference != null && this.chosenReference.Family.Equals("Standard") && this.chosenReference.ThreePhase.Equals("600V"))
                {

                    this.rdBtnKW.Visible = false;
                    this.rdBtnHP.Visible = true;
                    this.rdBtnHP.Enabled = true;
                    this.rdBtnHP.Checked = true;
                    this.rdBtnKW.Checked = false;
                    this.ToggleDisplayKWtoHP(null, null);

                }
                else
                {
                    if (chosenReference != null && (this.chosenReference.Family.Equals("Standard") || this.chosenReference.Family.Equals("APMStandard") || this.chosenReference.Family.Equals("APMLowHarmonic") || this.chosenReference.Family.Equals(NeraTopology.APMLSTD)))
                    {
                        if (!string.IsNullOrEmpty(this.chosenReference.Power))
                        {
                            this.rdBtnKW.Visible = true;
                            this.rdBtnKW.Enabled = true;
                        }
                        else
                        {
                            this.rdBtnKW.Visible = false;
                            this.rdBtnKW.Enabled = false;
                        }
                        if (!string.IsNullOrEmpty(this.chosenReference.HP))
                        {
                            this.rdBtnHP.Visible = true;
                            this.rdBtnHP.Enabled = true;
                        }
                        else
                        {
                            this.rdBtnHP.Visible = false;
                            this.rdBtnHP.Enabled = false;
                        }
                    }
                    else
                    {
                        this.rdBtnKW.Visible = true;
                        this.rdBtnKW.Enabled = true;
                        this.rdBtnKW.Checked = true;
                        this.ToggleDisplayKWtoHP(null, null);
                    }
                }
                // If the checked unit has no value for this reference, the other unit is checked
                // and its value selected. For example, kW checked with empty Power and HP "10"
                // switches to HP, rebuilds the list in HP and selects "10". ToggleDisplayKWtoHP
                // runs before the item is set, so the combo holds the matching unit's list.
                if (this.rdBtnKW.Checked)
                {
                    if (!string.IsNullOrEmpty(this.chosenReference?.Power))
                    {
                        this.ToggleDisplayKWtoHP(null, null);
                        this.cmbBoxPower.SelectedItem = this.chosenReference.Power;
                    }
                    else if (!string.IsNullOrEmpty(this.chosenReference?.HP))
                    {
                        this.rdBtnHP.Checked = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.cmbBoxPower.SelectedItem = this.chosenReference.HP;
                    }
                }
                else if (this.rdBtnHP.Checked)
                {
                    if (!string.IsNullOrEmpty(this.chosenReference?.HP))
                    {
                        this.ToggleDisplayKWtoHP(null, null);
                        this.cmbBoxPower.SelectedItem = this.chosenReference.HP;
                    }
                    else if (!string.IsNullOrEmpty(this.chosenReference?.Power))
                    {
                        this.rdBtnKW.Checked = true;
                        this.ToggleDisplayKWtoHP(null, null);
                        this.cmbBoxPower.SelectedItem = this.chosenReference.Power;
                    }
                }
                // The current, IP and standard combos follow the reference. After that come the
                // reference label, the voltage options, the family back-fill and the HP button
                // state.
                this.cmbBoxCurrent.SelectedItem = this.chosenReference?.Current;
                this.cmbBoxIP.SelectedItem = this.chosenReference?.IP;
                this.cmbBoxStandard.SelectedItem = this.chosenReference?.CountryStandard;
                SetReferenceSelection(this.chosenReference?.Reference);
                ManageVisibilityOfReferenceSelectionLabels(false);
                this.selectedFamily = this.chosenReference?.Family;
                this.PopulateVoltageOptionsBasedOnFamily(this.selectedFamily);
                this.BackPopulateFamilyAndVoltage(this.chosenReference);
                this.ManageHpRadioButton(this.chosenReference);
                //If an firmware is already chosen  forr a reference then dont change the firmware
                this.SelectFwVersion();
                // Option board lists are reloaded for the newly chosen reference.
                this.ChangeComboItems(COMBO_OPTION_BOARD1, this.optionBoard1List);
                this.ChangeComboItems(COMBO_OPTION_BOARD2, this.optionBoard2List);

                if (this.neraTopologyHmiPresenter != null)
                {
                    // With no option-board selection the button is enabled at once. In create mode
                    // ManageOkButtonBasedOnOptionBoard decides. In modify mode nothing happens
                    // until buildReferenceObjectsForModifyComplete is set; then the button is
                    // enabled first and may be revised by ManageOkButtonBasedOnOptionBoard.
                    bool isOptionBoardAvailable = (bool)this.neraTopologyHmiPresenter.SendGetInfoRequest(NeraTopology.OPTION_BOARD_SELECTION);

                    if (!isOptionBoardAvailable)
                    {
                        this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, true);
                    }
                    else
                    {
                        if (this.IsCreateModeActivated)
                        {

                            ManageOkButtonBasedOnOptionBoard(isOptionBoardAvailable);

                        }
                        else
                        {
                            if (this.buildReferenceObjectsForModifyComplete)
                            {
                                this.neraTopologyHmiPresenter.SendSetInfoRequest(NeraTopology.CREATE_TOPOLOGY_BTN_MANAGEMENT, true);
                                ManageOkButtonBasedOnOptionBoard(isOptionBoardAvailable);
                            }

                        }

                    } 
                    this.labelOptionBoard.Visible = isOptionBoardAvailable;
                    // With option boards in use, the warning label is hidden when slot A is
                    // exactly "EtherNet/IP - ModbusTCP" and the chosen reference has text.
                    if (isOptionBoardAvailable)
                    {
                        // for WDM200001651- Topology is greyed out when slot A is EtherNet/IP-ModbusTCP
                        if( comboBoxOptionBoard1?.SelectedItem?.ToString() == "EtherNet/IP - ModbusTCP" && this.chosenReference.ToString() != String.Empty)
                        {
                            labelOptionBoard.Visible = false;
                        }
                    }
                }

            }
            else
            {
                // Deselection clears the voltage, family and reference selections.
                this.ClearAllVoltageSelections();
                this.ClearAllFamilySelections();
                SetReferenceSelection(string.Empty);
            }
            // Outside create mode, referenceUpdateComplete is signalled after every selection
            // change, deselection included.
            if (!this.IsCreateModeActivated)
            {
                this.referenceUpdateComplete.Set();
            }
        }

        private void SelectFwVersion()
        {
            // A non-null Version in _lastSelectedData marks an earlier selection. Then
            // CheckIfModifyTopologyCreationForFirmware runs first, and the latest firmware is
            // chosen only if that leaves nothing selected. Without an earlier version, the latest
            // firmware is always picked.
            bool isOriginalObject = false;
            if (this._lastSelectedData != null)
            {
                if (this._lastSelectedData.Version != null)
                {
                    isOriginalObject = true;
                }
            }
            if (!isOriginalObject)
            {
                this.SelectLatestFermwareVersion(this.chosenReference);

            }
            else
            {
                this.CheckIfModifyTopologyCreationForFirmware();
                if (this.cmbBoxVersion.SelectedItem == null)
                {
                    this.SelectLatestFermwareVersion(this.chosenReference);
                }
            }
        }

        private void SelectLatestFermwareVersion(ReferenceInfo reference)
        {
            // Rebuilds cmbBoxVersion from the reference's firmware list, skipping duplicates, then
            // sorts it and clears the selection before choosing one version below.
            List<string> firmwaresList = this.referenceFilterUtility.GetFirmWareListForReference(reference);
            this.cmbBoxVersion.Items.Clear();
            this.cmbBoxVersion.BeginUpdate();
            foreach (string firmware in firmwaresList)
            {
                if (!this.cmbBoxVersion.Items.Contains(firmware))
                {
                    this.cmbBoxVersion.Items.Add(firmware);
                }
            }
            if (this.cmbBoxVersion.Items.Count > 0)
            {
                SortComboBoxItems(this.cmbBoxVersion);
                this.cmbBoxVersion.SelectedIndex = -1;
            }
            this.cmbBoxVersion.EndUpdate();
            if (firmwaresList != null)
            {
                // A reference with a single firmware gets that firmware selected directly.
                if (firmwaresList.Count == 1)
                {
                    if (this.cmbBoxVersion.SelectedItem == null)
                    {
                        if (this.cmbBoxVersion.Items.Contains(firmwaresList[0]))
                        {
                            this.cmbBoxVersion.SelectedIndex = this.cmbBoxVersion.Items.IndexOf(firmwaresList[0]);
                        }
                    }
                    else if (this.cmbBoxVersion.SelectedItem != null && this.cmbBoxVersion.SelectedItem.ToString() != firmwaresList[0])
                    {
                        this.cmbBoxVersion.SelectedIndex = this.cmbBoxVersion.Items.IndexOf(firmwaresList[0]);
                    }
                }
                else if (firmwaresList.Count > 1)
                {
                    // With several firmwares, the version stored in cmbBoxVersion.Tag is preferred
                    // when the list contains it. For example, list "V1.0","V2.0" with Tag "V1.0"
                    // selects V1.0. If the Tag value is absent, the selection is cleared.
                    if (this.cmbBoxVersion.Tag != null)
                    {
                        string originalFirmware = this.cmbBoxVersion.Tag.ToString();
                        if (firmwaresList.Contains(originalFirmware))
                        {
                            if (this.cmbBoxVersion.SelectedItem == null)
                                this.cmbBoxVersion.SelectedIndex = this.cmbBoxVersion.Items.IndexOf(originalFirmware);
                        }
                        else
                        {
                            this.cmbBoxVersion.SelectedItem = null;
                            this.cmbBoxVersion.SelectedIndex = -1;
                        }
                    }
                    // If nothing is selected yet, the local list is sorted in place with
                    // StringCompare and reversed, and its first item, the one StringCompare ranks
                    // highest, is selected.
                    if (this.cmbBoxVersion.SelectedItem == null)
                    {
                        firmwaresList.Sort(new NeraTopology.StringCompare());
                        firmwaresList.Reverse();
                        if (this.cmbBoxVersion.Items.Contains(firmwaresList[0]))
                        {
                            this.cmbBoxVersion.SelectedIndex = this.cmbBoxVersion.Items.IndexOf(firmwaresList[0]);
                        }
                    }
                }
            }
        }

        private void ToggleDisplayKWtoHP(object sender, EventArgs e)
        {
            // Switches cmbBoxPower between the kW list (powerList) and the HP list (hpList),
            // converting the selected value to the new unit. It runs after the radio button
            // changed, so the combo still holds values in the old unit. For example, switching to
            // kW with "10" hp selected searches the rebuilt kW list for ToggleHPtokW("10").
            string powerValue = string.Empty;
            string previousValue = string.Empty;
            if (this.rdBtnKW.Checked)
            {
                this.rdBtnHP.Checked = false;
                if (this.powerList != null && this.powerList.Count >= 0)
                {
                    if (this.cmbBoxPower.SelectedItem != null)
                    {
                        previousValue = this.cmbBoxPower.SelectedItem.ToString();
                        // The 690 V conversion is used when radioBtn3phaseO5 and radioButtonStd
                        // are both checked.
                        if (this.radioBtn3phaseO5.Checked && this.radioButtonStd.Checked)
                        {
                            powerValue = this.referenceFilterUtility.ToggleHPtokW690V(this.cmbBoxPower.SelectedItem.ToString());
                        }
                        else
                        {
                            powerValue = this.referenceFilterUtility.ToggleHPtokW(this.cmbBoxPower.SelectedItem.ToString());
                        }
                    }
                    this.cmbBoxPower.Items.Clear();
                    foreach (string power in this.powerList)
                    {
                        if (!string.IsNullOrEmpty(power))
                        {
                            this.cmbBoxPower.Items.Add(power);
                        }
                    }
                    // A converted value missing from the new list is added so it can still be
                    // selected. With no converted value, the previous text is selected again.
                    if (!String.IsNullOrEmpty(powerValue) && this.cmbBoxPower.Items.Contains(powerValue))
                    {
                        this.cmbBoxPower.SelectedItem = powerValue;
                    }
                    else if (!String.IsNullOrEmpty(powerValue) && !this.cmbBoxPower.Items.Contains(powerValue))
                    {
                        this.cmbBoxPower.Items.Add(powerValue);
                        this.cmbBoxPower.SelectedItem = powerValue;
                    }
                    else
                    {
                        this.cmbBoxPower.SelectedItem = previousValue;
                    }
                }

            }
            else if (this.rdBtnHP.Checked)
            {
                // Same steps in the other direction: the kW selection is converted to hp and the
                // combo refilled from hpList.
                this.rdBtnKW.Checked = false;
                if (this.hpList != null && this.hpList.Count >= 0)
                {
                    if (this.cmbBoxPower.SelectedItem != null)
                    {
                        previousValue = this.cmbBoxPower.SelectedItem.ToString();
                        if (this.radioBtn3phaseO5.Checked && this.radioButtonStd.Checked)
                        {
                            powerValue = this.referenceFilterUtility.TogglekWtoHp690V(this.cmbBoxPower.SelectedItem.ToString());
                        }
                        else
                        {
                            powerValue = this.referenceFilterUtility.TogglekWtoHp(this.cmbBoxPower.SelectedItem.ToString());
                        }
                    }

                    this.cmbBoxPower.Items.Clear();
                    foreach (string power in this.hpList)
                    {
                        if (!string.IsNullOrEmpty(power))
                        {
                            this.cmbBoxPower.Items.Add(power);
                        }
                    }
                    // A converted hp value missing from hpList is added so it can be selected.
                    // With no converted value, the previous text is selected again.
                    if (!String.IsNullOrEmpty(powerValue) && this.cmbBoxPower.Items.Contains(powerValue))
                    {
                        this.cmbBoxPower.SelectedItem = powerValue;
                    }
                    else if (!String.IsNullOrEmpty(powerValue) && !this.cmbBoxPower.Items.Contains(powerValue))
                    {
                        this.cmbBoxPower.Items.Add(powerValue);
                        this.cmbBoxPower.SelectedItem = powerValue;
                    }
                    else
                    {
                        this.cmbBoxPower.SelectedItem = previousValue;
                    }
                }
            }
            // Sorting happens after the refill and any added value, so an added value takes its
            // sorted place.
            this.SortComboBoxItems(this.cmbBoxPower);
            this.cmbBoxPower.SelectedItem = powerValue;
        }

        /// <summary>
        /// To Expand/Collapse Reference Section
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToggleExpandCollapseOfRefernceSection(object sender, EventArgs e)
        {
            // Expanding restores the saved height, while collapsing shrinks the panel to the
            // header height and keeps the original width. The arrow image follows, and the flag is
            // flipped last so it describes the new state.
            if (this.isReferenceMinimized)
            {
                this.pnlReference.Height = this.ReferenceSectionOriginalSize.Height;
                this.pictureBoxRefMinimize.Image = ElviLia.Properties.Resources.Up_Arrow;
            }
            else
            {
                this.pnlReference.Size = new Size(this.ReferenceSectionOriginalSize.Width, this.pnlHeaderReference.Height);
                this.pictureBoxRefMinimize.Image = ElviLia.Properties.Resources.Down_Arrow;
            }
            this.isReferenceMinimized = !this.isReferenceMinimized;
        }

    }
}

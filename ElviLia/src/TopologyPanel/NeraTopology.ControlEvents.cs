namespace ElviLia.TopologyPanel
{
    using HMIDeviceLibrary.TopologyPanel;
    using NeraDtmKernelPresenters;
    using NeraDtmKernelPresenters.Helpers.TopologyPanel;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using KernelInterfaces;
    using GUILibrary.Controls.WindowsForms.CollapsablePanel;
    using System.Drawing;

    public partial class NeraTopology : TopologyHMIPanel
    {
        // This part's fields and properties repeated those declared in NeraTopology.cs (same
        // names and types, CS0102); the declarations there are the ones kept.

        #region Events

        /// <summary>
        /// Method to toggle collapse and expand of option board section
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event Args</param>
        private void ToggleCollapseExpandOfOptionBoard(object sender, EventArgs e)
        {
            // The expanded height comes from OptionBoardSectionOriginalSize, so that size must be
            // captured before the first collapse.
            if (this.isOptionBoardMinimized)
            {
                this.panelOBMain.Height = this.OptionBoardSectionOriginalSize.Height;
                pictureBoxOBMinimize.Image = Properties.Resources.Up_Arrow;
            }
            else
            {
                // Collapsing keeps only the header height visible and restores the original width.
                this.panelOBMain.Size = new Size(this.OptionBoardSectionOriginalSize.Width, this.panelOBHeader.Height);
                pictureBoxOBMinimize.Image = Properties.Resources.Down_Arrow;
            }

            // The flag is flipped after the resize, so it always records the state that is now
            // shown.
            this.isOptionBoardMinimized = !this.isOptionBoardMinimized;
        }

        /// <summary>
        /// Method to perform validation of character pressed on device name text box. Character '@' is not allowed
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event Args</param>
        private void ValidateDeviceName(object sender, KeyEventArgs e)
        {
            // Shift+D2 produces '@' on US-style layouts, so that key press is suppressed. On
            // layouts that produce '@' with other keys, the character is not blocked here.
            if ((e.KeyCode == Keys.D2) && (e.Shift))
            {
                e.SuppressKeyPress = true;
                toolTip1.Show("You have entered an invalid character", this);
                return;
            }

            //// Send event only when Device Propoties is changed from last one
            if (_lastSelectedData.Reference != null // Some slection is done 
                && chosenReference.ToString() != string.Empty &&  txtBoxSearch.Text != string.Empty
                && !txtBoxDeviceName.Text.Equals(_lastSelectedData.DeviceName))
            {
                this.neraTopologyHmiPresenter.SendSetInfoRequest(CREATE_TOPOLOGY_BTN_MANAGEMENT, true);
            }
        }

        private void UpdateDeviceName(string deviceName)
        {
            // Making sure that code runs in UI thread
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { this.UpdateDeviceName(deviceName); }));
                return;
            }
            this.txtBoxDeviceName.Text = deviceName;
        }
        /// <summary>
        /// Method to be invoked when different selection is made in option board
        /// </summary>
        /// <param name="sender">Event source</param>
        /// <param name="e">Event Args</param>
        private void OptionBoardSelectionChangeCommitted(object sender, EventArgs e)
        {
            // Every committed option board change is passed on for the check of whether topology
            // creation should change.
            CheckIfModifyTopologyCreation(sender);
        }

        /// <summary>
        /// Method that sets filter for Fireware
        /// </summary>
        /// <param name="sender">Object of type ListBox</param>
        /// <param name="e">Event Args</param>
        private void cmbBoxVersion_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The committed text is kept in Tag so the firmware filter can read it back later.
            this.cmbBoxVersion.Tag = cmbBoxVersion.Text;

            var power = this.CheckForSelectionOfPower();
            var voltage = this.CheckForSelectionOfVoltage();
            var family = this.CheckForSelectionOfFamily();
            var ip = this.CheckForSelectionOfIp();

            // Outside create mode the family stays fixed to the one last recorded, whatever the
            // family filter shows.
            if (!this.IsCreateModeActivated)
            {
                family = this._lastSelectedData.Family;
            }

            var current = this.CheckForSelectionOfCurrent();

            // Index 0 and index 1 of the voltage and power arrays are passed as the lower and
            // upper bounds of each range.
            var referenceInfoList = this.referenceFilterUtility.SetReferencesBasedOnFirmware(family, this.cmbBoxVersion.Text, voltage[0], voltage[1], power[0], power[1], current, ip);

            // If the filter returns null, the lists stay as they were. The single-reference check
            // below still runs.
            if (referenceInfoList != null)
            {
                this.PopulateReferencesBasedOnFilteredList(referenceInfoList);
                this.PopulatePowerOptionsBasedOnReference(referenceInfoList, power[0], power[1]);
                // The reference selection is cleared because the filtered list may no longer
                // contain the previous choice.
                this.SetReferenceSelection(string.Empty);
            }

            this.CheckForSingleReference();

            // The option board slots are refreshed only once a family has been selected.
            if (!string.IsNullOrEmpty(selectedFamily))
            {
                this.UpdateOptionBoardSlotList(comboBoxOptionBoard1);
            }

            // In modify mode, a firmware change with a reference still selected counts as a change
            // to the topology.
            if (!this.IsCreateModeActivated && this.lstBox.SelectedItem != null)
            {
                if (neraTopologyHmiPresenter != null)
                {
                    neraTopologyHmiPresenter.SendSetInfoRequest(CREATE_TOPOLOGY_BTN_MANAGEMENT, true);
                }
            }
        }

        /// <summary>
        /// Method to sort combo box items
        /// </summary>
        /// <param name="cmbBox">Combo box to sort the items</param>
        private void SortComboBoxItems(ComboBox cmbBox)
        {
            ComboBox.ObjectCollection items = cmbBox.Items;
            List<string> itemList = new List<string>();

            foreach (var item in items)
            {
                itemList.Add(item as string);
            }

            // The list is sorted with StringCompare, and the version combo box is then reversed so
            // that its ordering runs the other way. Items that are not strings become null through
            // 'as string'.
            itemList.Sort(new StringCompare());
            if (cmbBox.Name == "cmbBoxVersion")
                itemList.Reverse();

            cmbBox.Items.Clear();
            cmbBox.Items.AddRange(itemList.ToArray());
        }

        /// <summary>
        /// Method is used to sort the ATV610, ATV630, ATV660 and ATV680
        /// Order is ATV6xx(u/U), ATV6xx(d/D), ATV6xx(c/C), ATV6xx(m/M), ATV6xx(other...)
        /// </summary>
        /// <param name="lstReferenceBox">Reference list, on which sorting is to be done</param>
        private void SortReferences(ListBox lstReferenceBox)
        {
            var referenceItems = new List<string>();

            if (lstReferenceBox != null)
            {
                foreach (var item in lstReferenceBox.Items)
                {
                    referenceItems.Add(item.ToString());
                }
                var itemsU = new List<string>();
                var itemsD = new List<string>();
                var itemsC = new List<string>();
                var itemsM = new List<string>();
                var rest = new List<string>();

                foreach (string item in referenceItems)
                {
                    // Buckets are tried in order u, d, c, m, so an item that matches several
                    // letters lands in the first one that fits. The second pattern covers ATV6x0
                    // names whose second digit is a letter. The '|' inside each character class is
                    // taken literally, so a reference with '|' in that position also lands in the
                    // bucket.
                    if (!string.IsNullOrEmpty(Regex.Match(item, @"ATV[0-9][0-9][0-9][u|U]").Value) || !string.IsNullOrEmpty(Regex.Match(item, @"ATV[6][a-zA-Z][0][u|U]").Value))
                    {
                        itemsU.Add(item);
                    }
                    else if (!string.IsNullOrEmpty(Regex.Match(item, @"ATV[0-9][0-9][0-9][d|D]").Value) || !string.IsNullOrEmpty(Regex.Match(item, @"ATV[6][a-zA-Z][0][d|D]").Value))
                    {
                        itemsD.Add(item);
                    }
                    else if (!string.IsNullOrEmpty(Regex.Match(item, @"ATV[0-9][0-9][0-9][c|C]").Value) || !string.IsNullOrEmpty(Regex.Match(item, @"ATV[6][a-zA-Z][0][c|C]").Value))
                    {
                        itemsC.Add(item);
                    }
                    else if (!string.IsNullOrEmpty(Regex.Match(item, @"ATV[0-9][0-9][0-9][m|M]").Value) || !string.IsNullOrEmpty(Regex.Match(item, @"ATV[6][a-zA-Z][0][m|M]").Value))
                    {
                        itemsM.Add(item);
                    }
                    else
                    {
                        rest.Add(item);
                    }
                }

                // The list is rebuilt as U, D, C, M, then the rest, with each bucket sorted
                // alphabetically. A name such as ATV630D is placed after every ATV6xxU name,
                // whatever alphabetical order would give.
                referenceItems.Clear();

                itemsU.Sort();
                itemsD.Sort();
                itemsC.Sort();
                itemsM.Sort();
                rest.Sort();

                referenceItems.AddRange(itemsU);
                referenceItems.AddRange(itemsD);
                referenceItems.AddRange(itemsC);
                referenceItems.AddRange(itemsM);
                referenceItems.AddRange(rest);

                lstReferenceBox.Items.Clear();
                lstReferenceBox.Items.AddRange(referenceItems.ToArray());
            }
        }

        /// <summary>
        /// Method that sets the filter based on IP selected in combo box.
        /// </summary>
        /// <param name="sender">Object of type ComboBox</param>
        /// <param name="e">Event Args</param>
        private void SetFilterForIP(object sender, EventArgs e)
        {
            var comboBox = sender as System.Windows.Forms.ComboBox;

            if (comboBox != null)
            {
                var power = this.CheckForSelectionOfPower();
                var voltage = this.CheckForSelectionOfVoltage();
                var family = this.CheckForSelectionOfFamily();
                var current = this.CheckForSelectionOfCurrent();

                // get the selected firmware to set the filter selection
                this.CheckForSelectionOfFirmware();
                List<ReferenceInfo> referenceInfoList = this.referenceFilterUtility.SetReferencesBasedOnIp(family, voltage[0], voltage[1], power[0], power[1], current, comboBox.SelectedItem?.ToString());

                if (null != neraTopologyHmiPresenter)
                {
                    // Any change to the IP filter disables topology creation until a reference is
                    // chosen again.
                    neraTopologyHmiPresenter.SendSetInfoRequest(CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
                }

                if (referenceInfoList != null)
                {
                    this.PopulateReferencesBasedOnFilteredList(referenceInfoList);
                    this.PopulatePowerOptionsBasedOnReference(referenceInfoList, power[0], power[1]);
                    this.PopulateCurrentOptionsBasedOnReference(referenceInfoList, current);
                }

                this.CheckForSingleReference();
            }
        }

        /// <summary>
        /// Method that sets the filter for Country Standard.
        /// </summary>
        /// <param name="sender">Object of type ComboBox</param>
        /// <param name="e">Event Args</param>
        private void SetFilterForCountryStandard(object sender, EventArgs e)
        {
            var comboBox = sender as System.Windows.Forms.ComboBox;

            if (comboBox != null)
            {
                var power = this.CheckForSelectionOfPower();
                var voltage = this.CheckForSelectionOfVoltage();
                var family = this.CheckForSelectionOfFamily();
                var current = this.CheckForSelectionOfCurrent();
                var ip = this.CheckForSelectionOfIp();
                // This is the last filter in the chain, so it also narrows the IP options. The IP
                // handler does not repopulate them.
                List<ReferenceInfo> referenceInfoList = this.referenceFilterUtility.SetReferencesBasedOnCountryStandard(family, voltage[0], voltage[1], power[0], power[1], current, ip, comboBox.SelectedItem?.ToString());

                if (null != neraTopologyHmiPresenter)
                {
                    // Changing the country standard also disables topology creation.
                    neraTopologyHmiPresenter.SendSetInfoRequest(CREATE_TOPOLOGY_BTN_MANAGEMENT, false);
                }

                if (referenceInfoList != null)
                {
                    this.PopulateReferencesBasedOnFilteredList(referenceInfoList);
                    this.PopulatePowerOptionsBasedOnReference(referenceInfoList, power[0], power[1]);
                    this.PopulateCurrentOptionsBasedOnReference(referenceInfoList, current);
                    this.PopulateIpOptionsBasedOnReference(referenceInfoList, ip);
                }

                this.CheckForSingleReference();
            }
        }

        /// <summary>
        /// Method that controls the visiblity of the SEP information panel based on the FDT and SEP status
        /// </summary>
        private void SetSEPInformationPanalVisibility()
        {
            if (null != neraTopologyHmiPresenter)
            {
                // The cast assumes the presenter returns a boolean for "SEPStatus". A null or
                // non-bool value throws here.
                var SEPStatus = (bool)neraTopologyHmiPresenter.SendGetInfoRequest("SEPStatus");
                var isPS3FDT = neraTopologyHmiPresenter.IsPS3FDT();

                // The panel is shown only when the host is not PS3 FDT and SEP status is false.
                pnlSEPInformatioin.Visible = (isPS3FDT == false && SEPStatus == false) ? true : false;
            }
        }

        /// <summary>
        /// Method to set profinet V2 only for specific versions for slot A in option board section
        /// </summary>
        /// <param name="list">list of items</param>
        private void SetProfinetV2ForSlotA(List<string> list)
        {
            var firmware = this.CheckForSelectionOfFirmware();

            if (!string.IsNullOrEmpty(firmware))
            {
                // PROFINET V2 is offered in slot A only for firmware in the supported list. When
                // no firmware is selected, the list keeps whatever it already has.
                if (!profinetV2SupportedVersions.Contains(firmware))
                {
                    if (list.Contains(Properties.Resources.PROFINETV2))
                    {
                        list.Remove(Properties.Resources.PROFINETV2);
                    }
                }
                else
                {
                    if (!list.Contains(Properties.Resources.PROFINETV2))
                    {
                        list.Add(Properties.Resources.PROFINETV2);
                    }
                }
            }

            //// adding 'None' option for option port, slot A
            list.Remove(None);
            list.Add(None);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Cleans up any resources being currently used.
        /// </summary>
        /// <param name="disposing">True if managed resources are to be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer's component container is disposed here. The base class handles the
            // rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion
    }
}

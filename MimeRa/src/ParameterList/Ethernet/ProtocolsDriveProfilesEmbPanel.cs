/*
 * Shows the Modbus TCP settings of an embedded Ethernet drive: an IO profile selector, a fallback
 * mode list and a holdup time. BuildLayout places the "ModbusTcpIpPanel" container beside them,
 * reads the current values from SketchViewPresenter and pushes them into the controls through the
 * Change* methods. User edits go back to the presenter through SetInfo in the event handlers. The
 * isSetProfile and _isUserAction flags stop these programmatic updates from being sent back as
 * user edits. The public Change* and Modified* methods marshal themselves onto the UI thread, so
 * the presenter may call them from any thread.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GUILibraryInterfaces;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using CommonDtmShared.Ethernet;

namespace MimeRa.ParameterList.Ethernet
{
    public partial class ProtocolsDriveProfilesEmbPanel : SketchViewBase
    {
        #region Private Attributes

        /// <summary>
        /// Drives the toggle in ExpandeModbusSection: when false, the next toggle restores panel3
        /// to its stored height and sets this to true; when true, the next toggle shrinks it and
        /// sets this to false.
        /// </summary>
        private bool isModbusPanelMinimized = true;
        private bool isEtherNetIpPanelMinimized = true;
        /// <summary>
        /// Cleared while ChangeFallbackMode and ChangeHoldupTime write to the controls.
        /// nudHoldupTime.ValueChanged fires for programmatic changes too, so without this flag the
        /// presenter's own value would be sent back to it.
        /// </summary>
        private bool _isUserAction = true;

        /// <summary>
        /// Set for the duration of ChangeSelectedProfile so cbIOProfile_SelectionChangeCommitted
        /// ignores the selection made there.
        /// </summary>
        private bool isSetProfile;
        /// <summary>
        /// Embedded container obtained in BuildLayout; it stays null if no panel of that name
        /// exists, and DestroyLayout checks for that.
        /// </summary>
        private PanelContainer modbusTcpIpPanel;

        /// <summary>
        /// Combo index last applied from the presenter; the profile handler reverts to it when a
        /// pre-set request fails.
        /// </summary>
        Int32 selectedProfile;
        #endregion

        #region Constructor
        public ProtocolsDriveProfilesEmbPanel()
        {
            // Must run first, because Initialize reads panel3.Height as set by the designer.
            InitializeComponent();
            Initialize();
        }
        #endregion

        #region Overriden methods

        /// <summary>
        /// BuildLayout
        /// </summary>
        /// <param name="context"></param>
        public override void BuildLayout(string context)
        {
            // The panel is added only if the lookup returns a PanelContainer, and it builds its
            // own layout with the same context.
            modbusTcpIpPanel = GetPanel("ModbusTcpIpPanel") as PanelContainer;
            if (modbusTcpIpPanel != null)
            {
                flowLayoutPanel1.Controls.Add(modbusTcpIpPanel);
                modbusTcpIpPanel.Dock = DockStyle.Left;
                modbusTcpIpPanel.BuildLayout(context);
            }

            var selectedProfileInfo = SketchViewPresenter.GetInfo("GetProfile") as ProtocolProfileInfo;
            if (selectedProfileInfo != null)
            {
                ChangeSelectedProfile(selectedProfileInfo);
            }
            
            // The fallback items are loaded before the fallback mode is applied, because
            // ChangeFallbackMode selects an entry by matching its value against these items.
            var fallbackLables = SketchViewPresenter.GetInfo("GetFallbackLables") as List<string>;
            if (fallbackLables != null)
            {
                cbFallbackMode.Items.Clear();
                cbFallbackMode.Items.AddRange(fallbackLables.ToArray());
            }

            var fallbackMode = SketchViewPresenter.GetInfo("GetFallbackMode") as ProtocolProfileInfo;
            if (fallbackMode != null)
            {
                this.ChangeFallbackMode(fallbackMode);
            }

            // nudHoldupTime accepts 0.1 to 30 in steps of 0.1; the decimal with scale 1 and value
            // 1 gives 0.1.
            var holdupTime = SketchViewPresenter.GetInfo("GetHoldupTime") as ProtocolProfileInfo;
            if (holdupTime != null)
            {
                this.ChangeHoldupTime(holdupTime);
            }

            // Disabling the flow panel disables every child control, including the embedded
            // container.
            flowLayoutPanel1.Enabled = AllowModification;

            // Leaves panel3 at full height with the flag false, so the next header click runs the
            // restore branch of ExpandeModbusSection.
            isModbusPanelMinimized = false;
            panel7.Enabled = true;

            SetSEPInformationPanalVisibility();

            base.BuildLayout(context);
        }

        /// <summary>
        /// DestroyLayout
        /// </summary>
        public override void DestroyLayout()
        {
            // The base layout is torn down before the embedded container's layout.
            base.DestroyLayout();
            if (modbusTcpIpPanel != null)
            {
                modbusTcpIpPanel.DestroyLayout();
            }
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            // Uses synchronous Invoke, unlike the BeginInvoke used by the Change* methods, so the
            // base state is updated before the caller continues.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker)(() => SetAllowModificationValue(allowModification)));
                return;
            }

            base.SetAllowModificationValue(allowModification);
            this.flowLayoutPanel1.Enabled = allowModification;
        }
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // Created only once; later calls return the existing presenter whatever id they pass.
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new ProtocolsDriveEmbProfilesHmiPresenter(id, this);
            }

            return SketchViewPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        #endregion
        #region Private Methods
        /// <summary>
        /// Initialize
        /// </summary>
        private void Initialize()
        {

            // Stores the designer height so ExpandeModbusSection can restore it after collapsing
            // the section to 27 pixels.
            panel3.Tag = panel3.Height;
        }
      
        /// <summary>
        /// Swaps panel3 between its stored height and 27 pixels, and swaps the header icon to
        /// match.
        /// </summary>
        private void ExpandeModbusSection()
        {
            if (!isModbusPanelMinimized)
            {
                this.isModbusPanelMinimized = true;
                this.panel3.Height = Convert.ToInt32(panel3.Tag);
                this.pictureBox2.Image = MimeRa.Properties.Resources.Collapse_Gray;
            }
            else
            {
                this.isModbusPanelMinimized = false;
                this.panel3.Height = 27;
                this.pictureBox2.Image = MimeRa.Properties.Resources.Expand_Gray;
            }
            
            this.panel1.Invalidate();
        }

        private Boolean PreSetParametersDfbProfile()
        {
            var returnValue = false;
            // Any non-bool reply, including null, counts as failure. The cast throws if the
            // presenter is not a ProtocolsDriveEmbProfilesHmiPresenter.
            var retVal = ((ProtocolsDriveEmbProfilesHmiPresenter)this.SketchViewPresenter).SendPerformActionRequest("PreSetParametersDfbProfile", null);
            if (retVal is bool)
                returnValue = (bool)retVal;
            return returnValue;
        }
        private Boolean PreSetParametersEAEdPACProfile()
        {
            var returnValue = false;
            var retVal = ((ProtocolsDriveEmbProfilesHmiPresenter)this.SketchViewPresenter).SendPerformActionRequest("PreSetParametersEAEdPACProfile", null);
            if (retVal is bool)
                returnValue = (bool)retVal;
            return returnValue;
        }
        private void SetSEPInformationPanalVisibility()
        {
            // Skipped while no presenter exists. A presenter of another type makes the cast throw.
            if (((ProtocolsDriveEmbProfilesHmiPresenter)this.SketchViewPresenter) != null)
            {
                // The unboxing cast throws if the "SEPStatus" reply is null or not a bool.
                var isDeviceBlank = (Boolean)((ProtocolsDriveEmbProfilesHmiPresenter)this.SketchViewPresenter).SendGetInfoRequest("SEPStatus");
                var isFDTPS3 = ((ProtocolsDriveEmbProfilesHmiPresenter)this.SketchViewPresenter).IsPS3FDT();

                // The note and its icon show only when the host is not PS3 FDT and the device is
                // not blank; for example, a blank device hides them.
                lblSEPInformation.Visible = !isFDTPS3 && !isDeviceBlank;
                picBoxSEPInfo.Visible = !isFDTPS3 && !isDeviceBlank;
            }
        }
        #endregion

        #region Events
        private void pictureBox2_Click(object sender, EventArgs e)
        {
            this.ExpandeModbusSection();
        }
        /// <summary>
        /// Combo index 0 maps to "Default", 1 to "ATV6XXDFB", 2 to "Custom" and 3 to "EAEC".
        /// Indexes 1 and 3 are sent only after their pre-set request succeeds. On failure the combo
        /// is set back to selectedProfile; a programmatic SelectedIndex change does not raise
        /// SelectionChangeCommitted, so this does not re-enter.
        /// </summary>
        private void cbIOProfile_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (!isSetProfile)
            {
                if (((ComboBox)sender).SelectedIndex == 0)
                {
                    SketchViewPresenter.SetInfo("SelectedProfile", "Default");
                }
                else if (((ComboBox)sender).SelectedIndex == 1)
                {
                    if (PreSetParametersDfbProfile())
                    {
                        SketchViewPresenter.SetInfo("SelectedProfile", "ATV6XXDFB");
                        
                    }
                    else
                        this.cbIOProfile.SelectedIndex = this.selectedProfile;

                }
                else if (((ComboBox)sender).SelectedIndex == 2)
                {
                    SketchViewPresenter.SetInfo("SelectedProfile", "Custom");
                }
                else if (((ComboBox)sender).SelectedIndex == 3)
                {
                    if (PreSetParametersEAEdPACProfile())
                    {
                        SketchViewPresenter.SetInfo("SelectedProfile", "EAEC");

                    }
                    else
                        this.cbIOProfile.SelectedIndex = this.selectedProfile;

                }
            }
        }
        /// <summary>
        /// Sends the decimal value itself, for example 1.5, as "SelectedHoldupTime".
        /// </summary>
        private void numericUpDown8_ValueChanged(object sender, EventArgs e)
        {
            if (_isUserAction)
                SketchViewPresenter.SetInfo("SelectedHoldupTime", ((NumericUpDown)sender).Value);
        }

        /// <summary>
        /// Sends the chosen item's text, or null when nothing is selected.
        /// </summary>
        private void cbFallbackMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (_isUserAction)
                SketchViewPresenter.SetInfo("SelectedFallbackMode", ((ComboBox)sender)?.SelectedItem?.ToString());
        }
        #endregion
        /// <summary>
        /// Enables or disables only the fallback and holdup group in panel7.
        /// </summary>
        public void ChangeVisibility(bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ChangeVisibility(value)));
                return;
            }
            panel7.Enabled = value;
        }

        /// <summary>
        /// An unrecognised value leaves the combo selection unchanged, and selectedProfile then
        /// takes whatever index is current, which may be -1. ModifiedCv drives picPencil1 and
        /// Modified drives picPencil1_.
        /// </summary>
        public void ChangeSelectedProfile(ProtocolProfileInfo modbusTcpioProfileInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ChangeSelectedProfile(modbusTcpioProfileInfo)));
                return;
            }

            isSetProfile = true;
            if ("Default".Equals(modbusTcpioProfileInfo.Value))
            {
                cbIOProfile.SelectedIndex = 0;
            }
            else if ("ATV6XXDFB".Equals(modbusTcpioProfileInfo.Value))
            {
                cbIOProfile.SelectedIndex = 1;
            }
            else if ("Custom".Equals(modbusTcpioProfileInfo.Value))
            {
                cbIOProfile.SelectedIndex = 2;
            }
            else if ("EAEC".Equals(modbusTcpioProfileInfo.Value))
            {
                cbIOProfile.SelectedIndex = 3;
            }
            selectedProfile = cbIOProfile.SelectedIndex;
            picPencil1.Visible = modbusTcpioProfileInfo.ModifiedCv;
            picPencil1_.Visible = modbusTcpioProfileInfo.Modified;
            isSetProfile = false;
        }

        public void ChangeFallbackMode(ProtocolProfileInfo modbusTcpFallBackInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ChangeFallbackMode(modbusTcpFallBackInfo)));
                return;
            }

            _isUserAction = false;

            // Null or empty info leaves the selection and both pencil icons untouched, but the
            // flag is still restored.
            if (modbusTcpFallBackInfo != null
                && !string.Empty.Equals(modbusTcpFallBackInfo.Value))
            {
                cbFallbackMode.SelectedItem = modbusTcpFallBackInfo.Value;
                picPencil3.Visible = modbusTcpFallBackInfo.ModifiedCv;
                picPencil3_.Visible = modbusTcpFallBackInfo.Modified;
            }

            _isUserAction = true;
        }

        public void ChangeHoldupTime(ProtocolProfileInfo holdupTimeInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ChangeHoldupTime(holdupTimeInfo)));
                return;
            }

            _isUserAction = false;
            // The cast requires Value to hold a decimal.
            nudHoldupTime.Value = (decimal)holdupTimeInfo.Value;
            picPencil2.Visible = holdupTimeInfo.ModifiedCv;
            picPencil2_.Visible = holdupTimeInfo.Modified;
            _isUserAction = true;
        }

        /// <summary>
        /// list[0] names the parameter and list[1] is its flag, and only the exact string "True"
        /// shows the icon. "ModbusTCPIOProfile" maps to picPencil1_, "ETHL" to picPencil3_ and
        /// "TTOB" to picPencil2_. Other names are ignored, and a list with fewer than two items
        /// throws.
        /// </summary>
        public void ModifiedPropertyChanged(List<string> list)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ModifiedPropertyChanged(list)));
                return;
            }

            var modifiedParameterName = list[0];
            var value = list[1];
            switch (modifiedParameterName)
            {
                case "ModbusTCPIOProfile":
                    {
                        picPencil1_.Visible = "True".Equals(value);
                        break;
                    }
                case "ETHL":
                    {
                        picPencil3_.Visible = "True".Equals(value);
                        break;
                    }
                case "TTOB":
                    {
                        picPencil2_.Visible = "True".Equals(value);
                        break;
                    }
            }
        }

        /// <summary>
        /// Same mapping as ModifiedPropertyChanged, but for the icons without the underscore:
        /// picPencil1, picPencil3 and picPencil2.
        /// </summary>
        public void ModifiedCvPropertyChanged(List<string> list)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => ModifiedCvPropertyChanged(list)));
                return;
            }

            var modifiedParameterName = list[0];
            var value = list[1];
            switch (modifiedParameterName)
            {
                case "ModbusTCPIOProfile":
                    {
                        picPencil1.Visible = "True".Equals(value);
                        break;
                    }
                case "ETHL":
                    {
                        picPencil3.Visible = "True".Equals(value);
                        break;
                    }
                case "TTOB":
                    {
                        picPencil2.Visible = "True".Equals(value);
                        break;
                    }
            }
        }
    }
}

/*
 * Shows a dialog for choosing a device reference to import. SetUserData binds the reference combo
 * to a dictionary, shows the firmware version and can reveal an option-board combo. The commit
 * handlers then refresh the detail labels and the stored selection. ValidateDialog writes a flag,
 * the selected reference and the option-board text into Result. The combo has no items until
 * SetUserData binds it, so the reference handler can only run after that call.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmShared;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.Common.PropertyModel;
using ElviLia.TopologyPanel;

namespace ElviLia.ImportConfigurationPanel
{
    public class SelectReferenceForImport : PSDialogBoxStandard
    {
        /// <summary>
        /// Holds the reference the user has committed, keyed by reference name. Committing a new
        /// reference replaces the earlier entry.
        /// </summary>
        private Dictionary<string, ReferenceInfo> selectedReference = new Dictionary<string, ReferenceInfo>();
        /// <summary>
        /// Firmware versions for which the "dPAC VW3A3530D" board is removed from the slot A
        /// choices; matching is exact and case-sensitive, so a version differing in any character
        /// keeps the board.
        /// </summary>
        List<string> firmwareList = new List<string>()
                                                        {
                                                            "V1.1IEXX",
                                                            "V1.2IEXX",
                                                            "V1.3IEXX",
                                                            "V1.4IEXX",
                                                            "V1.5IEXX",
                                                            "V1.6IEXX",
                                                            "V1.7IEXX",
                                                            "V1.8IEXX",
                                                            "V1.9IEXX",
                                                            "V2.1IEXX",
                                                            "V2.2IEXX",
                                                            "V2.3IEXX",
                                                            "V2.4IEXX",
                                                            "V2.5IEXX",
                                                            "V2.6IEXX",
                                                            "V3.2IEXX",
                                                            "V3.3IEXX",
                                                            "V3.4IEXX",
                                                            "V3.5IEXX",
                                                            "V3.6IEXX"
                                                        };
        /// <summary>
        /// Option-board text returned by ValidateDialog. It stays empty unless SetUserData gets
        /// three or more items, which set it to the preselected board; a later commit in that combo
        /// replaces it with the chosen text.
        /// </summary>
        private string optionCardValue = string.Empty;
        public SelectReferenceForImport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Makes the close button always visible and the command bar green, then lets the base
        /// class build the rest of the layout.
        /// </summary>
        public override void BuildLayout(string context)
        {
            DialogBoxStyle = DialogBoxStyle.CLOSE_BUTTON_ALWAYS_VISIBLE;
            CommandBar.ForeColor = Color.Green;
            base.BuildLayout(context);
        }

        /// <summary>
        /// Reads userData[0] as the reference dictionary and userData[1] as the firmware version,
        /// and any third item turns on the option-board choice. A wrongly typed item is skipped,
        /// not rejected, so a list passed instead of a dictionary leaves the reference combo empty.
        /// </summary>
        public override void SetUserData(params object[] userData)
        {
            if (userData != null)
            {
                var refDict = userData.Length > 0 ? userData[0] as IDictionary<string, ReferenceInfo> : null;
                var firmwareVersion = userData.Length > 1 ? userData[1] as string : null;
                if (userData.Length > 1)
                {
                    this.lblFirmwareVersionValue.Text = userData[1].ToString();
                }
                if (userData.Length > 2)
                {
                    this.lblOptionSlotA.Visible = true;
                    this.cmbOptionBoardSlotA.Visible = true;
                    // Kept in step with the preselected item so ValidateDialog returns this board
                    // even when the user never touches that combo.
                    optionCardValue = "EtherNet/IP - ModbusTCP";
                    cmbOptionBoardSlotA.SelectedItem = optionCardValue;
                    // firmwareVersion is null when userData[1] is not a string, and then the board is
                    // kept.
                    if (firmwareList.Contains(firmwareVersion))
                    {
                        cmbOptionBoardSlotA.Items.Remove("dPAC VW3A3530D");
                    }
                }
                if (refDict != null)
                {
                    // Binding a dictionary makes each combo item a KeyValuePair, showing the key,
                    // which is why both handlers unbox SelectedItem as that pair type.
                    this.cmbReference.DataSource = new BindingSource(refDict, null);
                    this.cmbReference.DisplayMember = "Key";
                    this.cmbReference.ValueMember = "Value";
                    // After binding, SelectedItem is the entry the binding selected, the first one
                    // for a non-empty dictionary; for an empty dictionary it is null and the
                    // labels keep their placeholder texts.
                    KeyValuePair<string, ReferenceInfo>? pair =
                        this.cmbReference.SelectedItem as KeyValuePair<string, ReferenceInfo>?;
                    if (pair != null)
                    {
                        // The "Standard" family is shown with a resource text instead of its raw
                        // name; any other family is shown as given.
                        if (pair.Value.Value.Family.Equals("Standard"))
                        {
                            this.lblHardwareTypeValue.Text =
                                ElviLia.Properties.Resources.SelectReferenceForImport_SetUserData_IP21_IP21Z;
                        }
                        else
                        {
                            this.lblHardwareTypeValue.Text = pair.Value.Value.Family;
                        }
                        this.lblSupplyVoltageValue.Text = pair.Value.Value.ThreePhase + ElviLia.Properties.Resources.SelectReferenceForImport_SetUserData__Three_Phase;
                        this.lblNominalCurrentValue.Text = pair.Value.Value.Current;
                        // Power and HP are joined with a slash, so "7.5 kW" and "10 HP" give "7.5
                        // kW / 10 HP".
                        this.lblNominalPowerValue.Text = pair.Value.Value.Power + " / " + pair.Value.Value.HP;
                        // Records the reference shown at start so that confirming without any
                        // commit still returns it.
                        if (!selectedReference.ContainsKey(pair.Value.Key))
                        {
                            selectedReference.Add(pair.Value.Key, pair.Value.Value);
                        }
                    }
                }
                base.SetUserData(userData);
            }

        }

        /// <summary>
        /// Runs only when the user commits a choice, not when code changes the selection, and
        /// repeats the label refresh from SetUserData for the new pair.
        /// </summary>
        private void cmbReference_SelectionChangeCommitted(object sender, EventArgs e)
        {
            KeyValuePair<string, ReferenceInfo>? pair = this.cmbReference.SelectedItem as KeyValuePair<string, ReferenceInfo>?;
            if (pair != null)
            {
                if (pair.Value.Value.Family.Equals("Standard"))
                {
                    this.lblHardwareTypeValue.Text = ElviLia.Properties.Resources.SelectReferenceForImport_SetUserData_IP21_IP21Z;
                }
                else
                {
                    this.lblHardwareTypeValue.Text = pair.Value.Value.Family;
                }
                this.lblSupplyVoltageValue.Text = pair.Value.Value.ThreePhase + ElviLia.Properties.Resources.SelectReferenceForImport_SetUserData__Three_Phase;
                this.lblNominalCurrentValue.Text = pair.Value.Value.Current;
                this.lblNominalPowerValue.Text = pair.Value.Value.Power + " / " + pair.Value.Value.HP;
                selectedReference.Clear();
                if (!selectedReference.ContainsKey(pair.Value.Key))
                {
                    selectedReference.Add(pair.Value.Key, pair.Value.Value);
                }
            }
        }

        public override void DestroyLayout()
        {
            base.DestroyLayout();
        }

        /// <summary>
        /// Replaces the first element of Result, which must already be an object array with at
        /// least one slot, before the base validation runs.
        /// </summary>
        protected override bool ValidateDialog()
        {
            ((object[])Result)[0] = new object[] { true, selectedReference, optionCardValue };
            return base.ValidateDialog();
        }

        private void cmbOptionBoardSlotA_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Becomes null when the combo or its selection is null, and ValidateDialog then
            // returns null for the board.
            optionCardValue = cmbOptionBoardSlotA?.SelectedItem?.ToString();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the option-board label and combo start hidden until SetUserData shows
        /// them, and the value labels hold placeholder texts until a reference fills them.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpReferenceDetails = new GroupBox();
            this.cmbOptionBoardSlotA = new ComboBox();
            this.lblOptionSlotA = new Label();
            this.cmbReference = new ComboBox();
            this.lblSupplyVoltageValue = new Label();
            this.lblFirmwareVersionValue = new Label();
            this.lblFirmwareVersion = new Label();
            this.lblNominalCurrentValue = new Label();
            this.lblNominalPowerValue = new Label();
            this.lblHardwareTypeValue = new Label();
            this.lblNominalCurrent = new Label();
            this.lblNominalPower = new Label();
            this.lblSupplyVoltage = new Label();
            this.lblHardwareType = new Label();
            this.lblReference = new Label();
            this.grpReferenceDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpReferenceDetails
            // 
            this.grpReferenceDetails.BackColor = Color.White;
            this.grpReferenceDetails.Controls.Add(this.cmbOptionBoardSlotA);
            this.grpReferenceDetails.Controls.Add(this.lblOptionSlotA);
            this.grpReferenceDetails.Controls.Add(this.cmbReference);
            this.grpReferenceDetails.Controls.Add(this.lblSupplyVoltageValue);
            this.grpReferenceDetails.Controls.Add(this.lblFirmwareVersionValue);
            this.grpReferenceDetails.Controls.Add(this.lblFirmwareVersion);
            this.grpReferenceDetails.Controls.Add(this.lblNominalCurrentValue);
            this.grpReferenceDetails.Controls.Add(this.lblNominalPowerValue);
            this.grpReferenceDetails.Controls.Add(this.lblHardwareTypeValue);
            this.grpReferenceDetails.Controls.Add(this.lblNominalCurrent);
            this.grpReferenceDetails.Controls.Add(this.lblNominalPower);
            this.grpReferenceDetails.Controls.Add(this.lblSupplyVoltage);
            this.grpReferenceDetails.Controls.Add(this.lblHardwareType);
            this.grpReferenceDetails.Controls.Add(this.lblReference);
            this.grpReferenceDetails.Dock = DockStyle.Fill;
            this.grpReferenceDetails.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.grpReferenceDetails.ForeColor = Color.Green;
            this.grpReferenceDetails.Location = new Point(0, 0);
            this.grpReferenceDetails.Name = "grpReferenceDetails";
            this.grpReferenceDetails.Size = new Size(433, 337);
            this.grpReferenceDetails.TabIndex = 1;
            this.grpReferenceDetails.TabStop = false;
            this.grpReferenceDetails.Text = "Reference Details";
            // 
            // cmbOptionBoardSlotA
            // 
            this.cmbOptionBoardSlotA.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOptionBoardSlotA.FormattingEnabled = true;
            this.cmbOptionBoardSlotA.Items.AddRange(new object[] {
            "EtherNet/IP - ModbusTCP",
            "EtherNet/IP - ModbusTCP+MDLink",
            "dPAC VW3A3530D"});
            this.cmbOptionBoardSlotA.Location = new Point(155, 262);
            this.cmbOptionBoardSlotA.Name = "cmbOptionBoardSlotA";
            this.cmbOptionBoardSlotA.Size = new Size(269, 23);
            this.cmbOptionBoardSlotA.TabIndex = 13;
            this.cmbOptionBoardSlotA.Visible = false;
            this.cmbOptionBoardSlotA.SelectionChangeCommitted += new EventHandler(this.cmbOptionBoardSlotA_SelectionChangeCommitted);
            // 
            // lblOptionSlotA
            // 
            this.lblOptionSlotA.AutoSize = true;
            this.lblOptionSlotA.ForeColor = Color.Green;
            this.lblOptionSlotA.Location = new Point(23, 265);
            this.lblOptionSlotA.Name = "lblOptionSlotA";
            this.lblOptionSlotA.Size = new Size(117, 15);
            this.lblOptionSlotA.TabIndex = 12;
            this.lblOptionSlotA.Text = "Option Board Slot A";
            this.lblOptionSlotA.Visible = false;
            // 
            // cmbReference
            // 
            this.cmbReference.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbReference.FormattingEnabled = true;
            this.cmbReference.Location = new Point(155, 34);
            this.cmbReference.Name = "cmbReference";
            this.cmbReference.Size = new Size(269, 23);
            this.cmbReference.TabIndex = 5;
            this.cmbReference.SelectionChangeCommitted += new EventHandler(this.cmbReference_SelectionChangeCommitted);
            // 
            // lblSupplyVoltageValue
            // 
            this.lblSupplyVoltageValue.AutoSize = true;
            this.lblSupplyVoltageValue.Location = new Point(154, 153);
            this.lblSupplyVoltageValue.Name = "lblSupplyVoltageValue";
            this.lblSupplyVoltageValue.Size = new Size(32, 15);
            this.lblSupplyVoltageValue.TabIndex = 7;
            this.lblSupplyVoltageValue.Text = "SVal";
            // 
            // lblFirmwareVersionValue
            // 
            this.lblFirmwareVersionValue.AutoSize = true;
            this.lblFirmwareVersionValue.Location = new Point(154, 78);
            this.lblFirmwareVersionValue.Name = "lblFirmwareVersionValue";
            this.lblFirmwareVersionValue.Size = new Size(30, 15);
            this.lblFirmwareVersionValue.TabIndex = 11;
            this.lblFirmwareVersionValue.Text = "FVal";
            // 
            // lblFirmwareVersion
            // 
            this.lblFirmwareVersion.AutoSize = true;
            this.lblFirmwareVersion.ForeColor = Color.Green;
            this.lblFirmwareVersion.Location = new Point(23, 78);
            this.lblFirmwareVersion.Name = "lblFirmwareVersion";
            this.lblFirmwareVersion.Size = new Size(107, 15);
            this.lblFirmwareVersion.TabIndex = 10;
            this.lblFirmwareVersion.Text = "Firmware Version";
            // 
            // lblNominalCurrentValue
            // 
            this.lblNominalCurrentValue.AutoSize = true;
            this.lblNominalCurrentValue.Location = new Point(152, 226);
            this.lblNominalCurrentValue.Name = "lblNominalCurrentValue";
            this.lblNominalCurrentValue.Size = new Size(40, 15);
            this.lblNominalCurrentValue.TabIndex = 9;
            this.lblNominalCurrentValue.Text = "NCVal";
            // 
            // lblNominalPowerValue
            // 
            this.lblNominalPowerValue.AutoSize = true;
            this.lblNominalPowerValue.Location = new Point(152, 187);
            this.lblNominalPowerValue.Name = "lblNominalPowerValue";
            this.lblNominalPowerValue.Size = new Size(40, 15);
            this.lblNominalPowerValue.TabIndex = 8;
            this.lblNominalPowerValue.Text = "NPVal";
            // 
            // lblHardwareTypeValue
            // 
            this.lblHardwareTypeValue.AutoSize = true;
            this.lblHardwareTypeValue.Location = new Point(152, 116);
            this.lblHardwareTypeValue.Name = "lblHardwareTypeValue";
            this.lblHardwareTypeValue.Size = new Size(32, 15);
            this.lblHardwareTypeValue.TabIndex = 6;
            this.lblHardwareTypeValue.Text = "HVal";
            // 
            // lblNominalCurrent
            // 
            this.lblNominalCurrent.AutoSize = true;
            this.lblNominalCurrent.ForeColor = Color.Green;
            this.lblNominalCurrent.Location = new Point(22, 226);
            this.lblNominalCurrent.Name = "lblNominalCurrent";
            this.lblNominalCurrent.Size = new Size(99, 15);
            this.lblNominalCurrent.TabIndex = 4;
            this.lblNominalCurrent.Text = "Nominal Current";
            // 
            // lblNominalPower
            // 
            this.lblNominalPower.AutoSize = true;
            this.lblNominalPower.ForeColor = Color.Green;
            this.lblNominalPower.Location = new Point(22, 187);
            this.lblNominalPower.Name = "lblNominalPower";
            this.lblNominalPower.Size = new Size(93, 15);
            this.lblNominalPower.TabIndex = 3;
            this.lblNominalPower.Text = "Nominal Power";
            // 
            // lblSupplyVoltage
            // 
            this.lblSupplyVoltage.AutoSize = true;
            this.lblSupplyVoltage.ForeColor = Color.Green;
            this.lblSupplyVoltage.Location = new Point(22, 153);
            this.lblSupplyVoltage.Name = "lblSupplyVoltage";
            this.lblSupplyVoltage.Size = new Size(90, 15);
            this.lblSupplyVoltage.TabIndex = 2;
            this.lblSupplyVoltage.Text = "Supply Voltage";
            // 
            // lblHardwareType
            // 
            this.lblHardwareType.AutoSize = true;
            this.lblHardwareType.ForeColor = Color.Green;
            this.lblHardwareType.Location = new Point(22, 116);
            this.lblHardwareType.Name = "lblHardwareType";
            this.lblHardwareType.Size = new Size(92, 15);
            this.lblHardwareType.TabIndex = 1;
            this.lblHardwareType.Text = "Hardware Type";
            // 
            // lblReference
            // 
            this.lblReference.AutoSize = true;
            this.lblReference.ForeColor = Color.Green;
            this.lblReference.Location = new Point(22, 37);
            this.lblReference.Name = "lblReference";
            this.lblReference.Size = new Size(66, 15);
            this.lblReference.TabIndex = 0;
            this.lblReference.Text = "Reference";
            // 
            // SelectReferenceForImport
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.grpReferenceDetails);
            this.DialogBoxStyle = DialogBoxStyle.CLOSE_BUTTON_ALWAYS_VISIBLE;
            this.Name = "SelectReferenceForImport";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(OperationValue);
            this.Size = new Size(433, 387);
            this.Controls.SetChildIndex(this.grpReferenceDetails, 0);
            this.grpReferenceDetails.ResumeLayout(false);
            this.grpReferenceDetails.PerformLayout();
            this.ResumeLayout(false);
        }

        private GroupBox grpReferenceDetails;
        private Label lblNominalCurrentValue;
        private Label lblNominalPowerValue;
        private Label lblHardwareTypeValue;
        private ComboBox cmbReference;
        private Label lblNominalCurrent;
        private Label lblNominalPower;
        private Label lblSupplyVoltage;
        private Label lblHardwareType;
        private Label lblReference;
        private Label lblFirmwareVersionValue;
        private Label lblFirmwareVersion;
        private Label lblSupplyVoltageValue;
        private ComboBox cmbOptionBoardSlotA;
        private Label lblOptionSlotA;

        #endregion
    }
}

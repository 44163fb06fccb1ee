using System.Drawing;
using System.Windows.Forms;
using GUILibrary.Controls.WindowsForms.CollapsablePanel;

namespace ElviLia.TopologyPanel
{
    /// <summary>
    /// The topology panel's controls (the designer part of NeraTopology): the SEP information,
    /// the drive families, the reference filters (voltage, power in kW or HP, current, IP rating,
    /// country standard, firmware) with the reference list and search, the option boards and the
    /// device name, wired to the panel's handlers.
    /// </summary>
    public partial class NeraTopology
    {
        private const int SectionWidth = 760;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip1 = new ToolTip(this.components);
            this.SuspendLayout();

            // SEP information
            this.pnlSEPInformatioin = new Panel { Name = "pnlSEPInformatioin", Size = new Size(SectionWidth, 28) };
            this.pictureBox1 = new PictureBox { Name = "pictureBox1", Size = new Size(20, 20), Location = new Point(4, 4) };
            this.label1 = new Label { Name = "label1", AutoSize = true, Location = new Point(30, 6), Text = "The drive can also be configured through its single entry point (web server)." };
            this.pnlSEPInformatioin.Controls.AddRange(new Control[] { this.pictureBox1, this.label1 });

            // Families
            this.pnlFamily = new CustomPanel { Name = "pnlFamily", Size = new Size(SectionWidth, 200) };
            this.pnlHeaderFamily = new CustomPanel { Name = "pnlHeaderFamily", Dock = DockStyle.Top, Height = 24 };
            this.label3 = new Label { Name = "label3", AutoSize = true, Location = new Point(4, 4), Text = "Drive family", Font = new Font(this.Font, FontStyle.Bold) };
            this.pnlHeaderFamily.Controls.Add(this.label3);
            this.flowLayoutPanel1 = new FlowLayoutPanel { Name = "flowLayoutPanel1", Dock = DockStyle.Fill, WrapContents = true };
            this.radioButtonStd = new RadioButton(); this.lblStandard = new Label(); this.btnStd = new Button(); this.pnlStdFly = new CustomPanel();
            this.radioBtnLHD = new RadioButton(); this.lblNeraFamily = new Label(); this.btnIP55 = new Button(); this.pnlLHD = new CustomPanel();
            this.radioBtnMCECompact = new RadioButton(); this.lblMCECompact = new Label(); this.btnMCECompact = new Button(); this.pnlMCECompact = new CustomPanel();
            this.radioBtnMCELH = new RadioButton(); this.lblMCE = new Label(); this.btnMCELHD = new Button(); this.pnlMCELH = new CustomPanel();
            this.radioButtonFSP = new RadioButton(); this.lblFSP = new Label(); this.btnFSP = new Button(); this.pnlFSP = new CustomPanel();
            this.radioBtnAPMStandard = new RadioButton(); this.lblAPMStandard = new Label(); this.btnAPMStandard = new Button(); this.pnlAPMStandard = new CustomPanel();
            this.radioBtnAPMLowHarmonic = new RadioButton(); this.lblAPMLowHarmonic = new Label(); this.btnAPMLowHarmonic = new Button(); this.pnlAPMLowHarmonic = new CustomPanel();
            this.rbAPMLiquid = new RadioButton(); this.label2 = new Label(); this.btnAPMLC = new Button(); this.pnlAPMLC = new CustomPanel();
            this.InitializeFamily(this.pnlStdFly, this.radioButtonStd, this.lblStandard, this.btnStd, "Std", "IP21/IP21Z", "IP21/IP21Z");
            this.InitializeFamily(this.pnlLHD, this.radioBtnLHD, this.lblNeraFamily, this.btnIP55, "LHD", "IP21 LHD", "IP21 LHD");
            this.InitializeFamily(this.pnlMCECompact, this.radioBtnMCECompact, this.lblMCECompact, this.btnMCECompact, "MCECompact", "MCE Compact", "MCE Compact");
            this.InitializeFamily(this.pnlMCELH, this.radioBtnMCELH, this.lblMCE, this.btnMCELHD, "MCELH", "MCE LH", "MCE LH");
            this.InitializeFamily(this.pnlFSP, this.radioButtonFSP, this.lblFSP, this.btnFSP, "FSP", "FSP", "FSP");
            this.InitializeFamily(this.pnlAPMStandard, this.radioBtnAPMStandard, this.lblAPMStandard, this.btnAPMStandard, "APMStandard", "APM Standard", "APM Standard");
            this.InitializeFamily(this.pnlAPMLowHarmonic, this.radioBtnAPMLowHarmonic, this.lblAPMLowHarmonic, this.btnAPMLowHarmonic, "APMLowHarmonic", "APM Low Harmonic", "APM Low Harmonic");
            this.InitializeFamily(this.pnlAPMLC, this.rbAPMLiquid, this.label2, this.btnAPMLC, "APMLC", APMLSTD, "APM Liquid Cooled");
            this.radioBtnMCE = new RadioButton { Name = "radioBtnMCE", Visible = false };
            this.button1 = new Button { Name = "button1", Visible = false };
            this.flowLayoutPanel1.Controls.AddRange(new Control[] { this.pnlStdFly, this.pnlLHD, this.pnlMCECompact, this.pnlMCELH, this.pnlFSP, this.pnlAPMStandard, this.pnlAPMLowHarmonic, this.pnlAPMLC });
            this.pnlFamily.Controls.Add(this.flowLayoutPanel1);
            this.pnlFamily.Controls.Add(this.pnlHeaderFamily);
            this.pnlFamily.Controls.AddRange(new Control[] { this.radioBtnMCE, this.button1 });

            // Reference filters
            this.pnlReference = new CustomPanel { Name = "pnlReference", Size = new Size(SectionWidth, 340) };
            this.pnlHeaderReference = new CustomPanel { Name = "pnlHeaderReference", Dock = DockStyle.Top, Height = 24 };
            this.lblReferenceFilter = new Label { Name = "lblReferenceFilter", AutoSize = true, Location = new Point(4, 4), Text = "Reference", Font = new Font(this.Font, FontStyle.Bold) };
            this.pictureBoxRefMinimize = new PictureBox { Name = "pictureBoxRefMinimize", Size = new Size(16, 16), Location = new Point(SectionWidth - 24, 4), Image = Properties.Resources.Up_Arrow, Cursor = Cursors.Hand };
            this.pictureBoxRefMinimize.Click += this.ToggleExpandCollapseOfRefernceSection;
            this.pnlHeaderReference.Controls.AddRange(new Control[] { this.lblReferenceFilter, this.pictureBoxRefMinimize });

            this.lblVoltage = new Label { Name = "lblVoltage", AutoSize = true, Location = new Point(8, 34), Text = "Supply voltage" };
            this.grpBox3phase = new GroupBox { Name = "grpBox3phase", Text = "Three phase", Location = new Point(8, 52), Size = new Size(360, 80) };
            this.radioBtn3phaseO1 = this.VoltageOption("radioBtn3phaseO1", "200...240V", 0);
            this.radioBtn3phaseO2 = this.VoltageOption("radioBtn3phaseO2", "380...480V", 1);
            this.radioBtn3phaseO3 = this.VoltageOption("radioBtn3phaseO3", "480V", 2);
            this.radioBtn3phaseO4 = this.VoltageOption("radioBtn3phaseO4", "600V", 3);
            this.radioBtn3phaseO5 = this.VoltageOption("radioBtn3phaseO5", "500...690V", 4);
            this.radioBtn3phaseO6 = this.VoltageOption("radioBtn3phaseO6", "690V", 5);
            this.grpBox3phase.Controls.AddRange(new Control[] { this.radioBtn3phaseO1, this.radioBtn3phaseO2, this.radioBtn3phaseO3, this.radioBtn3phaseO4, this.radioBtn3phaseO5, this.radioBtn3phaseO6 });

            this.lblPower = new Label { Name = "lblPower", AutoSize = true, Location = new Point(8, 142), Text = "Nominal power" };
            this.rdBtnKW = new RadioButton { Name = "rdBtnKW", Text = "kW", Size = new Size(48, 24), Location = new Point(110, 140), Checked = true };
            this.rdBtnHP = new RadioButton { Name = "rdBtnHP", Text = "HP", Size = new Size(48, 24), Location = new Point(160, 140) };
            this.rdBtnKW.CheckedChanged += this.ToggleDisplayKWtoHP;
            this.cmbBoxPower = this.FilterCombo("cmbBoxPower", "Power", new Point(210, 138));
            this.cmbBoxPower.SelectionChangeCommitted += this.SetFilterForPower;
            this.lblCurrent = new Label { Name = "lblCurrent", AutoSize = true, Location = new Point(8, 172), Text = "Nominal current" };
            this.cmbBoxCurrent = this.FilterCombo("cmbBoxCurrent", "Current", new Point(210, 168));
            this.cmbBoxCurrent.SelectionChangeCommitted += this.SetFilterForCurrent;
            this.lblIP = new Label { Name = "lblIP", AutoSize = true, Location = new Point(8, 202), Text = "IP rating" };
            this.cmbBoxIP = this.FilterCombo("cmbBoxIP", "IP", new Point(210, 198));
            this.cmbBoxIP.SelectionChangeCommitted += this.SetFilterForIP;
            this.lblCountryStd = new Label { Name = "lblCountryStd", AutoSize = true, Location = new Point(8, 232), Text = "Country standard" };
            this.cmbBoxStandard = this.FilterCombo("cmbBoxStandard", "CountryStandard", new Point(210, 228));
            this.cmbBoxStandard.SelectionChangeCommitted += this.SetFilterForCountryStandard;
            this.lblVersion = new Label { Name = "lblVersion", AutoSize = true, Location = new Point(8, 262), Text = "Firmware version" };
            this.cmbBoxVersion = this.FilterCombo("cmbBoxVersion", null, new Point(210, 258));
            this.cmbBoxVersion.SelectionChangeCommitted += this.cmbBoxVersion_SelectionChangeCommitted;
            this.btnReset = new Button { Name = "btnReset", Text = "Reset", Location = new Point(8, 296), Size = new Size(80, 26) };
            this.btnReset.Click += this.ClickOnResetButton;

            this.pnlSeperator = new Panel { Name = "pnlSeperator", Location = new Point(384, 34), Size = new Size(1, 290), BackColor = Color.Silver };
            this.lblRefereneATV = new Label { Name = "lblRefereneATV", AutoSize = true, Location = new Point(400, 34), Text = "ATV" };
            this.lblReference630 = new Label { Name = "lblReference630", AutoSize = true, Location = new Point(430, 34), Text = "630" };
            this.lblReferencePowerSelection = new Label { Name = "lblReferencePowerSelection", AutoSize = true, Location = new Point(460, 34), Text = "***" };
            this.lblReferenceVoltageSelection = new Label { Name = "lblReferenceVoltageSelection", AutoSize = true, Location = new Point(490, 34), Text = "**" };
            this.lblReferenceHardwareSelection = new Label { Name = "lblReferenceHardwareSelection", AutoSize = true, Location = new Point(515, 34), Text = string.Empty };
            this.txtBoxSearch = new TextBox { Name = "txtBoxSearch", Location = new Point(400, 58), Size = new Size(340, 22) };
            this.txtBoxSearch.TextChanged += this.ChangeReferenceName;
            this.txtBoxSearch.KeyPress += this.txtBoxSearch_KeyPress;
            this.lstBox = new ListBox { Name = "lstBox", Location = new Point(400, 86), Size = new Size(340, 200) };
            this.lstBox.SelectedValueChanged += this.lstBox_SelectedValueChanged;
            this.lblReferenceHighlight = new Label { Name = "lblReferenceHighlight", AutoSize = true, Location = new Point(400, 296), Text = string.Empty };
            this.pnlReference.Controls.AddRange(new Control[]
            {
                this.lblVoltage, this.grpBox3phase, this.lblPower, this.rdBtnKW, this.rdBtnHP, this.cmbBoxPower, this.lblCurrent, this.cmbBoxCurrent,
                this.lblIP, this.cmbBoxIP, this.lblCountryStd, this.cmbBoxStandard, this.lblVersion, this.cmbBoxVersion, this.btnReset, this.pnlSeperator,
                this.lblRefereneATV, this.lblReference630, this.lblReferencePowerSelection, this.lblReferenceVoltageSelection, this.lblReferenceHardwareSelection,
                this.txtBoxSearch, this.lstBox, this.lblReferenceHighlight,
            });
            this.pnlReference.Controls.Add(this.pnlHeaderReference);

            // Option boards
            this.panelOBMain = new CustomPanel { Name = "panelOBMain", Size = new Size(SectionWidth, 110) };
            this.panelOBHeader = new CustomPanel { Name = "panelOBHeader", Dock = DockStyle.Top, Height = 24 };
            this.labelOptionBoard = new Label { Name = "labelOptionBoard", AutoSize = true, Location = new Point(4, 4), Text = "Option boards", Font = new Font(this.Font, FontStyle.Bold) };
            this.pictureBoxOBMinimize = new PictureBox { Name = "pictureBoxOBMinimize", Size = new Size(16, 16), Location = new Point(SectionWidth - 24, 4), Image = Properties.Resources.Up_Arrow, Cursor = Cursors.Hand };
            this.pictureBoxOBMinimize.Click += this.ToggleCollapseExpandOfOptionBoard;
            this.panelOBHeader.Controls.AddRange(new Control[] { this.labelOptionBoard, this.pictureBoxOBMinimize });
            this.lblOptionBoards = new Label { Name = "lblOptionBoards", AutoSize = true, Location = new Point(400, 34), Text = "Slot A / Slot B" };
            this.lblOptionBoard1 = new Label { Name = "lblOptionBoard1", AutoSize = true, Location = new Point(8, 38), Text = "Option board 1 (slot A)" };
            this.comboBoxOptionBoard1 = this.FilterCombo("comboBoxOptionBoard1", "OptionBoard1", new Point(210, 34));
            this.lblOptionBoard2 = new Label { Name = "lblOptionBoard2", AutoSize = true, Location = new Point(8, 72), Text = "Option board 2 (slot B)" };
            this.comboBoxOptionBoard2 = this.FilterCombo("comboBoxOptionBoard2", "OptionBoard2", new Point(210, 68));
            foreach (var comboBox in new[] { this.comboBoxOptionBoard1, this.comboBoxOptionBoard2 })
            {
                comboBox.Width = 240;
                comboBox.SelectionChangeCommitted += this.OptionBoardSelectionChangeCommitted;
                comboBox.Enter += this.OnComboBoxSelectedIndexChanged;
            }
            this.panelOBMain.Controls.AddRange(new Control[] { this.lblOptionBoards, this.lblOptionBoard1, this.comboBoxOptionBoard1, this.lblOptionBoard2, this.comboBoxOptionBoard2 });
            this.panelOBMain.Controls.Add(this.panelOBHeader);

            // Device name
            this.panelDeviceName = new CustomPanel { Name = "panelDeviceName", Size = new Size(SectionWidth, 40) };
            this.lblDeviceName = new Label { Name = "lblDeviceName", AutoSize = true, Location = new Point(8, 12), Text = "Device name" };
            this.txtBoxDeviceName = new TextBox { Name = "txtBoxDeviceName", Location = new Point(210, 8), Size = new Size(240, 22), MaxLength = 16 };
            this.txtBoxDeviceName.KeyUp += this.ValidateDeviceName;
            this.panelDeviceName.Controls.AddRange(new Control[] { this.lblDeviceName, this.txtBoxDeviceName });

            this.flowLayoutPnlMain = new FlowLayoutPanel
            {
                Name = "flowLayoutPnlMain",
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true,
            };
            this.flowLayoutPnlMain.Controls.AddRange(new Control[] { this.pnlSEPInformatioin, this.pnlFamily, this.pnlReference, this.panelOBMain, this.panelDeviceName });
            this.Controls.Add(this.flowLayoutPnlMain);
            this.Name = "NeraTopology";
            this.Tag = "TopologyPanel";
            this.Size = new Size(SectionWidth + 40, 780);
            this.ResumeLayout(false);
        }

        /// <summary>One family's tile: its panel, radio button, label and button, all tagged with the family.</summary>
        private void InitializeFamily(CustomPanel panel, RadioButton radioButton, Label label, Button button, string name, string family, string text)
        {
            panel.Name = "pnl" + name;
            panel.Tag = family;
            panel.Size = new Size(180, 70);
            panel.BorderStyle = BorderStyle.FixedSingle;
            radioButton.Name = "radioBtn" + name;
            radioButton.Tag = family;
            radioButton.Size = new Size(18, 20);
            radioButton.Location = new Point(4, 6);
            radioButton.Click += this.ActionOnMouseClickOverFamily;
            label.Name = "lbl" + name;
            label.Tag = family;
            label.Text = text;
            label.AutoSize = true;
            label.Location = new Point(24, 8);
            button.Name = "btn" + name;
            button.Tag = family;
            button.Text = "Select";
            button.Location = new Point(24, 34);
            button.Size = new Size(80, 26);
            foreach (Control control in new Control[] { panel, label, button })
            {
                control.MouseHover += this.ActionOnMouseHoverOverFamily;
                control.MouseLeave += this.ActionOnMouseLeaveFromFamily;
                control.Click += this.ActionOnMouseClickOverFamily;
            }
            this.toolTip1.SetToolTip(button, text);
            panel.Controls.AddRange(new Control[] { radioButton, label, button });
        }

        /// <summary>A three-phase supply voltage option (its text is set per family).</summary>
        private RadioButton VoltageOption(string name, string text, int index)
        {
            var option = new RadioButton
            {
                Name = name,
                Text = text,
                Tag = "ThreePhase",
                AutoSize = true,
                Location = new Point(8 + (index % 3) * 115, 20 + (index / 3) * 26),
            };
            option.Click += this.SetFilterForVoltage;
            return option;
        }

        private ComboBox FilterCombo(string name, string tag, Point location)
        {
            return new ComboBox { Name = name, Tag = tag, DropDownStyle = ComboBoxStyle.DropDownList, Location = location, Width = 160 };
        }
    }
}

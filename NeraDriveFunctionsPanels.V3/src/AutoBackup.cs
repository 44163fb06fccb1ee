/*
 * Hosts the auto-backup settings tab. It has a drop-down for the DRKE choice, a numeric text box
 * for the DRKP value and a label showing the keypad connection state. The owning screen fills the
 * drop-down through DrkeSupportedValues, then pushes current values through DRKEValue and
 * DRKPValue, and later reads them back as strings. Every setter and SetKeypadState marshal
 * themselves to the UI thread with BeginInvoke, so a call from another thread returns before the
 * control changes. The text box falls back to its last accepted number when validation finds a
 * non-number or a value outside 30 to 9999.
 */
namespace NeraDriveFunctionsPanels.V3.Personalisation
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Windows.Forms;

    public class AutoBackup : UserControl
    {
        /// <summary>
        /// Index of the drop-down selection, recorded each time SetControlValue applies a value to
        /// a combo box.
        /// </summary>
        private int lastSelectedIndex;
        private IContainer components;
        private Label label1;
        private Label label2;
        private Label label3;
        private Label label4;
        private GroupBox groupBox1;
        private PictureBox pictureBox1;
        private TextBox txtDrkp;
        private Label label6;
        private Label label5;
        private ComboBox cboDrke;
        private Panel panel1;
        private Label label7;
        private Label label8;
        private Label lblKeypadState;

        #region Properties

        public List<string> DrkeSupportedValues
        {
            get
            {
                // Copies the drop-down's string items into a new list; items that are not strings
                // are skipped, and an empty drop-down yields an empty list.
                List<string> values = new List<string>(this.cboDrke.Items.Count);
                
                foreach (var item in this.cboDrke.Items)
                {
                    var stringItem = item as string;
                    if (stringItem != null)
                    {
                        values.Add(Convert.ToString(stringItem, CultureInfo.CurrentCulture));
                    }
                }
                
                return values;
            }
            set
            {
                // Replaces the items through SetComboBoxValues; a null list leaves the current
                // items untouched.
                this.SetComboBoxValues(value);
            }
        }

        public string DRKEValue
        {
            get
            {
                // Maps the selected position, not the item text, to the answer: index 1 gives
                // "YES", while index 0, no selection (-1) or any later index gives "NO", so the
                // list order decides what each item means.
                string stateLetter = "NO";
                if (this.cboDrke.SelectedIndex == 0)
                    stateLetter = "NO";
                else if (this.cboDrke.SelectedIndex == 1)
                    stateLetter = "YES";

                return stateLetter;
            }
            set
            {
                // Selects the matching item only if the drop-down already contains that exact
                // string, so DrkeSupportedValues has to be set first.
                this.SetControlValue(this.cboDrke, value);
            }
        }

        public string DRKPValue
        {
            // Returns the raw text box contents, which may be empty; no range check happens here.
            get { return this.txtDrkp.Text; }
            set
            {
                this.SetControlValue(this.txtDrkp, value);
            }
        }
        #endregion

        /// <summary>
        /// Fallback for DRKP when validation rejects the text; it starts at 30, the lowest accepted
        /// value, and is updated on Enter and on each accepted Validated.
        /// </summary>
        private int lastDRKPValue = 30;
        public AutoBackup()
        {
            this.InitializeComponent();
        }

        internal void SetKeypadState(int keypadState)
        {
            // Off the UI thread the call is queued on the control's thread and this invocation
            // returns at once; the same pattern guards the other setters.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.SetKeypadState(keypadState)));
                return;
            }

            // Only 0, 1 and 2 set text and colour; any other value leaves the label as it was.
            switch (keypadState)
            {
                case 0:
                    this.lblKeypadState.Text = "Not connected";
                    this.lblKeypadState.ForeColor = System.Drawing.Color.Red;
                    break;

                case 1:
                    this.lblKeypadState.Text = "Basic keypad connected";
                    this.lblKeypadState.ForeColor = System.Drawing.Color.DarkGreen;
                    break;

                case 2:
                    this.lblKeypadState.Text = "Advanced keypad connected";
                    this.lblKeypadState.ForeColor = System.Drawing.Color.DarkGreen;
                    break;
            }
        }

        private void SetComboBoxValues(List<string> items)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.SetComboBoxValues(items)));
                return;
            }

            // A null list is ignored; otherwise the items are rebuilt, with BeginUpdate/EndUpdate
            // holding off repainting until the whole list is in.
            if (items != null)
            {
                this.cboDrke.BeginUpdate();
                // Clearing the items also drops the current selection, so DRKEValue reads "NO"
                // until a value is selected again.
                this.cboDrke.Items.Clear();
                foreach (var item in items)
                {
                    // Null entries are skipped, so the drop-down can end up with fewer items than
                    // the list.
                    if (item != null)
                    {
                        string itemValue = Convert.ToString(item, CultureInfo.CurrentCulture);
                        this.cboDrke.Items.Add(itemValue);
                    }
                }

                this.cboDrke.EndUpdate();
            }
        }

        private void SetControlValue(Control control, string value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => this.SetControlValue(control, value)));
                return;
            }

            if (control is ComboBox)
            {
                var comboControl = control as ComboBox;
                // A value not among the items leaves the previous selection in place rather than
                // clearing it.
                if (comboControl.Items.Contains(value))
                {
                    comboControl.SelectedItem = value;
                }
                this.lastSelectedIndex = comboControl.SelectedIndex;

            }
            else if (control is TextBox)
            {
                (control as TextBox).Text = value;
            }
        }

        private void txtDrkp_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through only digits and backspace (0x08), so typed input stays numeric; the
            // range is enforced later in txtDrkp_Validated.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 0x08)
            {
                e.Handled = true;
            }
        }

        private void txtDrkp_Enter(object sender, EventArgs e)
        {
            int value;
            // Captures the value present when the box gains focus as the fallback; any integer
            // that parses is taken here, without the 30 to 9999 range check.
            if (int.TryParse(this.txtDrkp.Text, out value))
            {
                lastDRKPValue = value;
            }
        }

        private void txtDrkp_Validating(object sender, CancelEventArgs e)
        {
        }

        private void cboDrke_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires for user choices, not for programmatic changes
            // through DRKEValue, so these warnings appear only when the user switches; index 0
            // shows the disable message and index 1 the enable message.
            if (this.cboDrke.SelectedIndex == 0)
            {
                MessageBox.Show(this,
                                Properties.Resources.Message_DRKE_Disable,
                                Properties.Resources.Message_Title_Auto_Backup,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
            else if (this.cboDrke.SelectedIndex == 1)
            {
                MessageBox.Show(this,
                                Properties.Resources.Message_DRKE_Enable,
                                Properties.Resources.Message_Title_Auto_Backup,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Exclamation);
            }
        }

        private void txtDrkp_Validated(object sender, EventArgs e)
        {
            int value;
            // Accepts 30 to 9999 inclusive; for example "25", "10000" or an empty box restores
            // lastDRKPValue, which is 30 if nothing has been accepted or captured yet.
            if (int.TryParse(this.txtDrkp.Text, out value) && value >= 30 && value <= 9999)
            {
                lastDRKPValue = value;
            }
            else
            {
                this.txtDrkp.Text = lastDRKPValue.ToString(CultureInfo.InvariantCulture);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts, positions and sizes come from the resource file, the drop-down
        /// uses DropDownList so only listed items can be chosen, and the text box gets its Enter,
        /// KeyPress, Validating and Validated handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AutoBackup));
            this.label1 = new Label();
            this.label2 = new Label();
            this.groupBox1 = new GroupBox();
            this.pictureBox1 = new PictureBox();
            this.txtDrkp = new TextBox();
            this.cboDrke = new ComboBox();
            this.label7 = new Label();
            this.label6 = new Label();
            this.label5 = new Label();
            this.panel1 = new Panel();
            this.label3 = new Label();
            this.label4 = new Label();
            this.label8 = new Label();
            this.lblKeypadState = new Label();
            this.groupBox1.SuspendLayout();
            ((ISupportInitialize)this.pictureBox1).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // groupBox1
            this.groupBox1.Controls.Add(this.pictureBox1);
            this.groupBox1.Controls.Add(this.txtDrkp);
            this.groupBox1.Controls.Add(this.cboDrke);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // pictureBox1
            this.pictureBox1.Image = NeraDriveFunctionsPanels.V3.Properties.Resources.AutoBackup;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // txtDrkp
            resources.ApplyResources(this.txtDrkp, "txtDrkp");
            this.txtDrkp.Name = "txtDrkp";
            this.txtDrkp.Enter += new EventHandler(this.txtDrkp_Enter);
            this.txtDrkp.KeyPress += new KeyPressEventHandler(this.txtDrkp_KeyPress);
            this.txtDrkp.Validating += new CancelEventHandler(this.txtDrkp_Validating);
            this.txtDrkp.Validated += new EventHandler(this.txtDrkp_Validated);
            // cboDrke
            this.cboDrke.DropDownStyle = ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboDrke, "cboDrke");
            this.cboDrke.FormattingEnabled = true;
            this.cboDrke.Name = "cboDrke";
            this.cboDrke.SelectionChangeCommitted += new EventHandler(this.cboDrke_SelectionChangeCommitted);
            // label7
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // label6
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // label5
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // panel1
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.lblKeypadState);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Image = NeraDriveFunctionsPanels.V3.Properties.Resources.Info_icon;
            this.label3.Name = "label3";
            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Image = NeraDriveFunctionsPanels.V3.Properties.Resources.Info_icon;
            this.label4.Name = "label4";
            // label8
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // lblKeypadState
            resources.ApplyResources(this.lblKeypadState, "lblKeypadState");
            this.lblKeypadState.Name = "lblKeypadState";
            // AutoBackup
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.Name = "AutoBackup";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((ISupportInitialize)this.pictureBox1).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

/*
 * Hosts a form for recording a manual multimeter check of a set of switching devices, where each
 * device has a pair of radio buttons named "<id>_OK" and "<id>_NOK". CreateHMIPresenter must run
 * before anything else, because every other method relies on the presenter it stores. Clicks on
 * these buttons, the all-OK and clear buttons, and the checkbox are sent to the presenter through
 * SetInfo or SendSetInfoRequest. The presenter sends state back through UpdateImage, UpdateControl
 * and UpdateCbStatus, which move the work onto the UI thread. Automatic checking is off on these
 * buttons, so the click handler manages Checked itself and keeps each button's Tag as "CHECKED" or
 * "NOTCHECKED".
 */
using HMIDeviceLibrary.SketchView;
using System;
using System.Windows.Forms;
using NeraSketchViewCommon;
using MimeRa.Properties;

namespace MimeRa.Services.AutotestControls
{
    public class MultimeterControl : SketchViewBase
    {
        /// <summary>
        /// Set only in CreateHMIPresenter. Every handler and BuildLayout dereference it, so they
        /// need that call to have happened first.
        /// </summary>
        private MultimeterUCPresenter _multimeterUCPresenter;
        /// <summary>
        /// Filled in BuildLayout from the presenter's "IsExpertLevel" reply, and used only to pick
        /// the help topic.
        /// </summary>
        private bool isExpertLevel;

        /// <summary>
        /// Filled in BuildLayout from the "GetDriveSize" reply. True keeps the designer's default
        /// picture and the SCR labels; false switches to the D4 to D6 layout.
        /// </summary>
        private bool isSize4Drive;

        /// <summary>
        /// Only builds the designer controls. No presenter exists yet, so the presenter fields stay
        /// null until CreateHMIPresenter runs.
        /// </summary>
        public MultimeterControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Asks the presenter for two flags. Any reply that is null or not a bool counts as false,
        /// so an unanswered query gives the standard-level help topic and the D4 to D6 labelling.
        /// </summary>
        public override void BuildLayout(string context)
        {
            var isExpertLevelObj = _multimeterUCPresenter.SendGetInfoRequest("IsExpertLevel");
            if (isExpertLevelObj != null && isExpertLevelObj is bool)
            {
                var isExpt = (bool)isExpertLevelObj;
                this.isExpertLevel = isExpt;
            }
            else
            {
                this.isExpertLevel = false;
            }
            
            var GetDriveObj = _multimeterUCPresenter.SendGetInfoRequest("GetDriveSize");
            if (GetDriveObj != null && GetDriveObj is bool)
            {
                var IsSize4Drive = (bool)GetDriveObj;
                this.isSize4Drive = IsSize4Drive;
            }
            else
            {
                this.isSize4Drive = false;
            }

            // Runs on the calling thread if that is the UI thread. Otherwise it is queued and may
            // run after base.BuildLayout.
            UpdateImage(isSize4Drive);
            base.BuildLayout(context);
        }

        /// <summary>
        /// Creates a new presenter each time it is called. The base property and the typed field
        /// point to the same object, so the handlers and BuildLayout always use whichever presenter
        /// was created last.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            this.SketchViewPresenter = new MultimeterUCPresenter(id, this);
            this._multimeterUCPresenter = this.SketchViewPresenter as MultimeterUCPresenter;
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// Ignores the id and returns the stored presenter, which is null if CreateHMIPresenter has
        /// not run.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// Uses Invoke rather than BeginInvoke, so a call from a worker thread blocks until the UI
        /// thread has applied the value.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SetAllowModificationValue(allowModification);
                }));
            }
            else
            {
                base.SetAllowModificationValue(allowModification);
                // Reads AllowModification after the base call has set it. The whole control,
                // including every child button, is then enabled or disabled to match.
                this.Enabled = this.AllowModification;
            }
        }

        private void label7_Click(object sender, EventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void label5_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Unchecks radio buttons that sit directly in panel4 and one level below it, then tells
        /// the presenter with "UpdateClearTestResult" and a null payload.
        /// </summary>
        private void buttonClear_Click(object sender, EventArgs e)
        {
            foreach (Control x in panel4.Controls)
            {

                if (x as RadioButton != null)
                {
                    (x as RadioButton).Checked = false;
                }
                // Each OK/NOK pair sits inside its own GroupBox in panel4, so the buttons are
                // found one level down rather than in panel4.Controls itself.
                foreach (Control y in x.Controls)
                {
                    if (y is RadioButton)
                        (y as RadioButton).Checked = false;
                }
            }
            // inform the MOD that all the RB is cleared.
            this._multimeterUCPresenter.SetInfo("UpdateClearTestResult", null);
        }

        /// <summary>
        /// With AutoCheck off, a click does not change the button, so this method decides the new
        /// state. Example: clicking "T3_NOK" sends IgbtTested "T3" with TestResult false. Clicking
        /// it again, while it is checked and tagged "CHECKED", sends the same entry with NotTested
        /// true and unchecks it.
        /// </summary>
        private void RadioBtn_Click(object sender, EventArgs e)
        {
            var obj = (sender) as RadioButton;
            if (obj != null)
            {
                var testResult = new IgbtMultimeterTestsInfo();
                var nameSplit = obj.Name.Split('_');
                // Every designer button name has exactly one underscore, giving the device id and
                // "OK" or "NOK". Any other shape leaves those two fields at their defaults.
                if (nameSplit.Length == 2)
                {
                    testResult.IgbtTested = nameSplit[0];
                    testResult.TestResult = nameSplit[1].Equals("OK");
                }
                // Both the Tag and Checked must agree before a click counts as deselecting. A
                // button whose Tag says "CHECKED" but that is no longer checked, for example after
                // clear or all-OK, is treated as a fresh selection.
                if (obj.Tag.Equals("CHECKED") && obj.Checked == true)
                {
                    // deselect btn was clicked.
                    testResult.NotTested = true;
                    this._multimeterUCPresenter.SetInfo("UpdateTestResult", testResult);
                    obj.Checked = false;
                    obj.Tag = "NOTCHECKED";
                }
                else
                {
                    testResult.NotTested = false;
                    this._multimeterUCPresenter.SetInfo("UpdateTestResult", testResult);
                    // Builds the name of the other button in the pair, for example "SCR2_OK"
                    // becomes "SCR2_NOK", so that the pair behaves as a single choice.
                    var conCode = nameSplit[1].Equals("OK") ? nameSplit[0] + "_NOK" : nameSplit[0] + "_OK";
                    // Searches the whole control tree with the recursive flag, because the partner
                    // lives inside a GroupBox nested in panel4.
                    var foundRads = this.Controls.Find(conCode, true);
                    if (foundRads.Length > 0)
                    {
                        var otherRad = foundRads[0] as RadioButton;
                        if (otherRad != null)
                        {
                            otherRad.Checked = false;
                            otherRad.Tag = "NOTCHECKED";
                        }
                    }
                    obj.Checked = true;
                    obj.Tag = "CHECKED";
                }
                
            }
        }

        /// <summary>
        /// Queued with BeginInvoke, so the caller does not wait. False loads the IGBT_newSize1_5
        /// picture and renames the three labels to D4, D5 and D6. True restores IGBT_new, which is
        /// also the designer default, and SCR1 to SCR3.
        /// </summary>
        internal void UpdateImage(bool value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    UpdateImage(value);
                }));
            }
            else
            {
                if (value == false)
                {
                    this.pictureBox1.Image = global::MimeRa.Properties.Resources.IGBT_newSize1_5;
                    this.lblSCR1.Text = "D4";
                    this.lblSCR2.Text = "D5";
                    this.lblSCR3.Text = "D6";
                }
                else
                {
                    pictureBox1.Image = global::MimeRa.Properties.Resources.IGBT_new;
                    this.lblSCR1.Text = "SCR1";
                    this.lblSCR2.Text = "SCR2";
                    this.lblSCR3.Text = "SCR3";
                }
            }
        }

        /// <summary>
        /// Reacts only to IgbtPreconditionInfo; any other value, including null, is ignored. The
        /// three checks run in order, so the last matching one decides the text and colour of
        /// lblInfo.
        /// </summary>
        internal void UpdateControl(object value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    UpdateControl(value);
                }));
            }
            else
            {
                if (value is IgbtPreconditionInfo)
                {
                    var infoValue = value as IgbtPreconditionInfo;
                    if (!infoValue.AllIgbtTestCompleted)
                    {
                        this.lblInfo.Text = Resources.IGBT_TEST_NOT_COMPLETED;
                        this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(177, 0, 67); //#B10043;
                    }
                    // If tests are both incomplete and failed, this check runs after the
                    // incomplete one and overwrites its text, so the failed message is the one
                    // shown.
                    if (infoValue.AnyIgbtTestFailed)
                    {
                        this.lblInfo.Text = Resources.IGBT_TEST_FAILED;
                        this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(177, 0, 67); //#B10043
                    }
                    // This is the only branch in this method that enables cbFanReport. The other
                    // branches leave its enabled state as it was.
                    if (infoValue.AllIgbtTestCompleted && !infoValue.AnyIgbtTestFailed)
                    {
                        this.cbFanReport.Enabled = true;
                        this.lblInfo.Text = Resources.IGBT_TEST_Sucess;
                        this.lblInfo.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48); //#009530
                    }
                }
            }
        }

        /// <summary>
        /// Checks every button whose name lacks "NOK" and unchecks every "NOK" button, at the same
        /// two levels as buttonClear_Click. It then sends "UpdateAllTestResult" with a null payload
        /// instead of one result per device.
        /// </summary>
        private void btnAllOk_Click(object sender, EventArgs e)
        {
            // Enabled at once, before the presenter has confirmed any result.
            this.cbFanReport.Enabled = true;
            foreach (Control x in panel4.Controls)
            {

                if (x as RadioButton != null)
                {
                    var radio = (x as RadioButton);
                    if (!radio.Name.Contains("NOK"))
                    {
                        radio.Checked = true;
                    }
                    else
                    {
                        radio.Checked = false;
                    }

                }
                foreach (Control y in x.Controls)
                {
                    if (y is RadioButton)
                    {
                        RadioButton radioY = y as RadioButton;
                        if (!radioY.Name.Contains("NOK"))
                        {
                            radioY.Checked = true;
                        }
                        else
                        {
                            radioY.Checked = false;
                        }
                    }
                }
            }

            this._multimeterUCPresenter.SetInfo("UpdateAllTestResult", null);
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value actually changes. That handler then
        /// sends the value back to the presenter, so a value pushed here is echoed as a
        /// "SET_GET_CB_STATUS" request.
        /// </summary>
        public void UpdateCbStatus(bool value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    UpdateCbStatus(value);
                }));
            }
            else
            {
                this.cbFanReport.Checked = value;
            }
        }

        /// <summary>
        /// Sends the new state as a boxed bool inside a one-element object array. This runs for
        /// both user clicks and changes made through UpdateCbStatus.
        /// </summary>
        private void cbFanReport_CheckedChanged(object sender, EventArgs e)
        {
            var obj = (sender) as CheckBox;
            if (obj != null)
            {
                var value = obj.Checked;
                this._multimeterUCPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { value });
            }
        }

        /// <summary>
        /// Uses the level read during BuildLayout, so before that call the standard topic is shown.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (this.isExpertLevel)
            {
                this.ShowHelp("HHID=SERVICE:EXPERT::IDH_MULTIMETER_TEST");
            }
            else
            {
                this.ShowHelp("HHID=SERVICE:STANDARD::IDH_MULTIMETER_TEST");
            }
        }

        #region Component Designer generated code

        //Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        //NOTE: The following procedure is required by the Windows Form Designer
        //It can be modified using the Windows Form Designer.   
        //Do not modify it using the code editor.
        protected override void Dispose(bool disposing)
        {
            // Disposes only the designer's component container. The child controls are released
            // through base.Dispose.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


		/// <summary>
		/// Container that buttonClear_Click and btnAllOk_Click walk to find the radio buttons.
		/// </summary>
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Label lblL1;
		private System.Windows.Forms.Label lblL2;
		private System.Windows.Forms.Label lblL3;
		private System.Windows.Forms.Label lblV1;
        private System.Windows.Forms.Label lblV4;
        private System.Windows.Forms.Label lblV3;
        private System.Windows.Forms.Label lblV6;
        private System.Windows.Forms.Label lblV5;
        private System.Windows.Forms.Label lblV2;
        private System.Windows.Forms.GroupBox T1GrpBox;
        /// <summary>
        /// Button names are parsed at run time by RadioBtn_Click and btnAllOk_Click, so renaming a
        /// button changes which device and result it reports.
        /// </summary>
        private System.Windows.Forms.RadioButton T1_NOK;
        private System.Windows.Forms.RadioButton T1_OK;
        private System.Windows.Forms.GroupBox T3GrpBox;
		private System.Windows.Forms.RadioButton T3_NOK;
		private System.Windows.Forms.RadioButton T3_OK;
		private System.Windows.Forms.GroupBox T5GrpBox;
		private System.Windows.Forms.RadioButton T5_NOK;
        private System.Windows.Forms.RadioButton T5_OK;
        private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.RadioButton T4_NOK;
		private System.Windows.Forms.RadioButton T4_OK;
        private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton T6_NOK;
		private System.Windows.Forms.RadioButton T6_OK;
        private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton T2_NOK;
		private System.Windows.Forms.RadioButton T2_OK;
		private System.Windows.Forms.Button btnSrtTest;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label labelT1;
		private System.Windows.Forms.Label labelT3;
		private System.Windows.Forms.Label labelT5;
		private System.Windows.Forms.Label labelT2;
		private System.Windows.Forms.Label labelT6;
		private System.Windows.Forms.Label labelT4;
		private System.Windows.Forms.GroupBox groupBoxSCR1;
		private System.Windows.Forms.RadioButton SCR1_NOK;
		private System.Windows.Forms.RadioButton SCR1_OK;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.RadioButton SCR3_NOK;
		private System.Windows.Forms.RadioButton SCR3_OK;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.RadioButton D2_NOK;
		private System.Windows.Forms.RadioButton D2_OK;
		private System.Windows.Forms.Label lblSCR1;
		private System.Windows.Forms.Label lblSCR3;
		private System.Windows.Forms.Label lblSCR2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.GroupBox groupBox8;
		private System.Windows.Forms.RadioButton D3_NOK;
		private System.Windows.Forms.RadioButton D3_OK;
		private System.Windows.Forms.GroupBox groupBox7;
		private System.Windows.Forms.RadioButton SCR2_NOK;
		private System.Windows.Forms.RadioButton SCR2_OK;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.RadioButton D1_NOK;
		private System.Windows.Forms.RadioButton D1_OK;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label lblInfo;
		private System.Windows.Forms.Button btnAllOk;
		/// <summary>
		/// Starts disabled unless the designer resources say otherwise. It is enabled by
		/// btnAllOk_Click or by a fully passed result in UpdateControl.
		/// </summary>
		private System.Windows.Forms.CheckBox cbFanReport;
		private System.Windows.Forms.Button btnHelp;
        //NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultimeterControl));
            this.panel4 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.D3_NOK = new System.Windows.Forms.RadioButton();
            this.D3_OK = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.SCR2_NOK = new System.Windows.Forms.RadioButton();
            this.SCR2_OK = new System.Windows.Forms.RadioButton();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.D1_NOK = new System.Windows.Forms.RadioButton();
            this.D1_OK = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblSCR3 = new System.Windows.Forms.Label();
            this.lblSCR2 = new System.Windows.Forms.Label();
            this.lblSCR1 = new System.Windows.Forms.Label();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.D2_NOK = new System.Windows.Forms.RadioButton();
            this.D2_OK = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.SCR3_NOK = new System.Windows.Forms.RadioButton();
            this.SCR3_OK = new System.Windows.Forms.RadioButton();
            this.labelT3 = new System.Windows.Forms.Label();
            this.labelT5 = new System.Windows.Forms.Label();
            this.labelT2 = new System.Windows.Forms.Label();
            this.labelT6 = new System.Windows.Forms.Label();
            this.labelT4 = new System.Windows.Forms.Label();
            this.labelT1 = new System.Windows.Forms.Label();
            this.lblL1 = new System.Windows.Forms.Label();
            this.lblL2 = new System.Windows.Forms.Label();
            this.lblL3 = new System.Windows.Forms.Label();
            this.lblV1 = new System.Windows.Forms.Label();
            this.lblV4 = new System.Windows.Forms.Label();
            this.lblV3 = new System.Windows.Forms.Label();
            this.lblV6 = new System.Windows.Forms.Label();
            this.lblV5 = new System.Windows.Forms.Label();
            this.lblV2 = new System.Windows.Forms.Label();
            this.T1GrpBox = new System.Windows.Forms.GroupBox();
            this.T1_NOK = new System.Windows.Forms.RadioButton();
            this.T1_OK = new System.Windows.Forms.RadioButton();
            this.T3GrpBox = new System.Windows.Forms.GroupBox();
            this.T3_NOK = new System.Windows.Forms.RadioButton();
            this.T3_OK = new System.Windows.Forms.RadioButton();
            this.T5GrpBox = new System.Windows.Forms.GroupBox();
            this.T5_NOK = new System.Windows.Forms.RadioButton();
            this.T5_OK = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.T4_NOK = new System.Windows.Forms.RadioButton();
            this.T4_OK = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.T6_NOK = new System.Windows.Forms.RadioButton();
            this.T6_OK = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.T2_NOK = new System.Windows.Forms.RadioButton();
            this.T2_OK = new System.Windows.Forms.RadioButton();
            this.groupBoxSCR1 = new System.Windows.Forms.GroupBox();
            this.SCR1_NOK = new System.Windows.Forms.RadioButton();
            this.SCR1_OK = new System.Windows.Forms.RadioButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnSrtTest = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cbFanReport = new System.Windows.Forms.CheckBox();
            this.btnAllOk = new System.Windows.Forms.Button();
            this.lblInfo = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel4.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.T1GrpBox.SuspendLayout();
            this.T3GrpBox.SuspendLayout();
            this.T5GrpBox.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBoxSCR1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel5.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label14);
            this.panel4.Controls.Add(this.label13);
            this.panel4.Controls.Add(this.label10);
            this.panel4.Controls.Add(this.label9);
            this.panel4.Controls.Add(this.label8);
            this.panel4.Controls.Add(this.groupBox8);
            this.panel4.Controls.Add(this.groupBox7);
            this.panel4.Controls.Add(this.groupBox6);
            this.panel4.Controls.Add(this.label3);
            this.panel4.Controls.Add(this.label4);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.lblSCR3);
            this.panel4.Controls.Add(this.lblSCR2);
            this.panel4.Controls.Add(this.lblSCR1);
            this.panel4.Controls.Add(this.groupBox5);
            this.panel4.Controls.Add(this.groupBox4);
            this.panel4.Controls.Add(this.labelT3);
            this.panel4.Controls.Add(this.labelT5);
            this.panel4.Controls.Add(this.labelT2);
            this.panel4.Controls.Add(this.labelT6);
            this.panel4.Controls.Add(this.labelT4);
            this.panel4.Controls.Add(this.labelT1);
            this.panel4.Controls.Add(this.lblL1);
            this.panel4.Controls.Add(this.lblL2);
            this.panel4.Controls.Add(this.lblL3);
            this.panel4.Controls.Add(this.lblV1);
            this.panel4.Controls.Add(this.lblV4);
            this.panel4.Controls.Add(this.lblV3);
            this.panel4.Controls.Add(this.lblV6);
            this.panel4.Controls.Add(this.lblV5);
            this.panel4.Controls.Add(this.lblV2);
            this.panel4.Controls.Add(this.T1GrpBox);
            this.panel4.Controls.Add(this.T3GrpBox);
            this.panel4.Controls.Add(this.T5GrpBox);
            this.panel4.Controls.Add(this.groupBox3);
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Controls.Add(this.groupBoxSCR1);
            this.panel4.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.label9.Name = "label9";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.label8.Name = "label8";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.D3_NOK);
            this.groupBox8.Controls.Add(this.D3_OK);
            resources.ApplyResources(this.groupBox8, "groupBox8");
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.TabStop = false;
            // 
            // D3_NOK
            // 
            this.D3_NOK.AutoCheck = false;
            resources.ApplyResources(this.D3_NOK, "D3_NOK");
            this.D3_NOK.Name = "D3_NOK";
            this.D3_NOK.Tag = "NOTCHECKED";
            this.D3_NOK.UseVisualStyleBackColor = true;
            this.D3_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // D3_OK
            // 
            this.D3_OK.AutoCheck = false;
            resources.ApplyResources(this.D3_OK, "D3_OK");
            this.D3_OK.Name = "D3_OK";
            this.D3_OK.Tag = "NOTCHECKED";
            this.D3_OK.UseVisualStyleBackColor = true;
            this.D3_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.SCR2_NOK);
            this.groupBox7.Controls.Add(this.SCR2_OK);
            resources.ApplyResources(this.groupBox7, "groupBox7");
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.TabStop = false;
            // 
            // SCR2_NOK
            // 
            this.SCR2_NOK.AutoCheck = false;
            resources.ApplyResources(this.SCR2_NOK, "SCR2_NOK");
            this.SCR2_NOK.Name = "SCR2_NOK";
            this.SCR2_NOK.Tag = "NOTCHECKED";
            this.SCR2_NOK.UseVisualStyleBackColor = true;
            this.SCR2_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // SCR2_OK
            // 
            this.SCR2_OK.AutoCheck = false;
            resources.ApplyResources(this.SCR2_OK, "SCR2_OK");
            this.SCR2_OK.Name = "SCR2_OK";
            this.SCR2_OK.Tag = "NOTCHECKED";
            this.SCR2_OK.UseVisualStyleBackColor = true;
            this.SCR2_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.D1_NOK);
            this.groupBox6.Controls.Add(this.D1_OK);
            resources.ApplyResources(this.groupBox6, "groupBox6");
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.TabStop = false;
            // 
            // D1_NOK
            // 
            this.D1_NOK.AutoCheck = false;
            resources.ApplyResources(this.D1_NOK, "D1_NOK");
            this.D1_NOK.Name = "D1_NOK";
            this.D1_NOK.Tag = "NOTCHECKED";
            this.D1_NOK.UseVisualStyleBackColor = true;
            this.D1_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // D1_OK
            // 
            this.D1_OK.AutoCheck = false;
            resources.ApplyResources(this.D1_OK, "D1_OK");
            this.D1_OK.Name = "D1_OK";
            this.D1_OK.Tag = "NOTCHECKED";
            this.D1_OK.UseVisualStyleBackColor = true;
            this.D1_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            this.label5.Click += new System.EventHandler(this.label5_Click);
            // 
            // lblSCR3
            // 
            resources.ApplyResources(this.lblSCR3, "lblSCR3");
            this.lblSCR3.ForeColor = System.Drawing.Color.Black;
            this.lblSCR3.Name = "lblSCR3";
            // 
            // lblSCR2
            // 
            resources.ApplyResources(this.lblSCR2, "lblSCR2");
            this.lblSCR2.ForeColor = System.Drawing.Color.Black;
            this.lblSCR2.Name = "lblSCR2";
            // 
            // lblSCR1
            // 
            resources.ApplyResources(this.lblSCR1, "lblSCR1");
            this.lblSCR1.ForeColor = System.Drawing.Color.Black;
            this.lblSCR1.Name = "lblSCR1";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.D2_NOK);
            this.groupBox5.Controls.Add(this.D2_OK);
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // D2_NOK
            // 
            this.D2_NOK.AutoCheck = false;
            resources.ApplyResources(this.D2_NOK, "D2_NOK");
            this.D2_NOK.Name = "D2_NOK";
            this.D2_NOK.Tag = "NOTCHECKED";
            this.D2_NOK.UseVisualStyleBackColor = true;
            this.D2_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // D2_OK
            // 
            this.D2_OK.AutoCheck = false;
            resources.ApplyResources(this.D2_OK, "D2_OK");
            this.D2_OK.Name = "D2_OK";
            this.D2_OK.Tag = "NOTCHECKED";
            this.D2_OK.UseVisualStyleBackColor = true;
            this.D2_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.SCR3_NOK);
            this.groupBox4.Controls.Add(this.SCR3_OK);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // SCR3_NOK
            // 
            this.SCR3_NOK.AutoCheck = false;
            resources.ApplyResources(this.SCR3_NOK, "SCR3_NOK");
            this.SCR3_NOK.Name = "SCR3_NOK";
            this.SCR3_NOK.Tag = "NOTCHECKED";
            this.SCR3_NOK.UseVisualStyleBackColor = true;
            this.SCR3_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // SCR3_OK
            // 
            this.SCR3_OK.AutoCheck = false;
            resources.ApplyResources(this.SCR3_OK, "SCR3_OK");
            this.SCR3_OK.Name = "SCR3_OK";
            this.SCR3_OK.Tag = "NOTCHECKED";
            this.SCR3_OK.UseVisualStyleBackColor = true;
            this.SCR3_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // labelT3
            // 
            resources.ApplyResources(this.labelT3, "labelT3");
            this.labelT3.ForeColor = System.Drawing.Color.Black;
            this.labelT3.Name = "labelT3";
            // 
            // labelT5
            // 
            resources.ApplyResources(this.labelT5, "labelT5");
            this.labelT5.ForeColor = System.Drawing.Color.Black;
            this.labelT5.Name = "labelT5";
            // 
            // labelT2
            // 
            resources.ApplyResources(this.labelT2, "labelT2");
            this.labelT2.ForeColor = System.Drawing.Color.Black;
            this.labelT2.Name = "labelT2";
            // 
            // labelT6
            // 
            resources.ApplyResources(this.labelT6, "labelT6");
            this.labelT6.ForeColor = System.Drawing.Color.Black;
            this.labelT6.Name = "labelT6";
            // 
            // labelT4
            // 
            resources.ApplyResources(this.labelT4, "labelT4");
            this.labelT4.ForeColor = System.Drawing.Color.Black;
            this.labelT4.Name = "labelT4";
            // 
            // labelT1
            // 
            resources.ApplyResources(this.labelT1, "labelT1");
            this.labelT1.ForeColor = System.Drawing.Color.Black;
            this.labelT1.Name = "labelT1";
            // 
            // lblL1
            // 
            resources.ApplyResources(this.lblL1, "lblL1");
            this.lblL1.ForeColor = System.Drawing.Color.DimGray;
            this.lblL1.Name = "lblL1";
            // 
            // lblL2
            // 
            resources.ApplyResources(this.lblL2, "lblL2");
            this.lblL2.ForeColor = System.Drawing.Color.DimGray;
            this.lblL2.Name = "lblL2";
            // 
            // lblL3
            // 
            resources.ApplyResources(this.lblL3, "lblL3");
            this.lblL3.ForeColor = System.Drawing.Color.DimGray;
            this.lblL3.Name = "lblL3";
            // 
            // lblV1
            // 
            resources.ApplyResources(this.lblV1, "lblV1");
            this.lblV1.ForeColor = System.Drawing.Color.DimGray;
            this.lblV1.Name = "lblV1";
            // 
            // lblV4
            // 
            resources.ApplyResources(this.lblV4, "lblV4");
            this.lblV4.ForeColor = System.Drawing.Color.DimGray;
            this.lblV4.Name = "lblV4";
            // 
            // lblV3
            // 
            resources.ApplyResources(this.lblV3, "lblV3");
            this.lblV3.ForeColor = System.Drawing.Color.DimGray;
            this.lblV3.Name = "lblV3";
            // 
            // lblV6
            // 
            resources.ApplyResources(this.lblV6, "lblV6");
            this.lblV6.ForeColor = System.Drawing.Color.DimGray;
            this.lblV6.Name = "lblV6";
            // 
            // lblV5
            // 
            resources.ApplyResources(this.lblV5, "lblV5");
            this.lblV5.ForeColor = System.Drawing.Color.DimGray;
            this.lblV5.Name = "lblV5";
            // 
            // lblV2
            // 
            resources.ApplyResources(this.lblV2, "lblV2");
            this.lblV2.ForeColor = System.Drawing.Color.DimGray;
            this.lblV2.Name = "lblV2";
            // 
            // T1GrpBox
            // 
            this.T1GrpBox.Controls.Add(this.T1_NOK);
            this.T1GrpBox.Controls.Add(this.T1_OK);
            resources.ApplyResources(this.T1GrpBox, "T1GrpBox");
            this.T1GrpBox.Name = "T1GrpBox";
            this.T1GrpBox.TabStop = false;
            // 
            // T1_NOK
            // 
            this.T1_NOK.AutoCheck = false;
            resources.ApplyResources(this.T1_NOK, "T1_NOK");
            this.T1_NOK.Name = "T1_NOK";
            this.T1_NOK.Tag = "NOTCHECKED";
            this.T1_NOK.UseVisualStyleBackColor = true;
            this.T1_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T1_OK
            // 
            this.T1_OK.AutoCheck = false;
            resources.ApplyResources(this.T1_OK, "T1_OK");
            this.T1_OK.Name = "T1_OK";
            this.T1_OK.Tag = "NOTCHECKED";
            this.T1_OK.UseVisualStyleBackColor = true;
            this.T1_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T3GrpBox
            // 
            this.T3GrpBox.Controls.Add(this.T3_NOK);
            this.T3GrpBox.Controls.Add(this.T3_OK);
            resources.ApplyResources(this.T3GrpBox, "T3GrpBox");
            this.T3GrpBox.Name = "T3GrpBox";
            this.T3GrpBox.TabStop = false;
            // 
            // T3_NOK
            // 
            this.T3_NOK.AutoCheck = false;
            resources.ApplyResources(this.T3_NOK, "T3_NOK");
            this.T3_NOK.Name = "T3_NOK";
            this.T3_NOK.Tag = "NOTCHECKED";
            this.T3_NOK.UseVisualStyleBackColor = true;
            this.T3_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T3_OK
            // 
            this.T3_OK.AutoCheck = false;
            resources.ApplyResources(this.T3_OK, "T3_OK");
            this.T3_OK.Name = "T3_OK";
            this.T3_OK.TabStop = true;
            this.T3_OK.Tag = "NOTCHECKED";
            this.T3_OK.UseVisualStyleBackColor = true;
            this.T3_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T5GrpBox
            // 
            this.T5GrpBox.BackColor = System.Drawing.Color.Transparent;
            this.T5GrpBox.Controls.Add(this.T5_NOK);
            this.T5GrpBox.Controls.Add(this.T5_OK);
            resources.ApplyResources(this.T5GrpBox, "T5GrpBox");
            this.T5GrpBox.Name = "T5GrpBox";
            this.T5GrpBox.TabStop = false;
            // 
            // T5_NOK
            // 
            this.T5_NOK.AutoCheck = false;
            resources.ApplyResources(this.T5_NOK, "T5_NOK");
            this.T5_NOK.Name = "T5_NOK";
            this.T5_NOK.Tag = "NOTCHECKED";
            this.T5_NOK.UseVisualStyleBackColor = true;
            this.T5_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T5_OK
            // 
            this.T5_OK.AutoCheck = false;
            resources.ApplyResources(this.T5_OK, "T5_OK");
            this.T5_OK.Name = "T5_OK";
            this.T5_OK.Tag = "NOTCHECKED";
            this.T5_OK.UseVisualStyleBackColor = true;
            this.T5_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.T4_NOK);
            this.groupBox3.Controls.Add(this.T4_OK);
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // T4_NOK
            // 
            this.T4_NOK.AutoCheck = false;
            resources.ApplyResources(this.T4_NOK, "T4_NOK");
            this.T4_NOK.Name = "T4_NOK";
            this.T4_NOK.TabStop = true;
            this.T4_NOK.Tag = "NOTCHECKED";
            this.T4_NOK.UseVisualStyleBackColor = true;
            this.T4_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T4_OK
            // 
            this.T4_OK.AutoCheck = false;
            resources.ApplyResources(this.T4_OK, "T4_OK");
            this.T4_OK.Name = "T4_OK";
            this.T4_OK.TabStop = true;
            this.T4_OK.Tag = "NOTCHECKED";
            this.T4_OK.UseVisualStyleBackColor = true;
            this.T4_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.T6_NOK);
            this.groupBox2.Controls.Add(this.T6_OK);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // T6_NOK
            // 
            this.T6_NOK.AutoCheck = false;
            resources.ApplyResources(this.T6_NOK, "T6_NOK");
            this.T6_NOK.Name = "T6_NOK";
            this.T6_NOK.TabStop = true;
            this.T6_NOK.Tag = "NOTCHECKED";
            this.T6_NOK.UseVisualStyleBackColor = true;
            this.T6_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T6_OK
            // 
            this.T6_OK.AutoCheck = false;
            resources.ApplyResources(this.T6_OK, "T6_OK");
            this.T6_OK.Name = "T6_OK";
            this.T6_OK.TabStop = true;
            this.T6_OK.Tag = "NOTCHECKED";
            this.T6_OK.UseVisualStyleBackColor = true;
            this.T6_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.T2_NOK);
            this.groupBox1.Controls.Add(this.T2_OK);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // T2_NOK
            // 
            this.T2_NOK.AutoCheck = false;
            resources.ApplyResources(this.T2_NOK, "T2_NOK");
            this.T2_NOK.Name = "T2_NOK";
            this.T2_NOK.TabStop = true;
            this.T2_NOK.Tag = "NOTCHECKED";
            this.T2_NOK.UseVisualStyleBackColor = true;
            this.T2_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // T2_OK
            // 
            this.T2_OK.AutoCheck = false;
            resources.ApplyResources(this.T2_OK, "T2_OK");
            this.T2_OK.Name = "T2_OK";
            this.T2_OK.TabStop = true;
            this.T2_OK.Tag = "NOTCHECKED";
            this.T2_OK.UseVisualStyleBackColor = true;
            this.T2_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // groupBoxSCR1
            // 
            this.groupBoxSCR1.Controls.Add(this.SCR1_NOK);
            this.groupBoxSCR1.Controls.Add(this.SCR1_OK);
            resources.ApplyResources(this.groupBoxSCR1, "groupBoxSCR1");
            this.groupBoxSCR1.Name = "groupBoxSCR1";
            this.groupBoxSCR1.TabStop = false;
            // 
            // SCR1_NOK
            // 
            this.SCR1_NOK.AutoCheck = false;
            resources.ApplyResources(this.SCR1_NOK, "SCR1_NOK");
            this.SCR1_NOK.Name = "SCR1_NOK";
            this.SCR1_NOK.Tag = "NOTCHECKED";
            this.SCR1_NOK.UseVisualStyleBackColor = true;
            this.SCR1_NOK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // SCR1_OK
            // 
            this.SCR1_OK.AutoCheck = false;
            resources.ApplyResources(this.SCR1_OK, "SCR1_OK");
            this.SCR1_OK.Name = "SCR1_OK";
            this.SCR1_OK.Tag = "NOTCHECKED";
            this.SCR1_OK.UseVisualStyleBackColor = true;
            this.SCR1_OK.Click += new System.EventHandler(this.RadioBtn_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.IGBT_new;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btnSrtTest
            // 
            resources.ApplyResources(this.btnSrtTest, "btnSrtTest");
            this.btnSrtTest.Name = "btnSrtTest";
            this.btnSrtTest.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.panel2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.label7);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(255, 221, 0);
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.DimGray;
            this.label7.Name = "label7";
            this.label7.Click += new System.EventHandler(this.label7_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label11);
            this.panel2.Controls.Add(this.label12);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.DimGray;
            this.label11.Name = "label11";
            // 
            // label12
            // 
            this.label12.BackColor = System.Drawing.Color.FromArgb(255, 221, 0);
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Name = "label12";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnHelp);
            this.panel5.Controls.Add(this.cbFanReport);
            this.panel5.Controls.Add(this.btnAllOk);
            this.panel5.Controls.Add(this.lblInfo);
            this.panel5.Controls.Add(this.button1);
            this.panel5.Controls.Add(this.btnSrtTest);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // cbFanReport
            // 
            resources.ApplyResources(this.cbFanReport, "cbFanReport");
            this.cbFanReport.Name = "cbFanReport";
            this.cbFanReport.UseVisualStyleBackColor = true;
            this.cbFanReport.CheckedChanged += new System.EventHandler(this.cbFanReport_CheckedChanged);
            // 
            // btnAllOk
            // 
            resources.ApplyResources(this.btnAllOk, "btnAllOk");
            this.btnAllOk.Name = "btnAllOk";
            this.btnAllOk.UseVisualStyleBackColor = true;
            this.btnAllOk.Click += new System.EventHandler(this.btnAllOk_Click);
            // 
            // lblInfo
            // 
            resources.ApplyResources(this.lblInfo, "lblInfo");
            this.lblInfo.Name = "lblInfo";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panel1);
            this.flowLayoutPanel1.Controls.Add(this.panel4);
            this.flowLayoutPanel1.Controls.Add(this.panel5);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // $this
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "MultimeterControl";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.T1GrpBox.ResumeLayout(false);
            this.T1GrpBox.PerformLayout();
            this.T3GrpBox.ResumeLayout(false);
            this.T3GrpBox.PerformLayout();
            this.T5GrpBox.ResumeLayout(false);
            this.T5GrpBox.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxSCR1.ResumeLayout(false);
            this.groupBoxSCR1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
        #endregion
    }
}

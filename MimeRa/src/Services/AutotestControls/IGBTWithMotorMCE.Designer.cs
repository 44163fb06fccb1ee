using MimeRaControls.Services.SketchView;

namespace MimeRa.Services.AutotestControls
{
    partial class IGBTWithMotorMCE
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IGBTWithMotorMCE));
            this.customTabControl1 = new DeviceView.TabsPanel.CustomTabControl();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlBrickData = new System.Windows.Forms.Panel();
            this.btnTestWithoutMotor = new System.Windows.Forms.Button();
            this.pbProgressIconWithoutMotor = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.lblIGBTResultWithoutMotor = new System.Windows.Forms.Label();
            this.btnWOMUnselect = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.btnWOMSelect = new System.Windows.Forms.Button();
            this.pnlMainPanel = new System.Windows.Forms.Panel();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.commonBrickControl10 = new CommonBrickControl();
            this.commonBrickControl11 = new CommonBrickControl();
            this.commonBrickControl12 = new CommonBrickControl();
            this.commonBrickControl7 = new CommonBrickControl();
            this.commonBrickControl8 = new CommonBrickControl();
            this.commonBrickControl9 = new CommonBrickControl();
            this.commonBrickControl4 = new CommonBrickControl();
            this.commonBrickControl5 = new CommonBrickControl();
            this.commonBrickControl6 = new CommonBrickControl();
            this.commonBrickControl3 = new CommonBrickControl();
            this.commonBrickControl2 = new CommonBrickControl();
            this.commonBrickControl1 = new CommonBrickControl();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel14 = new System.Windows.Forms.Panel();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlConnector = new System.Windows.Forms.Panel();
            this.pnlMotorPanel = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel16 = new System.Windows.Forms.Panel();
            this.pnlWOMBrick = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblWOMBrickId = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_T4 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_T6 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_T2 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_T5 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_T1 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_T3 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lbl_T2 = new System.Windows.Forms.Label();
            this.lbl_T6 = new System.Windows.Forms.Label();
            this.lbl_T4 = new System.Windows.Forms.Label();
            this.lbl_T5 = new System.Windows.Forms.Label();
            this.lbl_T3 = new System.Windows.Forms.Label();
            this.lbl_T1 = new System.Windows.Forms.Label();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.panelWOMHeader = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblOptionBoards = new System.Windows.Forms.Label();
            this.pictureBoxWOMMinimize = new System.Windows.Forms.PictureBox();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.cbFanReport = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlWMBrickData = new System.Windows.Forms.Panel();
            this.btnTestWithMotor = new System.Windows.Forms.Button();
            this.lbl24V = new System.Windows.Forms.Label();
            this.btnWMUnSelect = new System.Windows.Forms.Button();
            this.lblIGBTResult = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.pbProgressIconMotor = new System.Windows.Forms.PictureBox();
            this.btnWMSelect = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.pnlWMMainPanel = new System.Windows.Forms.Panel();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.checkBox18 = new System.Windows.Forms.CheckBox();
            this.checkBox19 = new System.Windows.Forms.CheckBox();
            this.checkBox20 = new System.Windows.Forms.CheckBox();
            this.checkBox21 = new System.Windows.Forms.CheckBox();
            this.checkBox22 = new System.Windows.Forms.CheckBox();
            this.checkBox23 = new System.Windows.Forms.CheckBox();
            this.checkBox24 = new System.Windows.Forms.CheckBox();
            this.panel19 = new System.Windows.Forms.Panel();
            this.commonBrickControl13 = new CommonBrickControl();
            this.commonBrickControl14 = new CommonBrickControl();
            this.commonBrickControl15 = new CommonBrickControl();
            this.commonBrickControl16 = new CommonBrickControl();
            this.commonBrickControl17 = new CommonBrickControl();
            this.commonBrickControl18 = new CommonBrickControl();
            this.commonBrickControl19 = new CommonBrickControl();
            this.commonBrickControl20 = new CommonBrickControl();
            this.commonBrickControl21 = new CommonBrickControl();
            this.commonBrickControl22 = new CommonBrickControl();
            this.commonBrickControl23 = new CommonBrickControl();
            this.commonBrickControl24 = new CommonBrickControl();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.panel29 = new System.Windows.Forms.Panel();
            this.panel30 = new System.Windows.Forms.Panel();
            this.panel31 = new System.Windows.Forms.Panel();
            this.pnlWMconnector = new System.Windows.Forms.Panel();
            this.pnlWMmotor = new System.Windows.Forms.Panel();
            this.pbMotorWM = new System.Windows.Forms.PictureBox();
            this.panel34 = new System.Windows.Forms.Panel();
            this.pnlWMBrick = new System.Windows.Forms.Panel();
            this.lblWMBrickId = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panelWMHeader = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBoxWMMinimize = new System.Windows.Forms.PictureBox();
            this.lbl_Motor_T1 = new System.Windows.Forms.Label();
            this.lbl_Motor_T3 = new System.Windows.Forms.Label();
            this.lbl_Motor_T5 = new System.Windows.Forms.Label();
            this.lbl_Res_OC_Motor_T2 = new System.Windows.Forms.Label();
            this.lbl_Motor_T4 = new System.Windows.Forms.Label();
            this.lbl_Res_OC_Motor_T4 = new System.Windows.Forms.Label();
            this.lbl_Motor_T6 = new System.Windows.Forms.Label();
            this.lbl_Res_OC_Motor_T6 = new System.Windows.Forms.Label();
            this.lbl_Motor_T2 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_Motor_T2 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_Motor_T4 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_Motor_T6 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lbl_Res_OC_Motor_T5 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lbl_Res_OC_Motor_T1 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbl_Res_OC_Motor_T3 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_Motor_T5 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_Motor_T1 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.lbl_Res_SC_Motor_T3 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button2 = new System.Windows.Forms.Button();
            this.cbwithmotor = new System.Windows.Forms.CheckBox();
            this.customTabControl1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.pnlBrickData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIconWithoutMotor)).BeginInit();
            this.pnlMainPanel.SuspendLayout();
            this.pnlMotorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.pnlWOMBrick.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            this.panelWOMHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWOMMinimize)).BeginInit();
            this.pnlHelp.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.pnlWMBrickData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIconMotor)).BeginInit();
            this.pnlWMMainPanel.SuspendLayout();
            this.pnlWMmotor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbMotorWM)).BeginInit();
            this.pnlWMBrick.SuspendLayout();
            this.panelWMHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWMMinimize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // customTabControl1
            // 
            this.customTabControl1.AllowDrop = true;
            this.customTabControl1.ClosedTabPageList = null;
            this.customTabControl1.Controls.Add(this.tabPage3);
            this.customTabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.customTabControl1, "customTabControl1");
            this.customTabControl1.IsMouseOver = true;
            this.customTabControl1.Multiline = true;
            this.customTabControl1.Name = "customTabControl1";
            this.customTabControl1.SelectedIndex = 0;
            this.customTabControl1.SelectedTabFont = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.customTabControl1.ShowTabCloser = false;
            this.customTabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.customTabControl1.TabBorderWidth = 4F;
            this.customTabControl1.TabHeaderBorderWidth = 3F;
            this.customTabControl1.TabHeaderCurve = 5;
            this.customTabControl1.TabHeaderGap = 4;
            // 
            // tabPage3
            // 
            resources.ApplyResources(this.tabPage3, "tabPage3");
            this.tabPage3.Controls.Add(this.flowLayoutPanel2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Controls.Add(this.pnlBrickData);
            this.flowLayoutPanel2.Controls.Add(this.pnlWOMBrick);
            this.flowLayoutPanel2.Controls.Add(this.pnlHelp);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // pnlBrickData
            // 
            this.pnlBrickData.Controls.Add(this.btnTestWithoutMotor);
            this.pnlBrickData.Controls.Add(this.pbProgressIconWithoutMotor);
            this.pnlBrickData.Controls.Add(this.label10);
            this.pnlBrickData.Controls.Add(this.lblIGBTResultWithoutMotor);
            this.pnlBrickData.Controls.Add(this.btnWOMUnselect);
            this.pnlBrickData.Controls.Add(this.label8);
            this.pnlBrickData.Controls.Add(this.btnWOMSelect);
            this.pnlBrickData.Controls.Add(this.pnlMainPanel);
            this.pnlBrickData.Controls.Add(this.pnlConnector);
            this.pnlBrickData.Controls.Add(this.pnlMotorPanel);
            resources.ApplyResources(this.pnlBrickData, "pnlBrickData");
            this.pnlBrickData.Name = "pnlBrickData";
            // 
            // btnTestWithoutMotor
            // 
            resources.ApplyResources(this.btnTestWithoutMotor, "btnTestWithoutMotor");
            this.btnTestWithoutMotor.Name = "btnTestWithoutMotor";
            this.btnTestWithoutMotor.UseVisualStyleBackColor = true;
            this.btnTestWithoutMotor.Click += new System.EventHandler(this.btnTestWithoutMotor_Click);
            // 
            // pbProgressIconWithoutMotor
            // 
            this.pbProgressIconWithoutMotor.Image = global::MimeRa.Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIconWithoutMotor, "pbProgressIconWithoutMotor");
            this.pbProgressIconWithoutMotor.Name = "pbProgressIconWithoutMotor";
            this.pbProgressIconWithoutMotor.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // lblIGBTResultWithoutMotor
            // 
            resources.ApplyResources(this.lblIGBTResultWithoutMotor, "lblIGBTResultWithoutMotor");
            this.lblIGBTResultWithoutMotor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblIGBTResultWithoutMotor.Name = "lblIGBTResultWithoutMotor";
            // 
            // btnWOMUnselect
            // 
            resources.ApplyResources(this.btnWOMUnselect, "btnWOMUnselect");
            this.btnWOMUnselect.Name = "btnWOMUnselect";
            this.btnWOMUnselect.Tag = "UNSELECT";
            this.btnWOMUnselect.UseVisualStyleBackColor = true;
            this.btnWOMUnselect.Click += new System.EventHandler(this.button4_Click);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnWOMSelect
            // 
            resources.ApplyResources(this.btnWOMSelect, "btnWOMSelect");
            this.btnWOMSelect.Name = "btnWOMSelect";
            this.btnWOMSelect.Tag = "SELECT";
            this.btnWOMSelect.UseVisualStyleBackColor = true;
            this.btnWOMSelect.Click += new System.EventHandler(this.button4_Click);
            // 
            // pnlMainPanel
            // 
            this.pnlMainPanel.Controls.Add(this.checkBox12);
            this.pnlMainPanel.Controls.Add(this.checkBox11);
            this.pnlMainPanel.Controls.Add(this.checkBox10);
            this.pnlMainPanel.Controls.Add(this.checkBox9);
            this.pnlMainPanel.Controls.Add(this.checkBox8);
            this.pnlMainPanel.Controls.Add(this.checkBox7);
            this.pnlMainPanel.Controls.Add(this.checkBox6);
            this.pnlMainPanel.Controls.Add(this.checkBox5);
            this.pnlMainPanel.Controls.Add(this.checkBox4);
            this.pnlMainPanel.Controls.Add(this.checkBox3);
            this.pnlMainPanel.Controls.Add(this.checkBox2);
            this.pnlMainPanel.Controls.Add(this.checkBox1);
            this.pnlMainPanel.Controls.Add(this.panel17);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl10);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl11);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl12);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl7);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl8);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl9);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl4);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl5);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl6);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl3);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl2);
            this.pnlMainPanel.Controls.Add(this.commonBrickControl1);
            this.pnlMainPanel.Controls.Add(this.panel7);
            this.pnlMainPanel.Controls.Add(this.panel15);
            this.pnlMainPanel.Controls.Add(this.panel14);
            this.pnlMainPanel.Controls.Add(this.panel13);
            this.pnlMainPanel.Controls.Add(this.panel12);
            this.pnlMainPanel.Controls.Add(this.panel11);
            this.pnlMainPanel.Controls.Add(this.panel10);
            this.pnlMainPanel.Controls.Add(this.panel9);
            this.pnlMainPanel.Controls.Add(this.panel8);
            this.pnlMainPanel.Controls.Add(this.panel6);
            this.pnlMainPanel.Controls.Add(this.panel5);
            this.pnlMainPanel.Controls.Add(this.panel4);
            resources.ApplyResources(this.pnlMainPanel, "pnlMainPanel");
            this.pnlMainPanel.Name = "pnlMainPanel";
            // 
            // checkBox12
            // 
            resources.ApplyResources(this.checkBox12, "checkBox12");
            this.checkBox12.Checked = true;
            this.checkBox12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Tag = "0";
            this.checkBox12.UseVisualStyleBackColor = true;
            this.checkBox12.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox11
            // 
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Tag = "1";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Tag = "2";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox9
            // 
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.Checked = true;
            this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Tag = "3";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox8
            // 
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.Checked = true;
            this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Tag = "4";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Tag = "5";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Tag = "6";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Tag = "7";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Tag = "8";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Tag = "9";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Tag = "10";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Tag = "11";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // panel17
            // 
            this.panel17.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel17, "panel17");
            this.panel17.Name = "panel17";
            // 
            // commonBrickControl10
            // 
            this.commonBrickControl10.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl10.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl10.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl10.Label1Text = "Inverter";
            this.commonBrickControl10.Label2Text = "1";
            this.commonBrickControl10.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl10, "commonBrickControl10");
            this.commonBrickControl10.Name = "commonBrickControl10";
            this.commonBrickControl10.Tag = "INV11";
            this.commonBrickControl10.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl10.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl10.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl11
            // 
            this.commonBrickControl11.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl11.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl11.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl11.Label1Text = "Inverter";
            this.commonBrickControl11.Label2Text = "2";
            this.commonBrickControl11.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl11, "commonBrickControl11");
            this.commonBrickControl11.Name = "commonBrickControl11";
            this.commonBrickControl11.Tag = "INV10";
            this.commonBrickControl11.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl11.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl11.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl12
            // 
            this.commonBrickControl12.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl12.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl12.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl12.Label1Text = "Inverter";
            this.commonBrickControl12.Label2Text = "3";
            this.commonBrickControl12.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl12, "commonBrickControl12");
            this.commonBrickControl12.Name = "commonBrickControl12";
            this.commonBrickControl12.Tag = "INV9";
            this.commonBrickControl12.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl12.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl12.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl7
            // 
            this.commonBrickControl7.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl7.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl7.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl7.Label1Text = "Inverter";
            this.commonBrickControl7.Label2Text = "4";
            this.commonBrickControl7.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl7, "commonBrickControl7");
            this.commonBrickControl7.Name = "commonBrickControl7";
            this.commonBrickControl7.Tag = "INV8";
            this.commonBrickControl7.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl7.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl7.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl8
            // 
            this.commonBrickControl8.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl8.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl8.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl8.Label1Text = "Inverter";
            this.commonBrickControl8.Label2Text = "5";
            this.commonBrickControl8.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl8, "commonBrickControl8");
            this.commonBrickControl8.Name = "commonBrickControl8";
            this.commonBrickControl8.Tag = "INV7";
            this.commonBrickControl8.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl8.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl8.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl9
            // 
            this.commonBrickControl9.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl9.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl9.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl9.Label1Text = "Inverter";
            this.commonBrickControl9.Label2Text = "6";
            this.commonBrickControl9.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl9, "commonBrickControl9");
            this.commonBrickControl9.Name = "commonBrickControl9";
            this.commonBrickControl9.Tag = "INV6";
            this.commonBrickControl9.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl9.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl9.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl4
            // 
            this.commonBrickControl4.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl4.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl4.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl4.Label1Text = "Inverter";
            this.commonBrickControl4.Label2Text = "7";
            this.commonBrickControl4.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl4, "commonBrickControl4");
            this.commonBrickControl4.Name = "commonBrickControl4";
            this.commonBrickControl4.Tag = "INV5";
            this.commonBrickControl4.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl4.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl4.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl5
            // 
            this.commonBrickControl5.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl5.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl5.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl5.Label1Text = "Inverter";
            this.commonBrickControl5.Label2Text = "8";
            this.commonBrickControl5.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl5, "commonBrickControl5");
            this.commonBrickControl5.Name = "commonBrickControl5";
            this.commonBrickControl5.Tag = "INV4";
            this.commonBrickControl5.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl5.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl5.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl6
            // 
            this.commonBrickControl6.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl6.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl6.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl6.Label1Text = "Inverter";
            this.commonBrickControl6.Label2Text = "9";
            this.commonBrickControl6.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl6, "commonBrickControl6");
            this.commonBrickControl6.Name = "commonBrickControl6";
            this.commonBrickControl6.Tag = "INV3";
            this.commonBrickControl6.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl6.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl6.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl3
            // 
            this.commonBrickControl3.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl3.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl3.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl3.Label1Text = "Inverter";
            this.commonBrickControl3.Label2Text = "10";
            this.commonBrickControl3.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl3, "commonBrickControl3");
            this.commonBrickControl3.Name = "commonBrickControl3";
            this.commonBrickControl3.Tag = "INV2";
            this.commonBrickControl3.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl3.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl3.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl2
            // 
            this.commonBrickControl2.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl2.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl2.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl2.Label1Text = "Inverter";
            this.commonBrickControl2.Label2Text = "11";
            this.commonBrickControl2.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl2, "commonBrickControl2");
            this.commonBrickControl2.Name = "commonBrickControl2";
            this.commonBrickControl2.Tag = "INV1";
            this.commonBrickControl2.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl2.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl2.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // commonBrickControl1
            // 
            this.commonBrickControl1.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl1.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl1.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl1.Label1Text = "Inverter";
            this.commonBrickControl1.Label2Text = "12";
            this.commonBrickControl1.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl1, "commonBrickControl1");
            this.commonBrickControl1.Name = "commonBrickControl1";
            this.commonBrickControl1.Tag = "INV0";
            this.commonBrickControl1.Click += new System.EventHandler(this.commonBrickControl1_Click);
            this.commonBrickControl1.MouseEnter += new System.EventHandler(this.commonBrickControl1_MouseEnter);
            this.commonBrickControl1.MouseLeave += new System.EventHandler(this.commonBrickControl1_MouseLeave);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel15
            // 
            this.panel15.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel15, "panel15");
            this.panel15.Name = "panel15";
            // 
            // panel14
            // 
            this.panel14.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel14, "panel14");
            this.panel14.Name = "panel14";
            // 
            // panel13
            // 
            this.panel13.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            // 
            // panel12
            // 
            this.panel12.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            // 
            // panel11
            // 
            this.panel11.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // pnlConnector
            // 
            this.pnlConnector.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.pnlConnector, "pnlConnector");
            this.pnlConnector.Name = "pnlConnector";
            // 
            // pnlMotorPanel
            // 
            this.pnlMotorPanel.Controls.Add(this.pictureBox2);
            this.pnlMotorPanel.Controls.Add(this.panel16);
            resources.ApplyResources(this.pnlMotorPanel, "pnlMotorPanel");
            this.pnlMotorPanel.Name = "pnlMotorPanel";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MimeRa.Properties.Resources.noMotor;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
            // 
            // pnlWOMBrick
            // 
            this.pnlWOMBrick.BackColor = System.Drawing.Color.White;
            this.pnlWOMBrick.BackColor2 = System.Drawing.Color.White;
            this.pnlWOMBrick.BorderColor = System.Drawing.Color.DarkGray;
            this.pnlWOMBrick.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlWOMBrick.Controls.Add(this.lblWOMBrickId);
            this.pnlWOMBrick.Controls.Add(this.label2);
            this.pnlWOMBrick.Controls.Add(this.lbl_Res_SC_T4);
            this.pnlWOMBrick.Controls.Add(this.lbl_Res_SC_T6);
            this.pnlWOMBrick.Controls.Add(this.lbl_Res_SC_T2);
            this.pnlWOMBrick.Controls.Add(this.lbl_Res_SC_T5);
            this.pnlWOMBrick.Controls.Add(this.lbl_Res_SC_T1);
            this.pnlWOMBrick.Controls.Add(this.lbl_Res_SC_T3);
            this.pnlWOMBrick.Controls.Add(this.label36);
            this.pnlWOMBrick.Controls.Add(this.label37);
            this.pnlWOMBrick.Controls.Add(this.label38);
            this.pnlWOMBrick.Controls.Add(this.label33);
            this.pnlWOMBrick.Controls.Add(this.label34);
            this.pnlWOMBrick.Controls.Add(this.label35);
            this.pnlWOMBrick.Controls.Add(this.label15);
            this.pnlWOMBrick.Controls.Add(this.label16);
            this.pnlWOMBrick.Controls.Add(this.label17);
            this.pnlWOMBrick.Controls.Add(this.lbl_T2);
            this.pnlWOMBrick.Controls.Add(this.lbl_T6);
            this.pnlWOMBrick.Controls.Add(this.lbl_T4);
            this.pnlWOMBrick.Controls.Add(this.lbl_T5);
            this.pnlWOMBrick.Controls.Add(this.lbl_T3);
            this.pnlWOMBrick.Controls.Add(this.lbl_T1);
            this.pnlWOMBrick.Controls.Add(this.pictureBox4);
            this.pnlWOMBrick.Controls.Add(this.panelWOMHeader);
            this.pnlWOMBrick.Curvature = 6;
            this.pnlWOMBrick.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopLeft_TopRight;
            resources.ApplyResources(this.pnlWOMBrick, "pnlWOMBrick");
            this.pnlWOMBrick.Name = "pnlWOMBrick";
            // 
            // lblWOMBrickId
            // 
            resources.ApplyResources(this.lblWOMBrickId, "lblWOMBrickId");
            this.lblWOMBrickId.Name = "lblWOMBrickId";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lbl_Res_SC_T4
            // 
            resources.ApplyResources(this.lbl_Res_SC_T4, "lbl_Res_SC_T4");
            this.lbl_Res_SC_T4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_T4.Name = "lbl_Res_SC_T4";
            // 
            // lbl_Res_SC_T6
            // 
            resources.ApplyResources(this.lbl_Res_SC_T6, "lbl_Res_SC_T6");
            this.lbl_Res_SC_T6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_T6.Name = "lbl_Res_SC_T6";
            // 
            // lbl_Res_SC_T2
            // 
            resources.ApplyResources(this.lbl_Res_SC_T2, "lbl_Res_SC_T2");
            this.lbl_Res_SC_T2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_T2.Name = "lbl_Res_SC_T2";
            // 
            // lbl_Res_SC_T5
            // 
            resources.ApplyResources(this.lbl_Res_SC_T5, "lbl_Res_SC_T5");
            this.lbl_Res_SC_T5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_T5.Name = "lbl_Res_SC_T5";
            // 
            // lbl_Res_SC_T1
            // 
            resources.ApplyResources(this.lbl_Res_SC_T1, "lbl_Res_SC_T1");
            this.lbl_Res_SC_T1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_T1.Name = "lbl_Res_SC_T1";
            // 
            // lbl_Res_SC_T3
            // 
            resources.ApplyResources(this.lbl_Res_SC_T3, "lbl_Res_SC_T3");
            this.lbl_Res_SC_T3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_T3.Name = "lbl_Res_SC_T3";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Name = "label37";
            // 
            // label38
            // 
            resources.ApplyResources(this.label38, "label38");
            this.label38.ForeColor = System.Drawing.Color.Black;
            this.label38.Name = "label38";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Name = "label34";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Name = "label35";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // lbl_T2
            // 
            resources.ApplyResources(this.lbl_T2, "lbl_T2");
            this.lbl_T2.Name = "lbl_T2";
            // 
            // lbl_T6
            // 
            resources.ApplyResources(this.lbl_T6, "lbl_T6");
            this.lbl_T6.Name = "lbl_T6";
            // 
            // lbl_T4
            // 
            resources.ApplyResources(this.lbl_T4, "lbl_T4");
            this.lbl_T4.Name = "lbl_T4";
            // 
            // lbl_T5
            // 
            resources.ApplyResources(this.lbl_T5, "lbl_T5");
            this.lbl_T5.Name = "lbl_T5";
            // 
            // lbl_T3
            // 
            resources.ApplyResources(this.lbl_T3, "lbl_T3");
            this.lbl_T3.Name = "lbl_T3";
            // 
            // lbl_T1
            // 
            resources.ApplyResources(this.lbl_T1, "lbl_T1");
            this.lbl_T1.Name = "lbl_T1";
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = global::MimeRa.Properties.Resources.IGBT_without_Motor;
            resources.ApplyResources(this.pictureBox4, "pictureBox4");
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.TabStop = false;
            // 
            // panelWOMHeader
            // 
            this.panelWOMHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWOMHeader.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.panelWOMHeader.BorderColor = System.Drawing.Color.DarkGray;
            this.panelWOMHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWOMHeader.Controls.Add(this.lblOptionBoards);
            this.panelWOMHeader.Controls.Add(this.pictureBoxWOMMinimize);
            this.panelWOMHeader.Curvature = 6;
            this.panelWOMHeader.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopLeft_TopRight;
            resources.ApplyResources(this.panelWOMHeader, "panelWOMHeader");
            this.panelWOMHeader.GradientMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.LinearGradientMode.Vertical;
            this.panelWOMHeader.Name = "panelWOMHeader";
            this.panelWOMHeader.Click += new System.EventHandler(this.ToggleCollapseExpandOfWOMBrickPanel);
            // 
            // lblOptionBoards
            // 
            resources.ApplyResources(this.lblOptionBoards, "lblOptionBoards");
            this.lblOptionBoards.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblOptionBoards.Name = "lblOptionBoards";
            this.lblOptionBoards.Click += new System.EventHandler(this.ToggleCollapseExpandOfWOMBrickPanel);
            // 
            // pictureBoxWOMMinimize
            // 
            this.pictureBoxWOMMinimize.Image = global::MimeRa.Properties.Resources.Up_Arrow;
            resources.ApplyResources(this.pictureBoxWOMMinimize, "pictureBoxWOMMinimize");
            this.pictureBoxWOMMinimize.Name = "pictureBoxWOMMinimize";
            this.pictureBoxWOMMinimize.TabStop = false;
            this.pictureBoxWOMMinimize.Click += new System.EventHandler(this.ToggleCollapseExpandOfWOMBrickPanel);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.btnHelp);
            this.pnlHelp.Controls.Add(this.cbFanReport);
            resources.ApplyResources(this.pnlHelp, "pnlHelp");
            this.pnlHelp.Name = "pnlHelp";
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
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.flowLayoutPanel3);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel3
            // 
            resources.ApplyResources(this.flowLayoutPanel3, "flowLayoutPanel3");
            this.flowLayoutPanel3.Controls.Add(this.pnlWMBrickData);
            this.flowLayoutPanel3.Controls.Add(this.pnlWMBrick);
            this.flowLayoutPanel3.Controls.Add(this.panel1);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            // 
            // pnlWMBrickData
            // 
            this.pnlWMBrickData.Controls.Add(this.btnTestWithMotor);
            this.pnlWMBrickData.Controls.Add(this.lbl24V);
            this.pnlWMBrickData.Controls.Add(this.btnWMUnSelect);
            this.pnlWMBrickData.Controls.Add(this.lblIGBTResult);
            this.pnlWMBrickData.Controls.Add(this.label4);
            this.pnlWMBrickData.Controls.Add(this.pbProgressIconMotor);
            this.pnlWMBrickData.Controls.Add(this.btnWMSelect);
            this.pnlWMBrickData.Controls.Add(this.label5);
            this.pnlWMBrickData.Controls.Add(this.pnlWMMainPanel);
            this.pnlWMBrickData.Controls.Add(this.pnlWMconnector);
            this.pnlWMBrickData.Controls.Add(this.pnlWMmotor);
            resources.ApplyResources(this.pnlWMBrickData, "pnlWMBrickData");
            this.pnlWMBrickData.Name = "pnlWMBrickData";
            // 
            // btnTestWithMotor
            // 
            resources.ApplyResources(this.btnTestWithMotor, "btnTestWithMotor");
            this.btnTestWithMotor.Name = "btnTestWithMotor";
            this.btnTestWithMotor.UseVisualStyleBackColor = true;
            this.btnTestWithMotor.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lbl24V
            // 
            resources.ApplyResources(this.lbl24V, "lbl24V");
            this.lbl24V.Name = "lbl24V";
            // 
            // btnWMUnSelect
            // 
            resources.ApplyResources(this.btnWMUnSelect, "btnWMUnSelect");
            this.btnWMUnSelect.Name = "btnWMUnSelect";
            this.btnWMUnSelect.Tag = "UNSELECT";
            this.btnWMUnSelect.UseVisualStyleBackColor = true;
            this.btnWMUnSelect.Click += new System.EventHandler(this.button5_Click);
            // 
            // lblIGBTResult
            // 
            resources.ApplyResources(this.lblIGBTResult, "lblIGBTResult");
            this.lblIGBTResult.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblIGBTResult.Name = "lblIGBTResult";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // pbProgressIconMotor
            // 
            this.pbProgressIconMotor.Image = global::MimeRa.Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIconMotor, "pbProgressIconMotor");
            this.pbProgressIconMotor.Name = "pbProgressIconMotor";
            this.pbProgressIconMotor.TabStop = false;
            // 
            // btnWMSelect
            // 
            resources.ApplyResources(this.btnWMSelect, "btnWMSelect");
            this.btnWMSelect.Name = "btnWMSelect";
            this.btnWMSelect.Tag = "SELECT";
            this.btnWMSelect.UseVisualStyleBackColor = true;
            this.btnWMSelect.Click += new System.EventHandler(this.button5_Click);
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // pnlWMMainPanel
            // 
            this.pnlWMMainPanel.Controls.Add(this.checkBox13);
            this.pnlWMMainPanel.Controls.Add(this.checkBox14);
            this.pnlWMMainPanel.Controls.Add(this.checkBox15);
            this.pnlWMMainPanel.Controls.Add(this.checkBox16);
            this.pnlWMMainPanel.Controls.Add(this.checkBox17);
            this.pnlWMMainPanel.Controls.Add(this.checkBox18);
            this.pnlWMMainPanel.Controls.Add(this.checkBox19);
            this.pnlWMMainPanel.Controls.Add(this.checkBox20);
            this.pnlWMMainPanel.Controls.Add(this.checkBox21);
            this.pnlWMMainPanel.Controls.Add(this.checkBox22);
            this.pnlWMMainPanel.Controls.Add(this.checkBox23);
            this.pnlWMMainPanel.Controls.Add(this.checkBox24);
            this.pnlWMMainPanel.Controls.Add(this.panel19);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl13);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl14);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl15);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl16);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl17);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl18);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl19);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl20);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl21);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl22);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl23);
            this.pnlWMMainPanel.Controls.Add(this.commonBrickControl24);
            this.pnlWMMainPanel.Controls.Add(this.panel20);
            this.pnlWMMainPanel.Controls.Add(this.panel21);
            this.pnlWMMainPanel.Controls.Add(this.panel22);
            this.pnlWMMainPanel.Controls.Add(this.panel23);
            this.pnlWMMainPanel.Controls.Add(this.panel24);
            this.pnlWMMainPanel.Controls.Add(this.panel25);
            this.pnlWMMainPanel.Controls.Add(this.panel26);
            this.pnlWMMainPanel.Controls.Add(this.panel27);
            this.pnlWMMainPanel.Controls.Add(this.panel28);
            this.pnlWMMainPanel.Controls.Add(this.panel29);
            this.pnlWMMainPanel.Controls.Add(this.panel30);
            this.pnlWMMainPanel.Controls.Add(this.panel31);
            resources.ApplyResources(this.pnlWMMainPanel, "pnlWMMainPanel");
            this.pnlWMMainPanel.Name = "pnlWMMainPanel";
            // 
            // checkBox13
            // 
            resources.ApplyResources(this.checkBox13, "checkBox13");
            this.checkBox13.Checked = true;
            this.checkBox13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Tag = "0";
            this.checkBox13.UseVisualStyleBackColor = true;
            this.checkBox13.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox14
            // 
            resources.ApplyResources(this.checkBox14, "checkBox14");
            this.checkBox14.Checked = true;
            this.checkBox14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Tag = "1";
            this.checkBox14.UseVisualStyleBackColor = true;
            this.checkBox14.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox15
            // 
            resources.ApplyResources(this.checkBox15, "checkBox15");
            this.checkBox15.Checked = true;
            this.checkBox15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Tag = "2";
            this.checkBox15.UseVisualStyleBackColor = true;
            this.checkBox15.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox16
            // 
            resources.ApplyResources(this.checkBox16, "checkBox16");
            this.checkBox16.Checked = true;
            this.checkBox16.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Tag = "3";
            this.checkBox16.UseVisualStyleBackColor = true;
            this.checkBox16.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox17
            // 
            resources.ApplyResources(this.checkBox17, "checkBox17");
            this.checkBox17.Checked = true;
            this.checkBox17.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Tag = "4";
            this.checkBox17.UseVisualStyleBackColor = true;
            this.checkBox17.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox18
            // 
            resources.ApplyResources(this.checkBox18, "checkBox18");
            this.checkBox18.Checked = true;
            this.checkBox18.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox18.Name = "checkBox18";
            this.checkBox18.Tag = "5";
            this.checkBox18.UseVisualStyleBackColor = true;
            this.checkBox18.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox19
            // 
            resources.ApplyResources(this.checkBox19, "checkBox19");
            this.checkBox19.Checked = true;
            this.checkBox19.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox19.Name = "checkBox19";
            this.checkBox19.Tag = "6";
            this.checkBox19.UseVisualStyleBackColor = true;
            this.checkBox19.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox20
            // 
            resources.ApplyResources(this.checkBox20, "checkBox20");
            this.checkBox20.Checked = true;
            this.checkBox20.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox20.Name = "checkBox20";
            this.checkBox20.Tag = "7";
            this.checkBox20.UseVisualStyleBackColor = true;
            this.checkBox20.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox21
            // 
            resources.ApplyResources(this.checkBox21, "checkBox21");
            this.checkBox21.Checked = true;
            this.checkBox21.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox21.Name = "checkBox21";
            this.checkBox21.Tag = "8";
            this.checkBox21.UseVisualStyleBackColor = true;
            this.checkBox21.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox22
            // 
            resources.ApplyResources(this.checkBox22, "checkBox22");
            this.checkBox22.Checked = true;
            this.checkBox22.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox22.Name = "checkBox22";
            this.checkBox22.Tag = "9";
            this.checkBox22.UseVisualStyleBackColor = true;
            this.checkBox22.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox23
            // 
            resources.ApplyResources(this.checkBox23, "checkBox23");
            this.checkBox23.Checked = true;
            this.checkBox23.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox23.Name = "checkBox23";
            this.checkBox23.Tag = "10";
            this.checkBox23.UseVisualStyleBackColor = true;
            this.checkBox23.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // checkBox24
            // 
            resources.ApplyResources(this.checkBox24, "checkBox24");
            this.checkBox24.Checked = true;
            this.checkBox24.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox24.Name = "checkBox24";
            this.checkBox24.Tag = "11";
            this.checkBox24.UseVisualStyleBackColor = true;
            this.checkBox24.CheckedChanged += new System.EventHandler(this.checkBox24_CheckedChanged);
            // 
            // panel19
            // 
            this.panel19.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel19, "panel19");
            this.panel19.Name = "panel19";
            // 
            // commonBrickControl13
            // 
            this.commonBrickControl13.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl13.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl13.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl13.Label1Text = "Inverter";
            this.commonBrickControl13.Label2Text = "1";
            this.commonBrickControl13.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl13, "commonBrickControl13");
            this.commonBrickControl13.Name = "commonBrickControl13";
            this.commonBrickControl13.Tag = "INV11";
            // 
            // commonBrickControl14
            // 
            this.commonBrickControl14.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl14.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl14.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl14.Label1Text = "Inverter";
            this.commonBrickControl14.Label2Text = "2";
            this.commonBrickControl14.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl14, "commonBrickControl14");
            this.commonBrickControl14.Name = "commonBrickControl14";
            this.commonBrickControl14.Tag = "INV10";
            // 
            // commonBrickControl15
            // 
            this.commonBrickControl15.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl15.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl15.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl15.Label1Text = "Inverter";
            this.commonBrickControl15.Label2Text = "3";
            this.commonBrickControl15.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl15, "commonBrickControl15");
            this.commonBrickControl15.Name = "commonBrickControl15";
            this.commonBrickControl15.Tag = "INV9";
            // 
            // commonBrickControl16
            // 
            this.commonBrickControl16.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl16.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl16.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl16.Label1Text = "Inverter";
            this.commonBrickControl16.Label2Text = "4";
            this.commonBrickControl16.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl16, "commonBrickControl16");
            this.commonBrickControl16.Name = "commonBrickControl16";
            this.commonBrickControl16.Tag = "INV8";
            // 
            // commonBrickControl17
            // 
            this.commonBrickControl17.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl17.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl17.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl17.Label1Text = "Inverter";
            this.commonBrickControl17.Label2Text = "5";
            this.commonBrickControl17.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl17, "commonBrickControl17");
            this.commonBrickControl17.Name = "commonBrickControl17";
            this.commonBrickControl17.Tag = "INV7";
            // 
            // commonBrickControl18
            // 
            this.commonBrickControl18.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl18.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl18.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl18.Label1Text = "Inverter";
            this.commonBrickControl18.Label2Text = "6";
            this.commonBrickControl18.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl18, "commonBrickControl18");
            this.commonBrickControl18.Name = "commonBrickControl18";
            this.commonBrickControl18.Tag = "INV6";
            // 
            // commonBrickControl19
            // 
            this.commonBrickControl19.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl19.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl19.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl19.Label1Text = "Inverter";
            this.commonBrickControl19.Label2Text = "7";
            this.commonBrickControl19.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl19, "commonBrickControl19");
            this.commonBrickControl19.Name = "commonBrickControl19";
            this.commonBrickControl19.Tag = "INV5";
            // 
            // commonBrickControl20
            // 
            this.commonBrickControl20.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl20.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl20.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl20.Label1Text = "Inverter";
            this.commonBrickControl20.Label2Text = "8";
            this.commonBrickControl20.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl20, "commonBrickControl20");
            this.commonBrickControl20.Name = "commonBrickControl20";
            this.commonBrickControl20.Tag = "INV4";
            // 
            // commonBrickControl21
            // 
            this.commonBrickControl21.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl21.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl21.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl21.Label1Text = "Inverter";
            this.commonBrickControl21.Label2Text = "9";
            this.commonBrickControl21.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl21, "commonBrickControl21");
            this.commonBrickControl21.Name = "commonBrickControl21";
            this.commonBrickControl21.Tag = "INV3";
            // 
            // commonBrickControl22
            // 
            this.commonBrickControl22.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl22.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl22.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl22.Label1Text = "Inverter";
            this.commonBrickControl22.Label2Text = "10";
            this.commonBrickControl22.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl22, "commonBrickControl22");
            this.commonBrickControl22.Name = "commonBrickControl22";
            this.commonBrickControl22.Tag = "INV2";
            // 
            // commonBrickControl23
            // 
            this.commonBrickControl23.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl23.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl23.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl23.Label1Text = "Inverter";
            this.commonBrickControl23.Label2Text = "11";
            this.commonBrickControl23.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl23, "commonBrickControl23");
            this.commonBrickControl23.Name = "commonBrickControl23";
            this.commonBrickControl23.Tag = "INV1";
            // 
            // commonBrickControl24
            // 
            this.commonBrickControl24.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl24.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl24.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl24.Label1Text = "Inverter";
            this.commonBrickControl24.Label2Text = "12";
            this.commonBrickControl24.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl24, "commonBrickControl24");
            this.commonBrickControl24.Name = "commonBrickControl24";
            this.commonBrickControl24.Tag = "INV0";
            // 
            // panel20
            // 
            this.panel20.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel20, "panel20");
            this.panel20.Name = "panel20";
            // 
            // panel21
            // 
            this.panel21.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel21, "panel21");
            this.panel21.Name = "panel21";
            // 
            // panel22
            // 
            this.panel22.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel22, "panel22");
            this.panel22.Name = "panel22";
            // 
            // panel23
            // 
            this.panel23.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel23, "panel23");
            this.panel23.Name = "panel23";
            // 
            // panel24
            // 
            this.panel24.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel24, "panel24");
            this.panel24.Name = "panel24";
            // 
            // panel25
            // 
            this.panel25.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel25, "panel25");
            this.panel25.Name = "panel25";
            // 
            // panel26
            // 
            this.panel26.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel26, "panel26");
            this.panel26.Name = "panel26";
            // 
            // panel27
            // 
            this.panel27.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel27, "panel27");
            this.panel27.Name = "panel27";
            // 
            // panel28
            // 
            this.panel28.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel28, "panel28");
            this.panel28.Name = "panel28";
            // 
            // panel29
            // 
            this.panel29.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel29, "panel29");
            this.panel29.Name = "panel29";
            // 
            // panel30
            // 
            this.panel30.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel30, "panel30");
            this.panel30.Name = "panel30";
            // 
            // panel31
            // 
            this.panel31.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel31, "panel31");
            this.panel31.Name = "panel31";
            // 
            // pnlWMconnector
            // 
            this.pnlWMconnector.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.pnlWMconnector, "pnlWMconnector");
            this.pnlWMconnector.Name = "pnlWMconnector";
            // 
            // pnlWMmotor
            // 
            this.pnlWMmotor.Controls.Add(this.pbMotorWM);
            this.pnlWMmotor.Controls.Add(this.panel34);
            resources.ApplyResources(this.pnlWMmotor, "pnlWMmotor");
            this.pnlWMmotor.Name = "pnlWMmotor";
            // 
            // pbMotorWM
            // 
            this.pbMotorWM.Image = global::MimeRa.Properties.Resources.MotorIGBT;
            resources.ApplyResources(this.pbMotorWM, "pbMotorWM");
            this.pbMotorWM.Name = "pbMotorWM";
            this.pbMotorWM.TabStop = false;
            // 
            // panel34
            // 
            this.panel34.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel34, "panel34");
            this.panel34.Name = "panel34";
            // 
            // pnlWMBrick
            // 
            this.pnlWMBrick.Controls.Add(this.lblWMBrickId);
            this.pnlWMBrick.Controls.Add(this.label6);
            this.pnlWMBrick.Controls.Add(this.panelWMHeader);
            this.pnlWMBrick.Controls.Add(this.lbl_Motor_T1);
            this.pnlWMBrick.Controls.Add(this.lbl_Motor_T3);
            this.pnlWMBrick.Controls.Add(this.lbl_Motor_T5);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_OC_Motor_T2);
            this.pnlWMBrick.Controls.Add(this.lbl_Motor_T4);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_OC_Motor_T4);
            this.pnlWMBrick.Controls.Add(this.lbl_Motor_T6);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_OC_Motor_T6);
            this.pnlWMBrick.Controls.Add(this.lbl_Motor_T2);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_SC_Motor_T2);
            this.pnlWMBrick.Controls.Add(this.label23);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_SC_Motor_T4);
            this.pnlWMBrick.Controls.Add(this.label22);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_SC_Motor_T6);
            this.pnlWMBrick.Controls.Add(this.label21);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_OC_Motor_T5);
            this.pnlWMBrick.Controls.Add(this.label18);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_OC_Motor_T1);
            this.pnlWMBrick.Controls.Add(this.label19);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_OC_Motor_T3);
            this.pnlWMBrick.Controls.Add(this.label24);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_SC_Motor_T5);
            this.pnlWMBrick.Controls.Add(this.label20);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_SC_Motor_T1);
            this.pnlWMBrick.Controls.Add(this.label26);
            this.pnlWMBrick.Controls.Add(this.lbl_Res_SC_Motor_T3);
            this.pnlWMBrick.Controls.Add(this.label25);
            this.pnlWMBrick.Controls.Add(this.label31);
            this.pnlWMBrick.Controls.Add(this.label28);
            this.pnlWMBrick.Controls.Add(this.label32);
            this.pnlWMBrick.Controls.Add(this.label27);
            this.pnlWMBrick.Controls.Add(this.label29);
            this.pnlWMBrick.Controls.Add(this.label30);
            this.pnlWMBrick.Controls.Add(this.pictureBox3);
            resources.ApplyResources(this.pnlWMBrick, "pnlWMBrick");
            this.pnlWMBrick.Name = "pnlWMBrick";
            // 
            // lblWMBrickId
            // 
            resources.ApplyResources(this.lblWMBrickId, "lblWMBrickId");
            this.lblWMBrickId.Name = "lblWMBrickId";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // panelWMHeader
            // 
            this.panelWMHeader.BackColor = System.Drawing.Color.Gainsboro;
            this.panelWMHeader.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.panelWMHeader.BorderColor = System.Drawing.Color.DarkGray;
            this.panelWMHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelWMHeader.Controls.Add(this.label1);
            this.panelWMHeader.Controls.Add(this.pictureBoxWMMinimize);
            this.panelWMHeader.Curvature = 6;
            this.panelWMHeader.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopLeft_TopRight;
            resources.ApplyResources(this.panelWMHeader, "panelWMHeader");
            this.panelWMHeader.GradientMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.LinearGradientMode.Vertical;
            this.panelWMHeader.Name = "panelWMHeader";
            this.panelWMHeader.Click += new System.EventHandler(this.ToggleCollapseExpandOfWMBrickPanel);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.ForestGreen;
            this.label1.Name = "label1";
            this.label1.Click += new System.EventHandler(this.ToggleCollapseExpandOfWMBrickPanel);
            // 
            // pictureBoxWMMinimize
            // 
            this.pictureBoxWMMinimize.Image = global::MimeRa.Properties.Resources.Up_Arrow;
            resources.ApplyResources(this.pictureBoxWMMinimize, "pictureBoxWMMinimize");
            this.pictureBoxWMMinimize.Name = "pictureBoxWMMinimize";
            this.pictureBoxWMMinimize.TabStop = false;
            this.pictureBoxWMMinimize.Click += new System.EventHandler(this.ToggleCollapseExpandOfWMBrickPanel);
            // 
            // lbl_Motor_T1
            // 
            resources.ApplyResources(this.lbl_Motor_T1, "lbl_Motor_T1");
            this.lbl_Motor_T1.Name = "lbl_Motor_T1";
            // 
            // lbl_Motor_T3
            // 
            resources.ApplyResources(this.lbl_Motor_T3, "lbl_Motor_T3");
            this.lbl_Motor_T3.Name = "lbl_Motor_T3";
            // 
            // lbl_Motor_T5
            // 
            resources.ApplyResources(this.lbl_Motor_T5, "lbl_Motor_T5");
            this.lbl_Motor_T5.Name = "lbl_Motor_T5";
            // 
            // lbl_Res_OC_Motor_T2
            // 
            resources.ApplyResources(this.lbl_Res_OC_Motor_T2, "lbl_Res_OC_Motor_T2");
            this.lbl_Res_OC_Motor_T2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_OC_Motor_T2.Name = "lbl_Res_OC_Motor_T2";
            // 
            // lbl_Motor_T4
            // 
            resources.ApplyResources(this.lbl_Motor_T4, "lbl_Motor_T4");
            this.lbl_Motor_T4.Name = "lbl_Motor_T4";
            // 
            // lbl_Res_OC_Motor_T4
            // 
            resources.ApplyResources(this.lbl_Res_OC_Motor_T4, "lbl_Res_OC_Motor_T4");
            this.lbl_Res_OC_Motor_T4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_OC_Motor_T4.Name = "lbl_Res_OC_Motor_T4";
            // 
            // lbl_Motor_T6
            // 
            resources.ApplyResources(this.lbl_Motor_T6, "lbl_Motor_T6");
            this.lbl_Motor_T6.Name = "lbl_Motor_T6";
            // 
            // lbl_Res_OC_Motor_T6
            // 
            resources.ApplyResources(this.lbl_Res_OC_Motor_T6, "lbl_Res_OC_Motor_T6");
            this.lbl_Res_OC_Motor_T6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_OC_Motor_T6.Name = "lbl_Res_OC_Motor_T6";
            // 
            // lbl_Motor_T2
            // 
            resources.ApplyResources(this.lbl_Motor_T2, "lbl_Motor_T2");
            this.lbl_Motor_T2.Name = "lbl_Motor_T2";
            // 
            // lbl_Res_SC_Motor_T2
            // 
            resources.ApplyResources(this.lbl_Res_SC_Motor_T2, "lbl_Res_SC_Motor_T2");
            this.lbl_Res_SC_Motor_T2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_Motor_T2.Name = "lbl_Res_SC_Motor_T2";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.ForeColor = System.Drawing.Color.Black;
            this.label23.Name = "label23";
            // 
            // lbl_Res_SC_Motor_T4
            // 
            resources.ApplyResources(this.lbl_Res_SC_Motor_T4, "lbl_Res_SC_Motor_T4");
            this.lbl_Res_SC_Motor_T4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_Motor_T4.Name = "lbl_Res_SC_Motor_T4";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.ForeColor = System.Drawing.Color.Black;
            this.label22.Name = "label22";
            // 
            // lbl_Res_SC_Motor_T6
            // 
            resources.ApplyResources(this.lbl_Res_SC_Motor_T6, "lbl_Res_SC_Motor_T6");
            this.lbl_Res_SC_Motor_T6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_Motor_T6.Name = "lbl_Res_SC_Motor_T6";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.ForeColor = System.Drawing.Color.Black;
            this.label21.Name = "label21";
            // 
            // lbl_Res_OC_Motor_T5
            // 
            resources.ApplyResources(this.lbl_Res_OC_Motor_T5, "lbl_Res_OC_Motor_T5");
            this.lbl_Res_OC_Motor_T5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_OC_Motor_T5.Name = "lbl_Res_OC_Motor_T5";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.Black;
            this.label18.Name = "label18";
            // 
            // lbl_Res_OC_Motor_T1
            // 
            resources.ApplyResources(this.lbl_Res_OC_Motor_T1, "lbl_Res_OC_Motor_T1");
            this.lbl_Res_OC_Motor_T1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_OC_Motor_T1.Name = "lbl_Res_OC_Motor_T1";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.ForeColor = System.Drawing.Color.Black;
            this.label19.Name = "label19";
            // 
            // lbl_Res_OC_Motor_T3
            // 
            resources.ApplyResources(this.lbl_Res_OC_Motor_T3, "lbl_Res_OC_Motor_T3");
            this.lbl_Res_OC_Motor_T3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_OC_Motor_T3.Name = "lbl_Res_OC_Motor_T3";
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Name = "label24";
            // 
            // lbl_Res_SC_Motor_T5
            // 
            resources.ApplyResources(this.lbl_Res_SC_Motor_T5, "lbl_Res_SC_Motor_T5");
            this.lbl_Res_SC_Motor_T5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_Motor_T5.Name = "lbl_Res_SC_Motor_T5";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Name = "label20";
            // 
            // lbl_Res_SC_Motor_T1
            // 
            resources.ApplyResources(this.lbl_Res_SC_Motor_T1, "lbl_Res_SC_Motor_T1");
            this.lbl_Res_SC_Motor_T1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_Motor_T1.Name = "lbl_Res_SC_Motor_T1";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.ForeColor = System.Drawing.Color.Black;
            this.label26.Name = "label26";
            // 
            // lbl_Res_SC_Motor_T3
            // 
            resources.ApplyResources(this.lbl_Res_SC_Motor_T3, "lbl_Res_SC_Motor_T3");
            this.lbl_Res_SC_Motor_T3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbl_Res_SC_Motor_T3.Name = "lbl_Res_SC_Motor_T3";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Name = "label25";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.ForeColor = System.Drawing.Color.Black;
            this.label31.Name = "label31";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.ForeColor = System.Drawing.Color.Black;
            this.label28.Name = "label28";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.ForeColor = System.Drawing.Color.Black;
            this.label32.Name = "label32";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.ForeColor = System.Drawing.Color.Black;
            this.label27.Name = "label27";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.ForeColor = System.Drawing.Color.Black;
            this.label29.Name = "label29";
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Name = "label30";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = global::MimeRa.Properties.Resources.IGBT__With_Motor_autotest;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.cbwithmotor);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // cbwithmotor
            // 
            resources.ApplyResources(this.cbwithmotor, "cbwithmotor");
            this.cbwithmotor.Name = "cbwithmotor";
            this.cbwithmotor.UseVisualStyleBackColor = true;
            this.cbwithmotor.CheckedChanged += new System.EventHandler(this.cbwithmotor_CheckedChanged);
            // 
            // IGBTWithMotorMCE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.customTabControl1);
            this.Name = "IGBTWithMotorMCE";
            this.PSBackColor.AttributeName = null;
            this.PSBackColor.AttributeType = null;
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = null;
            this.PSVisible.AttributeType = null;
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = null;
            this.PSWidgetIdentifer.AttributeType = null;
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.customTabControl1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.pnlBrickData.ResumeLayout(false);
            this.pnlBrickData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIconWithoutMotor)).EndInit();
            this.pnlMainPanel.ResumeLayout(false);
            this.pnlMainPanel.PerformLayout();
            this.pnlMotorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.pnlWOMBrick.ResumeLayout(false);
            this.pnlWOMBrick.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            this.panelWOMHeader.ResumeLayout(false);
            this.panelWOMHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWOMMinimize)).EndInit();
            this.pnlHelp.ResumeLayout(false);
            this.pnlHelp.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.flowLayoutPanel3.ResumeLayout(false);
            this.pnlWMBrickData.ResumeLayout(false);
            this.pnlWMBrickData.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIconMotor)).EndInit();
            this.pnlWMMainPanel.ResumeLayout(false);
            this.pnlWMMainPanel.PerformLayout();
            this.pnlWMmotor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbMotorWM)).EndInit();
            this.pnlWMBrick.ResumeLayout(false);
            this.pnlWMBrick.PerformLayout();
            this.panelWMHeader.ResumeLayout(false);
            this.panelWMHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWMMinimize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private DeviceView.TabsPanel.CustomTabControl customTabControl1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.PictureBox pbProgressIconMotor;
        private System.Windows.Forms.Label lblIGBTResult;
        private System.Windows.Forms.Label lbl24V;
        private System.Windows.Forms.Button btnTestWithMotor;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label lblIGBTResultWithoutMotor;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox pbProgressIconWithoutMotor;
        private System.Windows.Forms.Button btnTestWithoutMotor;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lbl_Motor_T2;
        private System.Windows.Forms.Label lbl_Motor_T6;
        private System.Windows.Forms.Label lbl_Motor_T4;
        private System.Windows.Forms.Label lbl_Motor_T5;
        private System.Windows.Forms.Label lbl_Motor_T3;
        private System.Windows.Forms.Label lbl_Motor_T1;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lbl_Res_OC_Motor_T2;
        private System.Windows.Forms.Label lbl_Res_OC_Motor_T4;
        private System.Windows.Forms.Label lbl_Res_OC_Motor_T6;
        private System.Windows.Forms.Label lbl_Res_SC_Motor_T2;
        private System.Windows.Forms.Label lbl_Res_SC_Motor_T4;
        private System.Windows.Forms.Label lbl_Res_SC_Motor_T6;
        private System.Windows.Forms.Label lbl_Res_OC_Motor_T5;
        private System.Windows.Forms.Label lbl_Res_OC_Motor_T1;
        private System.Windows.Forms.Label lbl_Res_OC_Motor_T3;
        private System.Windows.Forms.Label lbl_Res_SC_Motor_T5;
        private System.Windows.Forms.Label lbl_Res_SC_Motor_T1;
        private System.Windows.Forms.Label lbl_Res_SC_Motor_T3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox cbFanReport;
        private System.Windows.Forms.CheckBox cbwithmotor;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Panel pnlMainPanel;
        private CommonBrickControl commonBrickControl10;
        private CommonBrickControl commonBrickControl11;
        private CommonBrickControl commonBrickControl12;
        private CommonBrickControl commonBrickControl7;
        private CommonBrickControl commonBrickControl8;
        private CommonBrickControl commonBrickControl9;
        private CommonBrickControl commonBrickControl4;
        private CommonBrickControl commonBrickControl5;
        private CommonBrickControl commonBrickControl6;
        private CommonBrickControl commonBrickControl3;
        private CommonBrickControl commonBrickControl2;
        private CommonBrickControl commonBrickControl1;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Panel pnlConnector;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlMotorPanel;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.Button btnWOMUnselect;
        private System.Windows.Forms.Button btnWOMSelect;
        private System.Windows.Forms.Panel pnlBrickData;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Panel pnlHelp;
        private GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel pnlWOMBrick;
        private GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel panelWOMHeader;
        private System.Windows.Forms.Label lblOptionBoards;
        private System.Windows.Forms.PictureBox pictureBoxWOMMinimize;
        private System.Windows.Forms.Label lbl_Res_SC_T4;
        private System.Windows.Forms.Label lbl_Res_SC_T6;
        private System.Windows.Forms.Label lbl_Res_SC_T2;
        private System.Windows.Forms.Label lbl_Res_SC_T5;
        private System.Windows.Forms.Label lbl_Res_SC_T1;
        private System.Windows.Forms.Label lbl_Res_SC_T3;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbl_T2;
        private System.Windows.Forms.Label lbl_T6;
        private System.Windows.Forms.Label lbl_T4;
        private System.Windows.Forms.Label lbl_T5;
        private System.Windows.Forms.Label lbl_T3;
        private System.Windows.Forms.Label lbl_T1;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.Panel pnlWMBrick;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Panel pnlWMBrickData;
        private System.Windows.Forms.Button btnWMUnSelect;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnWMSelect;
        private System.Windows.Forms.Panel pnlWMMainPanel;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.CheckBox checkBox18;
        private System.Windows.Forms.CheckBox checkBox19;
        private System.Windows.Forms.CheckBox checkBox20;
        private System.Windows.Forms.CheckBox checkBox21;
        private System.Windows.Forms.CheckBox checkBox22;
        private System.Windows.Forms.CheckBox checkBox23;
        private System.Windows.Forms.CheckBox checkBox24;
        private System.Windows.Forms.Panel panel19;
        private CommonBrickControl commonBrickControl13;
        private CommonBrickControl commonBrickControl14;
        private CommonBrickControl commonBrickControl15;
        private CommonBrickControl commonBrickControl16;
        private CommonBrickControl commonBrickControl17;
        private CommonBrickControl commonBrickControl18;
        private CommonBrickControl commonBrickControl19;
        private CommonBrickControl commonBrickControl20;
        private CommonBrickControl commonBrickControl21;
        private CommonBrickControl commonBrickControl22;
        private CommonBrickControl commonBrickControl23;
        private CommonBrickControl commonBrickControl24;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Panel pnlWMconnector;
        private System.Windows.Forms.Panel pnlWMmotor;
        private System.Windows.Forms.PictureBox pbMotorWM;
        private System.Windows.Forms.Panel panel34;
        private GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel panelWMHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBoxWMMinimize;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblWOMBrickId;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblWMBrickId;
        private System.Windows.Forms.Label label6;
    }
}

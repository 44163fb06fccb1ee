namespace MimeRa.Services.AutotestControls
{
    using System.Windows.Forms;
    using MimeRaControls.Services.SketchView;

    /// <summary>
    /// Designer class of ThyristorMCE
    /// </summary>
    public partial class ThyristorMCE
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ThyristorMCE));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pbProgressIcon = new System.Windows.Forms.PictureBox();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblthyristor3 = new System.Windows.Forms.Label();
            this.lblthyristor1 = new System.Windows.Forms.Label();
            this.lbltestResults = new System.Windows.Forms.Label();
            this.lbl5V = new System.Windows.Forms.Label();
            this.lbl13V = new System.Windows.Forms.Label();
            this.lbltest = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblthyristor2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.cbFanReport = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.pnlThyristor = new System.Windows.Forms.Panel();
            this.lblBrickId = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panelWOMHeader = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblOptionBoards = new System.Windows.Forms.Label();
            this.pictureBoxWOMMinimize = new System.Windows.Forms.PictureBox();
            this.pnlBrickData = new System.Windows.Forms.Panel();
            this.btnUnselect = new System.Windows.Forms.Button();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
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
            this.commonBrickControl10 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl11 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl12 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl7 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl8 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl9 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl4 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl5 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl6 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl3 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl2 = new MimeRaControls.Services.SketchView.CommonBrickControl();
            this.commonBrickControl1 = new MimeRaControls.Services.SketchView.CommonBrickControl();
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
            this.panel16 = new System.Windows.Forms.Panel();
            this.pnlConnector = new System.Windows.Forms.Panel();
            this.pnlMotorPanel = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlHelp.SuspendLayout();
            this.pnlThyristor.SuspendLayout();
            this.panelWOMHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWOMMinimize)).BeginInit();
            this.pnlBrickData.SuspendLayout();
            this.pnlMainPanel.SuspendLayout();
            this.pnlMotorPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label6);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.label1);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(221)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // pbProgressIcon
            // 
            this.pbProgressIcon.Image = global::MimeRa.Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIcon, "pbProgressIcon");
            this.pbProgressIcon.Name = "pbProgressIcon";
            this.pbProgressIcon.TabStop = false;
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblthyristor3
            // 
            resources.ApplyResources(this.lblthyristor3, "lblthyristor3");
            this.lblthyristor3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblthyristor3.Name = "lblthyristor3";
            // 
            // lblthyristor1
            // 
            resources.ApplyResources(this.lblthyristor1, "lblthyristor1");
            this.lblthyristor1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblthyristor1.Name = "lblthyristor1";
            // 
            // lbltestResults
            // 
            resources.ApplyResources(this.lbltestResults, "lbltestResults");
            this.lbltestResults.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lbltestResults.Name = "lbltestResults";
            // 
            // lbl5V
            // 
            resources.ApplyResources(this.lbl5V, "lbl5V");
            this.lbl5V.Name = "lbl5V";
            // 
            // lbl13V
            // 
            resources.ApplyResources(this.lbl13V, "lbl13V");
            this.lbl13V.Name = "lbl13V";
            // 
            // lbltest
            // 
            resources.ApplyResources(this.lbltest, "lbltest");
            this.lbltest.Name = "lbltest";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // lblthyristor2
            // 
            resources.ApplyResources(this.lblthyristor2, "lblthyristor2");
            this.lblthyristor2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblthyristor2.Name = "lblthyristor2";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.Thyristor_Diagram;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // cbFanReport
            // 
            resources.ApplyResources(this.cbFanReport, "cbFanReport");
            this.cbFanReport.Name = "cbFanReport";
            this.cbFanReport.UseVisualStyleBackColor = true;
            this.cbFanReport.CheckedChanged += new System.EventHandler(this.cbFanReport_CheckedChanged);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.cbFanReport);
            this.pnlHelp.Controls.Add(this.btnHelp);
            resources.ApplyResources(this.pnlHelp, "pnlHelp");
            this.pnlHelp.Name = "pnlHelp";
            // 
            // pnlThyristor
            // 
            this.pnlThyristor.Controls.Add(this.lblBrickId);
            this.pnlThyristor.Controls.Add(this.label11);
            this.pnlThyristor.Controls.Add(this.panelWOMHeader);
            this.pnlThyristor.Controls.Add(this.lbltest);
            this.pnlThyristor.Controls.Add(this.label10);
            this.pnlThyristor.Controls.Add(this.lbl13V);
            this.pnlThyristor.Controls.Add(this.label7);
            this.pnlThyristor.Controls.Add(this.lbl5V);
            this.pnlThyristor.Controls.Add(this.label9);
            this.pnlThyristor.Controls.Add(this.lbltestResults);
            this.pnlThyristor.Controls.Add(this.label8);
            this.pnlThyristor.Controls.Add(this.lblthyristor1);
            this.pnlThyristor.Controls.Add(this.label5);
            this.pnlThyristor.Controls.Add(this.lblthyristor3);
            this.pnlThyristor.Controls.Add(this.label4);
            this.pnlThyristor.Controls.Add(this.lblthyristor2);
            this.pnlThyristor.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.pnlThyristor, "pnlThyristor");
            this.pnlThyristor.Name = "pnlThyristor";
            // 
            // lblBrickId
            // 
            resources.ApplyResources(this.lblBrickId, "lblBrickId");
            this.lblBrickId.Name = "lblBrickId";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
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
            this.panelWOMHeader.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopLeftAndRightCorners;
            resources.ApplyResources(this.panelWOMHeader, "panelWOMHeader");
            this.panelWOMHeader.GradientMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.LinearGradientMode.Vertical;
            this.panelWOMHeader.Name = "panelWOMHeader";
            this.panelWOMHeader.Click += new System.EventHandler(this.ToggleCollapseExpandOfWMBrickPanel);
            // 
            // lblOptionBoards
            // 
            resources.ApplyResources(this.lblOptionBoards, "lblOptionBoards");
            this.lblOptionBoards.ForeColor = System.Drawing.Color.ForestGreen;
            this.lblOptionBoards.Name = "lblOptionBoards";
            this.lblOptionBoards.Click += new System.EventHandler(this.ToggleCollapseExpandOfWMBrickPanel);
            // 
            // pictureBoxWOMMinimize
            // 
            this.pictureBoxWOMMinimize.Image = global::MimeRa.Properties.Resources.Up_Arrow;
            resources.ApplyResources(this.pictureBoxWOMMinimize, "pictureBoxWOMMinimize");
            this.pictureBoxWOMMinimize.Name = "pictureBoxWOMMinimize";
            this.pictureBoxWOMMinimize.TabStop = false;
            this.pictureBoxWOMMinimize.Click += new System.EventHandler(this.ToggleCollapseExpandOfWMBrickPanel);
            // 
            // pnlBrickData
            // 
            this.pnlBrickData.Controls.Add(this.btnUnselect);
            this.pnlBrickData.Controls.Add(this.label12);
            this.pnlBrickData.Controls.Add(this.btnSelect);
            this.pnlBrickData.Controls.Add(this.pbProgressIcon);
            this.pnlBrickData.Controls.Add(this.pnlMainPanel);
            this.pnlBrickData.Controls.Add(this.panel2);
            this.pnlBrickData.Controls.Add(this.pnlConnector);
            this.pnlBrickData.Controls.Add(this.btnTest);
            this.pnlBrickData.Controls.Add(this.pnlMotorPanel);
            this.pnlBrickData.Controls.Add(this.panel1);
            resources.ApplyResources(this.pnlBrickData, "pnlBrickData");
            this.pnlBrickData.Name = "pnlBrickData";
            // 
            // btnUnselect
            // 
            resources.ApplyResources(this.btnUnselect, "btnUnselect");
            this.btnUnselect.Name = "btnUnselect";
            this.btnUnselect.Tag = "UNSELECT";
            this.btnUnselect.UseVisualStyleBackColor = true;
            this.btnUnselect.Click += new System.EventHandler(this.ButtonClicked);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // btnSelect
            // 
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Tag = "SELECT";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.ButtonClicked);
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
            this.pnlMainPanel.Controls.Add(this.panel16);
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
            this.checkBox12.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox11
            // 
            resources.ApplyResources(this.checkBox11, "checkBox11");
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Tag = "1";
            this.checkBox11.UseVisualStyleBackColor = true;
            this.checkBox11.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox10
            // 
            resources.ApplyResources(this.checkBox10, "checkBox10");
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Tag = "2";
            this.checkBox10.UseVisualStyleBackColor = true;
            this.checkBox10.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox9
            // 
            resources.ApplyResources(this.checkBox9, "checkBox9");
            this.checkBox9.Checked = true;
            this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Tag = "3";
            this.checkBox9.UseVisualStyleBackColor = true;
            this.checkBox9.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox8
            // 
            resources.ApplyResources(this.checkBox8, "checkBox8");
            this.checkBox8.Checked = true;
            this.checkBox8.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Tag = "4";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox7
            // 
            resources.ApplyResources(this.checkBox7, "checkBox7");
            this.checkBox7.Checked = true;
            this.checkBox7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Tag = "5";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox6
            // 
            resources.ApplyResources(this.checkBox6, "checkBox6");
            this.checkBox6.Checked = true;
            this.checkBox6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Tag = "6";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox5
            // 
            resources.ApplyResources(this.checkBox5, "checkBox5");
            this.checkBox5.Checked = true;
            this.checkBox5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Tag = "7";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox4
            // 
            resources.ApplyResources(this.checkBox4, "checkBox4");
            this.checkBox4.Checked = true;
            this.checkBox4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Tag = "8";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox3
            // 
            resources.ApplyResources(this.checkBox3, "checkBox3");
            this.checkBox3.Checked = true;
            this.checkBox3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Tag = "9";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox2
            // 
            resources.ApplyResources(this.checkBox2, "checkBox2");
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Tag = "10";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
            // 
            // checkBox1
            // 
            resources.ApplyResources(this.checkBox1, "checkBox1");
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Tag = "11";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.CbCheckedChanged);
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
            this.commonBrickControl10.Label1Text = "Rectifier";
            this.commonBrickControl10.Label2Text = "1";
            this.commonBrickControl10.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl10, "commonBrickControl10");
            this.commonBrickControl10.Name = "commonBrickControl10";
            this.commonBrickControl10.Tag = "INV11";
            // 
            // commonBrickControl11
            // 
            this.commonBrickControl11.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl11.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl11.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl11.Label1Text = "Rectifier";
            this.commonBrickControl11.Label2Text = "2";
            this.commonBrickControl11.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl11, "commonBrickControl11");
            this.commonBrickControl11.Name = "commonBrickControl11";
            this.commonBrickControl11.Tag = "INV10";
            // 
            // commonBrickControl12
            // 
            this.commonBrickControl12.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl12.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl12.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl12.Label1Text = "Rectifier";
            this.commonBrickControl12.Label2Text = "3";
            this.commonBrickControl12.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl12, "commonBrickControl12");
            this.commonBrickControl12.Name = "commonBrickControl12";
            this.commonBrickControl12.Tag = "INV9";
            // 
            // commonBrickControl7
            // 
            this.commonBrickControl7.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl7.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl7.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl7.Label1Text = "Rectifier";
            this.commonBrickControl7.Label2Text = "4";
            this.commonBrickControl7.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl7, "commonBrickControl7");
            this.commonBrickControl7.Name = "commonBrickControl7";
            this.commonBrickControl7.Tag = "INV8";
            // 
            // commonBrickControl8
            // 
            this.commonBrickControl8.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl8.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl8.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl8.Label1Text = "Rectifier";
            this.commonBrickControl8.Label2Text = "5";
            this.commonBrickControl8.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl8, "commonBrickControl8");
            this.commonBrickControl8.Name = "commonBrickControl8";
            this.commonBrickControl8.Tag = "INV7";
            // 
            // commonBrickControl9
            // 
            this.commonBrickControl9.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl9.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl9.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl9.Label1Text = "Rectifier";
            this.commonBrickControl9.Label2Text = "6";
            this.commonBrickControl9.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl9, "commonBrickControl9");
            this.commonBrickControl9.Name = "commonBrickControl9";
            this.commonBrickControl9.Tag = "INV6";
            // 
            // commonBrickControl4
            // 
            this.commonBrickControl4.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl4.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl4.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl4.Label1Text = "Rectifier";
            this.commonBrickControl4.Label2Text = "7";
            this.commonBrickControl4.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl4, "commonBrickControl4");
            this.commonBrickControl4.Name = "commonBrickControl4";
            this.commonBrickControl4.Tag = "INV5";
            // 
            // commonBrickControl5
            // 
            this.commonBrickControl5.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl5.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl5.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl5.Label1Text = "Rectifier";
            this.commonBrickControl5.Label2Text = "8";
            this.commonBrickControl5.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl5, "commonBrickControl5");
            this.commonBrickControl5.Name = "commonBrickControl5";
            this.commonBrickControl5.Tag = "INV4";
            // 
            // commonBrickControl6
            // 
            this.commonBrickControl6.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl6.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl6.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl6.Label1Text = "Rectifier";
            this.commonBrickControl6.Label2Text = "9";
            this.commonBrickControl6.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl6, "commonBrickControl6");
            this.commonBrickControl6.Name = "commonBrickControl6";
            this.commonBrickControl6.Tag = "INV3";
            // 
            // commonBrickControl3
            // 
            this.commonBrickControl3.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl3.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl3.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl3.Label1Text = "Rectifier";
            this.commonBrickControl3.Label2Text = "10";
            this.commonBrickControl3.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl3, "commonBrickControl3");
            this.commonBrickControl3.Name = "commonBrickControl3";
            this.commonBrickControl3.Tag = "INV2";
            // 
            // commonBrickControl2
            // 
            this.commonBrickControl2.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl2.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl2.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl2.Label1Text = "Rectifier";
            this.commonBrickControl2.Label2Text = "11";
            this.commonBrickControl2.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl2, "commonBrickControl2");
            this.commonBrickControl2.Name = "commonBrickControl2";
            this.commonBrickControl2.Tag = "INV1";
            // 
            // commonBrickControl1
            // 
            this.commonBrickControl1.BackColor = System.Drawing.Color.Transparent;
            this.commonBrickControl1.BorderlColor = System.Drawing.Color.ForestGreen;
            this.commonBrickControl1.ControlColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.commonBrickControl1.Label1Text = "Rectifier";
            this.commonBrickControl1.Label2Text = "12";
            this.commonBrickControl1.Label3Text = "NO Test";
            resources.ApplyResources(this.commonBrickControl1, "commonBrickControl1");
            this.commonBrickControl1.Name = "commonBrickControl1";
            this.commonBrickControl1.Tag = "INV0";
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
            // panel16
            // 
            this.panel16.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel16, "panel16");
            this.panel16.Name = "panel16";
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
            this.pnlMotorPanel.Controls.Add(this.panel18);
            resources.ApplyResources(this.pnlMotorPanel, "pnlMotorPanel");
            this.pnlMotorPanel.Name = "pnlMotorPanel";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MimeRa.Properties.Resources.MotorIGBT;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panel18
            // 
            this.panel18.BackColor = System.Drawing.Color.DimGray;
            resources.ApplyResources(this.panel18, "panel18");
            this.panel18.Name = "panel18";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.pnlBrickData);
            this.flowLayoutPanel1.Controls.Add(this.pnlThyristor);
            this.flowLayoutPanel1.Controls.Add(this.pnlHelp);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ThyristorMCE
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ThyristorMCE";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlHelp.ResumeLayout(false);
            this.pnlHelp.PerformLayout();
            this.pnlThyristor.ResumeLayout(false);
            this.pnlThyristor.PerformLayout();
            this.panelWOMHeader.ResumeLayout(false);
            this.panelWOMHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWOMMinimize)).EndInit();
            this.pnlBrickData.ResumeLayout(false);
            this.pnlBrickData.PerformLayout();
            this.pnlMainPanel.ResumeLayout(false);
            this.pnlMainPanel.PerformLayout();
            this.pnlMotorPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Panel panel1;
        private Label label2;
        private Label label6;
        private Panel panel2;
        private Label label3;
        private Label label1;
        private PictureBox pbProgressIcon;
        private Button btnTest;
        private Label lblthyristor3;
        private Label lblthyristor1;
        private Label lbltestResults;
        private Label lbl5V;
        private Label lbl13V;
        private Label lbltest;
        private Label label4;
        private Label lblthyristor2;
        private PictureBox pictureBox1;
        private Label label5;
        private Label label8;
        private Label label9;
        private Label label7;
        private Label label10;
        private CheckBox cbFanReport;
        private Button btnHelp;
        private Panel pnlHelp;
        private Panel pnlThyristor;
        private Panel pnlBrickData;
        private Button btnUnselect;
        private Label label12;
        private Button btnSelect;
        private Panel pnlMainPanel;
        private CheckBox checkBox12;
        private CheckBox checkBox11;
        private CheckBox checkBox10;
        private CheckBox checkBox9;
        private CheckBox checkBox8;
        private CheckBox checkBox7;
        private CheckBox checkBox6;
        private CheckBox checkBox5;
        private CheckBox checkBox4;
        private CheckBox checkBox3;
        private CheckBox checkBox2;
        private CheckBox checkBox1;
        private Panel panel17;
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
        private Panel panel7;
        private Panel panel15;
        private Panel panel14;
        private Panel panel13;
        private Panel panel12;
        private Panel panel11;
        private Panel panel10;
        private Panel panel9;
        private Panel panel8;
        private Panel panel6;
        private Panel panel5;
        private Panel panel16;
        private Panel pnlConnector;
        private Panel pnlMotorPanel;
        private PictureBox pictureBox2;
        private Panel panel18;
        private FlowLayoutPanel flowLayoutPanel1;
        private GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel panelWOMHeader;
        private Label lblOptionBoards;
        private PictureBox pictureBoxWOMMinimize;
        private Label lblBrickId;
        private Label label11;
    }
}

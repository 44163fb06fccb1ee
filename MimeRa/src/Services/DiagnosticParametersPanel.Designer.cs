namespace MimeRa.Services
{
    partial class DiagnosticParametersPanel
    {
        #region FIELDS

        private System.ComponentModel.IContainer components;

        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Panel panel9;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Panel panel2;

        //Thermal -Sensor
        protected GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel customPanel2;
        protected System.Windows.Forms.Label lblTSW1LL;
        protected System.Windows.Forms.Label lbTSW1;
        protected System.Windows.Forms.Label lblTSV1LL;
        protected System.Windows.Forms.Label lbTSV1;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label lbTSU1;

        //Drive state
        protected GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel customPanel3;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.Panel panel3;

        protected System.Windows.Forms.Panel panel4;

        //Warranty Mgmt
        protected GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel customPanel5;
        protected System.Windows.Forms.Label label28;
        protected System.Windows.Forms.Label label29;
        protected System.Windows.Forms.Label label31;
        protected System.Windows.Forms.Label lbLCAD;
        protected System.Windows.Forms.Label label33;

        //Fan Mgmt
        protected GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel customPanel4;
        protected System.Windows.Forms.Label label24;
        protected System.Windows.Forms.Label label25;
        protected System.Windows.Forms.Label lbFCPT;
        protected System.Windows.Forms.Label label20;
        protected System.Windows.Forms.Label label22;
        protected System.Windows.Forms.Label lbFSPD;
        protected System.Windows.Forms.Panel panel6;
        protected System.Windows.Forms.Label lblTSW1;
        protected System.Windows.Forms.Label lblTSV1;
        protected System.Windows.Forms.Label lblTSU1;
        protected System.Windows.Forms.Label label41;
        protected System.Windows.Forms.DateTimePicker dateTimePicker2;
        protected System.Windows.Forms.DateTimePicker dateTimePickerWarrantyDate;
        protected System.Windows.Forms.Label label18;
        protected System.Windows.Forms.Panel panel7;

        protected System.Windows.Forms.Label label59;
        protected System.Windows.Forms.Label label58;
        protected System.Windows.Forms.Label label57;
        protected System.Windows.Forms.Label label56;
        protected System.Windows.Forms.Label label55;
        protected System.Windows.Forms.Label label54;
        protected System.Windows.Forms.Label label53;
        protected System.Windows.Forms.Label label52;
        protected System.Windows.Forms.Label lblSup1;
        protected System.Windows.Forms.Label label12;
        protected System.Windows.Forms.Label VBUSLbl;
        protected System.Windows.Forms.Label UL2Lbl;
        protected System.Windows.Forms.Label UL3Lbl;
        protected System.Windows.Forms.Label UL1Lbl;
        protected System.Windows.Forms.Label ULNLbl;
        protected System.Windows.Forms.Label SUP5Lbl;
        protected System.Windows.Forms.Label SUP4Lbl;
        protected System.Windows.Forms.Label SUP3Lbl;
        protected System.Windows.Forms.Label SUP2Lbl;
        protected System.Windows.Forms.Label SUP1Lbl;
        protected System.Windows.Forms.Label label65;
        protected System.Windows.Forms.Label label64;
        protected System.Windows.Forms.Label label63;
        protected System.Windows.Forms.Label label62;
        protected System.Windows.Forms.Label label61;
        protected System.Windows.Forms.Label label60;
        protected System.Windows.Forms.Label label51;
        protected System.Windows.Forms.Label label50;
        protected System.Windows.Forms.Label label16;
        protected System.Windows.Forms.Label longlblSUP1;

        protected System.Windows.Forms.Button btnApply;
        protected System.Windows.Forms.Button btnRefreshData;
        protected System.Windows.Forms.Button btnHelp;

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticParametersPanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.btnRefreshData = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.customPanel5 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.btnApply = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerWarrantyDate = new System.Windows.Forms.DateTimePicker();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.lbLCAD = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.customPanel4 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.label41 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbFCPT = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.lbFSPD = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.customPanel3 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.label65 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.label63 = new System.Windows.Forms.Label();
            this.label62 = new System.Windows.Forms.Label();
            this.label61 = new System.Windows.Forms.Label();
            this.label60 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.longlblSUP1 = new System.Windows.Forms.Label();
            this.VBUSLbl = new System.Windows.Forms.Label();
            this.UL2Lbl = new System.Windows.Forms.Label();
            this.UL3Lbl = new System.Windows.Forms.Label();
            this.UL1Lbl = new System.Windows.Forms.Label();
            this.ULNLbl = new System.Windows.Forms.Label();
            this.SUP5Lbl = new System.Windows.Forms.Label();
            this.SUP4Lbl = new System.Windows.Forms.Label();
            this.SUP3Lbl = new System.Windows.Forms.Label();
            this.SUP2Lbl = new System.Windows.Forms.Label();
            this.SUP1Lbl = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.label58 = new System.Windows.Forms.Label();
            this.label57 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.label55 = new System.Windows.Forms.Label();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lblSup1 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.customPanel2 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblTSW1 = new System.Windows.Forms.Label();
            this.lblTSV1 = new System.Windows.Forms.Label();
            this.lblTSU1 = new System.Windows.Forms.Label();
            this.lblTSW1LL = new System.Windows.Forms.Label();
            this.lbTSW1 = new System.Windows.Forms.Label();
            this.lblTSV1LL = new System.Windows.Forms.Label();
            this.lbTSV1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbTSU1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.customPanel5.SuspendLayout();
            this.customPanel4.SuspendLayout();
            this.customPanel3.SuspendLayout();
            this.customPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.btnHelp);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.customPanel5);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.customPanel4);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.customPanel3);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.customPanel2);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel9);
            this.panel1.Name = "panel1";
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Transparent;
            this.panel7.Controls.Add(this.btnRefreshData);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // btnRefreshData
            // 
            resources.ApplyResources(this.btnRefreshData, "btnRefreshData");
            this.btnRefreshData.Name = "btnRefreshData";
            this.btnRefreshData.UseVisualStyleBackColor = true;
            this.btnRefreshData.Click += new System.EventHandler(this.btnRefreshData_Click);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label18.Name = "label18";
            // 
            // customPanel5
            // 
            this.customPanel5.BackColor = System.Drawing.SystemColors.Menu;
            this.customPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel5.Controls.Add(this.btnApply);
            this.customPanel5.Controls.Add(this.dateTimePicker2);
            this.customPanel5.Controls.Add(this.dateTimePickerWarrantyDate);
            this.customPanel5.Controls.Add(this.label28);
            this.customPanel5.Controls.Add(this.label29);
            this.customPanel5.Controls.Add(this.label31);
            this.customPanel5.Controls.Add(this.lbLCAD);
            this.customPanel5.Curvature = 2;
            resources.ApplyResources(this.customPanel5, "customPanel5");
            this.customPanel5.Name = "customPanel5";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.UseVisualStyleBackColor = true;
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // dateTimePicker2
            // 
            resources.ApplyResources(this.dateTimePicker2, "dateTimePicker2");
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePicker2.Name = "dateTimePicker2";
            // 
            // dateTimePickerWarrantyDate
            // 
            resources.ApplyResources(this.dateTimePickerWarrantyDate, "dateTimePickerWarrantyDate");
            this.dateTimePickerWarrantyDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerWarrantyDate.Name = "dateTimePickerWarrantyDate";
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // lbLCAD
            // 
            resources.ApplyResources(this.lbLCAD, "lbLCAD");
            this.lbLCAD.Name = "lbLCAD";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label33.Name = "label33";
            // 
            // customPanel4
            // 
            this.customPanel4.BackColor = System.Drawing.SystemColors.Menu;
            this.customPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel4.Controls.Add(this.label41);
            this.customPanel4.Controls.Add(this.label24);
            this.customPanel4.Controls.Add(this.label25);
            this.customPanel4.Controls.Add(this.lbFCPT);
            this.customPanel4.Controls.Add(this.label20);
            this.customPanel4.Controls.Add(this.label22);
            this.customPanel4.Controls.Add(this.lbFSPD);
            this.customPanel4.Curvature = 2;
            resources.ApplyResources(this.customPanel4, "customPanel4");
            this.customPanel4.Name = "customPanel4";
            // 
            // label41
            // 
            this.label41.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label24
            // 
            this.label24.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // lbFCPT
            // 
            resources.ApplyResources(this.lbFCPT, "lbFCPT");
            this.lbFCPT.Name = "lbFCPT";
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // lbFSPD
            // 
            resources.ApplyResources(this.lbFSPD, "lbFSPD");
            this.lbFSPD.Name = "lbFSPD";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // customPanel3
            // 
            this.customPanel3.BackColor = System.Drawing.SystemColors.Menu;
            this.customPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel3.Controls.Add(this.label65);
            this.customPanel3.Controls.Add(this.label64);
            this.customPanel3.Controls.Add(this.label63);
            this.customPanel3.Controls.Add(this.label62);
            this.customPanel3.Controls.Add(this.label61);
            this.customPanel3.Controls.Add(this.label60);
            this.customPanel3.Controls.Add(this.label51);
            this.customPanel3.Controls.Add(this.label50);
            this.customPanel3.Controls.Add(this.label16);
            this.customPanel3.Controls.Add(this.longlblSUP1);
            this.customPanel3.Controls.Add(this.VBUSLbl);
            this.customPanel3.Controls.Add(this.UL2Lbl);
            this.customPanel3.Controls.Add(this.UL3Lbl);
            this.customPanel3.Controls.Add(this.UL1Lbl);
            this.customPanel3.Controls.Add(this.ULNLbl);
            this.customPanel3.Controls.Add(this.SUP5Lbl);
            this.customPanel3.Controls.Add(this.SUP4Lbl);
            this.customPanel3.Controls.Add(this.SUP3Lbl);
            this.customPanel3.Controls.Add(this.SUP2Lbl);
            this.customPanel3.Controls.Add(this.SUP1Lbl);
            this.customPanel3.Controls.Add(this.label12);
            this.customPanel3.Controls.Add(this.label59);
            this.customPanel3.Controls.Add(this.label58);
            this.customPanel3.Controls.Add(this.label57);
            this.customPanel3.Controls.Add(this.label56);
            this.customPanel3.Controls.Add(this.label55);
            this.customPanel3.Controls.Add(this.label54);
            this.customPanel3.Controls.Add(this.label53);
            this.customPanel3.Controls.Add(this.label52);
            this.customPanel3.Controls.Add(this.lblSup1);
            this.customPanel3.Curvature = 2;
            resources.ApplyResources(this.customPanel3, "customPanel3");
            this.customPanel3.Name = "customPanel3";
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            this.label65.AutoEllipsis = true;
            this.label65.Name = "label65";
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            this.label64.AutoEllipsis = true;
            this.label64.Name = "label64";
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            this.label63.AutoEllipsis = true;
            this.label63.Name = "label63";
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            this.label62.AutoEllipsis = true;
            this.label62.Name = "label62";
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            this.label61.AutoEllipsis = true;
            this.label61.Name = "label61";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.AutoEllipsis = true;
            this.label60.Name = "label60";
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            this.label51.AutoEllipsis = true;
            this.label51.Name = "label51";
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.AutoEllipsis = true;
            this.label50.Name = "label50";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.AutoEllipsis = true;
            this.label16.Name = "label16";
            // 
            // longlblSUP1
            // 
            resources.ApplyResources(this.longlblSUP1, "longlblSUP1");
            this.longlblSUP1.AutoEllipsis = true;
            this.longlblSUP1.Name = "longlblSUP1";
            // 
            // VBUSLbl
            // 
            this.VBUSLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.VBUSLbl, "VBUSLbl");
            this.VBUSLbl.Name = "VBUSLbl";
            // 
            // UL2Lbl
            // 
            this.UL2Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.UL2Lbl, "UL2Lbl");
            this.UL2Lbl.Name = "UL2Lbl";
            // 
            // UL3Lbl
            // 
            this.UL3Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.UL3Lbl, "UL3Lbl");
            this.UL3Lbl.Name = "UL3Lbl";
            // 
            // UL1Lbl
            // 
            this.UL1Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.UL1Lbl, "UL1Lbl");
            this.UL1Lbl.Name = "UL1Lbl";
            // 
            // ULNLbl
            // 
            this.ULNLbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.ULNLbl, "ULNLbl");
            this.ULNLbl.Name = "ULNLbl";
            // 
            // SUP5Lbl
            // 
            this.SUP5Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.SUP5Lbl, "SUP5Lbl");
            this.SUP5Lbl.Name = "SUP5Lbl";
            // 
            // SUP4Lbl
            // 
            this.SUP4Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.SUP4Lbl, "SUP4Lbl");
            this.SUP4Lbl.Name = "SUP4Lbl";
            // 
            // SUP3Lbl
            // 
            this.SUP3Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.SUP3Lbl, "SUP3Lbl");
            this.SUP3Lbl.Name = "SUP3Lbl";
            // 
            // SUP2Lbl
            // 
            this.SUP2Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.SUP2Lbl, "SUP2Lbl");
            this.SUP2Lbl.Name = "SUP2Lbl";
            // 
            // SUP1Lbl
            // 
            this.SUP1Lbl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.SUP1Lbl, "SUP1Lbl");
            this.SUP1Lbl.Name = "SUP1Lbl";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label59
            // 
            resources.ApplyResources(this.label59, "label59");
            this.label59.Name = "label59";
            // 
            // label58
            // 
            resources.ApplyResources(this.label58, "label58");
            this.label58.Name = "label58";
            // 
            // label57
            // 
            resources.ApplyResources(this.label57, "label57");
            this.label57.Name = "label57";
            // 
            // label56
            // 
            resources.ApplyResources(this.label56, "label56");
            this.label56.Name = "label56";
            // 
            // label55
            // 
            resources.ApplyResources(this.label55, "label55");
            this.label55.Name = "label55";
            // 
            // label54
            // 
            resources.ApplyResources(this.label54, "label54");
            this.label54.Name = "label54";
            // 
            // label53
            // 
            resources.ApplyResources(this.label53, "label53");
            this.label53.Name = "label53";
            // 
            // label52
            // 
            resources.ApplyResources(this.label52, "label52");
            this.label52.Name = "label52";
            // 
            // lblSup1
            // 
            resources.ApplyResources(this.lblSup1, "lblSup1");
            this.lblSup1.Name = "lblSup1";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label7.Name = "label7";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // customPanel2
            // 
            this.customPanel2.BackColor = System.Drawing.SystemColors.Menu;
            this.customPanel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel2.Controls.Add(this.lblTSW1);
            this.customPanel2.Controls.Add(this.lblTSV1);
            this.customPanel2.Controls.Add(this.lblTSU1);
            this.customPanel2.Controls.Add(this.lblTSW1LL);
            this.customPanel2.Controls.Add(this.lbTSW1);
            this.customPanel2.Controls.Add(this.lblTSV1LL);
            this.customPanel2.Controls.Add(this.lbTSV1);
            this.customPanel2.Controls.Add(this.label5);
            this.customPanel2.Controls.Add(this.lbTSU1);
            this.customPanel2.Curvature = 2;
            resources.ApplyResources(this.customPanel2, "customPanel2");
            this.customPanel2.Name = "customPanel2";
            // 
            // lblTSW1
            // 
            this.lblTSW1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblTSW1, "lblTSW1");
            this.lblTSW1.Name = "lblTSW1";
            // 
            // lblTSV1
            // 
            this.lblTSV1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblTSV1, "lblTSV1");
            this.lblTSV1.Name = "lblTSV1";
            // 
            // lblTSU1
            // 
            this.lblTSU1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblTSU1, "lblTSU1");
            this.lblTSU1.Name = "lblTSU1";
            // 
            // lblTSW1LL
            // 
            resources.ApplyResources(this.lblTSW1LL, "lblTSW1LL");
            this.lblTSW1LL.AutoEllipsis = true;
            this.lblTSW1LL.Name = "lblTSW1LL";
            // 
            // lbTSW1
            // 
            resources.ApplyResources(this.lbTSW1, "lbTSW1");
            this.lbTSW1.Name = "lbTSW1";
            // 
            // lblTSV1LL
            // 
            resources.ApplyResources(this.lblTSV1LL, "lblTSV1LL");
            this.lblTSV1LL.AutoEllipsis = true;
            this.lblTSV1LL.Name = "lblTSV1LL";
            // 
            // lbTSV1
            // 
            resources.ApplyResources(this.lbTSV1, "lbTSV1");
            this.lbTSV1.Name = "lbTSV1";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.AutoEllipsis = true;
            this.label5.Name = "label5";
            // 
            // lbTSU1
            // 
            resources.ApplyResources(this.lbTSU1, "lbTSU1");
            this.lbTSU1.Name = "lbTSU1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Name = "label1";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // DiagnosticParametersPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.Name = "DiagnosticParametersPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.ToProperty;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.ToProperty;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.ToProperty;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.customPanel5.ResumeLayout(false);
            this.customPanel5.PerformLayout();
            this.customPanel4.ResumeLayout(false);
            this.customPanel4.PerformLayout();
            this.customPanel3.ResumeLayout(false);
            this.customPanel3.PerformLayout();
            this.customPanel2.ResumeLayout(false);
            this.customPanel2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

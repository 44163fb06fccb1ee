namespace MimeRa.Services
{
    partial class DiagnosticParameterPanelExtended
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
            if (disposing && (components != null))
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiagnosticParameterPanelExtended));
            this.customPanel6 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblMotorFrequency = new System.Windows.Forms.Label();
            this.lblMotorSpeed = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lblMotorSpeedLbl = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lblMotorVoltage = new System.Windows.Forms.Label();
            this.lblMotorCurrent = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.customPanel1 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblDP0 = new System.Windows.Forms.Label();
            this.lblHMIS = new System.Windows.Forms.Label();
            this.lblDP0Text = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.customPanel2.SuspendLayout();
            this.customPanel3.SuspendLayout();
            this.customPanel5.SuspendLayout();
            this.customPanel4.SuspendLayout();
            this.panel7.SuspendLayout();
            this.customPanel6.SuspendLayout();
            this.customPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.customPanel6);
            this.panel1.Controls.Add(this.customPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.SetChildIndex(this.panel9, 0);
            this.panel1.Controls.SetChildIndex(this.label1, 0);
            this.panel1.Controls.SetChildIndex(this.panel2, 0);
            this.panel1.Controls.SetChildIndex(this.label2, 0);
            this.panel1.Controls.SetChildIndex(this.customPanel2, 0);
            this.panel1.Controls.SetChildIndex(this.panel3, 0);
            this.panel1.Controls.SetChildIndex(this.label7, 0);
            this.panel1.Controls.SetChildIndex(this.customPanel3, 0);
            this.panel1.Controls.SetChildIndex(this.panel6, 0);
            this.panel1.Controls.SetChildIndex(this.label33, 0);
            this.panel1.Controls.SetChildIndex(this.customPanel5, 0);
            this.panel1.Controls.SetChildIndex(this.panel7, 0);
            this.panel1.Controls.SetChildIndex(this.btnHelp, 0);
            this.panel1.Controls.SetChildIndex(this.panel4, 0);
            this.panel1.Controls.SetChildIndex(this.customPanel4, 0);
            this.panel1.Controls.SetChildIndex(this.label18, 0);
            this.panel1.Controls.SetChildIndex(this.customPanel1, 0);
            this.panel1.Controls.SetChildIndex(this.customPanel6, 0);
            this.panel1.Controls.SetChildIndex(this.splitContainer1, 0);
            this.panel1.Controls.SetChildIndex(this.panel5, 0);
            this.panel1.Controls.SetChildIndex(this.label3, 0);
            this.panel1.Controls.SetChildIndex(this.panel8, 0);
            this.panel1.Controls.SetChildIndex(this.label4, 0);
            // 
            // panel9
            // 
            resources.ApplyResources(this.panel9, "panel9");
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            // 
            // customPanel2
            // 
            resources.ApplyResources(this.customPanel2, "customPanel2");
            // 
            // customPanel3
            // 
            resources.ApplyResources(this.customPanel3, "customPanel3");
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            // 
            // customPanel5
            // 
            resources.ApplyResources(this.customPanel5, "customPanel5");
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            // 
            // customPanel4
            // 
            resources.ApplyResources(this.customPanel4, "customPanel4");
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            // 
            // VBUSLbl
            // 
            resources.ApplyResources(this.VBUSLbl, "VBUSLbl");
            // 
            // UL2Lbl
            // 
            resources.ApplyResources(this.UL2Lbl, "UL2Lbl");
            // 
            // UL3Lbl
            // 
            resources.ApplyResources(this.UL3Lbl, "UL3Lbl");
            // 
            // UL1Lbl
            // 
            resources.ApplyResources(this.UL1Lbl, "UL1Lbl");
            // 
            // ULNLbl
            // 
            resources.ApplyResources(this.ULNLbl, "ULNLbl");
            // 
            // SUP5Lbl
            // 
            resources.ApplyResources(this.SUP5Lbl, "SUP5Lbl");
            // 
            // SUP4Lbl
            // 
            resources.ApplyResources(this.SUP4Lbl, "SUP4Lbl");
            // 
            // SUP3Lbl
            // 
            resources.ApplyResources(this.SUP3Lbl, "SUP3Lbl");
            // 
            // SUP2Lbl
            // 
            resources.ApplyResources(this.SUP2Lbl, "SUP2Lbl");
            // 
            // SUP1Lbl
            // 
            resources.ApplyResources(this.SUP1Lbl, "SUP1Lbl");
            // 
            // label65
            // 
            resources.ApplyResources(this.label65, "label65");
            // 
            // label64
            // 
            resources.ApplyResources(this.label64, "label64");
            // 
            // label63
            // 
            resources.ApplyResources(this.label63, "label63");
            // 
            // label62
            // 
            resources.ApplyResources(this.label62, "label62");
            // 
            // label61
            // 
            resources.ApplyResources(this.label61, "label61");
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            // 
            // label51
            // 
            resources.ApplyResources(this.label51, "label51");
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            // 
            // longlblSUP1
            // 
            resources.ApplyResources(this.longlblSUP1, "longlblSUP1");
            // 
            // btnRefreshData
            // 
            resources.ApplyResources(this.btnRefreshData, "btnRefreshData");
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            // 
            // customPanel6
            // 
            this.customPanel6.BackColor = System.Drawing.SystemColors.Menu;
            this.customPanel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel6.Controls.Add(this.lblMotorFrequency);
            this.customPanel6.Controls.Add(this.lblMotorSpeed);
            this.customPanel6.Controls.Add(this.label21);
            this.customPanel6.Controls.Add(this.label23);
            this.customPanel6.Controls.Add(this.lblMotorSpeedLbl);
            this.customPanel6.Controls.Add(this.label27);
            this.customPanel6.Controls.Add(this.lblMotorVoltage);
            this.customPanel6.Controls.Add(this.lblMotorCurrent);
            this.customPanel6.Controls.Add(this.label9);
            this.customPanel6.Controls.Add(this.label15);
            this.customPanel6.Controls.Add(this.label17);
            this.customPanel6.Controls.Add(this.label19);
            this.customPanel6.Curvature = 2;
            resources.ApplyResources(this.customPanel6, "customPanel6");
            this.customPanel6.Name = "customPanel6";
            // 
            // lblMotorFrequency
            // 
            this.lblMotorFrequency.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblMotorFrequency, "lblMotorFrequency");
            this.lblMotorFrequency.Name = "lblMotorFrequency";
            // 
            // lblMotorSpeed
            // 
            this.lblMotorSpeed.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblMotorSpeed, "lblMotorSpeed");
            this.lblMotorSpeed.Name = "lblMotorSpeed";
            // 
            // label21
            // 
            this.label21.AutoEllipsis = true;
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // lblMotorSpeedLbl
            // 
            this.lblMotorSpeedLbl.AutoEllipsis = true;
            resources.ApplyResources(this.lblMotorSpeedLbl, "lblMotorSpeedLbl");
            this.lblMotorSpeedLbl.Name = "lblMotorSpeedLbl";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // lblMotorVoltage
            // 
            this.lblMotorVoltage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblMotorVoltage, "lblMotorVoltage");
            this.lblMotorVoltage.Name = "lblMotorVoltage";
            // 
            // lblMotorCurrent
            // 
            this.lblMotorCurrent.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblMotorCurrent, "lblMotorCurrent");
            this.lblMotorCurrent.Name = "lblMotorCurrent";
            // 
            // label9
            // 
            this.label9.AutoEllipsis = true;
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label17
            // 
            this.label17.AutoEllipsis = true;
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // customPanel1
            // 
            this.customPanel1.BackColor = System.Drawing.SystemColors.Menu;
            this.customPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.customPanel1.Controls.Add(this.lblDP0);
            this.customPanel1.Controls.Add(this.lblHMIS);
            this.customPanel1.Controls.Add(this.lblDP0Text);
            this.customPanel1.Controls.Add(this.label11);
            this.customPanel1.Controls.Add(this.label13);
            this.customPanel1.Controls.Add(this.label14);
            this.customPanel1.Curvature = 2;
            resources.ApplyResources(this.customPanel1, "customPanel1");
            this.customPanel1.Name = "customPanel1";
            // 
            // lblDP0
            // 
            this.lblDP0.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblDP0, "lblDP0");
            this.lblDP0.Name = "lblDP0";
            // 
            // lblHMIS
            // 
            this.lblHMIS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.lblHMIS, "lblHMIS");
            this.lblHMIS.Name = "lblHMIS";
            // 
            // lblDP0Text
            // 
            this.lblDP0Text.AutoEllipsis = true;
            resources.ApplyResources(this.lblDP0Text, "lblDP0Text");
            this.lblDP0Text.Name = "lblDP0Text";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label4.Name = "label4";
            // 
            // panel8
            // 
            this.panel8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            resources.ApplyResources(this.panel8, "panel8");
            this.panel8.Name = "panel8";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label3.Name = "label3";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // DiagnosticParameterPanelExtended
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "DiagnosticParameterPanelExtended";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            resources.ApplyResources(this, "$this");
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.customPanel2.ResumeLayout(false);
            this.customPanel2.PerformLayout();
            this.customPanel3.ResumeLayout(false);
            this.customPanel3.PerformLayout();
            this.customPanel5.ResumeLayout(false);
            this.customPanel5.PerformLayout();
            this.customPanel4.ResumeLayout(false);
            this.customPanel4.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.customPanel6.ResumeLayout(false);
            this.customPanel6.PerformLayout();
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel customPanel6;
        protected System.Windows.Forms.Label lblMotorFrequency;
        protected System.Windows.Forms.Label lblMotorSpeed;
        protected System.Windows.Forms.Label label21;
        protected System.Windows.Forms.Label label23;
        protected System.Windows.Forms.Label lblMotorSpeedLbl;
        protected System.Windows.Forms.Label label27;
        protected System.Windows.Forms.Label lblMotorVoltage;
        protected System.Windows.Forms.Label lblMotorCurrent;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.Label label15;
        protected System.Windows.Forms.Label label17;
        protected System.Windows.Forms.Label label19;
        protected GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel customPanel1;
        protected System.Windows.Forms.Label lblDP0;
        protected System.Windows.Forms.Label lblHMIS;
        protected System.Windows.Forms.Label lblDP0Text;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.Label label13;
        protected System.Windows.Forms.Label label14;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.Panel panel8;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Panel panel5;
    }
}

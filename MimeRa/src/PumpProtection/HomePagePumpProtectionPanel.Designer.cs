namespace MimeRa.PumpProtection
{
    partial class HomePagePumpProtectionPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HomePagePumpProtectionPanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHydraulicProtection = new System.Windows.Forms.Label();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.actionAreaPanel = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnHome = new System.Windows.Forms.Button();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnReset = new System.Windows.Forms.Button();
            this.lblProtectionActivated = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.pbCyclicStart = new System.Windows.Forms.PictureBox();
            this.pbThermal = new System.Windows.Forms.PictureBox();
            this.pbAntiJam = new System.Windows.Forms.PictureBox();
            this.pbHighFlow = new System.Windows.Forms.PictureBox();
            this.pbOutletHigh = new System.Windows.Forms.PictureBox();
            this.pbNoFlow = new System.Windows.Forms.PictureBox();
            this.pbInletPressure = new System.Windows.Forms.PictureBox();
            this.pbDryRun = new System.Windows.Forms.PictureBox();
            this.btnAntiJam = new System.Windows.Forms.Button();
            this.btnOutletHighLow = new System.Windows.Forms.Button();
            this.btnNoFlow = new System.Windows.Forms.Button();
            this.btnInletPressure = new System.Windows.Forms.Button();
            this.btnDryRunning = new System.Windows.Forms.Button();
            this.btnCyclicStart = new System.Windows.Forms.Button();
            this.btnThermalProtection = new System.Windows.Forms.Button();
            this.btnHighFlow = new System.Windows.Forms.Button();
            this.lblThermalProtection = new System.Windows.Forms.Label();
            this.lblCyclicStart = new System.Windows.Forms.Label();
            this.lblDryRunning = new System.Windows.Forms.Label();
            this.lblInletPressure = new System.Windows.Forms.Label();
            this.lblNoFlow = new System.Windows.Forms.Label();
            this.lblHighFlow = new System.Windows.Forms.Label();
            this.lblOutletFlowProtection = new System.Windows.Forms.Label();
            this.lblAntiJam = new System.Windows.Forms.Label();
            this.pnlMainContainer = new System.Windows.Forms.Panel();
            this.labelAntiJam = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.actionAreaPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCyclicStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThermal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAntiJam)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHighFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOutletHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoFlow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInletPressure)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDryRun)).BeginInit();
            this.pnlMainContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblHydraulicProtection);
            this.panel1.Controls.Add(this.shapeContainer1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblHydraulicProtection
            // 
            resources.ApplyResources(this.lblHydraulicProtection, "lblHydraulicProtection");
            this.lblHydraulicProtection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblHydraulicProtection.Name = "lblHydraulicProtection";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.TabStop = false;
            // 
            // lineShape1
            // 
            resources.ApplyResources(this.lineShape1, "lineShape1");
            this.lineShape1.Name = "lineShape1";
            // 
            // actionAreaPanel
            // 
            this.actionAreaPanel.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.actionAreaPanel, "actionAreaPanel");
            this.actionAreaPanel.Name = "actionAreaPanel";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnHome);
            this.groupBox1.Controls.Add(this.btnActivate);
            this.groupBox1.Controls.Add(this.btnReset);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // btnHome
            // 
            this.btnHome.Image = global::MimeRa.Properties.Resources.Home_Icon;
            resources.ApplyResources(this.btnHome, "btnHome");
            this.btnHome.Name = "btnHome";
            this.btnHome.UseVisualStyleBackColor = true;
            this.btnHome.Click += new System.EventHandler(this.ActionButton_Click);
            // 
            // btnActivate
            // 
            this.btnActivate.BackgroundImage = global::MimeRa.Properties.Resources.ButtonShade;
            this.btnActivate.Image = global::MimeRa.Properties.Resources.Accept;
            resources.ApplyResources(this.btnActivate, "btnActivate");
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new System.EventHandler(this.ActionButton_Click);
            // 
            // btnReset
            // 
            this.btnReset.Image = global::MimeRa.Properties.Resources.Reset;
            resources.ApplyResources(this.btnReset, "btnReset");
            this.btnReset.Name = "btnReset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.ActionButton_Click);
            // 
            // lblProtectionActivated
            // 
            resources.ApplyResources(this.lblProtectionActivated, "lblProtectionActivated");
            this.lblProtectionActivated.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.lblProtectionActivated.Name = "lblProtectionActivated";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MimeRa.Properties.Resources.ShieldIcon;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // pbCyclicStart
            // 
            this.pbCyclicStart.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbCyclicStart, "pbCyclicStart");
            this.pbCyclicStart.Name = "pbCyclicStart";
            this.pbCyclicStart.TabStop = false;
            // 
            // pbThermal
            // 
            this.pbThermal.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbThermal, "pbThermal");
            this.pbThermal.Name = "pbThermal";
            this.pbThermal.TabStop = false;
            // 
            // pbAntiJam
            // 
            this.pbAntiJam.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbAntiJam, "pbAntiJam");
            this.pbAntiJam.Name = "pbAntiJam";
            this.pbAntiJam.TabStop = false;
            // 
            // pbHighFlow
            // 
            this.pbHighFlow.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbHighFlow, "pbHighFlow");
            this.pbHighFlow.Name = "pbHighFlow";
            this.pbHighFlow.TabStop = false;
            // 
            // pbOutletHigh
            // 
            this.pbOutletHigh.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbOutletHigh, "pbOutletHigh");
            this.pbOutletHigh.Name = "pbOutletHigh";
            this.pbOutletHigh.TabStop = false;
            // 
            // pbNoFlow
            // 
            this.pbNoFlow.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbNoFlow, "pbNoFlow");
            this.pbNoFlow.Name = "pbNoFlow";
            this.pbNoFlow.TabStop = false;
            // 
            // pbInletPressure
            // 
            this.pbInletPressure.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbInletPressure, "pbInletPressure");
            this.pbInletPressure.Name = "pbInletPressure";
            this.pbInletPressure.TabStop = false;
            // 
            // pbDryRun
            // 
            this.pbDryRun.Image = global::MimeRa.Properties.Resources.Shield_NotActive;
            resources.ApplyResources(this.pbDryRun, "pbDryRun");
            this.pbDryRun.Name = "pbDryRun";
            this.pbDryRun.TabStop = false;
            // 
            // btnAntiJam
            // 
            this.btnAntiJam.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnAntiJam, "btnAntiJam");
            this.btnAntiJam.Name = "btnAntiJam";
            this.btnAntiJam.Tag = "JETC";
            this.btnAntiJam.UseVisualStyleBackColor = true;
            this.btnAntiJam.Click += new System.EventHandler(this.btnAntiJam_Click);
            // 
            // btnOutletHighLow
            // 
            this.btnOutletHighLow.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnOutletHighLow, "btnOutletHighLow");
            this.btnOutletHighLow.Name = "btnOutletHighLow";
            this.btnOutletHighLow.Tag = "OPPM";
            this.btnOutletHighLow.UseVisualStyleBackColor = true;
            this.btnOutletHighLow.Click += new System.EventHandler(this.btnOutletHighLow_Click);
            // 
            // btnNoFlow
            // 
            this.btnNoFlow.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnNoFlow, "btnNoFlow");
            this.btnNoFlow.Name = "btnNoFlow";
            this.btnNoFlow.Tag = "PLFM";
            this.btnNoFlow.UseVisualStyleBackColor = true;
            this.btnNoFlow.Click += new System.EventHandler(this.btnNoFlow_Click);
            // 
            // btnInletPressure
            // 
            this.btnInletPressure.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnInletPressure, "btnInletPressure");
            this.btnInletPressure.Name = "btnInletPressure";
            this.btnInletPressure.Tag = "IPPM";
            this.btnInletPressure.UseVisualStyleBackColor = true;
            this.btnInletPressure.Click += new System.EventHandler(this.btnInletPressure_Click);
            // 
            // btnDryRunning
            // 
            this.btnDryRunning.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnDryRunning, "btnDryRunning");
            this.btnDryRunning.Name = "btnDryRunning";
            this.btnDryRunning.Tag = "DRYM";
            this.btnDryRunning.UseVisualStyleBackColor = true;
            this.btnDryRunning.Click += new System.EventHandler(this.btnDryRunning_Click);
            // 
            // btnCyclicStart
            // 
            this.btnCyclicStart.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnCyclicStart, "btnCyclicStart");
            this.btnCyclicStart.Name = "btnCyclicStart";
            this.btnCyclicStart.Tag = "PCPM";
            this.btnCyclicStart.UseVisualStyleBackColor = true;
            this.btnCyclicStart.Click += new System.EventHandler(this.btnCyclicStart_Click);
            // 
            // btnThermalProtection
            // 
            this.btnThermalProtection.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnThermalProtection, "btnThermalProtection");
            this.btnThermalProtection.Name = "btnThermalProtection";
            this.btnThermalProtection.Tag = "THT";
            this.btnThermalProtection.UseVisualStyleBackColor = true;
            this.btnThermalProtection.Click += new System.EventHandler(this.btnThermalProtection_Click);
            // 
            // btnHighFlow
            // 
            this.btnHighFlow.BackgroundImage = global::MimeRa.Properties.Resources.Settings;
            resources.ApplyResources(this.btnHighFlow, "btnHighFlow");
            this.btnHighFlow.Name = "btnHighFlow";
            this.btnHighFlow.Tag = "HFPM";
            this.btnHighFlow.UseVisualStyleBackColor = true;
            this.btnHighFlow.Click += new System.EventHandler(this.btnHighFlow_Click);
            // 
            // lblThermalProtection
            // 
            resources.ApplyResources(this.lblThermalProtection, "lblThermalProtection");
            this.lblThermalProtection.ForeColor = System.Drawing.Color.Black;
            this.lblThermalProtection.Name = "lblThermalProtection";
            // 
            // lblCyclicStart
            // 
            resources.ApplyResources(this.lblCyclicStart, "lblCyclicStart");
            this.lblCyclicStart.ForeColor = System.Drawing.Color.Black;
            this.lblCyclicStart.Name = "lblCyclicStart";
            // 
            // lblDryRunning
            // 
            resources.ApplyResources(this.lblDryRunning, "lblDryRunning");
            this.lblDryRunning.ForeColor = System.Drawing.Color.Black;
            this.lblDryRunning.Name = "lblDryRunning";
            // 
            // lblInletPressure
            // 
            resources.ApplyResources(this.lblInletPressure, "lblInletPressure");
            this.lblInletPressure.ForeColor = System.Drawing.Color.Black;
            this.lblInletPressure.Name = "lblInletPressure";
            // 
            // lblNoFlow
            // 
            resources.ApplyResources(this.lblNoFlow, "lblNoFlow");
            this.lblNoFlow.ForeColor = System.Drawing.Color.Black;
            this.lblNoFlow.Name = "lblNoFlow";
            // 
            // lblHighFlow
            // 
            resources.ApplyResources(this.lblHighFlow, "lblHighFlow");
            this.lblHighFlow.ForeColor = System.Drawing.Color.Black;
            this.lblHighFlow.Name = "lblHighFlow";
            // 
            // lblOutletFlowProtection
            // 
            resources.ApplyResources(this.lblOutletFlowProtection, "lblOutletFlowProtection");
            this.lblOutletFlowProtection.ForeColor = System.Drawing.Color.Black;
            this.lblOutletFlowProtection.Name = "lblOutletFlowProtection";
            // 
            // lblAntiJam
            // 
            resources.ApplyResources(this.lblAntiJam, "lblAntiJam");
            this.lblAntiJam.ForeColor = System.Drawing.Color.Black;
            this.lblAntiJam.Name = "lblAntiJam";
            // 
            // pnlMainContainer
            // 
            resources.ApplyResources(this.pnlMainContainer, "pnlMainContainer");
            this.pnlMainContainer.Controls.Add(this.panel5);
            this.pnlMainContainer.Controls.Add(this.panel4);
            this.pnlMainContainer.Controls.Add(this.panel3);
            this.pnlMainContainer.Controls.Add(this.panel2);
            this.pnlMainContainer.Controls.Add(this.pictureBox2);
            this.pnlMainContainer.Controls.Add(this.lblProtectionActivated);
            this.pnlMainContainer.Controls.Add(this.pictureBox1);
            this.pnlMainContainer.Name = "pnlMainContainer";
            // 
            // labelAntiJam
            // 
            this.labelAntiJam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(127)))), ((int)(((byte)(0)))));
            resources.ApplyResources(this.labelAntiJam, "labelAntiJam");
            this.labelAntiJam.Name = "labelAntiJam";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.BackgroundImage = global::MimeRa.Properties.Resources.Pump_Graphic;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblOutletFlowProtection);
            this.panel2.Controls.Add(this.pbHighFlow);
            this.panel2.Controls.Add(this.pbOutletHigh);
            this.panel2.Controls.Add(this.lblHighFlow);
            this.panel2.Controls.Add(this.pbNoFlow);
            this.panel2.Controls.Add(this.lblNoFlow);
            this.panel2.Controls.Add(this.btnOutletHighLow);
            this.panel2.Controls.Add(this.btnNoFlow);
            this.panel2.Controls.Add(this.btnHighFlow);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.lblThermalProtection);
            this.panel3.Controls.Add(this.pbCyclicStart);
            this.panel3.Controls.Add(this.pbThermal);
            this.panel3.Controls.Add(this.btnCyclicStart);
            this.panel3.Controls.Add(this.btnThermalProtection);
            this.panel3.Controls.Add(this.lblCyclicStart);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.lblAntiJam);
            this.panel4.Controls.Add(this.pbAntiJam);
            this.panel4.Controls.Add(this.btnAntiJam);
            this.panel4.Controls.Add(this.labelAntiJam);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.lblInletPressure);
            this.panel5.Controls.Add(this.pbInletPressure);
            this.panel5.Controls.Add(this.pbDryRun);
            this.panel5.Controls.Add(this.btnInletPressure);
            this.panel5.Controls.Add(this.btnDryRunning);
            this.panel5.Controls.Add(this.lblDryRunning);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // HomePagePumpProtectionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlMainContainer);
            this.Controls.Add(this.actionAreaPanel);
            this.Controls.Add(this.panel1);
            this.Name = "HomePagePumpProtectionPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Ignore;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Ignore;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Ignore;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.actionAreaPanel.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbCyclicStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbThermal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAntiJam)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbHighFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbOutletHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbNoFlow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInletPressure)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDryRun)).EndInit();
            this.pnlMainContainer.ResumeLayout(false);
            this.pnlMainContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblHydraulicProtection;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Panel actionAreaPanel;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnHome;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Label lblProtectionActivated;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.PictureBox pbCyclicStart;
        private System.Windows.Forms.PictureBox pbThermal;
        private System.Windows.Forms.PictureBox pbAntiJam;
        private System.Windows.Forms.PictureBox pbHighFlow;
        private System.Windows.Forms.PictureBox pbOutletHigh;
        private System.Windows.Forms.PictureBox pbNoFlow;
        private System.Windows.Forms.PictureBox pbInletPressure;
        private System.Windows.Forms.PictureBox pbDryRun;
        private System.Windows.Forms.Button btnAntiJam;
        private System.Windows.Forms.Button btnOutletHighLow;
        private System.Windows.Forms.Button btnNoFlow;
        private System.Windows.Forms.Button btnInletPressure;
        private System.Windows.Forms.Button btnDryRunning;
        private System.Windows.Forms.Button btnCyclicStart;
        private System.Windows.Forms.Button btnThermalProtection;
        private System.Windows.Forms.Button btnHighFlow;
        private System.Windows.Forms.Label lblThermalProtection;
        private System.Windows.Forms.Label lblCyclicStart;
        private System.Windows.Forms.Label lblDryRunning;
        private System.Windows.Forms.Label lblInletPressure;
        private System.Windows.Forms.Label lblNoFlow;
        private System.Windows.Forms.Label lblHighFlow;
        private System.Windows.Forms.Label lblOutletFlowProtection;
        private System.Windows.Forms.Label lblAntiJam;
        private System.Windows.Forms.Panel pnlMainContainer;
        private System.Windows.Forms.Label labelAntiJam;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
    }
}

namespace MimeRa.Services.AutotestControls
{
	using System.Windows.Forms;
	using System.Drawing;
	partial class SupplyControlUC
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplyControlUC));
            this.btnTest = new System.Windows.Forms.Button();
            this.lbl24V = new System.Windows.Forms.Label();
            this.lbl13V = new System.Windows.Forms.Label();
            this.lbl5V = new System.Windows.Forms.Label();
            this.lbl24VResult = new System.Windows.Forms.Label();
            this.lbl13VResult = new System.Windows.Forms.Label();
            this.lbl5VResult = new System.Windows.Forms.Label();
            this.pbProgressIcon = new System.Windows.Forms.PictureBox();
            this.lbl24value = new System.Windows.Forms.Label();
            this.lbl13value = new System.Windows.Forms.Label();
            this.lbl5value = new System.Windows.Forms.Label();
            this.lblCustomr24V = new System.Windows.Forms.Label();
            this.lbl24VPowerSupplyVal = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblPowerSupplyTestResult = new System.Windows.Forms.Label();
            this.lblFanSpeed = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCustomerSupplyTestResult = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblLimit24Control = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTitle1 = new System.Windows.Forms.Label();
            this.cbFanReport = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lbl24V
            // 
            resources.ApplyResources(this.lbl24V, "lbl24V");
            this.lbl24V.Name = "lbl24V";
            // 
            // lbl13V
            // 
            resources.ApplyResources(this.lbl13V, "lbl13V");
            this.lbl13V.Name = "lbl13V";
            // 
            // lbl5V
            // 
            resources.ApplyResources(this.lbl5V, "lbl5V");
            this.lbl5V.Name = "lbl5V";
            // 
            // lbl24VResult
            // 
            resources.ApplyResources(this.lbl24VResult, "lbl24VResult");
            this.lbl24VResult.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lbl24VResult.Name = "lbl24VResult";
            // 
            // lbl13VResult
            // 
            resources.ApplyResources(this.lbl13VResult, "lbl13VResult");
            this.lbl13VResult.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lbl13VResult.Name = "lbl13VResult";
            // 
            // lbl5VResult
            // 
            resources.ApplyResources(this.lbl5VResult, "lbl5VResult");
            this.lbl5VResult.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lbl5VResult.Name = "lbl5VResult";
            // 
            // pbProgressIcon
            // 
            this.pbProgressIcon.Image = global::MimeRa.Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIcon, "pbProgressIcon");
            this.pbProgressIcon.Name = "pbProgressIcon";
            this.pbProgressIcon.TabStop = false;
            // 
            // lbl24value
            // 
            resources.ApplyResources(this.lbl24value, "lbl24value");
            this.lbl24value.BackColor = System.Drawing.Color.White;
            this.lbl24value.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lbl24value.Name = "lbl24value";
            // 
            // lbl13value
            // 
            resources.ApplyResources(this.lbl13value, "lbl13value");
            this.lbl13value.BackColor = System.Drawing.Color.White;
            this.lbl13value.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lbl13value.Name = "lbl13value";
            // 
            // lbl5value
            // 
            resources.ApplyResources(this.lbl5value, "lbl5value");
            this.lbl5value.BackColor = System.Drawing.Color.White;
            this.lbl5value.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lbl5value.Name = "lbl5value";
            // 
            // lblCustomr24V
            // 
            resources.ApplyResources(this.lblCustomr24V, "lblCustomr24V");
            this.lblCustomr24V.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lblCustomr24V.Name = "lblCustomr24V";
            // 
            // lbl24VPowerSupplyVal
            // 
            resources.ApplyResources(this.lbl24VPowerSupplyVal, "lbl24VPowerSupplyVal");
            this.lbl24VPowerSupplyVal.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lbl24VPowerSupplyVal.Name = "lbl24VPowerSupplyVal";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblPowerSupplyTestResult
            // 
            resources.ApplyResources(this.lblPowerSupplyTestResult, "lblPowerSupplyTestResult");
            this.lblPowerSupplyTestResult.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lblPowerSupplyTestResult.Name = "lblPowerSupplyTestResult";
            // 
            // lblFanSpeed
            // 
            resources.ApplyResources(this.lblFanSpeed, "lblFanSpeed");
            this.lblFanSpeed.Name = "lblFanSpeed";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblTitle1);
            this.panel1.Controls.Add(this.lblCustomr24V);
            this.panel1.Controls.Add(this.lblLimit24Control);
            this.panel1.Controls.Add(this.lbl24VPowerSupplyVal);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblCustomerSupplyTestResult);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.lblFanSpeed);
            this.panel1.Controls.Add(this.lbl24V);
            this.panel1.Controls.Add(this.lblPowerSupplyTestResult);
            this.panel1.Controls.Add(this.lbl13V);
            this.panel1.Controls.Add(this.lbl5V);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.lbl24VResult);
            this.panel1.Controls.Add(this.lbl13VResult);
            this.panel1.Controls.Add(this.lbl5VResult);
            this.panel1.Controls.Add(this.lbl5value);
            this.panel1.Controls.Add(this.lbl13value);
            this.panel1.Controls.Add(this.lbl24value);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblCustomerSupplyTestResult
            // 
            resources.ApplyResources(this.lblCustomerSupplyTestResult, "lblCustomerSupplyTestResult");
            this.lblCustomerSupplyTestResult.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lblCustomerSupplyTestResult.Name = "lblCustomerSupplyTestResult";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label10.Name = "label10";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label7.Name = "label7";
            // 
            // lblLimit24Control
            // 
            resources.ApplyResources(this.lblLimit24Control, "lblLimit24Control");
            this.lblLimit24Control.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblLimit24Control.Name = "lblLimit24Control";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Name = "label9";
            // 
            // lblTitle1
            // 
            resources.ApplyResources(this.lblTitle1, "lblTitle1");
            this.lblTitle1.Name = "lblTitle1";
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
            // SupplyControlUC
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.cbFanReport);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pbProgressIcon);
            this.Name = "SupplyControlUC";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Dynamic;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Dynamic;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Dynamic;
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Button btnTest;
		private System.Windows.Forms.Label lbl24V;
		private System.Windows.Forms.Label lbl13V;
		private System.Windows.Forms.Label lbl5V;
		private System.Windows.Forms.Label lbl24VResult;
		private System.Windows.Forms.Label lbl13VResult;
		private System.Windows.Forms.Label lbl5VResult;
		private System.Windows.Forms.PictureBox pbProgressIcon;
		private Label lbl24value;
		private Label lbl13value;
		private Label lbl5value;
		private Label lblCustomr24V;
		private Label lbl24VPowerSupplyVal;
        private Label label1;
		private Label lblPowerSupplyTestResult;
		private Label lblFanSpeed;
        private Panel panel1;
		private Label lblCustomerSupplyTestResult;
		private Label label10;
		private Label label8;
		private Label label7;
		private Label lblLimit24Control;
		private Label label9;
		private Label lblTitle1;
        private CheckBox cbFanReport;
        private Button btnHelp;
	}
}

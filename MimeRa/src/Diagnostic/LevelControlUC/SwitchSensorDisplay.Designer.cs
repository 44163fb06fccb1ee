namespace MimeRa.Diagnostic.LevelControlUC
{
    partial class SwitchSensorDisplay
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MimeRa.Diagnostic.LevelControlUC.SwitchSensorDisplay));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.SwitchHigh = new MimeRaControls.src.SwitchControlForDisplay();
            this.Switch1 = new MimeRaControls.src.SwitchControlForDisplay();
            this.Switch2 = new MimeRaControls.src.SwitchControlForDisplay();
            this.Switch3 = new MimeRaControls.src.SwitchControlForDisplay();
            this.Switch4 = new MimeRaControls.src.SwitchControlForDisplay();
            this.Switch5 = new MimeRaControls.src.SwitchControlForDisplay();
            this.Switch6 = new MimeRaControls.src.SwitchControlForDisplay();
            this.SwitchLow = new MimeRaControls.src.SwitchControlForDisplay();
            this.pnlTank = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlLevelAdjuster = new System.Windows.Forms.Panel();
            this.lblLevelValue = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelRep = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            this.pnlTank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlLevelAdjuster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.SwitchHigh);
            this.flowLayoutPanel1.Controls.Add(this.Switch1);
            this.flowLayoutPanel1.Controls.Add(this.Switch2);
            this.flowLayoutPanel1.Controls.Add(this.Switch3);
            this.flowLayoutPanel1.Controls.Add(this.Switch4);
            this.flowLayoutPanel1.Controls.Add(this.Switch5);
            this.flowLayoutPanel1.Controls.Add(this.Switch6);
            this.flowLayoutPanel1.Controls.Add(this.SwitchLow);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // SwitchHigh
            // 
            this.SwitchHigh.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.SwitchHigh, "SwitchHigh");
            this.SwitchHigh.Name = "SwitchHigh";
            this.SwitchHigh.SensorActiveState = false;
            this.SwitchHigh.SwitchName = "High Level Switch";
            // 
            // Switch1
            // 
            this.Switch1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Switch1, "Switch1");
            this.Switch1.Name = "Switch1";
            this.Switch1.SensorActiveState = false;
            this.Switch1.SwitchName = "Switch 1";
            // 
            // Switch2
            // 
            this.Switch2.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Switch2, "Switch2");
            this.Switch2.Name = "Switch2";
            this.Switch2.SensorActiveState = false;
            this.Switch2.SwitchName = "Switch 2";
            // 
            // Switch3
            // 
            this.Switch3.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Switch3, "Switch3");
            this.Switch3.Name = "Switch3";
            this.Switch3.SensorActiveState = false;
            this.Switch3.SwitchName = "Switch 3";
            // 
            // Switch4
            // 
            this.Switch4.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Switch4, "Switch4");
            this.Switch4.Name = "Switch4";
            this.Switch4.SensorActiveState = false;
            this.Switch4.SwitchName = "Switch 4";
            // 
            // Switch5
            // 
            this.Switch5.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Switch5, "Switch5");
            this.Switch5.Name = "Switch5";
            this.Switch5.SensorActiveState = false;
            this.Switch5.SwitchName = "Switch 5";
            // 
            // Switch6
            // 
            this.Switch6.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.Switch6, "Switch6");
            this.Switch6.Name = "Switch6";
            this.Switch6.SensorActiveState = false;
            this.Switch6.SwitchName = "Switch 6";
            // 
            // SwitchLow
            // 
            this.SwitchLow.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.SwitchLow, "SwitchLow");
            this.SwitchLow.Name = "SwitchLow";
            this.SwitchLow.SensorActiveState = false;
            this.SwitchLow.SwitchName = "Low Level Switch";
            // 
            // pnlTank
            // 
            this.pnlTank.BackColor = System.Drawing.Color.Transparent;
            this.pnlTank.BackgroundImage = global::MimeRa.Properties.Resources.SensorSwitchDisplay;
            resources.ApplyResources(this.pnlTank, "pnlTank");
            this.pnlTank.Controls.Add(this.pictureBox1);
            this.pnlTank.Controls.Add(this.pnlLevelAdjuster);
            this.pnlTank.Controls.Add(this.panel5);
            this.pnlTank.Controls.Add(this.panel4);
            this.pnlTank.Controls.Add(this.panel2);
            this.pnlTank.Name = "pnlTank";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.WaterRipple;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pnlLevelAdjuster
            // 
            this.pnlLevelAdjuster.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(180)))), ((int)(((byte)(230)))));
            this.pnlLevelAdjuster.Controls.Add(this.lblLevelValue);
            this.pnlLevelAdjuster.Controls.Add(this.pictureBox2);
            resources.ApplyResources(this.pnlLevelAdjuster, "pnlLevelAdjuster");
            this.pnlLevelAdjuster.Name = "pnlLevelAdjuster";
            // 
            // lblLevelValue
            // 
            resources.ApplyResources(this.lblLevelValue, "lblLevelValue");
            this.lblLevelValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(180)))), ((int)(((byte)(230)))));
            this.lblLevelValue.ForeColor = System.Drawing.Color.White;
            this.lblLevelValue.Name = "lblLevelValue";
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(180)))), ((int)(((byte)(230)))));
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.label37);
            this.panel4.Controls.Add(this.label1);
            this.panel4.Name = "panel4";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.ForeColor = System.Drawing.Color.Gray;
            this.label37.Name = "label37";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // labelRep
            // 
            this.labelRep.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelRep, "labelRep");
            this.labelRep.ForeColor = System.Drawing.Color.Gray;
            this.labelRep.Name = "labelRep";
            // 
            // SwitchSensorDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.labelRep);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.pnlTank);
            resources.ApplyResources(this, "$this");
            this.Name = "SwitchSensorDisplay";
            this.flowLayoutPanel1.ResumeLayout(false);
            this.pnlTank.ResumeLayout(false);
            this.pnlTank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlLevelAdjuster.ResumeLayout(false);
            this.pnlLevelAdjuster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private MimeRaControls.src.SwitchControlForDisplay SwitchHigh;
        private MimeRaControls.src.SwitchControlForDisplay Switch1;
        private MimeRaControls.src.SwitchControlForDisplay Switch2;
        private MimeRaControls.src.SwitchControlForDisplay Switch3;
        private MimeRaControls.src.SwitchControlForDisplay Switch4;
        private MimeRaControls.src.SwitchControlForDisplay Switch5;
        private MimeRaControls.src.SwitchControlForDisplay Switch6;
        private MimeRaControls.src.SwitchControlForDisplay SwitchLow;
        private System.Windows.Forms.Panel pnlTank;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlLevelAdjuster;
        private System.Windows.Forms.Label lblLevelValue;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelRep;
    }
}

namespace MimeRa.Diagnostic.LevelControlUC
{
    partial class PressureSensorDisplayNVSD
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MimeRa.Diagnostic.LevelControlUC.PressureSensorDisplayNVSD));
            this.pnlTank = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlLevelAdjuster = new System.Windows.Forms.Panel();
            this.lblLevelValue = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pbAlarmMax = new System.Windows.Forms.PictureBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.pbAlarmMin = new System.Windows.Forms.PictureBox();
            this.labelSensorValue = new System.Windows.Forms.Label();
            this.lblHighLevel = new System.Windows.Forms.Label();
            this.lblLowLevel = new System.Windows.Forms.Label();
            this.pnlTank.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlLevelAdjuster.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlarmMax)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlarmMin)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTank
            // 
            resources.ApplyResources(this.pnlTank, "pnlTank");
            this.pnlTank.BackColor = System.Drawing.Color.Transparent;
            this.pnlTank.BackgroundImage = global::MimeRa.Properties.Resources.SensorPressureDisplay;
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
            this.panel5.Controls.Add(this.pbAlarmMax);
            this.panel5.Name = "panel5";
            // 
            // pbAlarmMax
            // 
            this.pbAlarmMax.Image = global::MimeRa.Properties.Resources.Alarm;
            resources.ApplyResources(this.pbAlarmMax, "pbAlarmMax");
            this.pbAlarmMax.Name = "pbAlarmMax";
            this.pbAlarmMax.TabStop = false;
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.label1);
            this.panel4.Controls.Add(this.label37);
            this.panel4.Name = "panel4";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Gray;
            this.label1.Name = "label1";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.ForeColor = System.Drawing.Color.Gray;
            this.label37.Name = "label37";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // pbAlarmMin
            // 
            this.pbAlarmMin.Image = global::MimeRa.Properties.Resources.Alarm;
            resources.ApplyResources(this.pbAlarmMin, "pbAlarmMin");
            this.pbAlarmMin.Name = "pbAlarmMin";
            this.pbAlarmMin.TabStop = false;
            // 
            // labelSensorValue
            // 
            resources.ApplyResources(this.labelSensorValue, "labelSensorValue");
            this.labelSensorValue.BackColor = System.Drawing.Color.Transparent;
            this.labelSensorValue.ForeColor = System.Drawing.Color.Gray;
            this.labelSensorValue.Name = "labelSensorValue";
            // 
            // lblHighLevel
            // 
            resources.ApplyResources(this.lblHighLevel, "lblHighLevel");
            this.lblHighLevel.Name = "lblHighLevel";
            // 
            // lblLowLevel
            // 
            resources.ApplyResources(this.lblLowLevel, "lblLowLevel");
            this.lblLowLevel.Name = "lblLowLevel";
            // 
            // PressureSensorDisplayNVSD
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblLowLevel);
            this.Controls.Add(this.lblHighLevel);
            this.Controls.Add(this.pbAlarmMin);
            this.Controls.Add(this.labelSensorValue);
            this.Controls.Add(this.pnlTank);
            this.Name = "PressureSensorDisplayNVSD";
            this.pnlTank.ResumeLayout(false);
            this.pnlTank.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlLevelAdjuster.ResumeLayout(false);
            this.pnlLevelAdjuster.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlarmMax)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAlarmMin)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel pnlTank;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel pnlLevelAdjuster;
        private System.Windows.Forms.Label lblLevelValue;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label labelSensorValue;
        private System.Windows.Forms.Label lblHighLevel;
        private System.Windows.Forms.PictureBox pbAlarmMax;
        private System.Windows.Forms.PictureBox pbAlarmMin;
        private System.Windows.Forms.Label lblLowLevel;
    }
}

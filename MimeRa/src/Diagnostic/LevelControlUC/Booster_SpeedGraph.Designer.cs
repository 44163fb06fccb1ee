namespace MimeRa.Diagnostic.LevelControlUC
{
    partial class Booster_SpeedGraph
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Booster_SpeedGraph));
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lbl_StagingSpeed = new System.Windows.Forms.Label();
            this.lbl_StagingSpeedOffset = new System.Windows.Forms.Label();
            this.lbl_StagingBypassSpeed = new System.Windows.Forms.Label();
            this.lbl_StagingBypassTime = new System.Windows.Forms.Label();
            this.lbl_StagingDelay = new System.Windows.Forms.Label();
            this.lbl_ON = new System.Windows.Forms.Label();
            this.lbl_OFF = new System.Windows.Forms.Label();
            this.lbl_Speed_Yaxis = new System.Windows.Forms.Label();
            this.lbl_Speed_Xaxis = new System.Windows.Forms.Label();
            this.lbl_DOLpump = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.Booster_SpeedRegulation;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lbl_StagingSpeed
            // 
            resources.ApplyResources(this.lbl_StagingSpeed, "lbl_StagingSpeed");
            this.lbl_StagingSpeed.Name = "lbl_StagingSpeed";
            // 
            // lbl_StagingSpeedOffset
            // 
            resources.ApplyResources(this.lbl_StagingSpeedOffset, "lbl_StagingSpeedOffset");
            this.lbl_StagingSpeedOffset.Name = "lbl_StagingSpeedOffset";
            // 
            // lbl_StagingBypassSpeed
            // 
            resources.ApplyResources(this.lbl_StagingBypassSpeed, "lbl_StagingBypassSpeed");
            this.lbl_StagingBypassSpeed.Name = "lbl_StagingBypassSpeed";
            // 
            // lbl_StagingBypassTime
            // 
            resources.ApplyResources(this.lbl_StagingBypassTime, "lbl_StagingBypassTime");
            this.lbl_StagingBypassTime.Name = "lbl_StagingBypassTime";
            // 
            // lbl_StagingDelay
            // 
            resources.ApplyResources(this.lbl_StagingDelay, "lbl_StagingDelay");
            this.lbl_StagingDelay.Name = "lbl_StagingDelay";
            // 
            // lbl_ON
            // 
            resources.ApplyResources(this.lbl_ON, "lbl_ON");
            this.lbl_ON.Name = "lbl_ON";
            // 
            // lbl_OFF
            // 
            resources.ApplyResources(this.lbl_OFF, "lbl_OFF");
            this.lbl_OFF.Name = "lbl_OFF";
            // 
            // lbl_Speed_Yaxis
            // 
            resources.ApplyResources(this.lbl_Speed_Yaxis, "lbl_Speed_Yaxis");
            this.lbl_Speed_Yaxis.Name = "lbl_Speed_Yaxis";
            // 
            // lbl_Speed_Xaxis
            // 
            resources.ApplyResources(this.lbl_Speed_Xaxis, "lbl_Speed_Xaxis");
            this.lbl_Speed_Xaxis.Name = "lbl_Speed_Xaxis";
            // 
            // lbl_DOLpump
            // 
            resources.ApplyResources(this.lbl_DOLpump, "lbl_DOLpump");
            this.lbl_DOLpump.Name = "lbl_DOLpump";
            // 
            // Booster_SpeedGraph
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lbl_DOLpump);
            this.Controls.Add(this.lbl_Speed_Xaxis);
            this.Controls.Add(this.lbl_Speed_Yaxis);
            this.Controls.Add(this.lbl_OFF);
            this.Controls.Add(this.lbl_ON);
            this.Controls.Add(this.lbl_StagingDelay);
            this.Controls.Add(this.lbl_StagingBypassTime);
            this.Controls.Add(this.lbl_StagingBypassSpeed);
            this.Controls.Add(this.lbl_StagingSpeedOffset);
            this.Controls.Add(this.lbl_StagingSpeed);
            this.Controls.Add(this.pictureBox1);            
            resources.ApplyResources(this, "$this");
            this.Name = "Booster_SpeedGraph";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lbl_StagingSpeed;
        private System.Windows.Forms.Label lbl_StagingSpeedOffset;
        private System.Windows.Forms.Label lbl_StagingBypassSpeed;
        private System.Windows.Forms.Label lbl_StagingBypassTime;
        private System.Windows.Forms.Label lbl_StagingDelay;
        private System.Windows.Forms.Label lbl_ON;
        private System.Windows.Forms.Label lbl_OFF;
        private System.Windows.Forms.Label lbl_Speed_Yaxis;
        private System.Windows.Forms.Label lbl_Speed_Xaxis;
        private System.Windows.Forms.Label lbl_DOLpump;
    }
}

namespace MimeRa.ParameterList.Ethernet
{
    partial class ProtocolsDriveProfilesEmbPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label lbModbusTCP;
        private System.Windows.Forms.Label lbSec;
        private CommonDtmControls.CustomControls.NumericUpDownExt nudHoldupTime;
        private System.Windows.Forms.Label lbHoldupTime;
        private System.Windows.Forms.Label lbFallbackMode;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lbSelectProfileModbus;
        private System.Windows.Forms.ComboBox cbIOProfile;
        private System.Windows.Forms.ComboBox cbFallbackMode;

        private System.Windows.Forms.PictureBox picPencil3;
        private System.Windows.Forms.PictureBox picPencil2;
        private System.Windows.Forms.PictureBox picPencil1;

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pictureBox5;
        private System.Windows.Forms.PictureBox picPencil1_;
        private System.Windows.Forms.PictureBox picPencil3_;
        private System.Windows.Forms.PictureBox picPencil2_;
        private System.Windows.Forms.PictureBox picBoxSEPInfo;
        private System.Windows.Forms.Label lblSEPInformation;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProtocolsDriveProfilesEmbPanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.picBoxSEPInfo = new System.Windows.Forms.PictureBox();
            this.lblSEPInformation = new System.Windows.Forms.Label();
            this.picPencil1_ = new System.Windows.Forms.PictureBox();
            this.pictureBox5 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.picPencil1 = new System.Windows.Forms.PictureBox();
            this.lbSelectProfileModbus = new System.Windows.Forms.Label();
            this.cbIOProfile = new System.Windows.Forms.ComboBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.picPencil3_ = new System.Windows.Forms.PictureBox();
            this.picPencil2_ = new System.Windows.Forms.PictureBox();
            this.picPencil3 = new System.Windows.Forms.PictureBox();
            this.picPencil2 = new System.Windows.Forms.PictureBox();
            this.cbFallbackMode = new System.Windows.Forms.ComboBox();
            this.lbSec = new System.Windows.Forms.Label();
            this.lbFallbackMode = new System.Windows.Forms.Label();
            this.lbHoldupTime = new System.Windows.Forms.Label();
            this.nudHoldupTime = new CommonDtmControls.CustomControls.NumericUpDownExt();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lbModbusTCP = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSEPInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil1_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil1)).BeginInit();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil3_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil2_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoldupTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.panel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.picBoxSEPInfo);
            this.panel3.Controls.Add(this.lblSEPInformation);
            this.panel3.Controls.Add(this.picPencil1_);
            this.panel3.Controls.Add(this.pictureBox5);
            this.panel3.Controls.Add(this.label2);
            this.panel3.Controls.Add(this.picPencil1);
            this.panel3.Controls.Add(this.lbSelectProfileModbus);
            this.panel3.Controls.Add(this.cbIOProfile);
            this.panel3.Controls.Add(this.panel7);
            this.panel3.Controls.Add(this.pictureBox2);
            this.panel3.Controls.Add(this.lbModbusTCP);
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.shapeContainer1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // picBoxSEPInfo
            // 
            resources.ApplyResources(this.picBoxSEPInfo, "picBoxSEPInfo");
            this.picBoxSEPInfo.Image = global::MimeRa.Properties.Resources.Help_gray;
            this.picBoxSEPInfo.Name = "picBoxSEPInfo";
            this.picBoxSEPInfo.TabStop = false;
            // 
            // lblSEPInformation
            // 
            resources.ApplyResources(this.lblSEPInformation, "lblSEPInformation");
            this.lblSEPInformation.Name = "lblSEPInformation";
            // 
            // picPencil1_
            // 
            resources.ApplyResources(this.picPencil1_, "picPencil1_");
            this.picPencil1_.Name = "picPencil1_";
            this.picPencil1_.TabStop = false;
            // 
            // pictureBox5
            // 
            resources.ApplyResources(this.pictureBox5, "pictureBox5");
            this.pictureBox5.Image = global::MimeRa.Properties.Resources.Help_gray;
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // picPencil1
            // 
            this.picPencil1.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.picPencil1, "picPencil1");
            this.picPencil1.Name = "picPencil1";
            this.picPencil1.TabStop = false;
            // 
            // lbSelectProfileModbus
            // 
            resources.ApplyResources(this.lbSelectProfileModbus, "lbSelectProfileModbus");
            this.lbSelectProfileModbus.Name = "lbSelectProfileModbus";
            // 
            // cbIOProfile
            // 
            this.cbIOProfile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbIOProfile.FormattingEnabled = true;
            this.cbIOProfile.Items.AddRange(new object[] {
            resources.GetString("cbIOProfile.Items"),
            resources.GetString("cbIOProfile.Items1"),
            resources.GetString("cbIOProfile.Items2"),
            resources.GetString("cbIOProfile.Items3")});
            resources.ApplyResources(this.cbIOProfile, "cbIOProfile");
            this.cbIOProfile.Name = "cbIOProfile";
            this.cbIOProfile.SelectionChangeCommitted += new System.EventHandler(this.cbIOProfile_SelectionChangeCommitted);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel7.Controls.Add(this.picPencil3_);
            this.panel7.Controls.Add(this.picPencil2_);
            this.panel7.Controls.Add(this.picPencil3);
            this.panel7.Controls.Add(this.picPencil2);
            this.panel7.Controls.Add(this.cbFallbackMode);
            this.panel7.Controls.Add(this.lbSec);
            this.panel7.Controls.Add(this.lbFallbackMode);
            this.panel7.Controls.Add(this.lbHoldupTime);
            this.panel7.Controls.Add(this.nudHoldupTime);
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // picPencil3_
            // 
            this.picPencil3_.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.picPencil3_, "picPencil3_");
            this.picPencil3_.Name = "picPencil3_";
            this.picPencil3_.TabStop = false;
            // 
            // picPencil2_
            // 
            this.picPencil2_.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.picPencil2_, "picPencil2_");
            this.picPencil2_.Name = "picPencil2_";
            this.picPencil2_.TabStop = false;
            // 
            // picPencil3
            // 
            this.picPencil3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picPencil3.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.picPencil3, "picPencil3");
            this.picPencil3.Name = "picPencil3";
            this.picPencil3.TabStop = false;
            // 
            // picPencil2
            // 
            this.picPencil2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picPencil2.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.picPencil2, "picPencil2");
            this.picPencil2.Name = "picPencil2";
            this.picPencil2.TabStop = false;
            // 
            // cbFallbackMode
            // 
            this.cbFallbackMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbFallbackMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbFallbackMode, "cbFallbackMode");
            this.cbFallbackMode.Name = "cbFallbackMode";
            this.cbFallbackMode.SelectionChangeCommitted += new System.EventHandler(this.cbFallbackMode_SelectionChangeCommitted);
            // 
            // lbSec
            // 
            resources.ApplyResources(this.lbSec, "lbSec");
            this.lbSec.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbSec.ForeColor = System.Drawing.Color.Gray;
            this.lbSec.Name = "lbSec";
            // 
            // lbFallbackMode
            // 
            resources.ApplyResources(this.lbFallbackMode, "lbFallbackMode");
            this.lbFallbackMode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbFallbackMode.Name = "lbFallbackMode";
            // 
            // lbHoldupTime
            // 
            resources.ApplyResources(this.lbHoldupTime, "lbHoldupTime");
            this.lbHoldupTime.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbHoldupTime.Name = "lbHoldupTime";
            // 
            // nudHoldupTime
            // 
            this.nudHoldupTime.DecimalPlaces = 1;
            this.nudHoldupTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudHoldupTime, "nudHoldupTime");
            this.nudHoldupTime.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.nudHoldupTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudHoldupTime.Name = "nudHoldupTime";
            this.nudHoldupTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudHoldupTime.ValueChanged += new System.EventHandler(this.numericUpDown8_ValueChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MimeRa.Properties.Resources.Collapse_Gray;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // lbModbusTCP
            // 
            resources.ApplyResources(this.lbModbusTCP, "lbModbusTCP");
            this.lbModbusTCP.ForeColor = System.Drawing.Color.FromArgb(98, 100, 105);
            this.lbModbusTCP.Name = "lbModbusTCP";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(98, 100, 105);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape1});
            this.shapeContainer1.TabStop = false;
            // 
            // rectangleShape1
            // 
            this.rectangleShape1.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.rectangleShape1, "rectangleShape1");
            this.rectangleShape1.Name = "rectangleShape1";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.panel9);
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
            this.panel9.BackColor = System.Drawing.Color.FromArgb(0, 149, 48);
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.panel2);
            this.flowLayoutPanel1.Controls.Add(this.panel3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // ProtocolsDriveProfilesEmbPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "ProtocolsDriveProfilesEmbPanel";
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

            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSEPInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil1_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil1)).EndInit();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil3_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil2_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPencil2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudHoldupTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}

namespace MimeRa.MotorControl
{
    partial class MCHMIPanelPage2
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel1;    
        private System.Windows.Forms.RadioButton rdoBtnOfiYes;
        private System.Windows.Forms.RadioButton rdoBtnOfiNo;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton rdoBtnNrdYes;
        private System.Windows.Forms.RadioButton rdoBtnNrdNo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolTip toolTip1;

        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label70;
        private CommonDtmPanels.Common.SketchviewUserControl slpSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ufrSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl sopSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl cliSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl sfrSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ofiSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl nrdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl fabSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl booSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl boaSketchViewUserControl;
        private System.Windows.Forms.PictureBox ofiPicPencil;
        private System.Windows.Forms.PictureBox nrdPicPencil;
        
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.PictureBox nrdModifiedFS;
        private System.Windows.Forms.PictureBox ofiModifiedFS;
        private System.Windows.Forms.PictureBox svlModifiedFS;
        private System.Windows.Forms.PictureBox svlPicPencil;
        private CommonDtmPanels.Common.SketchviewUserControl svlSketchViewUserControl;
        private System.Windows.Forms.Panel svlPanel;
        private System.Windows.Forms.RadioButton rdoBtnSvlYes;
        private System.Windows.Forms.RadioButton rdoBtnSvlNo;
        private System.Windows.Forms.Label label11;
        #endregion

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MCHMIPanelPage2));
            this.label25 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdoBtnOfiYes = new System.Windows.Forms.RadioButton();
            this.rdoBtnOfiNo = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.svlModifiedFS = new System.Windows.Forms.PictureBox();
            this.nrdModifiedFS = new System.Windows.Forms.PictureBox();
            this.svlPicPencil = new System.Windows.Forms.PictureBox();
            this.ofiModifiedFS = new System.Windows.Forms.PictureBox();
            this.svlSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nrdPicPencil = new System.Windows.Forms.PictureBox();
            this.svlPanel = new System.Windows.Forms.Panel();
            this.rdoBtnSvlYes = new System.Windows.Forms.RadioButton();
            this.rdoBtnSvlNo = new System.Windows.Forms.RadioButton();
            this.ofiPicPencil = new System.Windows.Forms.PictureBox();
            this.label11 = new System.Windows.Forms.Label();
            this.nrdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ofiSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.sopSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.cliSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.sfrSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rdoBtnNrdYes = new System.Windows.Forms.RadioButton();
            this.rdoBtnNrdNo = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label60 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.booSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.fabSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.boaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.slpSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ufrSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svlModifiedFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrdModifiedFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svlPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ofiModifiedFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrdPicPencil)).BeginInit();
            this.svlPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ofiPicPencil)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.White;
            this.label25.ForeColor = System.Drawing.Color.Black;
            this.label25.Name = "label25";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.rdoBtnOfiYes);
            this.panel1.Controls.Add(this.rdoBtnOfiNo);
            this.panel1.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // rdoBtnOfiYes
            // 
            resources.ApplyResources(this.rdoBtnOfiYes, "rdoBtnOfiYes");
            this.rdoBtnOfiYes.Name = "rdoBtnOfiYes";
            this.rdoBtnOfiYes.Tag = "YES";
            this.rdoBtnOfiYes.UseVisualStyleBackColor = true;
            this.rdoBtnOfiYes.CheckedChanged += new System.EventHandler(this.OnRdoBtnOfiYesRadioCheckedChanged);
            // 
            // rdoBtnOfiNo
            // 
            resources.ApplyResources(this.rdoBtnOfiNo, "rdoBtnOfiNo");
            this.rdoBtnOfiNo.BackColor = System.Drawing.Color.White;
            this.rdoBtnOfiNo.Checked = true;
            this.rdoBtnOfiNo.Name = "rdoBtnOfiNo";
            this.rdoBtnOfiNo.TabStop = true;
            this.rdoBtnOfiNo.Tag = "NO";
            this.rdoBtnOfiNo.UseVisualStyleBackColor = false;
            this.rdoBtnOfiNo.CheckedChanged += new System.EventHandler(this.OnRdoBtnOfiNoRadioCheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.svlModifiedFS);
            this.groupBox2.Controls.Add(this.nrdModifiedFS);
            this.groupBox2.Controls.Add(this.svlPicPencil);
            this.groupBox2.Controls.Add(this.ofiModifiedFS);
            this.groupBox2.Controls.Add(this.svlSketchViewUserControl);
            this.groupBox2.Controls.Add(this.nrdPicPencil);
            this.groupBox2.Controls.Add(this.svlPanel);
            this.groupBox2.Controls.Add(this.ofiPicPencil);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.nrdSketchViewUserControl);
            this.groupBox2.Controls.Add(this.ofiSketchViewUserControl);
            this.groupBox2.Controls.Add(this.sopSketchViewUserControl);
            this.groupBox2.Controls.Add(this.cliSketchViewUserControl);
            this.groupBox2.Controls.Add(this.sfrSketchViewUserControl);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Controls.Add(this.label25);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // svlModifiedFS
            // 
            resources.ApplyResources(this.svlModifiedFS, "svlModifiedFS");
            this.svlModifiedFS.Name = "svlModifiedFS";
            this.svlModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.svlModifiedFS, resources.GetString("svlModifiedFS.ToolTip"));
            // 
            // nrdModifiedFS
            // 
            resources.ApplyResources(this.nrdModifiedFS, "nrdModifiedFS");
            this.nrdModifiedFS.Name = "nrdModifiedFS";
            this.nrdModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.nrdModifiedFS, resources.GetString("nrdModifiedFS.ToolTip"));
            // 
            // svlPicPencil
            // 
            this.svlPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.svlPicPencil, "svlPicPencil");
            this.svlPicPencil.Name = "svlPicPencil";
            this.svlPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.svlPicPencil, resources.GetString("svlPicPencil.ToolTip"));
            // 
            // ofiModifiedFS
            // 
            resources.ApplyResources(this.ofiModifiedFS, "ofiModifiedFS");
            this.ofiModifiedFS.Name = "ofiModifiedFS";
            this.ofiModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.ofiModifiedFS, resources.GetString("ofiModifiedFS.ToolTip"));
            // 
            // svlSketchViewUserControl
            // 
            this.svlSketchViewUserControl.ControlVisible = true;
            this.svlSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("svlSketchViewUserControl.EnumItems")));
            this.svlSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.svlSketchViewUserControl, "svlSketchViewUserControl");
            this.svlSketchViewUserControl.GroupName = null;
            this.svlSketchViewUserControl.HideLongLabel = true;
            this.svlSketchViewUserControl.HideModifySymbol = false;
            this.svlSketchViewUserControl.InfoToolTipText = "";
            this.svlSketchViewUserControl.IsAcceptDiscard = false;
            this.svlSketchViewUserControl.IsMandatoryField = false;
            this.svlSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.svlSketchViewUserControl.LabelText = "SVL";
            this.svlSketchViewUserControl.LabelWidth = 35F;
            this.svlSketchViewUserControl.LinkedParameterName = "SVL";
            this.svlSketchViewUserControl.MaxValue = "";
            this.svlSketchViewUserControl.MinValue = "";
            this.svlSketchViewUserControl.Name = "svlSketchViewUserControl";
            this.svlSketchViewUserControl.RadioNOTEXT = "";
            this.svlSketchViewUserControl.RadioYESTEXT = "";
            this.svlSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.svlSketchViewUserControl.ToolTipDelay = 5000;
            this.svlSketchViewUserControl.Value = "";
            this.svlSketchViewUserControl.ValueControlEnabled = true;
            this.svlSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.svlSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Number;
            this.svlSketchViewUserControl.ValueControlWidth = 50F;
            this.svlSketchViewUserControl.WTooltipText = "";
            // 
            // nrdPicPencil
            // 
            this.nrdPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.nrdPicPencil, "nrdPicPencil");
            this.nrdPicPencil.Name = "nrdPicPencil";
            this.nrdPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.nrdPicPencil, resources.GetString("nrdPicPencil.ToolTip"));
            // 
            // svlPanel
            // 
            this.svlPanel.BackColor = System.Drawing.Color.White;
            this.svlPanel.Controls.Add(this.rdoBtnSvlYes);
            this.svlPanel.Controls.Add(this.rdoBtnSvlNo);
            this.svlPanel.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.svlPanel, "svlPanel");
            this.svlPanel.Name = "svlPanel";
            // 
            // rdoBtnSvlYes
            // 
            resources.ApplyResources(this.rdoBtnSvlYes, "rdoBtnSvlYes");
            this.rdoBtnSvlYes.Name = "rdoBtnSvlYes";
            this.rdoBtnSvlYes.Tag = "YES";
            this.rdoBtnSvlYes.UseVisualStyleBackColor = true;
            this.rdoBtnSvlYes.CheckedChanged += new System.EventHandler(this.rdoBtnSvlYes_CheckedChanged);
            // 
            // rdoBtnSvlNo
            // 
            resources.ApplyResources(this.rdoBtnSvlNo, "rdoBtnSvlNo");
            this.rdoBtnSvlNo.BackColor = System.Drawing.Color.White;
            this.rdoBtnSvlNo.Checked = true;
            this.rdoBtnSvlNo.Name = "rdoBtnSvlNo";
            this.rdoBtnSvlNo.TabStop = true;
            this.rdoBtnSvlNo.Tag = "NO";
            this.rdoBtnSvlNo.UseVisualStyleBackColor = false;
            this.rdoBtnSvlNo.CheckedChanged += new System.EventHandler(this.rdoBtnSvlNo_CheckedChanged);
            // 
            // ofiPicPencil
            // 
            this.ofiPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.ofiPicPencil, "ofiPicPencil");
            this.ofiPicPencil.Name = "ofiPicPencil";
            this.ofiPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.ofiPicPencil, resources.GetString("ofiPicPencil.ToolTip"));
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.White;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // nrdSketchViewUserControl
            // 
            this.nrdSketchViewUserControl.ControlVisible = true;
            this.nrdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nrdSketchViewUserControl.EnumItems")));
            this.nrdSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nrdSketchViewUserControl, "nrdSketchViewUserControl");
            this.nrdSketchViewUserControl.GroupName = null;
            this.nrdSketchViewUserControl.HideLongLabel = true;
            this.nrdSketchViewUserControl.HideModifySymbol = false;
            this.nrdSketchViewUserControl.InfoToolTipText = "";
            this.nrdSketchViewUserControl.IsAcceptDiscard = false;
            this.nrdSketchViewUserControl.IsMandatoryField = false;
            this.nrdSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nrdSketchViewUserControl.LabelText = "NRD";
            this.nrdSketchViewUserControl.LabelWidth = 35F;
            this.nrdSketchViewUserControl.LinkedParameterName = "NRD";
            this.nrdSketchViewUserControl.MaxValue = "";
            this.nrdSketchViewUserControl.MinValue = "";
            this.nrdSketchViewUserControl.Name = "nrdSketchViewUserControl";
            this.nrdSketchViewUserControl.RadioNOTEXT = "";
            this.nrdSketchViewUserControl.RadioYESTEXT = "";
            this.nrdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.nrdSketchViewUserControl.ToolTipDelay = 5000;
            this.nrdSketchViewUserControl.Value = "";
            this.nrdSketchViewUserControl.ValueControlEnabled = true;
            this.nrdSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nrdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Number;
            this.nrdSketchViewUserControl.ValueControlWidth = 50F;
            this.nrdSketchViewUserControl.WTooltipText = "";
            // 
            // ofiSketchViewUserControl
            // 
            this.ofiSketchViewUserControl.ControlVisible = true;
            this.ofiSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ofiSketchViewUserControl.EnumItems")));
            this.ofiSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ofiSketchViewUserControl, "ofiSketchViewUserControl");
            this.ofiSketchViewUserControl.GroupName = null;
            this.ofiSketchViewUserControl.HideLongLabel = true;
            this.ofiSketchViewUserControl.HideModifySymbol = false;
            this.ofiSketchViewUserControl.InfoToolTipText = "";
            this.ofiSketchViewUserControl.IsAcceptDiscard = false;
            this.ofiSketchViewUserControl.IsMandatoryField = false;
            this.ofiSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ofiSketchViewUserControl.LabelText = "OFI";
            this.ofiSketchViewUserControl.LabelWidth = 35F;
            this.ofiSketchViewUserControl.LinkedParameterName = "OFI";
            this.ofiSketchViewUserControl.MaxValue = "";
            this.ofiSketchViewUserControl.MinValue = "";
            this.ofiSketchViewUserControl.Name = "ofiSketchViewUserControl";
            this.ofiSketchViewUserControl.RadioNOTEXT = "";
            this.ofiSketchViewUserControl.RadioYESTEXT = "";
            this.ofiSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.ofiSketchViewUserControl.ToolTipDelay = 5000;
            this.ofiSketchViewUserControl.Value = "";
            this.ofiSketchViewUserControl.ValueControlEnabled = true;
            this.ofiSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ofiSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Number;
            this.ofiSketchViewUserControl.ValueControlWidth = 50F;
            this.ofiSketchViewUserControl.WTooltipText = "";
            // 
            // sopSketchViewUserControl
            // 
            this.sopSketchViewUserControl.ControlVisible = true;
            this.sopSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sopSketchViewUserControl.EnumItems")));
            this.sopSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.sopSketchViewUserControl, "sopSketchViewUserControl");
            this.sopSketchViewUserControl.GroupName = null;
            this.sopSketchViewUserControl.HideLongLabel = true;
            this.sopSketchViewUserControl.HideModifySymbol = false;
            this.sopSketchViewUserControl.InfoToolTipText = "";
            this.sopSketchViewUserControl.IsAcceptDiscard = false;
            this.sopSketchViewUserControl.IsMandatoryField = false;
            this.sopSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.sopSketchViewUserControl.LabelText = "SOP  Attenuation time :";
            this.sopSketchViewUserControl.LabelWidth = 230F;
            this.sopSketchViewUserControl.LinkedParameterName = "SOP";
            this.sopSketchViewUserControl.MaxValue = "";
            this.sopSketchViewUserControl.MinValue = "";
            this.sopSketchViewUserControl.Name = "sopSketchViewUserControl";
            this.sopSketchViewUserControl.RadioNOTEXT = "";
            this.sopSketchViewUserControl.RadioYESTEXT = "";
            this.sopSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.sopSketchViewUserControl.ToolTipDelay = 5000;
            this.sopSketchViewUserControl.Value = "";
            this.sopSketchViewUserControl.ValueControlEnabled = true;
            this.sopSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.sopSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Number;
            this.sopSketchViewUserControl.ValueControlWidth = 120F;
            this.sopSketchViewUserControl.WTooltipText = "";
            // 
            // cliSketchViewUserControl
            // 
            this.cliSketchViewUserControl.ControlVisible = true;
            this.cliSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("cliSketchViewUserControl.EnumItems")));
            this.cliSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.cliSketchViewUserControl, "cliSketchViewUserControl");
            this.cliSketchViewUserControl.GroupName = null;
            this.cliSketchViewUserControl.HideLongLabel = true;
            this.cliSketchViewUserControl.HideModifySymbol = false;
            this.cliSketchViewUserControl.InfoToolTipText = "";
            this.cliSketchViewUserControl.IsAcceptDiscard = false;
            this.cliSketchViewUserControl.IsMandatoryField = false;
            this.cliSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.cliSketchViewUserControl.LabelText = "CLI  Current limitation :";
            this.cliSketchViewUserControl.LabelWidth = 230F;
            this.cliSketchViewUserControl.LinkedParameterName = "CLI";
            this.cliSketchViewUserControl.MaxValue = null;
            this.cliSketchViewUserControl.MinValue = null;
            this.cliSketchViewUserControl.Name = "cliSketchViewUserControl";
            this.cliSketchViewUserControl.RadioNOTEXT = "";
            this.cliSketchViewUserControl.RadioYESTEXT = "";
            this.cliSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.cliSketchViewUserControl.ToolTipDelay = 5000;
            this.cliSketchViewUserControl.Value = "";
            this.cliSketchViewUserControl.ValueControlEnabled = true;
            this.cliSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.cliSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Float;
            this.cliSketchViewUserControl.ValueControlWidth = 120F;
            this.cliSketchViewUserControl.WTooltipText = "";
            // 
            // sfrSketchViewUserControl
            // 
            this.sfrSketchViewUserControl.ControlVisible = true;
            this.sfrSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sfrSketchViewUserControl.EnumItems")));
            this.sfrSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.sfrSketchViewUserControl, "sfrSketchViewUserControl");
            this.sfrSketchViewUserControl.GroupName = null;
            this.sfrSketchViewUserControl.HideLongLabel = true;
            this.sfrSketchViewUserControl.HideModifySymbol = false;
            this.sfrSketchViewUserControl.InfoToolTipText = "";
            this.sfrSketchViewUserControl.IsAcceptDiscard = false;
            this.sfrSketchViewUserControl.IsMandatoryField = false;
            this.sfrSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.sfrSketchViewUserControl.LabelText = "SFR  Switching freq. :";
            this.sfrSketchViewUserControl.LabelWidth = 230F;
            this.sfrSketchViewUserControl.LinkedParameterName = "SFR";
            this.sfrSketchViewUserControl.MaxValue = null;
            this.sfrSketchViewUserControl.MinValue = null;
            this.sfrSketchViewUserControl.Name = "sfrSketchViewUserControl";
            this.sfrSketchViewUserControl.RadioNOTEXT = "";
            this.sfrSketchViewUserControl.RadioYESTEXT = "";
            this.sfrSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.sfrSketchViewUserControl.ToolTipDelay = 5000;
            this.sfrSketchViewUserControl.Value = "";
            this.sfrSketchViewUserControl.ValueControlEnabled = true;
            this.sfrSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.sfrSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Float;
            this.sfrSketchViewUserControl.ValueControlWidth = 120F;
            this.sfrSketchViewUserControl.WTooltipText = "";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.rdoBtnNrdYes);
            this.panel2.Controls.Add(this.rdoBtnNrdNo);
            this.panel2.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // rdoBtnNrdYes
            // 
            resources.ApplyResources(this.rdoBtnNrdYes, "rdoBtnNrdYes");
            this.rdoBtnNrdYes.Name = "rdoBtnNrdYes";
            this.rdoBtnNrdYes.Tag = "YES";
            this.rdoBtnNrdYes.UseVisualStyleBackColor = true;
            this.rdoBtnNrdYes.CheckedChanged += new System.EventHandler(this.OnRdoBtnNrdYesRadioCheckedChanged);
            // 
            // rdoBtnNrdNo
            // 
            resources.ApplyResources(this.rdoBtnNrdNo, "rdoBtnNrdNo");
            this.rdoBtnNrdNo.BackColor = System.Drawing.Color.White;
            this.rdoBtnNrdNo.Checked = true;
            this.rdoBtnNrdNo.Name = "rdoBtnNrdNo";
            this.rdoBtnNrdNo.TabStop = true;
            this.rdoBtnNrdNo.Tag = "NO";
            this.rdoBtnNrdNo.UseVisualStyleBackColor = false;
            this.rdoBtnNrdNo.CheckedChanged += new System.EventHandler(this.OnRdoBtnNrdNoRadioCheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.White;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.Name = "label60";
            this.toolTip1.SetToolTip(this.label60, resources.GetString("label60.ToolTip"));
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Name = "label70";
            this.toolTip1.SetToolTip(this.label70, resources.GetString("label70.ToolTip"));
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.booSketchViewUserControl);
            this.groupBox4.Controls.Add(this.panel5);
            this.groupBox4.Controls.Add(this.panel4);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.label6);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.fabSketchViewUserControl);
            this.groupBox4.Controls.Add(this.boaSketchViewUserControl);
            this.groupBox4.Controls.Add(this.slpSketchViewUserControl);
            this.groupBox4.Controls.Add(this.ufrSketchViewUserControl);
            this.groupBox4.Controls.Add(this.label60);
            this.groupBox4.Controls.Add(this.label70);
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(180)))), ((int)(((byte)(230)))));
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(0)))), ((int)(((byte)(67)))));
            this.label9.Name = "label9";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // booSketchViewUserControl
            // 
            this.booSketchViewUserControl.ControlVisible = true;
            this.booSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("booSketchViewUserControl.EnumItems")));
            this.booSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.booSketchViewUserControl, "booSketchViewUserControl");
            this.booSketchViewUserControl.GroupName = null;
            this.booSketchViewUserControl.HideLongLabel = true;
            this.booSketchViewUserControl.HideModifySymbol = false;
            this.booSketchViewUserControl.InfoToolTipText = "";
            this.booSketchViewUserControl.IsAcceptDiscard = false;
            this.booSketchViewUserControl.IsMandatoryField = false;
            this.booSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.booSketchViewUserControl.LabelText = "BOO  Boost :";
            this.booSketchViewUserControl.LabelWidth = 300F;
            this.booSketchViewUserControl.LinkedParameterName = "BOO";
            this.booSketchViewUserControl.MaxValue = null;
            this.booSketchViewUserControl.MinValue = null;
            this.booSketchViewUserControl.Name = "booSketchViewUserControl";
            this.booSketchViewUserControl.RadioNOTEXT = "";
            this.booSketchViewUserControl.RadioYESTEXT = "";
            this.booSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.booSketchViewUserControl.ToolTipDelay = 5000;
            this.booSketchViewUserControl.Value = "";
            this.booSketchViewUserControl.ValueControlEnabled = true;
            this.booSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.booSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Float;
            this.booSketchViewUserControl.ValueControlWidth = 140F;
            this.booSketchViewUserControl.WTooltipText = "";
            // 
            // panel5
            // 
            this.panel5.BackgroundImage = global::MimeRa.Properties.Resources.CTT_IP_Compen;
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel4
            // 
            this.panel4.BackgroundImage = global::MimeRa.Properties.Resources.CTT_Slip;
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Controls.Add(this.label8);
            this.panel4.Name = "panel4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label7.Name = "label7";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label3.Name = "label3";
            // 
            // fabSketchViewUserControl
            // 
            this.fabSketchViewUserControl.ControlVisible = true;
            this.fabSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("fabSketchViewUserControl.EnumItems")));
            this.fabSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.fabSketchViewUserControl, "fabSketchViewUserControl");
            this.fabSketchViewUserControl.GroupName = null;
            this.fabSketchViewUserControl.HideLongLabel = true;
            this.fabSketchViewUserControl.HideModifySymbol = false;
            this.fabSketchViewUserControl.InfoToolTipText = "";
            this.fabSketchViewUserControl.IsAcceptDiscard = false;
            this.fabSketchViewUserControl.IsMandatoryField = false;
            this.fabSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.fabSketchViewUserControl.LabelText = "FAB  Frequency Boost :";
            this.fabSketchViewUserControl.LabelWidth = 300F;
            this.fabSketchViewUserControl.LinkedParameterName = "FAB";
            this.fabSketchViewUserControl.MaxValue = null;
            this.fabSketchViewUserControl.MinValue = null;
            this.fabSketchViewUserControl.Name = "fabSketchViewUserControl";
            this.fabSketchViewUserControl.RadioNOTEXT = "";
            this.fabSketchViewUserControl.RadioYESTEXT = "";
            this.fabSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.fabSketchViewUserControl.ToolTipDelay = 5000;
            this.fabSketchViewUserControl.Value = "";
            this.fabSketchViewUserControl.ValueControlEnabled = true;
            this.fabSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.fabSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Float;
            this.fabSketchViewUserControl.ValueControlWidth = 140F;
            this.fabSketchViewUserControl.WTooltipText = "";
            // 
            // boaSketchViewUserControl
            // 
            this.boaSketchViewUserControl.ControlVisible = true;
            this.boaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("boaSketchViewUserControl.EnumItems")));
            this.boaSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.boaSketchViewUserControl, "boaSketchViewUserControl");
            this.boaSketchViewUserControl.GroupName = null;
            this.boaSketchViewUserControl.HideLongLabel = true;
            this.boaSketchViewUserControl.HideModifySymbol = false;
            this.boaSketchViewUserControl.InfoToolTipText = "";
            this.boaSketchViewUserControl.IsAcceptDiscard = false;
            this.boaSketchViewUserControl.IsMandatoryField = false;
            this.boaSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.boaSketchViewUserControl.LabelText = "BOA  Boost activation :";
            this.boaSketchViewUserControl.LabelWidth = 300F;
            this.boaSketchViewUserControl.LinkedParameterName = "BOA";
            this.boaSketchViewUserControl.MaxValue = "";
            this.boaSketchViewUserControl.MinValue = "";
            this.boaSketchViewUserControl.Name = "boaSketchViewUserControl";
            this.boaSketchViewUserControl.RadioNOTEXT = "";
            this.boaSketchViewUserControl.RadioYESTEXT = "";
            this.boaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.boaSketchViewUserControl.ToolTipDelay = 5000;
            this.boaSketchViewUserControl.Value = "";
            this.boaSketchViewUserControl.ValueControlEnabled = true;
            this.boaSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.boaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Number;
            this.boaSketchViewUserControl.ValueControlWidth = 140F;
            this.boaSketchViewUserControl.WTooltipText = "";
            // 
            // slpSketchViewUserControl
            // 
            this.slpSketchViewUserControl.ControlVisible = true;
            this.slpSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("slpSketchViewUserControl.EnumItems")));
            this.slpSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.slpSketchViewUserControl, "slpSketchViewUserControl");
            this.slpSketchViewUserControl.GroupName = null;
            this.slpSketchViewUserControl.HideLongLabel = true;
            this.slpSketchViewUserControl.HideModifySymbol = false;
            this.slpSketchViewUserControl.InfoToolTipText = "";
            this.slpSketchViewUserControl.IsAcceptDiscard = false;
            this.slpSketchViewUserControl.IsMandatoryField = false;
            this.slpSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.slpSketchViewUserControl.LabelText = "SLP  Slip Compensation :";
            this.slpSketchViewUserControl.LabelWidth = 190F;
            this.slpSketchViewUserControl.LinkedParameterName = "SLP";
            this.slpSketchViewUserControl.MaxValue = null;
            this.slpSketchViewUserControl.MinValue = null;
            this.slpSketchViewUserControl.Name = "slpSketchViewUserControl";
            this.slpSketchViewUserControl.RadioNOTEXT = "";
            this.slpSketchViewUserControl.RadioYESTEXT = "";
            this.slpSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.slpSketchViewUserControl.ToolTipDelay = 5000;
            this.slpSketchViewUserControl.Value = "";
            this.slpSketchViewUserControl.ValueControlEnabled = true;
            this.slpSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.slpSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Float;
            this.slpSketchViewUserControl.ValueControlWidth = 80F;
            this.slpSketchViewUserControl.WTooltipText = "";
            // 
            // ufrSketchViewUserControl
            // 
            this.ufrSketchViewUserControl.ControlVisible = true;
            this.ufrSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ufrSketchViewUserControl.EnumItems")));
            this.ufrSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ufrSketchViewUserControl, "ufrSketchViewUserControl");
            this.ufrSketchViewUserControl.GroupName = null;
            this.ufrSketchViewUserControl.HideLongLabel = true;
            this.ufrSketchViewUserControl.HideModifySymbol = false;
            this.ufrSketchViewUserControl.InfoToolTipText = "";
            this.ufrSketchViewUserControl.IsAcceptDiscard = false;
            this.ufrSketchViewUserControl.IsMandatoryField = false;
            this.ufrSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ufrSketchViewUserControl.LabelText = "UFR  IR compensation :";
            this.ufrSketchViewUserControl.LabelWidth = 210F;
            this.ufrSketchViewUserControl.LinkedParameterName = "UFR";
            this.ufrSketchViewUserControl.MaxValue = null;
            this.ufrSketchViewUserControl.MinValue = null;
            this.ufrSketchViewUserControl.Name = "ufrSketchViewUserControl";
            this.ufrSketchViewUserControl.RadioNOTEXT = "";
            this.ufrSketchViewUserControl.RadioYESTEXT = "";
            this.ufrSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Lable_TextBox;
            this.ufrSketchViewUserControl.ToolTipDelay = 5000;
            this.ufrSketchViewUserControl.Value = "";
            this.ufrSketchViewUserControl.ValueControlEnabled = true;
            this.ufrSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ufrSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Float;
            this.ufrSketchViewUserControl.ValueControlWidth = 80F;
            this.ufrSketchViewUserControl.WTooltipText = "";
            // 
            // MCHMIPanelPage2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox2);
            this.Name = "MCHMIPanelPage2";
            this.PSBackColor.AttributeName = null;
            this.PSBackColor.AttributeType = null;
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = null;
            this.PSVisible.AttributeType = null;
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = null;
            this.PSWidgetIdentifer.AttributeType = null;
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svlModifiedFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrdModifiedFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svlPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ofiModifiedFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nrdPicPencil)).EndInit();
            this.svlPanel.ResumeLayout(false);
            this.svlPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ofiPicPencil)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

namespace MimeRa.PumpApplications
{
    partial class BoosterControlSettingNvsdMaster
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoosterControlSettingNvsdMaster));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.pnlFeedback = new System.Windows.Forms.Panel();
            this.pnlSpeed = new System.Windows.Forms.Panel();
            this.bsdcModifiedFS = new System.Windows.Forms.PictureBox();
            this.bsdcPicPencil = new System.Windows.Forms.PictureBox();
            this.pnlSpeedFlow = new System.Windows.Forms.Panel();
            this.pnlEnergyOptimized = new System.Windows.Forms.Panel();
            this.bsdmPicPencil = new System.Windows.Forms.PictureBox();
            this.bsdmModifiedFS = new System.Windows.Forms.PictureBox();
            this.panel12 = new System.Windows.Forms.Panel();
            this.pnlFeedbackFlow = new System.Windows.Forms.Panel();
            this.gbCondition = new System.Windows.Forms.GroupBox();
            this.btnConfigureFS1A = new System.Windows.Forms.Button();
            this.rdFeedbackFlow = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.fs1aSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcwaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdhSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bssSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdfSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdsSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bddSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcoaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.wpxfSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.heoSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.hegSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pnlBoosterCondition = new System.Windows.Forms.Panel();
            this.rdSpeedFlow = new System.Windows.Forms.RadioButton();
            this.rdEnergyOptimized = new System.Windows.Forms.RadioButton();
            this.rdFeedback = new System.Windows.Forms.RadioButton();
            this.rdSpeed = new System.Windows.Forms.RadioButton();
            this.bsdtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.gbBoosterControl = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.toctSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpstSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcpnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpfsSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.accpSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.gbMethod = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.bsdmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.rdoMethodBasicPressure = new System.Windows.Forms.RadioButton();
            this.pnlBsdmImage = new System.Windows.Forms.Panel();
            this.pifSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcModifiedFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmModifiedFS)).BeginInit();
            this.gbCondition.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.gbBoosterControl.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.gbMethod.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFeedback
            // 
            this.pnlFeedback.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.pnlFeedback, "pnlFeedback");
            this.pnlFeedback.Name = "pnlFeedback";
            this.toolTip1.SetToolTip(this.pnlFeedback, resources.GetString("pnlFeedback.ToolTip"));
            // 
            // pnlSpeed
            // 
            this.pnlSpeed.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.pnlSpeed, "pnlSpeed");
            this.pnlSpeed.Name = "pnlSpeed";
            this.toolTip1.SetToolTip(this.pnlSpeed, resources.GetString("pnlSpeed.ToolTip"));
            // 
            // bsdcModifiedFS
            // 
            this.bsdcModifiedFS.Image = global::MimeRa.Properties.Resources.wrench;
            resources.ApplyResources(this.bsdcModifiedFS, "bsdcModifiedFS");
            this.bsdcModifiedFS.Name = "bsdcModifiedFS";
            this.bsdcModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdcModifiedFS, resources.GetString("bsdcModifiedFS.ToolTip"));
            // 
            // bsdcPicPencil
            // 
            this.bsdcPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.bsdcPicPencil, "bsdcPicPencil");
            this.bsdcPicPencil.Name = "bsdcPicPencil";
            this.bsdcPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdcPicPencil, resources.GetString("bsdcPicPencil.ToolTip"));
            // 
            // pnlSpeedFlow
            // 
            this.pnlSpeedFlow.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.pnlSpeedFlow, "pnlSpeedFlow");
            this.pnlSpeedFlow.Name = "pnlSpeedFlow";
            this.toolTip1.SetToolTip(this.pnlSpeedFlow, resources.GetString("pnlSpeedFlow.ToolTip"));
            // 
            // pnlEnergyOptimized
            // 
            this.pnlEnergyOptimized.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.pnlEnergyOptimized, "pnlEnergyOptimized");
            this.pnlEnergyOptimized.Name = "pnlEnergyOptimized";
            this.toolTip1.SetToolTip(this.pnlEnergyOptimized, resources.GetString("pnlEnergyOptimized.ToolTip"));
            // 
            // bsdmPicPencil
            // 
            this.bsdmPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.bsdmPicPencil, "bsdmPicPencil");
            this.bsdmPicPencil.Name = "bsdmPicPencil";
            this.bsdmPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdmPicPencil, resources.GetString("bsdmPicPencil.ToolTip"));
            // 
            // bsdmModifiedFS
            // 
            this.bsdmModifiedFS.Image = global::MimeRa.Properties.Resources.wrench;
            resources.ApplyResources(this.bsdmModifiedFS, "bsdmModifiedFS");
            this.bsdmModifiedFS.Name = "bsdmModifiedFS";
            this.bsdmModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdmModifiedFS, resources.GetString("bsdmModifiedFS.ToolTip"));
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            this.toolTip1.SetToolTip(this.panel12, resources.GetString("panel12.ToolTip"));
            // 
            // pnlFeedbackFlow
            // 
            this.pnlFeedbackFlow.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.pnlFeedbackFlow, "pnlFeedbackFlow");
            this.pnlFeedbackFlow.Name = "pnlFeedbackFlow";
            this.toolTip1.SetToolTip(this.pnlFeedbackFlow, resources.GetString("pnlFeedbackFlow.ToolTip"));
            // 
            // gbCondition
            // 
            this.gbCondition.Controls.Add(this.btnConfigureFS1A);
            this.gbCondition.Controls.Add(this.rdFeedbackFlow);
            this.gbCondition.Controls.Add(this.pnlEnergyOptimized);
            this.gbCondition.Controls.Add(this.pnlFeedbackFlow);
            this.gbCondition.Controls.Add(this.label1);
            this.gbCondition.Controls.Add(this.flowLayoutPanel1);
            this.gbCondition.Controls.Add(this.bsdcPicPencil);
            this.gbCondition.Controls.Add(this.bsdcModifiedFS);
            this.gbCondition.Controls.Add(this.bsdcSketchViewUserControl);
            this.gbCondition.Controls.Add(this.pnlSpeedFlow);
            this.gbCondition.Controls.Add(this.pnlSpeed);
            this.gbCondition.Controls.Add(this.pnlFeedback);
            this.gbCondition.Controls.Add(this.pnlBoosterCondition);
            this.gbCondition.Controls.Add(this.rdSpeedFlow);
            this.gbCondition.Controls.Add(this.rdEnergyOptimized);
            this.gbCondition.Controls.Add(this.rdFeedback);
            this.gbCondition.Controls.Add(this.rdSpeed);
            resources.ApplyResources(this.gbCondition, "gbCondition");
            this.gbCondition.ForeColor = System.Drawing.Color.Black;
            this.gbCondition.Name = "gbCondition";
            this.gbCondition.TabStop = false;
            // 
            // btnConfigureFS1A
            // 
            this.btnConfigureFS1A.AutoEllipsis = true;
            resources.ApplyResources(this.btnConfigureFS1A, "btnConfigureFS1A");
            this.btnConfigureFS1A.Name = "btnConfigureFS1A";
            this.btnConfigureFS1A.UseVisualStyleBackColor = true;
            this.btnConfigureFS1A.Click += new System.EventHandler(this.btnConfigureFS1A_Click);
            // 
            // rdFeedbackFlow
            // 
            resources.ApplyResources(this.rdFeedbackFlow, "rdFeedbackFlow");
            this.rdFeedbackFlow.Name = "rdFeedbackFlow";
            this.rdFeedbackFlow.Tag = "FBFL";
            this.rdFeedbackFlow.UseVisualStyleBackColor = true;
            this.rdFeedbackFlow.CheckedChanged += new System.EventHandler(this.OnRadio_CheckedChanged);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.fs1aSketchviewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bcwaSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bsdhSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bssSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bdfSketchviewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bsdSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bdsSketchviewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bddSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bcoaSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.wpxfSketchviewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.heoSketchviewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.hegSketchviewUserControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // fs1aSketchviewUserControl
            // 
            this.fs1aSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("fs1aSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.fs1aSketchviewUserControl, "fs1aSketchviewUserControl");
            this.fs1aSketchviewUserControl.GroupName = null;
            this.fs1aSketchviewUserControl.HideModifySymbol = false;
            this.fs1aSketchviewUserControl.IsAcceptDiscard = false;
            this.fs1aSketchviewUserControl.LabelText = "FS1A";
            this.fs1aSketchviewUserControl.LabelWidth = 320F;
            this.fs1aSketchviewUserControl.LinkedParameterName = "FS1A";
            this.fs1aSketchviewUserControl.MaxValue = "";
            this.fs1aSketchviewUserControl.MinValue = "";
            this.fs1aSketchviewUserControl.Name = "fs1aSketchviewUserControl";
            this.fs1aSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.fs1aSketchviewUserControl.Value = "";
            this.fs1aSketchviewUserControl.ValueControlEnabled = true;
            this.fs1aSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditIndicator;
            this.fs1aSketchviewUserControl.ValueControlWidth = 150F;
            this.fs1aSketchviewUserControl.WTooltipText = "";
            this.fs1aSketchviewUserControl.VisibleChanged += new System.EventHandler(this.fs1aSketchviewUserControl_VisibleChanged);
            // 
            // bcwaSketchViewUserControl
            // 
            this.bcwaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcwaSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bcwaSketchViewUserControl, "bcwaSketchViewUserControl");
            this.bcwaSketchViewUserControl.GroupName = null;
            this.bcwaSketchViewUserControl.HideLongLabel = true;
            this.bcwaSketchViewUserControl.HideModifySymbol = false;
            this.bcwaSketchViewUserControl.IsAcceptDiscard = false;
            this.bcwaSketchViewUserControl.LabelText = "BCWA";
            this.bcwaSketchViewUserControl.LabelWidth = 320F;
            this.bcwaSketchViewUserControl.LinkedParameterName = "BCWA";
            this.bcwaSketchViewUserControl.MaxValue = null;
            this.bcwaSketchViewUserControl.MinValue = null;
            this.bcwaSketchViewUserControl.Name = "bcwaSketchViewUserControl";
            this.bcwaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bcwaSketchViewUserControl.Value = "";
            this.bcwaSketchViewUserControl.ValueControlEnabled = true;
            this.bcwaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bcwaSketchViewUserControl.ValueControlWidth = 150F;
            this.bcwaSketchViewUserControl.WTooltipText = "";
            // 
            // bsdhSketchViewUserControl
            // 
            this.bsdhSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdhSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsdhSketchViewUserControl, "bsdhSketchViewUserControl");
            this.bsdhSketchViewUserControl.GroupName = null;
            this.bsdhSketchViewUserControl.HideLongLabel = true;
            this.bsdhSketchViewUserControl.HideModifySymbol = false;
            this.bsdhSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdhSketchViewUserControl.LabelText = "BSDH";
            this.bsdhSketchViewUserControl.LabelWidth = 320F;
            this.bsdhSketchViewUserControl.LinkedParameterName = "BSDH";
            this.bsdhSketchViewUserControl.MaxValue = null;
            this.bsdhSketchViewUserControl.MinValue = null;
            this.bsdhSketchViewUserControl.Name = "bsdhSketchViewUserControl";
            this.bsdhSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bsdhSketchViewUserControl.Value = "";
            this.bsdhSketchViewUserControl.ValueControlEnabled = true;
            this.bsdhSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bsdhSketchViewUserControl.ValueControlWidth = 150F;
            this.bsdhSketchViewUserControl.WTooltipText = "";
            // 
            // bssSketchViewUserControl
            // 
            this.bssSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bssSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bssSketchViewUserControl, "bssSketchViewUserControl");
            this.bssSketchViewUserControl.GroupName = null;
            this.bssSketchViewUserControl.HideLongLabel = true;
            this.bssSketchViewUserControl.HideModifySymbol = false;
            this.bssSketchViewUserControl.IsAcceptDiscard = false;
            this.bssSketchViewUserControl.LabelText = "BSS";
            this.bssSketchViewUserControl.LabelWidth = 320F;
            this.bssSketchViewUserControl.LinkedParameterName = "BSS";
            this.bssSketchViewUserControl.MaxValue = null;
            this.bssSketchViewUserControl.MinValue = null;
            this.bssSketchViewUserControl.Name = "bssSketchViewUserControl";
            this.bssSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bssSketchViewUserControl.Value = "";
            this.bssSketchViewUserControl.ValueControlEnabled = true;
            this.bssSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bssSketchViewUserControl.ValueControlWidth = 150F;
            this.bssSketchViewUserControl.WTooltipText = "";
            // 
            // bdfSketchviewUserControl
            // 
            this.bdfSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdfSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.bdfSketchviewUserControl, "bdfSketchviewUserControl");
            this.bdfSketchviewUserControl.GroupName = null;
            this.bdfSketchviewUserControl.HideLongLabel = true;
            this.bdfSketchviewUserControl.HideModifySymbol = false;
            this.bdfSketchviewUserControl.IsAcceptDiscard = false;
            this.bdfSketchviewUserControl.LabelText = "BDF";
            this.bdfSketchviewUserControl.LabelWidth = 320F;
            this.bdfSketchviewUserControl.LinkedParameterName = "BDF";
            this.bdfSketchviewUserControl.MaxValue = null;
            this.bdfSketchviewUserControl.MinValue = null;
            this.bdfSketchviewUserControl.Name = "bdfSketchviewUserControl";
            this.bdfSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bdfSketchviewUserControl.Value = "";
            this.bdfSketchviewUserControl.ValueControlEnabled = true;
            this.bdfSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bdfSketchviewUserControl.ValueControlWidth = 150F;
            this.bdfSketchviewUserControl.WTooltipText = "";
            // 
            // bsdSketchViewUserControl
            // 
            this.bsdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsdSketchViewUserControl, "bsdSketchViewUserControl");
            this.bsdSketchViewUserControl.GroupName = null;
            this.bsdSketchViewUserControl.HideLongLabel = true;
            this.bsdSketchViewUserControl.HideModifySymbol = false;
            this.bsdSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdSketchViewUserControl.LabelText = "BSD";
            this.bsdSketchViewUserControl.LabelWidth = 320F;
            this.bsdSketchViewUserControl.LinkedParameterName = "BSD";
            this.bsdSketchViewUserControl.MaxValue = null;
            this.bsdSketchViewUserControl.MinValue = null;
            this.bsdSketchViewUserControl.Name = "bsdSketchViewUserControl";
            this.bsdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bsdSketchViewUserControl.Value = "";
            this.bsdSketchViewUserControl.ValueControlEnabled = true;
            this.bsdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bsdSketchViewUserControl.ValueControlWidth = 150F;
            this.bsdSketchViewUserControl.WTooltipText = "";
            // 
            // bdsSketchviewUserControl
            // 
            this.bdsSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdsSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.bdsSketchviewUserControl, "bdsSketchviewUserControl");
            this.bdsSketchviewUserControl.GroupName = null;
            this.bdsSketchviewUserControl.HideLongLabel = true;
            this.bdsSketchviewUserControl.HideModifySymbol = false;
            this.bdsSketchviewUserControl.IsAcceptDiscard = false;
            this.bdsSketchviewUserControl.LabelText = "BDS";
            this.bdsSketchviewUserControl.LabelWidth = 320F;
            this.bdsSketchviewUserControl.LinkedParameterName = "BDS";
            this.bdsSketchviewUserControl.MaxValue = null;
            this.bdsSketchviewUserControl.MinValue = null;
            this.bdsSketchviewUserControl.Name = "bdsSketchviewUserControl";
            this.bdsSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bdsSketchviewUserControl.Value = "";
            this.bdsSketchviewUserControl.ValueControlEnabled = true;
            this.bdsSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bdsSketchviewUserControl.ValueControlWidth = 150F;
            this.bdsSketchviewUserControl.WTooltipText = "";
            // 
            // bddSketchViewUserControl
            // 
            this.bddSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bddSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bddSketchViewUserControl, "bddSketchViewUserControl");
            this.bddSketchViewUserControl.GroupName = null;
            this.bddSketchViewUserControl.HideLongLabel = true;
            this.bddSketchViewUserControl.HideModifySymbol = false;
            this.bddSketchViewUserControl.IsAcceptDiscard = false;
            this.bddSketchViewUserControl.LabelText = "BDD";
            this.bddSketchViewUserControl.LabelWidth = 320F;
            this.bddSketchViewUserControl.LinkedParameterName = "BDD";
            this.bddSketchViewUserControl.MaxValue = null;
            this.bddSketchViewUserControl.MinValue = null;
            this.bddSketchViewUserControl.Name = "bddSketchViewUserControl";
            this.bddSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bddSketchViewUserControl.Value = "";
            this.bddSketchViewUserControl.ValueControlEnabled = true;
            this.bddSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bddSketchViewUserControl.ValueControlWidth = 150F;
            this.bddSketchViewUserControl.WTooltipText = "";
            // 
            // bcoaSketchViewUserControl
            // 
            this.bcoaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcoaSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bcoaSketchViewUserControl, "bcoaSketchViewUserControl");
            this.bcoaSketchViewUserControl.GroupName = null;
            this.bcoaSketchViewUserControl.HideLongLabel = true;
            this.bcoaSketchViewUserControl.HideModifySymbol = false;
            this.bcoaSketchViewUserControl.IsAcceptDiscard = false;
            this.bcoaSketchViewUserControl.LabelText = "BCOA";
            this.bcoaSketchViewUserControl.LabelWidth = 320F;
            this.bcoaSketchViewUserControl.LinkedParameterName = "BCOA";
            this.bcoaSketchViewUserControl.MaxValue = null;
            this.bcoaSketchViewUserControl.MinValue = null;
            this.bcoaSketchViewUserControl.Name = "bcoaSketchViewUserControl";
            this.bcoaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bcoaSketchViewUserControl.Value = "";
            this.bcoaSketchViewUserControl.ValueControlEnabled = true;
            this.bcoaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bcoaSketchViewUserControl.ValueControlWidth = 150F;
            this.bcoaSketchViewUserControl.WTooltipText = "";
            // 
            // wpxfSketchviewUserControl
            // 
            this.wpxfSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("wpxfSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.wpxfSketchviewUserControl, "wpxfSketchviewUserControl");
            this.wpxfSketchviewUserControl.GroupName = null;
            this.wpxfSketchviewUserControl.HideLongLabel = true;
            this.wpxfSketchviewUserControl.HideModifySymbol = false;
            this.wpxfSketchviewUserControl.IsAcceptDiscard = false;
            this.wpxfSketchviewUserControl.LabelText = "WPXF";
            this.wpxfSketchviewUserControl.LabelWidth = 320F;
            this.wpxfSketchviewUserControl.LinkedParameterName = "WPXF";
            this.wpxfSketchviewUserControl.MaxValue = null;
            this.wpxfSketchviewUserControl.MinValue = null;
            this.wpxfSketchviewUserControl.Name = "wpxfSketchviewUserControl";
            this.wpxfSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.wpxfSketchviewUserControl.Value = "";
            this.wpxfSketchviewUserControl.ValueControlEnabled = true;
            this.wpxfSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.wpxfSketchviewUserControl.ValueControlWidth = 150F;
            this.wpxfSketchviewUserControl.WTooltipText = "";
            // 
            // heoSketchviewUserControl
            // 
            this.heoSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("heoSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.heoSketchviewUserControl, "heoSketchviewUserControl");
            this.heoSketchviewUserControl.GroupName = null;
            this.heoSketchviewUserControl.HideLongLabel = true;
            this.heoSketchviewUserControl.HideModifySymbol = false;
            this.heoSketchviewUserControl.IsAcceptDiscard = false;
            this.heoSketchviewUserControl.LabelText = "HEO";
            this.heoSketchviewUserControl.LabelWidth = 320F;
            this.heoSketchviewUserControl.LinkedParameterName = "HEO";
            this.heoSketchviewUserControl.MaxValue = null;
            this.heoSketchviewUserControl.MinValue = null;
            this.heoSketchviewUserControl.Name = "heoSketchviewUserControl";
            this.heoSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.heoSketchviewUserControl.Value = "";
            this.heoSketchviewUserControl.ValueControlEnabled = true;
            this.heoSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.heoSketchviewUserControl.ValueControlWidth = 150F;
            this.heoSketchviewUserControl.WTooltipText = "";
            // 
            // hegSketchviewUserControl
            // 
            this.hegSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("hegSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.hegSketchviewUserControl, "hegSketchviewUserControl");
            this.hegSketchviewUserControl.GroupName = null;
            this.hegSketchviewUserControl.HideLongLabel = true;
            this.hegSketchviewUserControl.HideModifySymbol = false;
            this.hegSketchviewUserControl.IsAcceptDiscard = false;
            this.hegSketchviewUserControl.LabelText = "HEG";
            this.hegSketchviewUserControl.LabelWidth = 320F;
            this.hegSketchviewUserControl.LinkedParameterName = "HEG";
            this.hegSketchviewUserControl.MaxValue = null;
            this.hegSketchviewUserControl.MinValue = null;
            this.hegSketchviewUserControl.Name = "hegSketchviewUserControl";
            this.hegSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.hegSketchviewUserControl.Value = "";
            this.hegSketchviewUserControl.ValueControlEnabled = true;
            this.hegSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.hegSketchviewUserControl.ValueControlWidth = 150F;
            this.hegSketchviewUserControl.WTooltipText = "";
            // 
            // bsdcSketchViewUserControl
            // 
            this.bsdcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdcSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsdcSketchViewUserControl, "bsdcSketchViewUserControl");
            this.bsdcSketchViewUserControl.GroupName = null;
            this.bsdcSketchViewUserControl.HideModifySymbol = false;
            this.bsdcSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdcSketchViewUserControl.LabelText = "BSDC";
            this.bsdcSketchViewUserControl.LabelWidth = 214F;
            this.bsdcSketchViewUserControl.LinkedParameterName = "BSDC";
            this.bsdcSketchViewUserControl.MaxValue = "";
            this.bsdcSketchViewUserControl.MinValue = "";
            this.bsdcSketchViewUserControl.Name = "bsdcSketchViewUserControl";
            this.bsdcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bsdcSketchViewUserControl.Value = "";
            this.bsdcSketchViewUserControl.ValueControlEnabled = true;
            this.bsdcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditIndicator;
            this.bsdcSketchViewUserControl.ValueControlWidth = 0F;
            this.bsdcSketchViewUserControl.WTooltipText = "";
            // 
            // pnlBoosterCondition
            // 
            resources.ApplyResources(this.pnlBoosterCondition, "pnlBoosterCondition");
            this.pnlBoosterCondition.Name = "pnlBoosterCondition";
            // 
            // rdSpeedFlow
            // 
            resources.ApplyResources(this.rdSpeedFlow, "rdSpeedFlow");
            this.rdSpeedFlow.Name = "rdSpeedFlow";
            this.rdSpeedFlow.Tag = "SPFL";
            this.rdSpeedFlow.UseVisualStyleBackColor = true;
            this.rdSpeedFlow.CheckedChanged += new System.EventHandler(this.OnRadio_CheckedChanged);
            // 
            // rdEnergyOptimized
            // 
            resources.ApplyResources(this.rdEnergyOptimized, "rdEnergyOptimized");
            this.rdEnergyOptimized.Name = "rdEnergyOptimized";
            this.rdEnergyOptimized.Tag = "OPT";
            this.rdEnergyOptimized.UseVisualStyleBackColor = true;
            this.rdEnergyOptimized.CheckedChanged += new System.EventHandler(this.OnRadio_CheckedChanged);
            // 
            // rdFeedback
            // 
            resources.ApplyResources(this.rdFeedback, "rdFeedback");
            this.rdFeedback.Name = "rdFeedback";
            this.rdFeedback.Tag = "FBK";
            this.rdFeedback.UseVisualStyleBackColor = true;
            this.rdFeedback.CheckedChanged += new System.EventHandler(this.OnRadio_CheckedChanged);
            // 
            // rdSpeed
            // 
            resources.ApplyResources(this.rdSpeed, "rdSpeed");
            this.rdSpeed.Name = "rdSpeed";
            this.rdSpeed.Tag = "SPD";
            this.rdSpeed.UseVisualStyleBackColor = true;
            this.rdSpeed.CheckedChanged += new System.EventHandler(this.OnRadio_CheckedChanged);
            // 
            // bsdtSketchViewUserControl
            // 
            this.bsdtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdtSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsdtSketchViewUserControl, "bsdtSketchViewUserControl");
            this.bsdtSketchViewUserControl.GroupName = null;
            this.bsdtSketchViewUserControl.HideLongLabel = true;
            this.bsdtSketchViewUserControl.HideModifySymbol = false;
            this.bsdtSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdtSketchViewUserControl.LabelText = "BSDT";
            this.bsdtSketchViewUserControl.LabelWidth = 300F;
            this.bsdtSketchViewUserControl.LinkedParameterName = "BSDT";
            this.bsdtSketchViewUserControl.MaxValue = null;
            this.bsdtSketchViewUserControl.MinValue = null;
            this.bsdtSketchViewUserControl.Name = "bsdtSketchViewUserControl";
            this.bsdtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bsdtSketchViewUserControl.Value = "";
            this.bsdtSketchViewUserControl.ValueControlEnabled = true;
            this.bsdtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bsdtSketchViewUserControl.ValueControlWidth = 100F;
            this.bsdtSketchViewUserControl.WTooltipText = "";
            // 
            // gbBoosterControl
            // 
            this.gbBoosterControl.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.gbBoosterControl, "gbBoosterControl");
            this.gbBoosterControl.ForeColor = System.Drawing.Color.Black;
            this.gbBoosterControl.Name = "gbBoosterControl";
            this.gbBoosterControl.TabStop = false;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.toctSketchViewUserControl);
            this.flowLayoutPanel2.Controls.Add(this.mpstSketchViewUserControl);
            this.flowLayoutPanel2.Controls.Add(this.bcpnSketchViewUserControl);
            this.flowLayoutPanel2.Controls.Add(this.mpfsSketchviewUserControl);
            this.flowLayoutPanel2.Controls.Add(this.accpSketchViewUserControl);
            this.flowLayoutPanel2.Controls.Add(this.bsdtSketchViewUserControl);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // toctSketchViewUserControl
            // 
            this.toctSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("toctSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.toctSketchViewUserControl, "toctSketchViewUserControl");
            this.toctSketchViewUserControl.GroupName = null;
            this.toctSketchViewUserControl.HideLongLabel = true;
            this.toctSketchViewUserControl.HideModifySymbol = false;
            this.toctSketchViewUserControl.IsAcceptDiscard = false;
            this.toctSketchViewUserControl.LabelText = "TOCT";
            this.toctSketchViewUserControl.LabelWidth = 300F;
            this.toctSketchViewUserControl.LinkedParameterName = "TOCT";
            this.toctSketchViewUserControl.MaxValue = "";
            this.toctSketchViewUserControl.MinValue = "";
            this.toctSketchViewUserControl.Name = "toctSketchViewUserControl";
            this.toctSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.toctSketchViewUserControl.Value = "";
            this.toctSketchViewUserControl.ValueControlEnabled = true;
            this.toctSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditIndicator;
            this.toctSketchViewUserControl.ValueControlWidth = 100F;
            this.toctSketchViewUserControl.WTooltipText = "";
            // 
            // mpstSketchViewUserControl
            // 
            this.mpstSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpstSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpstSketchViewUserControl, "mpstSketchViewUserControl");
            this.mpstSketchViewUserControl.GroupName = null;
            this.mpstSketchViewUserControl.HideLongLabel = true;
            this.mpstSketchViewUserControl.HideModifySymbol = false;
            this.mpstSketchViewUserControl.IsAcceptDiscard = false;
            this.mpstSketchViewUserControl.LabelText = "MPST";
            this.mpstSketchViewUserControl.LabelWidth = 300F;
            this.mpstSketchViewUserControl.LinkedParameterName = "MPST";
            this.mpstSketchViewUserControl.MaxValue = "";
            this.mpstSketchViewUserControl.MinValue = "";
            this.mpstSketchViewUserControl.Name = "mpstSketchViewUserControl";
            this.mpstSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.mpstSketchViewUserControl.Value = "";
            this.mpstSketchViewUserControl.ValueControlEnabled = true;
            this.mpstSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditIndicator;
            this.mpstSketchViewUserControl.ValueControlWidth = 100F;
            this.mpstSketchViewUserControl.WTooltipText = "";
            // 
            // bcpnSketchViewUserControl
            // 
            this.bcpnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcpnSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bcpnSketchViewUserControl, "bcpnSketchViewUserControl");
            this.bcpnSketchViewUserControl.GroupName = null;
            this.bcpnSketchViewUserControl.HideLongLabel = true;
            this.bcpnSketchViewUserControl.HideModifySymbol = false;
            this.bcpnSketchViewUserControl.IsAcceptDiscard = false;
            this.bcpnSketchViewUserControl.LabelText = "BCPN";
            this.bcpnSketchViewUserControl.LabelWidth = 300F;
            this.bcpnSketchViewUserControl.LinkedParameterName = "BCPN";
            this.bcpnSketchViewUserControl.MaxValue = null;
            this.bcpnSketchViewUserControl.MinValue = null;
            this.bcpnSketchViewUserControl.Name = "bcpnSketchViewUserControl";
            this.bcpnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bcpnSketchViewUserControl.Value = "";
            this.bcpnSketchViewUserControl.ValueControlEnabled = true;
            this.bcpnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.bcpnSketchViewUserControl.ValueControlWidth = 100F;
            this.bcpnSketchViewUserControl.WTooltipText = "";
            // 
            // mpfsSketchviewUserControl
            // 
            this.mpfsSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpfsSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.mpfsSketchviewUserControl, "mpfsSketchviewUserControl");
            this.mpfsSketchviewUserControl.GroupName = null;
            this.mpfsSketchviewUserControl.HideLongLabel = true;
            this.mpfsSketchviewUserControl.HideModifySymbol = false;
            this.mpfsSketchviewUserControl.IsAcceptDiscard = false;
            this.mpfsSketchviewUserControl.LabelText = "MPFS";
            this.mpfsSketchviewUserControl.LabelWidth = 300F;
            this.mpfsSketchviewUserControl.LinkedParameterName = "MPFS";
            this.mpfsSketchviewUserControl.MaxValue = null;
            this.mpfsSketchviewUserControl.MinValue = null;
            this.mpfsSketchviewUserControl.Name = "mpfsSketchviewUserControl";
            this.mpfsSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.mpfsSketchviewUserControl.Value = "";
            this.mpfsSketchviewUserControl.ValueControlEnabled = true;
            this.mpfsSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.mpfsSketchviewUserControl.ValueControlWidth = 100F;
            this.mpfsSketchviewUserControl.WTooltipText = "";
            // 
            // accpSketchViewUserControl
            // 
            this.accpSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("accpSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.accpSketchViewUserControl, "accpSketchViewUserControl");
            this.accpSketchViewUserControl.GroupName = null;
            this.accpSketchViewUserControl.HideLongLabel = true;
            this.accpSketchViewUserControl.HideModifySymbol = false;
            this.accpSketchViewUserControl.IsAcceptDiscard = false;
            this.accpSketchViewUserControl.LabelText = "ACCP";
            this.accpSketchViewUserControl.LabelWidth = 300F;
            this.accpSketchViewUserControl.LinkedParameterName = "ACCP";
            this.accpSketchViewUserControl.MaxValue = null;
            this.accpSketchViewUserControl.MinValue = null;
            this.accpSketchViewUserControl.Name = "accpSketchViewUserControl";
            this.accpSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.accpSketchViewUserControl.Value = "";
            this.accpSketchViewUserControl.ValueControlEnabled = true;
            this.accpSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EnumDropdown;
            this.accpSketchViewUserControl.ValueControlWidth = 100F;
            this.accpSketchViewUserControl.WTooltipText = "";
            // 
            // bcmSketchViewUserControl
            // 
            this.bcmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcmSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bcmSketchViewUserControl, "bcmSketchViewUserControl");
            this.bcmSketchViewUserControl.GroupName = null;
            this.bcmSketchViewUserControl.HideLongLabel = true;
            this.bcmSketchViewUserControl.HideModifySymbol = false;
            this.bcmSketchViewUserControl.IsAcceptDiscard = false;
            this.bcmSketchViewUserControl.LabelText = "BCM";
            this.bcmSketchViewUserControl.LabelWidth = 270F;
            this.bcmSketchViewUserControl.LinkedParameterName = "BCM";
            this.bcmSketchViewUserControl.MaxValue = "";
            this.bcmSketchViewUserControl.MinValue = "";
            this.bcmSketchViewUserControl.Name = "bcmSketchViewUserControl";
            this.bcmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bcmSketchViewUserControl.Value = "";
            this.bcmSketchViewUserControl.ValueControlEnabled = true;
            this.bcmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditIndicator;
            this.bcmSketchViewUserControl.ValueControlWidth = 120F;
            this.bcmSketchViewUserControl.WTooltipText = "";
            // 
            // shapeContainer5
            // 
            resources.ApplyResources(this.shapeContainer5, "shapeContainer5");
            this.shapeContainer5.Name = "shapeContainer5";
            this.shapeContainer5.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape4});
            this.shapeContainer5.TabStop = false;
            // 
            // rectangleShape4
            // 
            this.rectangleShape4.Name = "rectangleShape4";
            resources.ApplyResources(this.rectangleShape4, "rectangleShape4");
            // 
            // gbMethod
            // 
            this.gbMethod.Controls.Add(this.bsdmPicPencil);
            this.gbMethod.Controls.Add(this.bsdmModifiedFS);
            this.gbMethod.Controls.Add(this.label2);
            this.gbMethod.Controls.Add(this.bsdmSketchViewUserControl);
            this.gbMethod.Controls.Add(this.panel12);
            this.gbMethod.Controls.Add(this.rdoMethodBasicPressure);
            this.gbMethod.Controls.Add(this.pnlBsdmImage);
            resources.ApplyResources(this.gbMethod, "gbMethod");
            this.gbMethod.ForeColor = System.Drawing.Color.Black;
            this.gbMethod.Name = "gbMethod";
            this.gbMethod.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // bsdmSketchViewUserControl
            // 
            this.bsdmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdmSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsdmSketchViewUserControl, "bsdmSketchViewUserControl");
            this.bsdmSketchViewUserControl.GroupName = null;
            this.bsdmSketchViewUserControl.HideModifySymbol = false;
            this.bsdmSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdmSketchViewUserControl.LabelText = "BSDM";
            this.bsdmSketchViewUserControl.LabelWidth = 214F;
            this.bsdmSketchViewUserControl.LinkedParameterName = "BSDM";
            this.bsdmSketchViewUserControl.MaxValue = "";
            this.bsdmSketchViewUserControl.MinValue = "";
            this.bsdmSketchViewUserControl.Name = "bsdmSketchViewUserControl";
            this.bsdmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.bsdmSketchViewUserControl.Value = "";
            this.bsdmSketchViewUserControl.ValueControlEnabled = true;
            this.bsdmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditIndicator;
            this.bsdmSketchViewUserControl.ValueControlWidth = 0F;
            this.bsdmSketchViewUserControl.WTooltipText = "";
            // 
            // rdoMethodBasicPressure
            // 
            resources.ApplyResources(this.rdoMethodBasicPressure, "rdoMethodBasicPressure");
            this.rdoMethodBasicPressure.Name = "rdoMethodBasicPressure";
            this.rdoMethodBasicPressure.Tag = "BFBK";
            this.rdoMethodBasicPressure.UseVisualStyleBackColor = true;
            // 
            // pnlBsdmImage
            // 
            resources.ApplyResources(this.pnlBsdmImage, "pnlBsdmImage");
            this.pnlBsdmImage.Name = "pnlBsdmImage";
            // 
            // pifSketchviewUserControl
            // 
            this.pifSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("pifSketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.pifSketchviewUserControl, "pifSketchviewUserControl");
            this.pifSketchviewUserControl.GroupName = null;
            this.pifSketchviewUserControl.HideLongLabel = true;
            this.pifSketchviewUserControl.HideModifySymbol = false;
            this.pifSketchviewUserControl.IsAcceptDiscard = false;
            this.pifSketchviewUserControl.LabelText = "PIF";
            this.pifSketchviewUserControl.LabelWidth = 50F;
            this.pifSketchviewUserControl.LinkedParameterName = "PIF";
            this.pifSketchviewUserControl.MaxValue = "";
            this.pifSketchviewUserControl.MinValue = "";
            this.pifSketchviewUserControl.Name = "pifSketchviewUserControl";
            this.pifSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueWithLabel;
            this.pifSketchviewUserControl.Value = "";
            this.pifSketchviewUserControl.ValueControlEnabled = true;
            this.pifSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditIndicator;
            this.pifSketchviewUserControl.ValueControlWidth = 0F;
            this.pifSketchviewUserControl.WTooltipText = "";
            // 
            // BoosterControlSettingNvsdMaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.gbMethod);
            this.Controls.Add(this.gbCondition);
            this.Controls.Add(this.gbBoosterControl);
            this.Controls.Add(this.bcmSketchViewUserControl);
            this.Controls.Add(this.pifSketchviewUserControl);
            this.Controls.Add(this.shapeContainer5);
            this.Name = "BoosterControlSettingNvsdMaster";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Fixed;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Fixed;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Fixed;
            ((System.ComponentModel.ISupportInitialize)(this.bsdcModifiedFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmModifiedFS)).EndInit();
            this.gbCondition.ResumeLayout(false);
            this.gbCondition.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.gbBoosterControl.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.gbMethod.ResumeLayout(false);
            this.gbMethod.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private CommonDtmPanels.Common.SketchviewUserControl bcmSketchViewUserControl;
        private System.Windows.Forms.GroupBox gbBoosterControl;
        private CommonDtmPanels.Common.SketchviewUserControl bcpnSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpstSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl accpSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl toctSketchViewUserControl;
        private System.Windows.Forms.GroupBox gbCondition;
        private System.Windows.Forms.PictureBox bsdcPicPencil;
        private System.Windows.Forms.PictureBox bsdcModifiedFS;
        private CommonDtmPanels.Common.SketchviewUserControl bcwaSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdcSketchViewUserControl;
        private System.Windows.Forms.Panel pnlSpeed;
        private System.Windows.Forms.Panel pnlFeedback;
        private System.Windows.Forms.Panel pnlBoosterCondition;
        private System.Windows.Forms.RadioButton rdFeedback;
        private System.Windows.Forms.RadioButton rdSpeed;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer5;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CommonDtmPanels.Common.SketchviewUserControl bssSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdhSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bddSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bcoaSketchViewUserControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private CommonDtmPanels.Common.SketchviewUserControl mpfsSketchviewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdfSketchviewUserControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel pnlSpeedFlow;
        private System.Windows.Forms.RadioButton rdSpeedFlow;
        private System.Windows.Forms.Panel pnlFeedbackFlow;
        private System.Windows.Forms.RadioButton rdFeedbackFlow;
        private System.Windows.Forms.Panel pnlEnergyOptimized;
        private System.Windows.Forms.RadioButton rdEnergyOptimized;
        private CommonDtmPanels.Common.SketchviewUserControl bdsSketchviewUserControl;
        private System.Windows.Forms.PictureBox bsdmPicPencil;
        private System.Windows.Forms.PictureBox bsdmModifiedFS;
        private System.Windows.Forms.GroupBox gbMethod;
        private CommonDtmPanels.Common.SketchviewUserControl bsdmSketchViewUserControl;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.RadioButton rdoMethodBasicPressure;
        private System.Windows.Forms.Panel pnlBsdmImage;
        private System.Windows.Forms.Label label2;
        private CommonDtmPanels.Common.SketchviewUserControl fs1aSketchviewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl wpxfSketchviewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl heoSketchviewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl hegSketchviewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl pifSketchviewUserControl;
        private System.Windows.Forms.Button btnConfigureFS1A;
    }
}

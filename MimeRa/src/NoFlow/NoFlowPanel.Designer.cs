namespace MimeRa.NoFlow
{
    partial class NoFlowPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoFlowPanel));
            this.label8 = new System.Windows.Forms.Label();
            this.lblInletPressure = new System.Windows.Forms.Label();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.drywsketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.fsmGroupBox = new System.Windows.Forms.GroupBox();
            this.plfwsketchviewUserControl2 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.fsvmGroupBox = new System.Windows.Forms.GroupBox();
            this.plflsketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.fs2asketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nfmGroupBox = new System.Windows.Forms.GroupBox();
            this.oprwsketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.sketchviewUserControl2 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nfhpsketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nflpsketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nfhssketchviewUserControl2 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nflssketchviewUserControl3 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.emGroupBox = new System.Windows.Forms.GroupBox();
            this.plfrsketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.plfbsketchviewUserControl3 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.plfdsketchviewUserControl4 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.plfasketchviewUserControl5 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.fsmGroupBox.SuspendLayout();
            this.fsvmGroupBox.SuspendLayout();
            this.nfmGroupBox.SuspendLayout();
            this.emGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label8.Name = "label8";
            // 
            // lblInletPressure
            // 
            resources.ApplyResources(this.lblInletPressure, "lblInletPressure");
            this.lblInletPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.lblInletPressure.Name = "lblInletPressure";
            // 
            // rectangleShape1
            // 
            resources.ApplyResources(this.rectangleShape1, "rectangleShape1");
            this.rectangleShape1.Name = "rectangleShape1";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape3,
            this.rectangleShape1});
            this.shapeContainer1.TabStop = false;
            // 
            // rectangleShape3
            // 
            this.rectangleShape3.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.rectangleShape3, "rectangleShape3");
            this.rectangleShape3.Name = "rectangleShape3";
            // 
            // drywsketchviewUserControl1
            // 
            this.drywsketchviewUserControl1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.drywsketchviewUserControl1.ControlVisible = true;
            this.drywsketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("drywsketchviewUserControl1.EnumItems")));
            this.drywsketchviewUserControl1.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.drywsketchviewUserControl1, "drywsketchviewUserControl1");
            this.drywsketchviewUserControl1.GroupName = null;
            this.drywsketchviewUserControl1.HideLongLabel = true;
            this.drywsketchviewUserControl1.HideModifySymbol = false;
            this.drywsketchviewUserControl1.InfoToolTipText = "";
            this.drywsketchviewUserControl1.IsAcceptDiscard = false;
            this.drywsketchviewUserControl1.IsMandatoryField = false;
            this.drywsketchviewUserControl1.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.drywsketchviewUserControl1.LabelText = "PLFM - Pump low flow monitoring mode";
            this.drywsketchviewUserControl1.LabelWidth = 320F;
            this.drywsketchviewUserControl1.LinkedParameterName = "PLFM";
            this.drywsketchviewUserControl1.MaxValue = "";
            this.drywsketchviewUserControl1.MinValue = "";
            this.drywsketchviewUserControl1.Name = "drywsketchviewUserControl1";
            this.drywsketchviewUserControl1.RadioNOTEXT = "";
            this.drywsketchviewUserControl1.RadioYESTEXT = "";
            this.drywsketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.drywsketchviewUserControl1.ToolTipDelay = 5000;
            this.drywsketchviewUserControl1.Value = "";
            this.drywsketchviewUserControl1.ValueControlEnabled = true;
            this.drywsketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.drywsketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.RadioButton;
            this.drywsketchviewUserControl1.ValueControlWidth = 130F;
            this.drywsketchviewUserControl1.WTooltipText = "";
            // 
            // fsmGroupBox
            // 
            this.fsmGroupBox.Controls.Add(this.plfwsketchviewUserControl2);
            resources.ApplyResources(this.fsmGroupBox, "fsmGroupBox");
            this.fsmGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.fsmGroupBox.Name = "fsmGroupBox";
            this.fsmGroupBox.TabStop = false;
            // 
            // plfwsketchviewUserControl2
            // 
            this.plfwsketchviewUserControl2.ControlVisible = true;
            this.plfwsketchviewUserControl2.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("plfwsketchviewUserControl2.EnumItems")));
            this.plfwsketchviewUserControl2.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.plfwsketchviewUserControl2, "plfwsketchviewUserControl2");
            this.plfwsketchviewUserControl2.GroupName = null;
            this.plfwsketchviewUserControl2.HideLongLabel = true;
            this.plfwsketchviewUserControl2.HideModifySymbol = false;
            this.plfwsketchviewUserControl2.InfoToolTipText = "";
            this.plfwsketchviewUserControl2.IsAcceptDiscard = false;
            this.plfwsketchviewUserControl2.IsMandatoryField = false;
            this.plfwsketchviewUserControl2.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.plfwsketchviewUserControl2.LabelText = "PLFW- Pump Low Flow digital input assignment";
            this.plfwsketchviewUserControl2.LabelWidth = 320F;
            this.plfwsketchviewUserControl2.LinkedParameterName = "PLFW";
            this.plfwsketchviewUserControl2.MaxValue = "";
            this.plfwsketchviewUserControl2.MinValue = "";
            this.plfwsketchviewUserControl2.Name = "plfwsketchviewUserControl2";
            this.plfwsketchviewUserControl2.RadioNOTEXT = "";
            this.plfwsketchviewUserControl2.RadioYESTEXT = "";
            this.plfwsketchviewUserControl2.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.plfwsketchviewUserControl2.ToolTipDelay = 5000;
            this.plfwsketchviewUserControl2.Value = "";
            this.plfwsketchviewUserControl2.ValueControlEnabled = true;
            this.plfwsketchviewUserControl2.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.plfwsketchviewUserControl2.ValueControlType = CommonDtmShared.Common.ValueControlType.RadioButton;
            this.plfwsketchviewUserControl2.ValueControlWidth = 130F;
            this.plfwsketchviewUserControl2.WTooltipText = "";
            // 
            // fsvmGroupBox
            // 
            this.fsvmGroupBox.Controls.Add(this.plflsketchviewUserControl1);
            this.fsvmGroupBox.Controls.Add(this.fs2asketchviewUserControl1);
            resources.ApplyResources(this.fsvmGroupBox, "fsvmGroupBox");
            this.fsvmGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.fsvmGroupBox.Name = "fsvmGroupBox";
            this.fsvmGroupBox.TabStop = false;
            // 
            // plflsketchviewUserControl1
            // 
            this.plflsketchviewUserControl1.ControlVisible = true;
            this.plflsketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("plflsketchviewUserControl1.EnumItems")));
            this.plflsketchviewUserControl1.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.plflsketchviewUserControl1, "plflsketchviewUserControl1");
            this.plflsketchviewUserControl1.GroupName = null;
            this.plflsketchviewUserControl1.HideLongLabel = true;
            this.plflsketchviewUserControl1.HideModifySymbol = false;
            this.plflsketchviewUserControl1.InfoToolTipText = "";
            this.plflsketchviewUserControl1.IsAcceptDiscard = false;
            this.plflsketchviewUserControl1.IsMandatoryField = false;
            this.plflsketchviewUserControl1.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.plflsketchviewUserControl1.LabelText = "PLFL- Pump Low Flow minimum level";
            this.plflsketchviewUserControl1.LabelWidth = 320F;
            this.plflsketchviewUserControl1.LinkedParameterName = "PLFL";
            this.plflsketchviewUserControl1.MaxValue = null;
            this.plflsketchviewUserControl1.MinValue = null;
            this.plflsketchviewUserControl1.Name = "plflsketchviewUserControl1";
            this.plflsketchviewUserControl1.RadioNOTEXT = "";
            this.plflsketchviewUserControl1.RadioYESTEXT = "";
            this.plflsketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.plflsketchviewUserControl1.ToolTipDelay = 5000;
            this.plflsketchviewUserControl1.Value = "";
            this.plflsketchviewUserControl1.ValueControlEnabled = true;
            this.plflsketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.plflsketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.plflsketchviewUserControl1.ValueControlWidth = 130F;
            this.plflsketchviewUserControl1.WTooltipText = "";
            // 
            // fs2asketchviewUserControl1
            // 
            this.fs2asketchviewUserControl1.ControlVisible = true;
            this.fs2asketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("fs2asketchviewUserControl1.EnumItems")));
            this.fs2asketchviewUserControl1.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.fs2asketchviewUserControl1, "fs2asketchviewUserControl1");
            this.fs2asketchviewUserControl1.GroupName = null;
            this.fs2asketchviewUserControl1.HideLongLabel = true;
            this.fs2asketchviewUserControl1.HideModifySymbol = false;
            this.fs2asketchviewUserControl1.InfoToolTipText = "";
            this.fs2asketchviewUserControl1.IsAcceptDiscard = false;
            this.fs2asketchviewUserControl1.IsMandatoryField = false;
            this.fs2asketchviewUserControl1.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.fs2asketchviewUserControl1.LabelText = "FS2A- Pump Flow Sensor Assignment";
            this.fs2asketchviewUserControl1.LabelWidth = 320F;
            this.fs2asketchviewUserControl1.LinkedParameterName = "FS2A";
            this.fs2asketchviewUserControl1.MaxValue = "";
            this.fs2asketchviewUserControl1.MinValue = "";
            this.fs2asketchviewUserControl1.Name = "fs2asketchviewUserControl1";
            this.fs2asketchviewUserControl1.RadioNOTEXT = "";
            this.fs2asketchviewUserControl1.RadioYESTEXT = "";
            this.fs2asketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.fs2asketchviewUserControl1.ToolTipDelay = 5000;
            this.fs2asketchviewUserControl1.Value = "";
            this.fs2asketchviewUserControl1.ValueControlEnabled = true;
            this.fs2asketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.fs2asketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.RadioButton;
            this.fs2asketchviewUserControl1.ValueControlWidth = 130F;
            this.fs2asketchviewUserControl1.WTooltipText = "";
            // 
            // nfmGroupBox
            // 
            this.nfmGroupBox.Controls.Add(this.oprwsketchviewUserControl1);
            this.nfmGroupBox.Controls.Add(this.sketchviewUserControl2);
            this.nfmGroupBox.Controls.Add(this.nfhpsketchviewUserControl1);
            this.nfmGroupBox.Controls.Add(this.nflpsketchviewUserControl1);
            this.nfmGroupBox.Controls.Add(this.nfhssketchviewUserControl2);
            this.nfmGroupBox.Controls.Add(this.nflssketchviewUserControl3);
            resources.ApplyResources(this.nfmGroupBox, "nfmGroupBox");
            this.nfmGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.nfmGroupBox.Name = "nfmGroupBox";
            this.nfmGroupBox.TabStop = false;
            // 
            // oprwsketchviewUserControl1
            // 
            this.oprwsketchviewUserControl1.ControlVisible = true;
            this.oprwsketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("oprwsketchviewUserControl1.EnumItems")));
            this.oprwsketchviewUserControl1.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.oprwsketchviewUserControl1, "oprwsketchviewUserControl1");
            this.oprwsketchviewUserControl1.GroupName = null;
            this.oprwsketchviewUserControl1.HideLongLabel = true;
            this.oprwsketchviewUserControl1.HideModifySymbol = false;
            this.oprwsketchviewUserControl1.InfoToolTipText = "";
            this.oprwsketchviewUserControl1.IsAcceptDiscard = false;
            this.oprwsketchviewUserControl1.IsMandatoryField = false;
            this.oprwsketchviewUserControl1.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.oprwsketchviewUserControl1.LabelText = "OPRW- Motor mechanical power estimation";
            this.oprwsketchviewUserControl1.LabelWidth = 320F;
            this.oprwsketchviewUserControl1.LinkedParameterName = "OPRW";
            this.oprwsketchviewUserControl1.MaxValue = null;
            this.oprwsketchviewUserControl1.MinValue = null;
            this.oprwsketchviewUserControl1.Name = "oprwsketchviewUserControl1";
            this.oprwsketchviewUserControl1.RadioNOTEXT = "";
            this.oprwsketchviewUserControl1.RadioYESTEXT = "";
            this.oprwsketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.oprwsketchviewUserControl1.ToolTipDelay = 5000;
            this.oprwsketchviewUserControl1.Value = "";
            this.oprwsketchviewUserControl1.ValueControlEnabled = true;
            this.oprwsketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.oprwsketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.oprwsketchviewUserControl1.ValueControlWidth = 130F;
            this.oprwsketchviewUserControl1.WTooltipText = "";
            // 
            // sketchviewUserControl2
            // 
            this.sketchviewUserControl2.ControlVisible = true;
            this.sketchviewUserControl2.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl2.EnumItems")));
            this.sketchviewUserControl2.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.sketchviewUserControl2, "sketchviewUserControl2");
            this.sketchviewUserControl2.GroupName = null;
            this.sketchviewUserControl2.HideLongLabel = true;
            this.sketchviewUserControl2.HideModifySymbol = false;
            this.sketchviewUserControl2.InfoToolTipText = "";
            this.sketchviewUserControl2.IsAcceptDiscard = false;
            this.sketchviewUserControl2.IsMandatoryField = false;
            this.sketchviewUserControl2.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.sketchviewUserControl2.LabelText = "PLFX- Pump Low Flow power factor";
            this.sketchviewUserControl2.LabelWidth = 320F;
            this.sketchviewUserControl2.LinkedParameterName = "PLFX";
            this.sketchviewUserControl2.MaxValue = null;
            this.sketchviewUserControl2.MinValue = null;
            this.sketchviewUserControl2.Name = "sketchviewUserControl2";
            this.sketchviewUserControl2.RadioNOTEXT = "";
            this.sketchviewUserControl2.RadioYESTEXT = "";
            this.sketchviewUserControl2.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.sketchviewUserControl2.ToolTipDelay = 5000;
            this.sketchviewUserControl2.Value = "";
            this.sketchviewUserControl2.ValueControlEnabled = true;
            this.sketchviewUserControl2.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.sketchviewUserControl2.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.sketchviewUserControl2.ValueControlWidth = 130F;
            this.sketchviewUserControl2.WTooltipText = "";
            // 
            // nfhpsketchviewUserControl1
            // 
            this.nfhpsketchviewUserControl1.ControlVisible = true;
            this.nfhpsketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nfhpsketchviewUserControl1.EnumItems")));
            this.nfhpsketchviewUserControl1.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nfhpsketchviewUserControl1, "nfhpsketchviewUserControl1");
            this.nfhpsketchviewUserControl1.GroupName = null;
            this.nfhpsketchviewUserControl1.HideLongLabel = true;
            this.nfhpsketchviewUserControl1.HideModifySymbol = false;
            this.nfhpsketchviewUserControl1.InfoToolTipText = "";
            this.nfhpsketchviewUserControl1.IsAcceptDiscard = false;
            this.nfhpsketchviewUserControl1.IsMandatoryField = false;
            this.nfhpsketchviewUserControl1.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nfhpsketchviewUserControl1.LabelText = "NFHP- No Flow High Power";
            this.nfhpsketchviewUserControl1.LabelWidth = 320F;
            this.nfhpsketchviewUserControl1.LinkedParameterName = "NFHP";
            this.nfhpsketchviewUserControl1.MaxValue = null;
            this.nfhpsketchviewUserControl1.MinValue = null;
            this.nfhpsketchviewUserControl1.Name = "nfhpsketchviewUserControl1";
            this.nfhpsketchviewUserControl1.RadioNOTEXT = "";
            this.nfhpsketchviewUserControl1.RadioYESTEXT = "";
            this.nfhpsketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.nfhpsketchviewUserControl1.ToolTipDelay = 5000;
            this.nfhpsketchviewUserControl1.Value = "";
            this.nfhpsketchviewUserControl1.ValueControlEnabled = true;
            this.nfhpsketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nfhpsketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.nfhpsketchviewUserControl1.ValueControlWidth = 130F;
            this.nfhpsketchviewUserControl1.WTooltipText = "";
            // 
            // nflpsketchviewUserControl1
            // 
            this.nflpsketchviewUserControl1.ControlVisible = true;
            this.nflpsketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nflpsketchviewUserControl1.EnumItems")));
            this.nflpsketchviewUserControl1.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nflpsketchviewUserControl1, "nflpsketchviewUserControl1");
            this.nflpsketchviewUserControl1.GroupName = null;
            this.nflpsketchviewUserControl1.HideLongLabel = true;
            this.nflpsketchviewUserControl1.HideModifySymbol = false;
            this.nflpsketchviewUserControl1.InfoToolTipText = "";
            this.nflpsketchviewUserControl1.IsAcceptDiscard = false;
            this.nflpsketchviewUserControl1.IsMandatoryField = false;
            this.nflpsketchviewUserControl1.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nflpsketchviewUserControl1.LabelText = "NFLP- No Flow Low Power";
            this.nflpsketchviewUserControl1.LabelWidth = 320F;
            this.nflpsketchviewUserControl1.LinkedParameterName = "NFLP";
            this.nflpsketchviewUserControl1.MaxValue = null;
            this.nflpsketchviewUserControl1.MinValue = null;
            this.nflpsketchviewUserControl1.Name = "nflpsketchviewUserControl1";
            this.nflpsketchviewUserControl1.RadioNOTEXT = "";
            this.nflpsketchviewUserControl1.RadioYESTEXT = "";
            this.nflpsketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.nflpsketchviewUserControl1.ToolTipDelay = 5000;
            this.nflpsketchviewUserControl1.Value = "";
            this.nflpsketchviewUserControl1.ValueControlEnabled = true;
            this.nflpsketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nflpsketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.nflpsketchviewUserControl1.ValueControlWidth = 130F;
            this.nflpsketchviewUserControl1.WTooltipText = "";
            // 
            // nfhssketchviewUserControl2
            // 
            this.nfhssketchviewUserControl2.ControlVisible = true;
            this.nfhssketchviewUserControl2.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nfhssketchviewUserControl2.EnumItems")));
            this.nfhssketchviewUserControl2.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nfhssketchviewUserControl2, "nfhssketchviewUserControl2");
            this.nfhssketchviewUserControl2.GroupName = null;
            this.nfhssketchviewUserControl2.HideLongLabel = true;
            this.nfhssketchviewUserControl2.HideModifySymbol = false;
            this.nfhssketchviewUserControl2.InfoToolTipText = "";
            this.nfhssketchviewUserControl2.IsAcceptDiscard = false;
            this.nfhssketchviewUserControl2.IsMandatoryField = false;
            this.nfhssketchviewUserControl2.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nfhssketchviewUserControl2.LabelText = "NFHS- No Flow High speed";
            this.nfhssketchviewUserControl2.LabelWidth = 320F;
            this.nfhssketchviewUserControl2.LinkedParameterName = "NFHS";
            this.nfhssketchviewUserControl2.MaxValue = null;
            this.nfhssketchviewUserControl2.MinValue = null;
            this.nfhssketchviewUserControl2.Name = "nfhssketchviewUserControl2";
            this.nfhssketchviewUserControl2.RadioNOTEXT = "";
            this.nfhssketchviewUserControl2.RadioYESTEXT = "";
            this.nfhssketchviewUserControl2.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.nfhssketchviewUserControl2.ToolTipDelay = 5000;
            this.nfhssketchviewUserControl2.Value = "";
            this.nfhssketchviewUserControl2.ValueControlEnabled = true;
            this.nfhssketchviewUserControl2.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nfhssketchviewUserControl2.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.nfhssketchviewUserControl2.ValueControlWidth = 130F;
            this.nfhssketchviewUserControl2.WTooltipText = "";
            // 
            // nflssketchviewUserControl3
            // 
            this.nflssketchviewUserControl3.ControlVisible = true;
            this.nflssketchviewUserControl3.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nflssketchviewUserControl3.EnumItems")));
            this.nflssketchviewUserControl3.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nflssketchviewUserControl3, "nflssketchviewUserControl3");
            this.nflssketchviewUserControl3.GroupName = null;
            this.nflssketchviewUserControl3.HideLongLabel = true;
            this.nflssketchviewUserControl3.HideModifySymbol = false;
            this.nflssketchviewUserControl3.InfoToolTipText = "";
            this.nflssketchviewUserControl3.IsAcceptDiscard = false;
            this.nflssketchviewUserControl3.IsMandatoryField = false;
            this.nflssketchviewUserControl3.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nflssketchviewUserControl3.LabelText = "NFLS- No Flow Low Speed";
            this.nflssketchviewUserControl3.LabelWidth = 320F;
            this.nflssketchviewUserControl3.LinkedParameterName = "NFLS";
            this.nflssketchviewUserControl3.MaxValue = null;
            this.nflssketchviewUserControl3.MinValue = null;
            this.nflssketchviewUserControl3.Name = "nflssketchviewUserControl3";
            this.nflssketchviewUserControl3.RadioNOTEXT = "";
            this.nflssketchviewUserControl3.RadioYESTEXT = "";
            this.nflssketchviewUserControl3.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.nflssketchviewUserControl3.ToolTipDelay = 5000;
            this.nflssketchviewUserControl3.Value = "";
            this.nflssketchviewUserControl3.ValueControlEnabled = true;
            this.nflssketchviewUserControl3.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nflssketchviewUserControl3.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.nflssketchviewUserControl3.ValueControlWidth = 130F;
            this.nflssketchviewUserControl3.WTooltipText = "";
            // 
            // emGroupBox
            // 
            this.emGroupBox.Controls.Add(this.plfrsketchviewUserControl1);
            this.emGroupBox.Controls.Add(this.plfbsketchviewUserControl3);
            this.emGroupBox.Controls.Add(this.plfdsketchviewUserControl4);
            this.emGroupBox.Controls.Add(this.plfasketchviewUserControl5);
            resources.ApplyResources(this.emGroupBox, "emGroupBox");
            this.emGroupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.emGroupBox.Name = "emGroupBox";
            this.emGroupBox.TabStop = false;
            // 
            // plfrsketchviewUserControl1
            // 
            this.plfrsketchviewUserControl1.ControlVisible = true;
            this.plfrsketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("plfrsketchviewUserControl1.EnumItems")));
            this.plfrsketchviewUserControl1.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.plfrsketchviewUserControl1, "plfrsketchviewUserControl1");
            this.plfrsketchviewUserControl1.GroupName = null;
            this.plfrsketchviewUserControl1.HideLongLabel = true;
            this.plfrsketchviewUserControl1.HideModifySymbol = false;
            this.plfrsketchviewUserControl1.InfoToolTipText = "";
            this.plfrsketchviewUserControl1.IsAcceptDiscard = false;
            this.plfrsketchviewUserControl1.IsMandatoryField = false;
            this.plfrsketchviewUserControl1.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.plfrsketchviewUserControl1.LabelText = "PLFR- Puml Low Flow restart delay";
            this.plfrsketchviewUserControl1.LabelWidth = 320F;
            this.plfrsketchviewUserControl1.LinkedParameterName = "PLFR";
            this.plfrsketchviewUserControl1.MaxValue = null;
            this.plfrsketchviewUserControl1.MinValue = null;
            this.plfrsketchviewUserControl1.Name = "plfrsketchviewUserControl1";
            this.plfrsketchviewUserControl1.RadioNOTEXT = "";
            this.plfrsketchviewUserControl1.RadioYESTEXT = "";
            this.plfrsketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.plfrsketchviewUserControl1.ToolTipDelay = 5000;
            this.plfrsketchviewUserControl1.Value = "";
            this.plfrsketchviewUserControl1.ValueControlEnabled = true;
            this.plfrsketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.plfrsketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.plfrsketchviewUserControl1.ValueControlWidth = 130F;
            this.plfrsketchviewUserControl1.WTooltipText = "";
            // 
            // plfbsketchviewUserControl3
            // 
            this.plfbsketchviewUserControl3.ControlVisible = true;
            this.plfbsketchviewUserControl3.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("plfbsketchviewUserControl3.EnumItems")));
            this.plfbsketchviewUserControl3.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.plfbsketchviewUserControl3, "plfbsketchviewUserControl3");
            this.plfbsketchviewUserControl3.GroupName = null;
            this.plfbsketchviewUserControl3.HideLongLabel = true;
            this.plfbsketchviewUserControl3.HideModifySymbol = false;
            this.plfbsketchviewUserControl3.InfoToolTipText = "";
            this.plfbsketchviewUserControl3.IsAcceptDiscard = false;
            this.plfbsketchviewUserControl3.IsMandatoryField = false;
            this.plfbsketchviewUserControl3.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.plfbsketchviewUserControl3.LabelText = "PLFB- Response to Pump Low Flow error";
            this.plfbsketchviewUserControl3.LabelWidth = 320F;
            this.plfbsketchviewUserControl3.LinkedParameterName = "PLFB";
            this.plfbsketchviewUserControl3.MaxValue = "";
            this.plfbsketchviewUserControl3.MinValue = "";
            this.plfbsketchviewUserControl3.Name = "plfbsketchviewUserControl3";
            this.plfbsketchviewUserControl3.RadioNOTEXT = "";
            this.plfbsketchviewUserControl3.RadioYESTEXT = "";
            this.plfbsketchviewUserControl3.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.plfbsketchviewUserControl3.ToolTipDelay = 5000;
            this.plfbsketchviewUserControl3.Value = "";
            this.plfbsketchviewUserControl3.ValueControlEnabled = true;
            this.plfbsketchviewUserControl3.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.plfbsketchviewUserControl3.ValueControlType = CommonDtmShared.Common.ValueControlType.RadioButton;
            this.plfbsketchviewUserControl3.ValueControlWidth = 130F;
            this.plfbsketchviewUserControl3.WTooltipText = "";
            // 
            // plfdsketchviewUserControl4
            // 
            this.plfdsketchviewUserControl4.ControlVisible = true;
            this.plfdsketchviewUserControl4.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("plfdsketchviewUserControl4.EnumItems")));
            this.plfdsketchviewUserControl4.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.plfdsketchviewUserControl4, "plfdsketchviewUserControl4");
            this.plfdsketchviewUserControl4.GroupName = null;
            this.plfdsketchviewUserControl4.HideLongLabel = true;
            this.plfdsketchviewUserControl4.HideModifySymbol = false;
            this.plfdsketchviewUserControl4.InfoToolTipText = "";
            this.plfdsketchviewUserControl4.IsAcceptDiscard = false;
            this.plfdsketchviewUserControl4.IsMandatoryField = false;
            this.plfdsketchviewUserControl4.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.plfdsketchviewUserControl4.LabelText = "PLFD- Pump Low Flow error delay";
            this.plfdsketchviewUserControl4.LabelWidth = 320F;
            this.plfdsketchviewUserControl4.LinkedParameterName = "PLFD";
            this.plfdsketchviewUserControl4.MaxValue = null;
            this.plfdsketchviewUserControl4.MinValue = null;
            this.plfdsketchviewUserControl4.Name = "plfdsketchviewUserControl4";
            this.plfdsketchviewUserControl4.RadioNOTEXT = "";
            this.plfdsketchviewUserControl4.RadioYESTEXT = "";
            this.plfdsketchviewUserControl4.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.plfdsketchviewUserControl4.ToolTipDelay = 5000;
            this.plfdsketchviewUserControl4.Value = "";
            this.plfdsketchviewUserControl4.ValueControlEnabled = true;
            this.plfdsketchviewUserControl4.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.plfdsketchviewUserControl4.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.plfdsketchviewUserControl4.ValueControlWidth = 130F;
            this.plfdsketchviewUserControl4.WTooltipText = "";
            // 
            // plfasketchviewUserControl5
            // 
            this.plfasketchviewUserControl5.ControlVisible = true;
            this.plfasketchviewUserControl5.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("plfasketchviewUserControl5.EnumItems")));
            this.plfasketchviewUserControl5.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.plfasketchviewUserControl5, "plfasketchviewUserControl5");
            this.plfasketchviewUserControl5.GroupName = null;
            this.plfasketchviewUserControl5.HideLongLabel = true;
            this.plfasketchviewUserControl5.HideModifySymbol = false;
            this.plfasketchviewUserControl5.InfoToolTipText = "";
            this.plfasketchviewUserControl5.IsAcceptDiscard = false;
            this.plfasketchviewUserControl5.IsMandatoryField = false;
            this.plfasketchviewUserControl5.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.plfasketchviewUserControl5.LabelText = "PLFA- Pump Low Flow activation delay";
            this.plfasketchviewUserControl5.LabelWidth = 320F;
            this.plfasketchviewUserControl5.LinkedParameterName = "PLFA";
            this.plfasketchviewUserControl5.MaxValue = null;
            this.plfasketchviewUserControl5.MinValue = null;
            this.plfasketchviewUserControl5.Name = "plfasketchviewUserControl5";
            this.plfasketchviewUserControl5.RadioNOTEXT = "";
            this.plfasketchviewUserControl5.RadioYESTEXT = "";
            this.plfasketchviewUserControl5.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Label;
            this.plfasketchviewUserControl5.ToolTipDelay = 5000;
            this.plfasketchviewUserControl5.Value = "";
            this.plfasketchviewUserControl5.ValueControlEnabled = true;
            this.plfasketchviewUserControl5.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.plfasketchviewUserControl5.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDown;
            this.plfasketchviewUserControl5.ValueControlWidth = 130F;
            this.plfasketchviewUserControl5.WTooltipText = "";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.LowFlowProtection;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // NoFlowPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.fsvmGroupBox);
            this.Controls.Add(this.nfmGroupBox);
            this.Controls.Add(this.emGroupBox);
            this.Controls.Add(this.fsmGroupBox);
            this.Controls.Add(this.drywsketchviewUserControl1);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblInletPressure);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "NoFlowPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Update;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Update;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Update;
            this.fsmGroupBox.ResumeLayout(false);
            this.fsvmGroupBox.ResumeLayout(false);
            this.nfmGroupBox.ResumeLayout(false);
            this.emGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblInletPressure;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
        private CommonDtmPanels.Common.SketchviewUserControl drywsketchviewUserControl1;
        private System.Windows.Forms.GroupBox fsmGroupBox;
        private System.Windows.Forms.GroupBox fsvmGroupBox;
        private System.Windows.Forms.GroupBox nfmGroupBox;
        private System.Windows.Forms.GroupBox emGroupBox;
        private CommonDtmPanels.Common.SketchviewUserControl plfwsketchviewUserControl2;
        private CommonDtmPanels.Common.SketchviewUserControl fs2asketchviewUserControl1;
        private CommonDtmPanels.Common.SketchviewUserControl plflsketchviewUserControl1;
        private CommonDtmPanels.Common.SketchviewUserControl sketchviewUserControl2;
        private CommonDtmPanels.Common.SketchviewUserControl nfhpsketchviewUserControl1;
        private CommonDtmPanels.Common.SketchviewUserControl nflpsketchviewUserControl1;
        private CommonDtmPanels.Common.SketchviewUserControl nfhssketchviewUserControl2;
        private CommonDtmPanels.Common.SketchviewUserControl nflssketchviewUserControl3;
        private CommonDtmPanels.Common.SketchviewUserControl plfrsketchviewUserControl1;
        private CommonDtmPanels.Common.SketchviewUserControl plfbsketchviewUserControl3;
        private CommonDtmPanels.Common.SketchviewUserControl plfdsketchviewUserControl4;
        private CommonDtmPanels.Common.SketchviewUserControl plfasketchviewUserControl5;
        private CommonDtmPanels.Common.SketchviewUserControl oprwsketchviewUserControl1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
    }
}

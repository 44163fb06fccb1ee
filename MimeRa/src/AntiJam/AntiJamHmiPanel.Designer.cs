namespace MimeRa.AntiJam
{
    partial class AntiJamHmiPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AntiJamHmiPanel));
            this.label8 = new System.Windows.Forms.Label();
            this.lblAutomaticTrigger = new System.Windows.Forms.Label();
            this.lblExternalTrigger = new System.Windows.Forms.Label();
            this.btnPortSettings = new System.Windows.Forms.Button();
            this.lblFunctionAfterFault = new System.Windows.Forms.Label();
            this.pnlErrorConditions = new System.Windows.Forms.Panel();
            this.jambSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblFaultOutput = new System.Windows.Forms.Label();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineErrorEnabled = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lblAntiJam = new System.Windows.Forms.Label();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.pnlAntiJamPanel = new System.Windows.Forms.Panel();
            this.flowLayoutPanelSymmetric = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanelCustom = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlCycleOptions = new System.Windows.Forms.Panel();
            this.rdoCustomCycle = new System.Windows.Forms.RadioButton();
            this.rdoSymmetricCycle = new System.Windows.Forms.RadioButton();
            this.fpnlAutoTrigger = new System.Windows.Forms.FlowLayoutPanel();
            this.pnlAutoTrigTorque = new System.Windows.Forms.Panel();
            this.jtcdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.jtclSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pnlAutoTriggerTime = new System.Windows.Forms.Panel();
            this.jtctSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pnlSequenceSettings = new System.Windows.Forms.Panel();
            this.jamtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.jamnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.jnbcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblJamt = new System.Windows.Forms.Label();
            this.lblJnbc = new System.Windows.Forms.Label();
            this.lblJamn = new System.Windows.Forms.Label();
            this.jetcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.jatcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.toolTipAntiJam = new System.Windows.Forms.ToolTip(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlErrorConditions.SuspendLayout();
            this.pnlAntiJamPanel.SuspendLayout();
            this.pnlCycleOptions.SuspendLayout();
            this.fpnlAutoTrigger.SuspendLayout();
            this.pnlAutoTrigTorque.SuspendLayout();
            this.pnlAutoTriggerTime.SuspendLayout();
            this.pnlSequenceSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label8.Name = "label8";
            // 
            // lblAutomaticTrigger
            // 
            resources.ApplyResources(this.lblAutomaticTrigger, "lblAutomaticTrigger");
            this.lblAutomaticTrigger.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAutomaticTrigger.Name = "lblAutomaticTrigger";
            // 
            // lblExternalTrigger
            // 
            resources.ApplyResources(this.lblExternalTrigger, "lblExternalTrigger");
            this.lblExternalTrigger.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblExternalTrigger.Name = "lblExternalTrigger";
            // 
            // btnPortSettings
            // 
            this.btnPortSettings.BackgroundImage = global::MimeRa.Properties.Resources.ButtonShade;
            resources.ApplyResources(this.btnPortSettings, "btnPortSettings");
            this.btnPortSettings.Image = global::MimeRa.Properties.Resources.Settings;
            this.btnPortSettings.Name = "btnPortSettings";
            this.btnPortSettings.UseVisualStyleBackColor = true;
            // 
            // lblFunctionAfterFault
            // 
            resources.ApplyResources(this.lblFunctionAfterFault, "lblFunctionAfterFault");
            this.lblFunctionAfterFault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.lblFunctionAfterFault.Name = "lblFunctionAfterFault";
            // 
            // pnlErrorConditions
            // 
            this.pnlErrorConditions.BackColor = System.Drawing.Color.White;
            this.pnlErrorConditions.Controls.Add(this.jambSketchViewUserControl);
            this.pnlErrorConditions.Controls.Add(this.lblFunctionAfterFault);
            this.pnlErrorConditions.Controls.Add(this.lblFaultOutput);
            this.pnlErrorConditions.Controls.Add(this.shapeContainer2);
            resources.ApplyResources(this.pnlErrorConditions, "pnlErrorConditions");
            this.pnlErrorConditions.Name = "pnlErrorConditions";
            // 
            // jambSketchViewUserControl
            // 
            this.jambSketchViewUserControl.ControlVisible = true;
            this.jambSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jambSketchViewUserControl.EnumItems")));
            this.jambSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.jambSketchViewUserControl, "jambSketchViewUserControl");
            this.jambSketchViewUserControl.GroupName = null;
            this.jambSketchViewUserControl.HideLongLabel = true;
            this.jambSketchViewUserControl.HideModifySymbol = false;
            this.jambSketchViewUserControl.InfoToolTipText = "";
            this.jambSketchViewUserControl.IsAcceptDiscard = false;
            this.jambSketchViewUserControl.IsMandatoryField = false;
            this.jambSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jambSketchViewUserControl.LabelText = "";
            this.jambSketchViewUserControl.LabelWidth = 2F;
            this.jambSketchViewUserControl.LinkedParameterName = "JAMB";
            this.jambSketchViewUserControl.MaxValue = "";
            this.jambSketchViewUserControl.MinValue = "";
            this.jambSketchViewUserControl.Name = "jambSketchViewUserControl";
            this.jambSketchViewUserControl.RadioNOTEXT = "";
            this.jambSketchViewUserControl.RadioYESTEXT = "";
            this.jambSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jambSketchViewUserControl.ToolTipDelay = 5000;
            this.jambSketchViewUserControl.Value = "";
            this.jambSketchViewUserControl.ValueControlEnabled = true;
            this.jambSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jambSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ComboWithEdit;
            this.jambSketchViewUserControl.ValueControlWidth = 340F;
            this.jambSketchViewUserControl.WTooltipText = "";
            // 
            // lblFaultOutput
            // 
            resources.ApplyResources(this.lblFaultOutput, "lblFaultOutput");
            this.lblFaultOutput.Name = "lblFaultOutput";
            // 
            // shapeContainer2
            // 
            resources.ApplyResources(this.shapeContainer2, "shapeContainer2");
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineErrorEnabled});
            this.shapeContainer2.TabStop = false;
            // 
            // lineErrorEnabled
            // 
            resources.ApplyResources(this.lineErrorEnabled, "lineErrorEnabled");
            this.lineErrorEnabled.Name = "lineErrorEnabled";
            // 
            // lblAntiJam
            // 
            resources.ApplyResources(this.lblAntiJam, "lblAntiJam");
            this.lblAntiJam.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.lblAntiJam.Name = "lblAntiJam";
            // 
            // rectangleShape1
            // 
            resources.ApplyResources(this.rectangleShape1, "rectangleShape1");
            this.rectangleShape1.Name = "rectangleShape1";
            // 
            // rectangleShape3
            // 
            this.rectangleShape3.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.rectangleShape3, "rectangleShape3");
            this.rectangleShape3.Name = "rectangleShape3";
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
            // pnlAntiJamPanel
            // 
            resources.ApplyResources(this.pnlAntiJamPanel, "pnlAntiJamPanel");
            this.pnlAntiJamPanel.Controls.Add(this.flowLayoutPanelSymmetric);
            this.pnlAntiJamPanel.Name = "pnlAntiJamPanel";
            // 
            // flowLayoutPanelSymmetric
            // 
            resources.ApplyResources(this.flowLayoutPanelSymmetric, "flowLayoutPanelSymmetric");
            this.flowLayoutPanelSymmetric.Name = "flowLayoutPanelSymmetric";
            // 
            // flowLayoutPanelCustom
            // 
            resources.ApplyResources(this.flowLayoutPanelCustom, "flowLayoutPanelCustom");
            this.flowLayoutPanelCustom.Name = "flowLayoutPanelCustom";
            // 
            // pnlCycleOptions
            // 
            this.pnlCycleOptions.Controls.Add(this.flowLayoutPanelCustom);
            this.pnlCycleOptions.Controls.Add(this.rdoCustomCycle);
            this.pnlCycleOptions.Controls.Add(this.rdoSymmetricCycle);
            resources.ApplyResources(this.pnlCycleOptions, "pnlCycleOptions");
            this.pnlCycleOptions.Name = "pnlCycleOptions";
            // 
            // rdoCustomCycle
            // 
            resources.ApplyResources(this.rdoCustomCycle, "rdoCustomCycle");
            this.rdoCustomCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(0)))), ((int)(((byte)(67)))));
            this.rdoCustomCycle.Name = "rdoCustomCycle";
            this.rdoCustomCycle.UseVisualStyleBackColor = true;
            this.rdoCustomCycle.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // rdoSymmetricCycle
            // 
            resources.ApplyResources(this.rdoSymmetricCycle, "rdoSymmetricCycle");
            this.rdoSymmetricCycle.BackColor = System.Drawing.Color.White;
            this.rdoSymmetricCycle.Checked = true;
            this.rdoSymmetricCycle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(177)))), ((int)(((byte)(0)))), ((int)(((byte)(67)))));
            this.rdoSymmetricCycle.Name = "rdoSymmetricCycle";
            this.rdoSymmetricCycle.TabStop = true;
            this.rdoSymmetricCycle.UseVisualStyleBackColor = false;
            this.rdoSymmetricCycle.CheckedChanged += new System.EventHandler(this.rdobtn_CheckedChanged);
            // 
            // fpnlAutoTrigger
            // 
            this.fpnlAutoTrigger.BackColor = System.Drawing.Color.WhiteSmoke;
            this.fpnlAutoTrigger.Controls.Add(this.pnlAutoTrigTorque);
            this.fpnlAutoTrigger.Controls.Add(this.pnlAutoTriggerTime);
            resources.ApplyResources(this.fpnlAutoTrigger, "fpnlAutoTrigger");
            this.fpnlAutoTrigger.Name = "fpnlAutoTrigger";
            // 
            // pnlAutoTrigTorque
            // 
            this.pnlAutoTrigTorque.Controls.Add(this.jtcdSketchViewUserControl);
            this.pnlAutoTrigTorque.Controls.Add(this.jtclSketchViewUserControl);
            resources.ApplyResources(this.pnlAutoTrigTorque, "pnlAutoTrigTorque");
            this.pnlAutoTrigTorque.Name = "pnlAutoTrigTorque";
            // 
            // jtcdSketchViewUserControl
            // 
            this.jtcdSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.jtcdSketchViewUserControl.ControlVisible = true;
            this.jtcdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jtcdSketchViewUserControl.EnumItems")));
            this.jtcdSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.jtcdSketchViewUserControl, "jtcdSketchViewUserControl");
            this.jtcdSketchViewUserControl.GroupName = null;
            this.jtcdSketchViewUserControl.HideLongLabel = true;
            this.jtcdSketchViewUserControl.HideModifySymbol = false;
            this.jtcdSketchViewUserControl.InfoToolTipText = "";
            this.jtcdSketchViewUserControl.IsAcceptDiscard = false;
            this.jtcdSketchViewUserControl.IsMandatoryField = false;
            this.jtcdSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jtcdSketchViewUserControl.LabelText = "Delay";
            this.jtcdSketchViewUserControl.LabelWidth = 400F;
            this.jtcdSketchViewUserControl.LinkedParameterName = "JTCD";
            this.jtcdSketchViewUserControl.MaxValue = null;
            this.jtcdSketchViewUserControl.MinValue = null;
            this.jtcdSketchViewUserControl.Name = "jtcdSketchViewUserControl";
            this.jtcdSketchViewUserControl.RadioNOTEXT = "";
            this.jtcdSketchViewUserControl.RadioYESTEXT = "";
            this.jtcdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jtcdSketchViewUserControl.ToolTipDelay = 5000;
            this.jtcdSketchViewUserControl.Value = "";
            this.jtcdSketchViewUserControl.ValueControlEnabled = true;
            this.jtcdSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jtcdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditWithValidation;
            this.jtcdSketchViewUserControl.ValueControlWidth = 80F;
            this.jtcdSketchViewUserControl.WTooltipText = "";
            // 
            // jtclSketchViewUserControl
            // 
            this.jtclSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.jtclSketchViewUserControl.ControlVisible = true;
            this.jtclSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jtclSketchViewUserControl.EnumItems")));
            this.jtclSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.jtclSketchViewUserControl, "jtclSketchViewUserControl");
            this.jtclSketchViewUserControl.GroupName = null;
            this.jtclSketchViewUserControl.HideLongLabel = true;
            this.jtclSketchViewUserControl.HideModifySymbol = false;
            this.jtclSketchViewUserControl.InfoToolTipText = "";
            this.jtclSketchViewUserControl.IsAcceptDiscard = false;
            this.jtclSketchViewUserControl.IsMandatoryField = false;
            this.jtclSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jtclSketchViewUserControl.LabelText = "Torque level  %  ";
            this.jtclSketchViewUserControl.LabelWidth = 220F;
            this.jtclSketchViewUserControl.LinkedParameterName = "JTCL";
            this.jtclSketchViewUserControl.MaxValue = null;
            this.jtclSketchViewUserControl.MinValue = null;
            this.jtclSketchViewUserControl.Name = "jtclSketchViewUserControl";
            this.jtclSketchViewUserControl.RadioNOTEXT = "";
            this.jtclSketchViewUserControl.RadioYESTEXT = "";
            this.jtclSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jtclSketchViewUserControl.ToolTipDelay = 5000;
            this.jtclSketchViewUserControl.Value = "";
            this.jtclSketchViewUserControl.ValueControlEnabled = true;
            this.jtclSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jtclSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditWithValidation;
            this.jtclSketchViewUserControl.ValueControlWidth = 80F;
            this.jtclSketchViewUserControl.WTooltipText = "";
            // 
            // pnlAutoTriggerTime
            // 
            this.pnlAutoTriggerTime.Controls.Add(this.jtctSketchViewUserControl);
            resources.ApplyResources(this.pnlAutoTriggerTime, "pnlAutoTriggerTime");
            this.pnlAutoTriggerTime.Name = "pnlAutoTriggerTime";
            // 
            // jtctSketchViewUserControl
            // 
            this.jtctSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.jtctSketchViewUserControl.ControlVisible = true;
            this.jtctSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jtctSketchViewUserControl.EnumItems")));
            this.jtctSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.jtctSketchViewUserControl, "jtctSketchViewUserControl");
            this.jtctSketchViewUserControl.GroupName = null;
            this.jtctSketchViewUserControl.HideLongLabel = true;
            this.jtctSketchViewUserControl.HideModifySymbol = false;
            this.jtctSketchViewUserControl.InfoToolTipText = "";
            this.jtctSketchViewUserControl.IsAcceptDiscard = false;
            this.jtctSketchViewUserControl.IsMandatoryField = false;
            this.jtctSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jtctSketchViewUserControl.LabelText = "Time to trigger";
            this.jtctSketchViewUserControl.LabelWidth = 320F;
            this.jtctSketchViewUserControl.LinkedParameterName = "JTCT";
            this.jtctSketchViewUserControl.MaxValue = null;
            this.jtctSketchViewUserControl.MinValue = null;
            this.jtctSketchViewUserControl.Name = "jtctSketchViewUserControl";
            this.jtctSketchViewUserControl.RadioNOTEXT = "";
            this.jtctSketchViewUserControl.RadioYESTEXT = "";
            this.jtctSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jtctSketchViewUserControl.ToolTipDelay = 5000;
            this.jtctSketchViewUserControl.Value = "";
            this.jtctSketchViewUserControl.ValueControlEnabled = true;
            this.jtctSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jtctSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditWithValidation;
            this.jtctSketchViewUserControl.ValueControlWidth = 80F;
            this.jtctSketchViewUserControl.WTooltipText = "";
            // 
            // pnlSequenceSettings
            // 
            this.pnlSequenceSettings.Controls.Add(this.jamtSketchViewUserControl);
            this.pnlSequenceSettings.Controls.Add(this.jamnSketchViewUserControl);
            this.pnlSequenceSettings.Controls.Add(this.jnbcSketchViewUserControl);
            this.pnlSequenceSettings.Controls.Add(this.lblJamt);
            this.pnlSequenceSettings.Controls.Add(this.lblJnbc);
            this.pnlSequenceSettings.Controls.Add(this.lblJamn);
            resources.ApplyResources(this.pnlSequenceSettings, "pnlSequenceSettings");
            this.pnlSequenceSettings.Name = "pnlSequenceSettings";
            // 
            // jamtSketchViewUserControl
            // 
            resources.ApplyResources(this.jamtSketchViewUserControl, "jamtSketchViewUserControl");
            this.jamtSketchViewUserControl.ControlVisible = true;
            this.jamtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jamtSketchViewUserControl.EnumItems")));
            this.jamtSketchViewUserControl.ErrorInfoToolTipText = "";
            this.jamtSketchViewUserControl.GroupName = null;
            this.jamtSketchViewUserControl.HideLongLabel = true;
            this.jamtSketchViewUserControl.HideModifySymbol = false;
            this.jamtSketchViewUserControl.InfoToolTipText = "";
            this.jamtSketchViewUserControl.IsAcceptDiscard = false;
            this.jamtSketchViewUserControl.IsMandatoryField = false;
            this.jamtSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jamtSketchViewUserControl.LabelText = "";
            this.jamtSketchViewUserControl.LabelWidth = 0F;
            this.jamtSketchViewUserControl.LinkedParameterName = "JAMT";
            this.jamtSketchViewUserControl.MaxValue = null;
            this.jamtSketchViewUserControl.MinValue = null;
            this.jamtSketchViewUserControl.Name = "jamtSketchViewUserControl";
            this.jamtSketchViewUserControl.RadioNOTEXT = "";
            this.jamtSketchViewUserControl.RadioYESTEXT = "";
            this.jamtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jamtSketchViewUserControl.ToolTipDelay = 5000;
            this.jamtSketchViewUserControl.Value = "";
            this.jamtSketchViewUserControl.ValueControlEnabled = true;
            this.jamtSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jamtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditWithValidation;
            this.jamtSketchViewUserControl.ValueControlWidth = 60F;
            this.jamtSketchViewUserControl.WTooltipText = "";
            // 
            // jamnSketchViewUserControl
            // 
            resources.ApplyResources(this.jamnSketchViewUserControl, "jamnSketchViewUserControl");
            this.jamnSketchViewUserControl.ControlVisible = true;
            this.jamnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jamnSketchViewUserControl.EnumItems")));
            this.jamnSketchViewUserControl.ErrorInfoToolTipText = "";
            this.jamnSketchViewUserControl.GroupName = null;
            this.jamnSketchViewUserControl.HideLongLabel = true;
            this.jamnSketchViewUserControl.HideModifySymbol = false;
            this.jamnSketchViewUserControl.InfoToolTipText = "";
            this.jamnSketchViewUserControl.IsAcceptDiscard = false;
            this.jamnSketchViewUserControl.IsMandatoryField = false;
            this.jamnSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jamnSketchViewUserControl.LabelText = "";
            this.jamnSketchViewUserControl.LabelWidth = 0F;
            this.jamnSketchViewUserControl.LinkedParameterName = "JAMN";
            this.jamnSketchViewUserControl.MaxValue = null;
            this.jamnSketchViewUserControl.MinValue = null;
            this.jamnSketchViewUserControl.Name = "jamnSketchViewUserControl";
            this.jamnSketchViewUserControl.RadioNOTEXT = "";
            this.jamnSketchViewUserControl.RadioYESTEXT = "";
            this.jamnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jamnSketchViewUserControl.ToolTipDelay = 5000;
            this.jamnSketchViewUserControl.Value = "";
            this.jamnSketchViewUserControl.ValueControlEnabled = true;
            this.jamnSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jamnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditWithValidation;
            this.jamnSketchViewUserControl.ValueControlWidth = 60F;
            this.jamnSketchViewUserControl.WTooltipText = "";
            // 
            // jnbcSketchViewUserControl
            // 
            resources.ApplyResources(this.jnbcSketchViewUserControl, "jnbcSketchViewUserControl");
            this.jnbcSketchViewUserControl.ControlVisible = true;
            this.jnbcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jnbcSketchViewUserControl.EnumItems")));
            this.jnbcSketchViewUserControl.ErrorInfoToolTipText = "";
            this.jnbcSketchViewUserControl.GroupName = null;
            this.jnbcSketchViewUserControl.HideLongLabel = true;
            this.jnbcSketchViewUserControl.HideModifySymbol = false;
            this.jnbcSketchViewUserControl.InfoToolTipText = "";
            this.jnbcSketchViewUserControl.IsAcceptDiscard = false;
            this.jnbcSketchViewUserControl.IsMandatoryField = false;
            this.jnbcSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jnbcSketchViewUserControl.LabelText = "";
            this.jnbcSketchViewUserControl.LabelWidth = 0F;
            this.jnbcSketchViewUserControl.LinkedParameterName = "JNBC";
            this.jnbcSketchViewUserControl.MaxValue = null;
            this.jnbcSketchViewUserControl.MinValue = null;
            this.jnbcSketchViewUserControl.Name = "jnbcSketchViewUserControl";
            this.jnbcSketchViewUserControl.RadioNOTEXT = "";
            this.jnbcSketchViewUserControl.RadioYESTEXT = "";
            this.jnbcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jnbcSketchViewUserControl.ToolTipDelay = 5000;
            this.jnbcSketchViewUserControl.Value = "";
            this.jnbcSketchViewUserControl.ValueControlEnabled = true;
            this.jnbcSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jnbcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.EditWithValidation;
            this.jnbcSketchViewUserControl.ValueControlWidth = 85F;
            this.jnbcSketchViewUserControl.WTooltipText = "";
            // 
            // lblJamt
            // 
            resources.ApplyResources(this.lblJamt, "lblJamt");
            this.lblJamt.Name = "lblJamt";
            // 
            // lblJnbc
            // 
            resources.ApplyResources(this.lblJnbc, "lblJnbc");
            this.lblJnbc.Name = "lblJnbc";
            // 
            // lblJamn
            // 
            resources.ApplyResources(this.lblJamn, "lblJamn");
            this.lblJamn.Name = "lblJamn";
            // 
            // jetcSketchViewUserControl
            // 
            this.jetcSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.jetcSketchViewUserControl.ControlVisible = true;
            this.jetcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jetcSketchViewUserControl.EnumItems")));
            this.jetcSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.jetcSketchViewUserControl, "jetcSketchViewUserControl");
            this.jetcSketchViewUserControl.GroupName = null;
            this.jetcSketchViewUserControl.HideLongLabel = true;
            this.jetcSketchViewUserControl.HideModifySymbol = false;
            this.jetcSketchViewUserControl.InfoToolTipText = "";
            this.jetcSketchViewUserControl.IsAcceptDiscard = false;
            this.jetcSketchViewUserControl.IsMandatoryField = false;
            this.jetcSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jetcSketchViewUserControl.LabelText = "";
            this.jetcSketchViewUserControl.LabelWidth = 0F;
            this.jetcSketchViewUserControl.LinkedParameterName = "JETC";
            this.jetcSketchViewUserControl.MaxValue = "";
            this.jetcSketchViewUserControl.MinValue = "";
            this.jetcSketchViewUserControl.Name = "jetcSketchViewUserControl";
            this.jetcSketchViewUserControl.RadioNOTEXT = "";
            this.jetcSketchViewUserControl.RadioYESTEXT = "";
            this.jetcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jetcSketchViewUserControl.ToolTipDelay = 5000;
            this.jetcSketchViewUserControl.Value = "";
            this.jetcSketchViewUserControl.ValueControlEnabled = true;
            this.jetcSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jetcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ComboWithEdit;
            this.jetcSketchViewUserControl.ValueControlWidth = 270F;
            this.jetcSketchViewUserControl.WTooltipText = "";
            // 
            // jatcSketchViewUserControl
            // 
            this.jatcSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.jatcSketchViewUserControl.ControlVisible = true;
            this.jatcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("jatcSketchViewUserControl.EnumItems")));
            this.jatcSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.jatcSketchViewUserControl, "jatcSketchViewUserControl");
            this.jatcSketchViewUserControl.GroupName = null;
            this.jatcSketchViewUserControl.HideLongLabel = true;
            this.jatcSketchViewUserControl.HideModifySymbol = false;
            this.jatcSketchViewUserControl.InfoToolTipText = "";
            this.jatcSketchViewUserControl.IsAcceptDiscard = false;
            this.jatcSketchViewUserControl.IsMandatoryField = false;
            this.jatcSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.jatcSketchViewUserControl.LabelText = "";
            this.jatcSketchViewUserControl.LabelWidth = 0F;
            this.jatcSketchViewUserControl.LinkedParameterName = "JATC";
            this.jatcSketchViewUserControl.MaxValue = "";
            this.jatcSketchViewUserControl.MinValue = "";
            this.jatcSketchViewUserControl.Name = "jatcSketchViewUserControl";
            this.jatcSketchViewUserControl.RadioNOTEXT = "";
            this.jatcSketchViewUserControl.RadioYESTEXT = "";
            this.jatcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EditorForm;
            this.jatcSketchViewUserControl.ToolTipDelay = 5000;
            this.jatcSketchViewUserControl.Value = "";
            this.jatcSketchViewUserControl.ValueControlEnabled = true;
            this.jatcSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.jatcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ComboWithEdit;
            this.jatcSketchViewUserControl.ValueControlWidth = 230F;
            this.jatcSketchViewUserControl.WTooltipText = "";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // AntiJamHmiPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnlSequenceSettings);
            this.Controls.Add(this.fpnlAutoTrigger);
            this.Controls.Add(this.btnPortSettings);
            this.Controls.Add(this.pnlCycleOptions);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblAutomaticTrigger);
            this.Controls.Add(this.pnlErrorConditions);
            this.Controls.Add(this.jetcSketchViewUserControl);
            this.Controls.Add(this.jatcSketchViewUserControl);
            this.Controls.Add(this.lblExternalTrigger);
            this.Controls.Add(this.lblAntiJam);
            this.Controls.Add(this.pnlAntiJamPanel);
            this.Controls.Add(this.shapeContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "AntiJamHmiPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Equal;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Equal;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Equal;
            this.pnlErrorConditions.ResumeLayout(false);
            this.pnlErrorConditions.PerformLayout();
            this.pnlAntiJamPanel.ResumeLayout(false);
            this.pnlCycleOptions.ResumeLayout(false);
            this.pnlCycleOptions.PerformLayout();
            this.fpnlAutoTrigger.ResumeLayout(false);
            this.pnlAutoTrigTorque.ResumeLayout(false);
            this.pnlAutoTriggerTime.ResumeLayout(false);
            this.pnlSequenceSettings.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblAutomaticTrigger;
        private System.Windows.Forms.Label lblExternalTrigger;
        private System.Windows.Forms.Label lblFunctionAfterFault;
        private System.Windows.Forms.Panel pnlErrorConditions;
        private System.Windows.Forms.Label lblFaultOutput;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineErrorEnabled;
        private System.Windows.Forms.Label lblAntiJam;
        private System.Windows.Forms.Panel pnlAntiJamPanel;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Panel pnlCycleOptions;
        private System.Windows.Forms.RadioButton rdoCustomCycle;
        private System.Windows.Forms.RadioButton rdoSymmetricCycle;
        private System.Windows.Forms.Button btnPortSettings;
        private System.Windows.Forms.FlowLayoutPanel fpnlAutoTrigger;
        private System.Windows.Forms.Panel pnlAutoTriggerTime;
        private System.Windows.Forms.Panel pnlAutoTrigTorque;
        private System.Windows.Forms.Panel pnlSequenceSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelSymmetric;
        private CommonDtmPanels.Common.SketchviewUserControl jetcSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jatcSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jtctSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jtclSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jtcdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jnbcSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jamtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jamnSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl jambSketchViewUserControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelCustom;
        private System.Windows.Forms.ToolTip toolTipAntiJam;
        private System.Windows.Forms.Label lblJnbc;
        private System.Windows.Forms.Label lblJamt;
        private System.Windows.Forms.Label lblJamn;
        private System.Windows.Forms.Panel panel1;
    }
}

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CommonDtmPanels.Common;
namespace MimeRa.InletPressureProtection
{
    partial class InletPressureProtectionPanel
    {
        private IContainer components;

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
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InletPressureProtectionPanel));
            this.panel2 = new System.Windows.Forms.Panel();
            this.ippdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.ippbSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblFunctionAfterFault = new System.Windows.Forms.Label();
            this.lblFaultOutput = new System.Windows.Forms.Label();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineErrorEnabled = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.lblError = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFunctionMode = new System.Windows.Forms.Label();
            this.lblInletPressure = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.lblAnalogSensor = new System.Windows.Forms.Label();
            this.lblHighPressure = new System.Windows.Forms.Label();
            this.lblLowPressure = new System.Windows.Forms.Label();
            this.lblMaxCompensation = new System.Windows.Forms.Label();
            this.btnPortSettings = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.pnlInletPressureGraph = new System.Windows.Forms.Panel();
            this.lblTime = new System.Windows.Forms.Label();
            this.ippmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ps1aSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ipphSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ipplSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ippcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ippwSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.White;
            this.panel2.Controls.Add(this.ippdSketchViewUserControl);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Controls.Add(this.ippbSketchViewUserControl);
            this.panel2.Controls.Add(this.lblFunctionAfterFault);
            this.panel2.Controls.Add(this.lblFaultOutput);
            this.panel2.Controls.Add(this.shapeContainer2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // ippdSketchViewUserControl
            // 
            this.ippdSketchViewUserControl.ControlVisible = true;
            this.ippdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ippdSketchViewUserControl.EnumItems")));
            this.ippdSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ippdSketchViewUserControl, "ippdSketchViewUserControl");
            this.ippdSketchViewUserControl.GroupName = null;
            this.ippdSketchViewUserControl.HideLongLabel = true;
            this.ippdSketchViewUserControl.HideModifySymbol = false;
            this.ippdSketchViewUserControl.InfoToolTipText = "";
            this.ippdSketchViewUserControl.IsAcceptDiscard = false;
            this.ippdSketchViewUserControl.IsMandatoryField = false;
            this.ippdSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ippdSketchViewUserControl.LabelText = "";
            this.ippdSketchViewUserControl.LabelWidth = 0F;
            this.ippdSketchViewUserControl.LinkedParameterName = "IPPD";
            this.ippdSketchViewUserControl.MaxValue = null;
            this.ippdSketchViewUserControl.MinValue = null;
            this.ippdSketchViewUserControl.Name = "ippdSketchViewUserControl";
            this.ippdSketchViewUserControl.RadioNOTEXT = "";
            this.ippdSketchViewUserControl.RadioYESTEXT = "";
            this.ippdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ippdSketchViewUserControl.ToolTipDelay = 5000;
            this.ippdSketchViewUserControl.Value = "";
            this.ippdSketchViewUserControl.ValueControlEnabled = true;
            this.ippdSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ippdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.MaskText;
            this.ippdSketchViewUserControl.ValueControlWidth = 80F;
            this.ippdSketchViewUserControl.WTooltipText = "";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // ippbSketchViewUserControl
            // 
            this.ippbSketchViewUserControl.ControlVisible = true;
            this.ippbSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ippbSketchViewUserControl.EnumItems")));
            this.ippbSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ippbSketchViewUserControl, "ippbSketchViewUserControl");
            this.ippbSketchViewUserControl.GroupName = null;
            this.ippbSketchViewUserControl.HideLongLabel = true;
            this.ippbSketchViewUserControl.HideModifySymbol = false;
            this.ippbSketchViewUserControl.InfoToolTipText = "";
            this.ippbSketchViewUserControl.IsAcceptDiscard = false;
            this.ippbSketchViewUserControl.IsMandatoryField = false;
            this.ippbSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ippbSketchViewUserControl.LabelText = "";
            this.ippbSketchViewUserControl.LabelWidth = 0F;
            this.ippbSketchViewUserControl.LinkedParameterName = "IPPB";
            this.ippbSketchViewUserControl.MaxValue = "";
            this.ippbSketchViewUserControl.MinValue = "";
            this.ippbSketchViewUserControl.Name = "ippbSketchViewUserControl";
            this.ippbSketchViewUserControl.RadioNOTEXT = "";
            this.ippbSketchViewUserControl.RadioYESTEXT = "";
            this.ippbSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ippbSketchViewUserControl.ToolTipDelay = 5000;
            this.ippbSketchViewUserControl.Value = "";
            this.ippbSketchViewUserControl.ValueControlEnabled = true;
            this.ippbSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ippbSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENUM;
            this.ippbSketchViewUserControl.ValueControlWidth = 300F;
            this.ippbSketchViewUserControl.WTooltipText = "";
            // 
            // lblFunctionAfterFault
            // 
            resources.ApplyResources(this.lblFunctionAfterFault, "lblFunctionAfterFault");
            this.lblFunctionAfterFault.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.lblFunctionAfterFault.Name = "lblFunctionAfterFault";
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
            // lblError
            // 
            resources.ApplyResources(this.lblError, "lblError");
            this.lblError.Name = "lblError";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblFunctionMode
            // 
            resources.ApplyResources(this.lblFunctionMode, "lblFunctionMode");
            this.lblFunctionMode.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblFunctionMode.ForeColor = System.Drawing.Color.Black;
            this.lblFunctionMode.Name = "lblFunctionMode";
            this.toolTip1.SetToolTip(this.lblFunctionMode, resources.GetString("lblFunctionMode.ToolTip"));
            // 
            // lblInletPressure
            // 
            resources.ApplyResources(this.lblInletPressure, "lblInletPressure");
            this.lblInletPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.lblInletPressure.Name = "lblInletPressure";
            // 
            // lblAnalogSensor
            // 
            resources.ApplyResources(this.lblAnalogSensor, "lblAnalogSensor");
            this.lblAnalogSensor.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblAnalogSensor.ForeColor = System.Drawing.Color.Black;
            this.lblAnalogSensor.Name = "lblAnalogSensor";
            this.toolTip1.SetToolTip(this.lblAnalogSensor, resources.GetString("lblAnalogSensor.ToolTip"));
            // 
            // lblHighPressure
            // 
            resources.ApplyResources(this.lblHighPressure, "lblHighPressure");
            this.lblHighPressure.ForeColor = System.Drawing.Color.Black;
            this.lblHighPressure.Name = "lblHighPressure";
            this.toolTip1.SetToolTip(this.lblHighPressure, resources.GetString("lblHighPressure.ToolTip"));
            // 
            // lblLowPressure
            // 
            resources.ApplyResources(this.lblLowPressure, "lblLowPressure");
            this.lblLowPressure.ForeColor = System.Drawing.Color.Black;
            this.lblLowPressure.Name = "lblLowPressure";
            this.toolTip1.SetToolTip(this.lblLowPressure, resources.GetString("lblLowPressure.ToolTip"));
            // 
            // lblMaxCompensation
            // 
            this.lblMaxCompensation.ForeColor = System.Drawing.Color.Black;
            resources.ApplyResources(this.lblMaxCompensation, "lblMaxCompensation");
            this.lblMaxCompensation.Name = "lblMaxCompensation";
            this.toolTip1.SetToolTip(this.lblMaxCompensation, resources.GetString("lblMaxCompensation.ToolTip"));
            // 
            // btnPortSettings
            // 
            this.btnPortSettings.BackgroundImage = global::MimeRa.Properties.Resources.ButtonShade;
            resources.ApplyResources(this.btnPortSettings, "btnPortSettings");
            this.btnPortSettings.Image = global::MimeRa.Properties.Resources.Settings;
            this.btnPortSettings.Name = "btnPortSettings";
            this.toolTip1.SetToolTip(this.btnPortSettings, resources.GetString("btnPortSettings.ToolTip"));
            this.btnPortSettings.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            this.toolTip1.SetToolTip(this.label11, resources.GetString("label11.ToolTip"));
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
            this.shapeContainer1.TabStop = false;
            // 
            // rectangleShape3
            // 
            this.rectangleShape3.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.rectangleShape3, "rectangleShape3");
            this.rectangleShape3.Name = "rectangleShape3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label8.Name = "label8";
            // 
            // pnlInletPressureGraph
            // 
            this.pnlInletPressureGraph.BackgroundImage = global::MimeRa.Properties.Resources.InletPressureNew1;
            resources.ApplyResources(this.pnlInletPressureGraph, "pnlInletPressureGraph");
            this.pnlInletPressureGraph.Name = "pnlInletPressureGraph";
            // 
            // lblTime
            // 
            resources.ApplyResources(this.lblTime, "lblTime");
            this.lblTime.Name = "lblTime";
            // 
            // ippmSketchViewUserControl
            // 
            this.ippmSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ippmSketchViewUserControl.ControlVisible = true;
            this.ippmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ippmSketchViewUserControl.EnumItems")));
            this.ippmSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ippmSketchViewUserControl, "ippmSketchViewUserControl");
            this.ippmSketchViewUserControl.GroupName = null;
            this.ippmSketchViewUserControl.HideLongLabel = true;
            this.ippmSketchViewUserControl.HideModifySymbol = false;
            this.ippmSketchViewUserControl.InfoToolTipText = "";
            this.ippmSketchViewUserControl.IsAcceptDiscard = false;
            this.ippmSketchViewUserControl.IsMandatoryField = false;
            this.ippmSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ippmSketchViewUserControl.LabelText = "";
            this.ippmSketchViewUserControl.LabelWidth = 0F;
            this.ippmSketchViewUserControl.LinkedParameterName = "IPPM";
            this.ippmSketchViewUserControl.MaxValue = "";
            this.ippmSketchViewUserControl.MinValue = "";
            this.ippmSketchViewUserControl.Name = "ippmSketchViewUserControl";
            this.ippmSketchViewUserControl.RadioNOTEXT = "";
            this.ippmSketchViewUserControl.RadioYESTEXT = "";
            this.ippmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ippmSketchViewUserControl.ToolTipDelay = 5000;
            this.ippmSketchViewUserControl.Value = "";
            this.ippmSketchViewUserControl.ValueControlEnabled = true;
            this.ippmSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ippmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENUM;
            this.ippmSketchViewUserControl.ValueControlWidth = 150F;
            this.ippmSketchViewUserControl.WTooltipText = "";
            // 
            // ps1aSketchViewUserControl
            // 
            this.ps1aSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ps1aSketchViewUserControl.ControlVisible = true;
            this.ps1aSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ps1aSketchViewUserControl.EnumItems")));
            this.ps1aSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ps1aSketchViewUserControl, "ps1aSketchViewUserControl");
            this.ps1aSketchViewUserControl.GroupName = null;
            this.ps1aSketchViewUserControl.HideLongLabel = true;
            this.ps1aSketchViewUserControl.HideModifySymbol = false;
            this.ps1aSketchViewUserControl.InfoToolTipText = "";
            this.ps1aSketchViewUserControl.IsAcceptDiscard = false;
            this.ps1aSketchViewUserControl.IsMandatoryField = false;
            this.ps1aSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ps1aSketchViewUserControl.LabelText = "";
            this.ps1aSketchViewUserControl.LabelWidth = 0F;
            this.ps1aSketchViewUserControl.LinkedParameterName = "PS1A";
            this.ps1aSketchViewUserControl.MaxValue = "";
            this.ps1aSketchViewUserControl.MinValue = "";
            this.ps1aSketchViewUserControl.Name = "ps1aSketchViewUserControl";
            this.ps1aSketchViewUserControl.RadioNOTEXT = "";
            this.ps1aSketchViewUserControl.RadioYESTEXT = "";
            this.ps1aSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ps1aSketchViewUserControl.ToolTipDelay = 5000;
            this.ps1aSketchViewUserControl.Value = "";
            this.ps1aSketchViewUserControl.ValueControlEnabled = true;
            this.ps1aSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ps1aSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENUM;
            this.ps1aSketchViewUserControl.ValueControlWidth = 225F;
            this.ps1aSketchViewUserControl.WTooltipText = "";
            // 
            // ipphSketchViewUserControl
            // 
            this.ipphSketchViewUserControl.ControlVisible = true;
            this.ipphSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ipphSketchViewUserControl.EnumItems")));
            this.ipphSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ipphSketchViewUserControl, "ipphSketchViewUserControl");
            this.ipphSketchViewUserControl.GroupName = null;
            this.ipphSketchViewUserControl.HideLongLabel = true;
            this.ipphSketchViewUserControl.HideModifySymbol = false;
            this.ipphSketchViewUserControl.InfoToolTipText = "";
            this.ipphSketchViewUserControl.IsAcceptDiscard = false;
            this.ipphSketchViewUserControl.IsMandatoryField = false;
            this.ipphSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ipphSketchViewUserControl.LabelText = "";
            this.ipphSketchViewUserControl.LabelWidth = 0F;
            this.ipphSketchViewUserControl.LinkedParameterName = "IPPH";
            this.ipphSketchViewUserControl.MaxValue = null;
            this.ipphSketchViewUserControl.MinValue = null;
            this.ipphSketchViewUserControl.Name = "ipphSketchViewUserControl";
            this.ipphSketchViewUserControl.RadioNOTEXT = "";
            this.ipphSketchViewUserControl.RadioYESTEXT = "";
            this.ipphSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ipphSketchViewUserControl.ToolTipDelay = 5000;
            this.ipphSketchViewUserControl.Value = "";
            this.ipphSketchViewUserControl.ValueControlEnabled = true;
            this.ipphSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipphSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.MaskText;
            this.ipphSketchViewUserControl.ValueControlWidth = 80F;
            this.ipphSketchViewUserControl.WTooltipText = "";
            // 
            // ipplSketchViewUserControl
            // 
            this.ipplSketchViewUserControl.ControlVisible = true;
            this.ipplSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ipplSketchViewUserControl.EnumItems")));
            this.ipplSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ipplSketchViewUserControl, "ipplSketchViewUserControl");
            this.ipplSketchViewUserControl.GroupName = null;
            this.ipplSketchViewUserControl.HideLongLabel = true;
            this.ipplSketchViewUserControl.HideModifySymbol = false;
            this.ipplSketchViewUserControl.InfoToolTipText = "";
            this.ipplSketchViewUserControl.IsAcceptDiscard = false;
            this.ipplSketchViewUserControl.IsMandatoryField = false;
            this.ipplSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ipplSketchViewUserControl.LabelText = "";
            this.ipplSketchViewUserControl.LabelWidth = 0F;
            this.ipplSketchViewUserControl.LinkedParameterName = "IPPL";
            this.ipplSketchViewUserControl.MaxValue = null;
            this.ipplSketchViewUserControl.MinValue = null;
            this.ipplSketchViewUserControl.Name = "ipplSketchViewUserControl";
            this.ipplSketchViewUserControl.RadioNOTEXT = "";
            this.ipplSketchViewUserControl.RadioYESTEXT = "";
            this.ipplSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ipplSketchViewUserControl.ToolTipDelay = 5000;
            this.ipplSketchViewUserControl.Value = "";
            this.ipplSketchViewUserControl.ValueControlEnabled = true;
            this.ipplSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ipplSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.MaskText;
            this.ipplSketchViewUserControl.ValueControlWidth = 80F;
            this.ipplSketchViewUserControl.WTooltipText = "";
            // 
            // ippcSketchViewUserControl
            // 
            this.ippcSketchViewUserControl.ControlVisible = true;
            this.ippcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ippcSketchViewUserControl.EnumItems")));
            this.ippcSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ippcSketchViewUserControl, "ippcSketchViewUserControl");
            this.ippcSketchViewUserControl.GroupName = null;
            this.ippcSketchViewUserControl.HideLongLabel = true;
            this.ippcSketchViewUserControl.HideModifySymbol = false;
            this.ippcSketchViewUserControl.InfoToolTipText = "";
            this.ippcSketchViewUserControl.IsAcceptDiscard = false;
            this.ippcSketchViewUserControl.IsMandatoryField = false;
            this.ippcSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ippcSketchViewUserControl.LabelText = "";
            this.ippcSketchViewUserControl.LabelWidth = 0F;
            this.ippcSketchViewUserControl.LinkedParameterName = "IPPC";
            this.ippcSketchViewUserControl.MaxValue = "";
            this.ippcSketchViewUserControl.MinValue = "";
            this.ippcSketchViewUserControl.Name = "ippcSketchViewUserControl";
            this.ippcSketchViewUserControl.RadioNOTEXT = "";
            this.ippcSketchViewUserControl.RadioYESTEXT = "";
            this.ippcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ippcSketchViewUserControl.ToolTipDelay = 5000;
            this.ippcSketchViewUserControl.Value = "";
            this.ippcSketchViewUserControl.ValueControlEnabled = true;
            this.ippcSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ippcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.MaskText;
            this.ippcSketchViewUserControl.ValueControlWidth = 65F;
            this.ippcSketchViewUserControl.WTooltipText = "";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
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
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // ippwSketchViewUserControl
            // 
            this.ippwSketchViewUserControl.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ippwSketchViewUserControl.ControlVisible = true;
            this.ippwSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ippwSketchViewUserControl.EnumItems")));
            this.ippwSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ippwSketchViewUserControl, "ippwSketchViewUserControl");
            this.ippwSketchViewUserControl.GroupName = null;
            this.ippwSketchViewUserControl.HideLongLabel = true;
            this.ippwSketchViewUserControl.HideModifySymbol = false;
            this.ippwSketchViewUserControl.InfoToolTipText = "";
            this.ippwSketchViewUserControl.IsAcceptDiscard = false;
            this.ippwSketchViewUserControl.IsMandatoryField = false;
            this.ippwSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ippwSketchViewUserControl.LabelText = "";
            this.ippwSketchViewUserControl.LabelWidth = 0F;
            this.ippwSketchViewUserControl.LinkedParameterName = "IPPW";
            this.ippwSketchViewUserControl.MaxValue = "";
            this.ippwSketchViewUserControl.MinValue = "";
            this.ippwSketchViewUserControl.Name = "ippwSketchViewUserControl";
            this.ippwSketchViewUserControl.RadioNOTEXT = "";
            this.ippwSketchViewUserControl.RadioYESTEXT = "";
            this.ippwSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ENUM;
            this.ippwSketchViewUserControl.ToolTipDelay = 5000;
            this.ippwSketchViewUserControl.Value = "";
            this.ippwSketchViewUserControl.ValueControlEnabled = true;
            this.ippwSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ippwSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENUM;
            this.ippwSketchViewUserControl.ValueControlWidth = 225F;
            this.ippwSketchViewUserControl.WTooltipText = "";
            // 
            // shapeContainer3
            // 
            resources.ApplyResources(this.shapeContainer3, "shapeContainer3");
            this.shapeContainer3.Name = "shapeContainer1";
            this.shapeContainer3.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape3,
            this.rectangleShape1});
            this.shapeContainer3.TabStop = false;
            // 
            // InletPressureProtectionPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ippwSketchViewUserControl);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblMaxCompensation);
            this.Controls.Add(this.ippcSketchViewUserControl);
            this.Controls.Add(this.ipplSketchViewUserControl);
            this.Controls.Add(this.ipphSketchViewUserControl);
            this.Controls.Add(this.ps1aSketchViewUserControl);
            this.Controls.Add(this.ippmSketchViewUserControl);
            this.Controls.Add(this.lblTime);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.lblLowPressure);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblHighPressure);
            this.Controls.Add(this.btnPortSettings);
            this.Controls.Add(this.lblAnalogSensor);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.lblError);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblFunctionMode);
            this.Controls.Add(this.lblInletPressure);
            this.Controls.Add(this.shapeContainer1);
            this.Controls.Add(this.pnlInletPressureGraph);
            this.Name = "InletPressureProtectionPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion


        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblFunctionAfterFault;
        private System.Windows.Forms.Label lblFaultOutput;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineErrorEnabled;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFunctionMode;
        private System.Windows.Forms.Label lblInletPressure;
        private System.Windows.Forms.Panel pnlInletPressureGraph;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblAnalogSensor;
        private System.Windows.Forms.Label lblHighPressure;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblLowPressure;
        private System.Windows.Forms.Label label7;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblTime;
        private SketchviewUserControl ippmSketchViewUserControl;
        private SketchviewUserControl ps1aSketchViewUserControl;
        private SketchviewUserControl ipphSketchViewUserControl;
        private SketchviewUserControl ipplSketchViewUserControl;
        private SketchviewUserControl ippcSketchViewUserControl;
        private SketchviewUserControl ippbSketchViewUserControl;
        private System.Windows.Forms.Label lblMaxCompensation;

        #region InletPressureProtectionPanel
        private Button btnPortSettings;
        
        private Label label1;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label9;
        private SketchviewUserControl ippdSketchViewUserControl;
        private Label label10;
        private SketchviewUserControl ippwSketchViewUserControl;
        private Label label11;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        #endregion
        
        
    }
}

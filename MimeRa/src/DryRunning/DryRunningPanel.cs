/*
 * Shows the dry-running parameters as a WinForms panel built on SketchViewPump: a combo box for
 * the mode parameter DRYM and fields for DRYW, OPRW, DRYX, DRYR, DRYD and four no-flow values.
 * Parameter values arrive through SetControlValue, which moves to the UI thread when needed and
 * hands each value to the base. A DRYM value is reduced to its enumeration code, stored, and
 * passed to UpdateControls, which enables or disables the other nine fields to suit that mode.
 * BuildLayout binds handlers and runs the base layout only while layoutBuilt is false.
 */
using GUILibraryInterfaces.Common.PropertyModel;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using UIMessagesLibrary;
using System.Collections.ObjectModel;
using MimeRa.PumpProtection;


namespace MimeRa.DryRunning
{
    public class DryRunningPanel : SketchViewPump
    {
        /// <summary>
        /// Last DRYM code seen by SetControlValue; until one arrives the mode-dependent fields keep
        /// their default enabled state.
        /// </summary>
        private string drym_param_value = string.Empty;
        private bool _active;

        public DryRunningPanel()
        {
            InitializeComponent();
            this.panelId = "DryRunningUC";
        }
        public override void BuildLayout(string context)
        {
            // Handlers are bound only on the first build so later calls do not bind them again;
            // the base layout below is guarded the same way.
            if (!layoutBuilt)
                BindEventHanders(this.Controls);

            // These two run on every call, so the apply/discard mode and the control list are
            // refreshed even after the layout is built.
            SetApplyDiscardMode();
            PopulateSketchViewControlsList(this.Controls);

            if (!layoutBuilt)
            {
                base.BuildLayout(context);
                isTooltipNeeded = true;
            }
        }
        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            // Off the UI thread, the call is queued with BeginInvoke and this method returns at
            // once; the queued call runs on the UI thread, where InvokeRequired is false, and
            // takes the normal path.
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.SetControlValue(controlInfo);
                });
                return;
            }
            base.SetControlValue(controlInfo);

            // The fields are toggled whether or not the handle exists yet, so a mode delivered
            // during initial loading still sets the enabled state of the mode-dependent fields.
            if (controlInfo.ParameterCode == "DRYM")
            {

                // UpdateControls matches the code returned here against NO, SWT and PWR.
                drym_param_value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                UpdateControls(drym_param_value);
            }
        }

        /// <summary>
        /// Sets the Enabled state of the nine mode-dependent fields from a DRYM code; the DRYM
        /// combo itself is never touched. NO disables all nine, SWT enables only DRYW, DRYD and
        /// DRYR, and PWR enables all but DRYW. Any other code, the empty string included, leaves
        /// every field as it was.
        /// </summary>
        private void UpdateControls(string value)
        {

            switch (value)
            {
                case "NO":
                    drywsketchviewUserControl1.Enabled = false;
                    oprwsketchviewUserControl2.Enabled = false;
                    drydsketchviewUserControl5.Enabled = false;
                    dryrsketchviewUserControl4.Enabled = false;
                    nflssketchviewUserControl8.Enabled = false;
                    nfhssketchviewUserControl9.Enabled = false;
                    dryxsketchviewUserControl3.Enabled = false;
                    nflpsketchviewUserControl7.Enabled = false;
                    nfhpsketchviewUserControl6.Enabled = false;
                    break;
                case "SWT":
                    drywsketchviewUserControl1.Enabled = true;
                    oprwsketchviewUserControl2.Enabled = false;
                    drydsketchviewUserControl5.Enabled = true;
                    dryrsketchviewUserControl4.Enabled = true;
                    nflssketchviewUserControl8.Enabled = false;
                    nfhssketchviewUserControl9.Enabled = false;
                    dryxsketchviewUserControl3.Enabled = false;
                    nflpsketchviewUserControl7.Enabled = false;
                    nfhpsketchviewUserControl6.Enabled = false;
                    break;
                // Switching from SWT to PWR, for example, disables DRYW and enables OPRW, DRYX and
                // the four no-flow fields, while DRYD and DRYR stay enabled.
                case "PWR":
                    drywsketchviewUserControl1.Enabled = false;
                    oprwsketchviewUserControl2.Enabled = true;
                    drydsketchviewUserControl5.Enabled = true;
                    dryrsketchviewUserControl4.Enabled = true;
                    nflssketchviewUserControl8.Enabled = true;
                    nfhssketchviewUserControl9.Enabled = true;
                    dryxsketchviewUserControl3.Enabled = true;
                    nflpsketchviewUserControl7.Enabled = true;
                    nfhpsketchviewUserControl6.Enabled = true;
                    break;

                default:
                    break;
            }
        }
        #region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only when disposing is true; base.Dispose runs in both
			// cases.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MimeRa.DryRunning.DryRunningPanel));
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dryxsketchviewUserControl3 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label8 = new System.Windows.Forms.Label();
            this.lblInletPressure = new System.Windows.Forms.Label();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.slslSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.drywsketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.oprwsketchviewUserControl2 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.dryrsketchviewUserControl4 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.drydsketchviewUserControl5 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nflpsketchviewUserControl7 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nflssketchviewUserControl8 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.nfhssketchviewUserControl9 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.nfhpsketchviewUserControl6 = new CommonDtmPanels.Common.SketchviewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.DryRunning_Small;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // dryxsketchviewUserControl3
            // 
            this.dryxsketchviewUserControl3.ControlVisible = true;
            this.dryxsketchviewUserControl3.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("dryxsketchviewUserControl3.EnumItems")));
            this.dryxsketchviewUserControl3.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.dryxsketchviewUserControl3, "dryxsketchviewUserControl3");
            this.dryxsketchviewUserControl3.GroupName = null;
            this.dryxsketchviewUserControl3.HideLongLabel = true;
            this.dryxsketchviewUserControl3.HideModifySymbol = false;
            this.dryxsketchviewUserControl3.InfoToolTipText = "";
            this.dryxsketchviewUserControl3.IsAcceptDiscard = false;
            this.dryxsketchviewUserControl3.IsMandatoryField = false;
            this.dryxsketchviewUserControl3.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.dryxsketchviewUserControl3.LabelText = "DRYX- Dry Run Factor";
            this.dryxsketchviewUserControl3.LabelWidth = 270F;
            this.dryxsketchviewUserControl3.LinkedParameterName = "DRYX";
            this.dryxsketchviewUserControl3.MaxValue = null;
            this.dryxsketchviewUserControl3.MinValue = null;
            this.dryxsketchviewUserControl3.Name = "dryxsketchviewUserControl3";
            this.dryxsketchviewUserControl3.RadioNOTEXT = "";
            this.dryxsketchviewUserControl3.RadioYESTEXT = "";
            this.dryxsketchviewUserControl3.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.dryxsketchviewUserControl3.ToolTipDelay = 5000;
            this.dryxsketchviewUserControl3.Value = "";
            this.dryxsketchviewUserControl3.ValueControlEnabled = true;
            this.dryxsketchviewUserControl3.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dryxsketchviewUserControl3.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.dryxsketchviewUserControl3.ValueControlWidth = 85F;
            this.dryxsketchviewUserControl3.WTooltipText = "";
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
            this.rectangleShape1});
            this.shapeContainer1.TabStop = false;
            // 
            // slslSketchViewUserControl
            // 
            this.slslSketchViewUserControl.ControlVisible = true;
            this.slslSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("slslSketchViewUserControl.EnumItems")));
            this.slslSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.slslSketchViewUserControl, "slslSketchViewUserControl");
            this.slslSketchViewUserControl.GroupName = null;
            this.slslSketchViewUserControl.HideLongLabel = true;
            this.slslSketchViewUserControl.HideModifySymbol = false;
            this.slslSketchViewUserControl.InfoToolTipText = "";
            this.slslSketchViewUserControl.IsAcceptDiscard = false;
            this.slslSketchViewUserControl.IsMandatoryField = false;
            this.slslSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.slslSketchViewUserControl.LabelText = "DRYM- Dry running mode";
            this.slslSketchViewUserControl.LabelWidth = 320F;
            this.slslSketchViewUserControl.LinkedParameterName = "DRYM";
            this.slslSketchViewUserControl.MaxValue = "";
            this.slslSketchViewUserControl.MinValue = "";
            this.slslSketchViewUserControl.Name = "slslSketchViewUserControl";
            this.slslSketchViewUserControl.RadioNOTEXT = "";
            this.slslSketchViewUserControl.RadioYESTEXT = "";
            this.slslSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.slslSketchViewUserControl.ToolTipDelay = 5000;
            this.slslSketchViewUserControl.Value = "";
            this.slslSketchViewUserControl.ValueControlEnabled = true;
            this.slslSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.slslSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ComboBox;
            this.slslSketchViewUserControl.ValueControlWidth = 90F;
            this.slslSketchViewUserControl.WTooltipText = "";
            // 
            // drywsketchviewUserControl1
            // 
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
            this.drywsketchviewUserControl1.LabelText = "DRYW- Dry running switch select";
            this.drywsketchviewUserControl1.LabelWidth = 320F;
            this.drywsketchviewUserControl1.LinkedParameterName = "DRYW";
            this.drywsketchviewUserControl1.MaxValue = "";
            this.drywsketchviewUserControl1.MinValue = "";
            this.drywsketchviewUserControl1.Name = "drywsketchviewUserControl1";
            this.drywsketchviewUserControl1.RadioNOTEXT = "";
            this.drywsketchviewUserControl1.RadioYESTEXT = "";
            this.drywsketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.drywsketchviewUserControl1.ToolTipDelay = 5000;
            this.drywsketchviewUserControl1.Value = "";
            this.drywsketchviewUserControl1.ValueControlEnabled = true;
            this.drywsketchviewUserControl1.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.drywsketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.ComboBox;
            this.drywsketchviewUserControl1.ValueControlWidth = 90F;
            this.drywsketchviewUserControl1.WTooltipText = "";
            // 
            // oprwsketchviewUserControl2
            // 
            this.oprwsketchviewUserControl2.ControlVisible = true;
            this.oprwsketchviewUserControl2.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("oprwsketchviewUserControl2.EnumItems")));
            this.oprwsketchviewUserControl2.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.oprwsketchviewUserControl2, "oprwsketchviewUserControl2");
            this.oprwsketchviewUserControl2.GroupName = null;
            this.oprwsketchviewUserControl2.HideLongLabel = true;
            this.oprwsketchviewUserControl2.HideModifySymbol = false;
            this.oprwsketchviewUserControl2.InfoToolTipText = "";
            this.oprwsketchviewUserControl2.IsAcceptDiscard = false;
            this.oprwsketchviewUserControl2.IsMandatoryField = false;
            this.oprwsketchviewUserControl2.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.oprwsketchviewUserControl2.LabelText = "OPRW- Motor mechanical power estimation";
            this.oprwsketchviewUserControl2.LabelWidth = 270F;
            this.oprwsketchviewUserControl2.LinkedParameterName = "OPRW";
            this.oprwsketchviewUserControl2.MaxValue = null;
            this.oprwsketchviewUserControl2.MinValue = null;
            this.oprwsketchviewUserControl2.Name = "oprwsketchviewUserControl2";
            this.oprwsketchviewUserControl2.RadioNOTEXT = "";
            this.oprwsketchviewUserControl2.RadioYESTEXT = "";
            this.oprwsketchviewUserControl2.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.oprwsketchviewUserControl2.ToolTipDelay = 5000;
            this.oprwsketchviewUserControl2.Value = "";
            this.oprwsketchviewUserControl2.ValueControlEnabled = true;
            this.oprwsketchviewUserControl2.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.oprwsketchviewUserControl2.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.oprwsketchviewUserControl2.ValueControlWidth = 85F;
            this.oprwsketchviewUserControl2.WTooltipText = "";
            // 
            // dryrsketchviewUserControl4
            // 
            this.dryrsketchviewUserControl4.ControlVisible = true;
            this.dryrsketchviewUserControl4.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("dryrsketchviewUserControl4.EnumItems")));
            this.dryrsketchviewUserControl4.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.dryrsketchviewUserControl4, "dryrsketchviewUserControl4");
            this.dryrsketchviewUserControl4.GroupName = null;
            this.dryrsketchviewUserControl4.HideLongLabel = true;
            this.dryrsketchviewUserControl4.HideModifySymbol = false;
            this.dryrsketchviewUserControl4.InfoToolTipText = "";
            this.dryrsketchviewUserControl4.IsAcceptDiscard = false;
            this.dryrsketchviewUserControl4.IsMandatoryField = false;
            this.dryrsketchviewUserControl4.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.dryrsketchviewUserControl4.LabelText = "DRYR- Dry Run restart time delay";
            this.dryrsketchviewUserControl4.LabelWidth = 250F;
            this.dryrsketchviewUserControl4.LinkedParameterName = "DRYR";
            this.dryrsketchviewUserControl4.MaxValue = null;
            this.dryrsketchviewUserControl4.MinValue = null;
            this.dryrsketchviewUserControl4.Name = "dryrsketchviewUserControl4";
            this.dryrsketchviewUserControl4.RadioNOTEXT = "";
            this.dryrsketchviewUserControl4.RadioYESTEXT = "";
            this.dryrsketchviewUserControl4.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.dryrsketchviewUserControl4.ToolTipDelay = 5000;
            this.dryrsketchviewUserControl4.Value = "";
            this.dryrsketchviewUserControl4.ValueControlEnabled = true;
            this.dryrsketchviewUserControl4.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.dryrsketchviewUserControl4.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.dryrsketchviewUserControl4.ValueControlWidth = 70F;
            this.dryrsketchviewUserControl4.WTooltipText = "";
            // 
            // drydsketchviewUserControl5
            // 
            this.drydsketchviewUserControl5.ControlVisible = true;
            this.drydsketchviewUserControl5.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("drydsketchviewUserControl5.EnumItems")));
            this.drydsketchviewUserControl5.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.drydsketchviewUserControl5, "drydsketchviewUserControl5");
            this.drydsketchviewUserControl5.GroupName = null;
            this.drydsketchviewUserControl5.HideLongLabel = true;
            this.drydsketchviewUserControl5.HideModifySymbol = false;
            this.drydsketchviewUserControl5.InfoToolTipText = "";
            this.drydsketchviewUserControl5.IsAcceptDiscard = false;
            this.drydsketchviewUserControl5.IsMandatoryField = false;
            this.drydsketchviewUserControl5.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.drydsketchviewUserControl5.LabelText = "DRYD- Dry Run error time delay";
            this.drydsketchviewUserControl5.LabelWidth = 250F;
            this.drydsketchviewUserControl5.LinkedParameterName = "DRYD";
            this.drydsketchviewUserControl5.MaxValue = null;
            this.drydsketchviewUserControl5.MinValue = null;
            this.drydsketchviewUserControl5.Name = "drydsketchviewUserControl5";
            this.drydsketchviewUserControl5.RadioNOTEXT = "";
            this.drydsketchviewUserControl5.RadioYESTEXT = "";
            this.drydsketchviewUserControl5.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.drydsketchviewUserControl5.ToolTipDelay = 5000;
            this.drydsketchviewUserControl5.Value = "";
            this.drydsketchviewUserControl5.ValueControlEnabled = true;
            this.drydsketchviewUserControl5.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.drydsketchviewUserControl5.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.drydsketchviewUserControl5.ValueControlWidth = 70F;
            this.drydsketchviewUserControl5.WTooltipText = "";
            // 
            // nflpsketchviewUserControl7
            // 
            this.nflpsketchviewUserControl7.ControlVisible = true;
            this.nflpsketchviewUserControl7.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nflpsketchviewUserControl7.EnumItems")));
            this.nflpsketchviewUserControl7.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nflpsketchviewUserControl7, "nflpsketchviewUserControl7");
            this.nflpsketchviewUserControl7.GroupName = null;
            this.nflpsketchviewUserControl7.HideLongLabel = true;
            this.nflpsketchviewUserControl7.HideModifySymbol = false;
            this.nflpsketchviewUserControl7.InfoToolTipText = "";
            this.nflpsketchviewUserControl7.IsAcceptDiscard = false;
            this.nflpsketchviewUserControl7.IsMandatoryField = false;
            this.nflpsketchviewUserControl7.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nflpsketchviewUserControl7.LabelText = "NFLP- No Flow Low Power";
            this.nflpsketchviewUserControl7.LabelWidth = 220F;
            this.nflpsketchviewUserControl7.LinkedParameterName = "NFLP";
            this.nflpsketchviewUserControl7.MaxValue = null;
            this.nflpsketchviewUserControl7.MinValue = null;
            this.nflpsketchviewUserControl7.Name = "nflpsketchviewUserControl7";
            this.nflpsketchviewUserControl7.RadioNOTEXT = "";
            this.nflpsketchviewUserControl7.RadioYESTEXT = "";
            this.nflpsketchviewUserControl7.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.nflpsketchviewUserControl7.ToolTipDelay = 5000;
            this.nflpsketchviewUserControl7.Value = "";
            this.nflpsketchviewUserControl7.ValueControlEnabled = true;
            this.nflpsketchviewUserControl7.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nflpsketchviewUserControl7.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.nflpsketchviewUserControl7.ValueControlWidth = 60F;
            this.nflpsketchviewUserControl7.WTooltipText = "";
            // 
            // nflssketchviewUserControl8
            // 
            this.nflssketchviewUserControl8.ControlVisible = true;
            this.nflssketchviewUserControl8.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nflssketchviewUserControl8.EnumItems")));
            this.nflssketchviewUserControl8.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nflssketchviewUserControl8, "nflssketchviewUserControl8");
            this.nflssketchviewUserControl8.GroupName = null;
            this.nflssketchviewUserControl8.HideLongLabel = true;
            this.nflssketchviewUserControl8.HideModifySymbol = false;
            this.nflssketchviewUserControl8.InfoToolTipText = "";
            this.nflssketchviewUserControl8.IsAcceptDiscard = false;
            this.nflssketchviewUserControl8.IsMandatoryField = false;
            this.nflssketchviewUserControl8.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nflssketchviewUserControl8.LabelText = "NFLS- No Flow Low Speed";
            this.nflssketchviewUserControl8.LabelWidth = 220F;
            this.nflssketchviewUserControl8.LinkedParameterName = "NFLS";
            this.nflssketchviewUserControl8.MaxValue = null;
            this.nflssketchviewUserControl8.MinValue = null;
            this.nflssketchviewUserControl8.Name = "nflssketchviewUserControl8";
            this.nflssketchviewUserControl8.RadioNOTEXT = "";
            this.nflssketchviewUserControl8.RadioYESTEXT = "";
            this.nflssketchviewUserControl8.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.nflssketchviewUserControl8.ToolTipDelay = 5000;
            this.nflssketchviewUserControl8.Value = "";
            this.nflssketchviewUserControl8.ValueControlEnabled = true;
            this.nflssketchviewUserControl8.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nflssketchviewUserControl8.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.nflssketchviewUserControl8.ValueControlWidth = 70F;
            this.nflssketchviewUserControl8.WTooltipText = "";
            // 
            // nfhssketchviewUserControl9
            // 
            this.nfhssketchviewUserControl9.ControlVisible = true;
            this.nfhssketchviewUserControl9.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nfhssketchviewUserControl9.EnumItems")));
            this.nfhssketchviewUserControl9.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nfhssketchviewUserControl9, "nfhssketchviewUserControl9");
            this.nfhssketchviewUserControl9.GroupName = null;
            this.nfhssketchviewUserControl9.HideLongLabel = true;
            this.nfhssketchviewUserControl9.HideModifySymbol = false;
            this.nfhssketchviewUserControl9.InfoToolTipText = "";
            this.nfhssketchviewUserControl9.IsAcceptDiscard = false;
            this.nfhssketchviewUserControl9.IsMandatoryField = false;
            this.nfhssketchviewUserControl9.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nfhssketchviewUserControl9.LabelText = "NFHS- No Flow High Speed";
            this.nfhssketchviewUserControl9.LabelWidth = 220F;
            this.nfhssketchviewUserControl9.LinkedParameterName = "NFHS";
            this.nfhssketchviewUserControl9.MaxValue = null;
            this.nfhssketchviewUserControl9.MinValue = null;
            this.nfhssketchviewUserControl9.Name = "nfhssketchviewUserControl9";
            this.nfhssketchviewUserControl9.RadioNOTEXT = "";
            this.nfhssketchviewUserControl9.RadioYESTEXT = "";
            this.nfhssketchviewUserControl9.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.nfhssketchviewUserControl9.ToolTipDelay = 5000;
            this.nfhssketchviewUserControl9.Value = "";
            this.nfhssketchviewUserControl9.ValueControlEnabled = true;
            this.nfhssketchviewUserControl9.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nfhssketchviewUserControl9.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.nfhssketchviewUserControl9.ValueControlWidth = 70F;
            this.nfhssketchviewUserControl9.WTooltipText = "";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // nfhpsketchviewUserControl6
            // 
            this.nfhpsketchviewUserControl6.ControlVisible = true;
            this.nfhpsketchviewUserControl6.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("nfhpsketchviewUserControl6.EnumItems")));
            this.nfhpsketchviewUserControl6.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.nfhpsketchviewUserControl6, "nfhpsketchviewUserControl6");
            this.nfhpsketchviewUserControl6.GroupName = null;
            this.nfhpsketchviewUserControl6.HideLongLabel = true;
            this.nfhpsketchviewUserControl6.HideModifySymbol = false;
            this.nfhpsketchviewUserControl6.InfoToolTipText = "";
            this.nfhpsketchviewUserControl6.IsAcceptDiscard = false;
            this.nfhpsketchviewUserControl6.IsMandatoryField = false;
            this.nfhpsketchviewUserControl6.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.nfhpsketchviewUserControl6.LabelText = "NFHP- No Flow High Power";
            this.nfhpsketchviewUserControl6.LabelWidth = 220F;
            this.nfhpsketchviewUserControl6.LinkedParameterName = "NFHP";
            this.nfhpsketchviewUserControl6.MaxValue = null;
            this.nfhpsketchviewUserControl6.MinValue = null;
            this.nfhpsketchviewUserControl6.Name = "nfhpsketchviewUserControl6";
            this.nfhpsketchviewUserControl6.RadioNOTEXT = "";
            this.nfhpsketchviewUserControl6.RadioYESTEXT = "";
            this.nfhpsketchviewUserControl6.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Text;
            this.nfhpsketchviewUserControl6.ToolTipDelay = 5000;
            this.nfhpsketchviewUserControl6.Value = "";
            this.nfhpsketchviewUserControl6.ValueControlEnabled = true;
            this.nfhpsketchviewUserControl6.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.nfhpsketchviewUserControl6.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeral;
            this.nfhpsketchviewUserControl6.ValueControlWidth = 60F;
            this.nfhpsketchviewUserControl6.WTooltipText = "";
            // 
            // DryRunningPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dryxsketchviewUserControl3);
            this.Controls.Add(this.oprwsketchviewUserControl2);
            this.Controls.Add(this.nflpsketchviewUserControl7);
            this.Controls.Add(this.nfhpsketchviewUserControl6);
            this.Controls.Add(this.nflssketchviewUserControl8);
            this.Controls.Add(this.slslSketchViewUserControl);
            this.Controls.Add(this.dryrsketchviewUserControl4);
            this.Controls.Add(this.drywsketchviewUserControl1);
            this.Controls.Add(this.nfhssketchviewUserControl9);
            this.Controls.Add(this.drydsketchviewUserControl5);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.lblInletPressure);
            this.Controls.Add(this.shapeContainer1);
            this.Controls.Add(this.panel1);
            this.Name = "DryRunningPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblInletPressure;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        /// <summary>
        /// Combo box linked to DRYM; its values reaching SetControlValue are what drive
        /// UpdateControls.
        /// </summary>
        private CommonDtmPanels.Common.SketchviewUserControl slslSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl drywsketchviewUserControl1;
        private CommonDtmPanels.Common.SketchviewUserControl oprwsketchviewUserControl2;
        private CommonDtmPanels.Common.SketchviewUserControl dryxsketchviewUserControl3;
        private CommonDtmPanels.Common.SketchviewUserControl dryrsketchviewUserControl4;
        private CommonDtmPanels.Common.SketchviewUserControl drydsketchviewUserControl5;
        private System.Windows.Forms.PictureBox pictureBox1;
        private CommonDtmPanels.Common.SketchviewUserControl nflpsketchviewUserControl7;
        private CommonDtmPanels.Common.SketchviewUserControl nflssketchviewUserControl8;
        private CommonDtmPanels.Common.SketchviewUserControl nfhssketchviewUserControl9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel1;
        private CommonDtmPanels.Common.SketchviewUserControl nfhpsketchviewUserControl6;

		#endregion
	}
}

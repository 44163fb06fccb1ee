/*
 * Builds a WinForms sketch-view panel with five parameter controls, linked to HFPM, HFPD, HFPB,
 * HFPL and FS1A, placed over labelled group boxes and a background image. BuildLayout binds
 * handlers and runs the base layout only on the first build, but it refreshes apply/discard mode
 * and the control list on every call. Incoming values arrive through SetControlValue, which moves
 * the work onto the UI thread. An HFPM value then decides which of the other four controls stay
 * enabled.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces.BaseClassContainer;
using NeraSketchViewCommon;
using MimeRa.PumpProtection;
using UIMessagesLibrary.UISpecificMessages;
using MimeRa.Properties;
using System.Reflection;

namespace MimeRa.PumpHighFlow
{
    public class PumpHighFlow : SketchViewPump
    {
        #region Designer code

        /// <summary>
        /// Holds the text of the last HFPM value received. It stays empty until one arrives with
        /// the handle created.
        /// </summary>
        private string hfpmParamValue = string.Empty;
        private IContainer components;
        private Label lblDesc1;
        private Label lblHighFlowMonitoring;
        private PictureBox pictureBox1;
        private SketchviewUserControl hfpmSketchViewUserControl;
        private Panel panel1;
        private Label label6;
        private Label label5;
        private Label label4;
        private Label label3;
        private Label label2;
        private Label lblOutletFlowPressureMonitoring;
        private Label lblNoRetnIsolatingValve;
        private Label lblPump3;
        private Label lblPump2;
        private Label lblPump1;
        private Label lblPressureSensor;
        private Label lblIsolatingValve;
        private Label lblFlowSensor;
        private Label lblFlowSwitch;
        private Label lblHighPressureSwitch;
        private Label lblLowPressureSwitch;
        private GroupBox gpBoxErrorMgmt;
        private SketchviewUserControl hfpdsketchviewUserControl;
        private SketchviewUserControl hfpbsketchviewUserControl;
        private GroupBox gpBoxSensorMode;
        private SketchviewUserControl hfplSketchViewUserControl;
        private SketchviewUserControl fs1aSketchViewUserControl;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Panel topPanel;
        #endregion

        public PumpHighFlow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Useful in adding new HMI specific initializations of the panel.
        /// </summary>
        /// <param name="context"> cell grid context as per view </param>
        public override void BuildLayout(string context)
        {
            // Handlers are bound only before the first build, so repeated BuildLayout calls do not
            // subscribe them twice.
            if (!layoutBuilt)
            {
                // bind the event handlers to respective events of sketch view controls.
                BindEventHanders(Controls);
            }

            // set apply discard mode for all sketchview controls
            SetApplyDiscardMode();

            // The control list is repopulated on every call, not only the first.
            PopulateSketchViewControlsList(Controls);

            if (!layoutBuilt)
            {
                base.BuildLayout(context);
                // The tooltip flag is raised only after the base layout has run once.
                isTooltipNeeded = true;
            }
        }

        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            // BeginInvoke queues the call and returns at once, so the value is applied later on
            // the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetControlValue(controlInfo)));
                return;
            }

            base.SetControlValue(controlInfo);

            // Before the handle exists, the value still reaches the base class, but the HFPM
            // enable logic is skipped and not replayed later.
            if (IsHandleCreated)
            {
                if (controlInfo.ParameterCode == "HFPM")
                {
                    this.hfpmParamValue = controlInfo.Value.ToString();
                    ManageControlAccessability(this.hfpmParamValue);
                }
            }
        }

        private void EnableDisableAllControls(bool enable)
        {
            fs1aSketchViewUserControl.Enabled = enable;
            hfplSketchViewUserControl.Enabled = enable;
            hfpdsketchviewUserControl.Enabled = enable;
            hfpbsketchviewUserControl.Enabled = enable;

        }

        /// <summary>
        /// Trace of the cases: "No" first enables all four controls, then disables them all. "Yes"
        /// enables all four and then sets HFPL and FS1A to enabled again, so all four end up
        /// enabled. Any other text, including empty, also leaves all four enabled.
        /// </summary>
        private void ManageControlAccessability(string hfpmParamValues)
        {
            // Resets to enabled first, so a previous "No" does not stick when a later value
            // arrives.
            EnableDisableAllControls(true);
            switch (hfpmParamValues)
            {
                case "No":
                    EnableDisableAllControls(false);
                    break;
                case "Yes":
                    this.hfplSketchViewUserControl.Enabled = true;
                    this.fs1aSketchViewUserControl.Enabled = true;
                    break;
            }
        }

        #region Designer code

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

        /// <summary>
        /// Most positions and texts come from the resource file. Each parameter control's
        /// LinkedParameterName matches its LabelText. HFPM, HFPB and FS1A use combo boxes with
        /// EnumItems from resources, while HFPD and HFPL use text entry. Layout is suspended during
        /// setup and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpHighFlow));
            this.lblDesc1 = new System.Windows.Forms.Label();
            this.lblHighFlowMonitoring = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.hfpmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblOutletFlowPressureMonitoring = new System.Windows.Forms.Label();
            this.lblNoRetnIsolatingValve = new System.Windows.Forms.Label();
            this.lblPump3 = new System.Windows.Forms.Label();
            this.lblPump2 = new System.Windows.Forms.Label();
            this.lblPump1 = new System.Windows.Forms.Label();
            this.lblPressureSensor = new System.Windows.Forms.Label();
            this.lblIsolatingValve = new System.Windows.Forms.Label();
            this.lblFlowSensor = new System.Windows.Forms.Label();
            this.lblFlowSwitch = new System.Windows.Forms.Label();
            this.lblHighPressureSwitch = new System.Windows.Forms.Label();
            this.lblLowPressureSwitch = new System.Windows.Forms.Label();
            this.gpBoxErrorMgmt = new System.Windows.Forms.GroupBox();
            this.hfpdsketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.hfpbsketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.gpBoxSensorMode = new System.Windows.Forms.GroupBox();
            this.hfplSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.fs1aSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.topPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            this.gpBoxErrorMgmt.SuspendLayout();
            this.gpBoxSensorMode.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblDesc1
            // 
            resources.ApplyResources(this.lblDesc1, "lblDesc1");
            this.lblDesc1.Name = "lblDesc1";
            // 
            // lblHighFlowMonitoring
            // 
            resources.ApplyResources(this.lblHighFlowMonitoring, "lblHighFlowMonitoring");
            this.lblHighFlowMonitoring.Name = "lblHighFlowMonitoring";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.Arrow_1;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // hfpmSketchViewUserControl
            // 
            this.hfpmSketchViewUserControl.ControlVisible = true;
            this.hfpmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("hfpmSketchViewUserControl.EnumItems")));
            this.hfpmSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.hfpmSketchViewUserControl, "hfpmSketchViewUserControl");
            this.hfpmSketchViewUserControl.ForeColor = System.Drawing.Color.Black;
            this.hfpmSketchViewUserControl.GroupName = null;
            this.hfpmSketchViewUserControl.HideLongLabel = true;
            this.hfpmSketchViewUserControl.HideModifySymbol = false;
            this.hfpmSketchViewUserControl.InfoToolTipText = "";
            this.hfpmSketchViewUserControl.IsAcceptDiscard = false;
            this.hfpmSketchViewUserControl.IsMandatoryField = false;
            this.hfpmSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.hfpmSketchViewUserControl.LabelText = "HFPM";
            this.hfpmSketchViewUserControl.LabelWidth = 260F;
            this.hfpmSketchViewUserControl.LinkedParameterName = "HFPM";
            this.hfpmSketchViewUserControl.MaxValue = "";
            this.hfpmSketchViewUserControl.MinValue = "";
            this.hfpmSketchViewUserControl.Name = "hfpmSketchViewUserControl";
            this.hfpmSketchViewUserControl.RadioNOTEXT = "";
            this.hfpmSketchViewUserControl.RadioYESTEXT = "";
            this.hfpmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Parameter;
            this.hfpmSketchViewUserControl.ToolTipDelay = 5000;
            this.hfpmSketchViewUserControl.Value = "";
            this.hfpmSketchViewUserControl.ValueControlEnabled = true;
            this.hfpmSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.hfpmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.COMBO;
            this.hfpmSketchViewUserControl.ValueControlWidth = 120F;
            this.hfpmSketchViewUserControl.WTooltipText = "";
            // 
            // panel1
            // 
            this.panel1.BackgroundImage = global::MimeRa.Properties.Resources.OutletPressure_Image;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblOutletFlowPressureMonitoring);
            this.panel1.Controls.Add(this.lblNoRetnIsolatingValve);
            this.panel1.Controls.Add(this.lblPump3);
            this.panel1.Controls.Add(this.lblPump2);
            this.panel1.Controls.Add(this.lblPump1);
            this.panel1.Controls.Add(this.lblPressureSensor);
            this.panel1.Controls.Add(this.lblIsolatingValve);
            this.panel1.Controls.Add(this.lblFlowSensor);
            this.panel1.Controls.Add(this.lblFlowSwitch);
            this.panel1.Controls.Add(this.lblHighPressureSwitch);
            this.panel1.Controls.Add(this.lblLowPressureSwitch);
            this.panel1.Name = "panel1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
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
            // lblOutletFlowPressureMonitoring
            // 
            resources.ApplyResources(this.lblOutletFlowPressureMonitoring, "lblOutletFlowPressureMonitoring");
            this.lblOutletFlowPressureMonitoring.Name = "lblOutletFlowPressureMonitoring";
            // 
            // lblNoRetnIsolatingValve
            // 
            resources.ApplyResources(this.lblNoRetnIsolatingValve, "lblNoRetnIsolatingValve");
            this.lblNoRetnIsolatingValve.Name = "lblNoRetnIsolatingValve";
            // 
            // lblPump3
            // 
            resources.ApplyResources(this.lblPump3, "lblPump3");
            this.lblPump3.Name = "lblPump3";
            // 
            // lblPump2
            // 
            resources.ApplyResources(this.lblPump2, "lblPump2");
            this.lblPump2.Name = "lblPump2";
            // 
            // lblPump1
            // 
            resources.ApplyResources(this.lblPump1, "lblPump1");
            this.lblPump1.Name = "lblPump1";
            // 
            // lblPressureSensor
            // 
            resources.ApplyResources(this.lblPressureSensor, "lblPressureSensor");
            this.lblPressureSensor.Name = "lblPressureSensor";
            // 
            // lblIsolatingValve
            // 
            resources.ApplyResources(this.lblIsolatingValve, "lblIsolatingValve");
            this.lblIsolatingValve.Name = "lblIsolatingValve";
            // 
            // lblFlowSensor
            // 
            resources.ApplyResources(this.lblFlowSensor, "lblFlowSensor");
            this.lblFlowSensor.Name = "lblFlowSensor";
            // 
            // lblFlowSwitch
            // 
            resources.ApplyResources(this.lblFlowSwitch, "lblFlowSwitch");
            this.lblFlowSwitch.Name = "lblFlowSwitch";
            // 
            // lblHighPressureSwitch
            // 
            resources.ApplyResources(this.lblHighPressureSwitch, "lblHighPressureSwitch");
            this.lblHighPressureSwitch.Name = "lblHighPressureSwitch";
            // 
            // lblLowPressureSwitch
            // 
            resources.ApplyResources(this.lblLowPressureSwitch, "lblLowPressureSwitch");
            this.lblLowPressureSwitch.Name = "lblLowPressureSwitch";
            // 
            // gpBoxErrorMgmt
            // 
            this.gpBoxErrorMgmt.Controls.Add(this.hfpdsketchviewUserControl);
            this.gpBoxErrorMgmt.Controls.Add(this.hfpbsketchviewUserControl);
            resources.ApplyResources(this.gpBoxErrorMgmt, "gpBoxErrorMgmt");
            this.gpBoxErrorMgmt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.gpBoxErrorMgmt.Name = "gpBoxErrorMgmt";
            this.gpBoxErrorMgmt.TabStop = false;
            // 
            // hfpdsketchviewUserControl
            // 
            this.hfpdsketchviewUserControl.ControlVisible = true;
            this.hfpdsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("hfpdsketchviewUserControl.EnumItems")));
            this.hfpdsketchviewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.hfpdsketchviewUserControl, "hfpdsketchviewUserControl");
            this.hfpdsketchviewUserControl.ForeColor = System.Drawing.Color.Black;
            this.hfpdsketchviewUserControl.GroupName = null;
            this.hfpdsketchviewUserControl.HideLongLabel = true;
            this.hfpdsketchviewUserControl.HideModifySymbol = false;
            this.hfpdsketchviewUserControl.InfoToolTipText = "";
            this.hfpdsketchviewUserControl.IsAcceptDiscard = false;
            this.hfpdsketchviewUserControl.IsMandatoryField = false;
            this.hfpdsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.hfpdsketchviewUserControl.LabelText = "HFPD";
            this.hfpdsketchviewUserControl.LabelWidth = 325F;
            this.hfpdsketchviewUserControl.LinkedParameterName = "HFPD";
            this.hfpdsketchviewUserControl.MaxValue = null;
            this.hfpdsketchviewUserControl.MinValue = null;
            this.hfpdsketchviewUserControl.Name = "hfpdsketchviewUserControl";
            this.hfpdsketchviewUserControl.RadioNOTEXT = "";
            this.hfpdsketchviewUserControl.RadioYESTEXT = "";
            this.hfpdsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Parameter;
            this.hfpdsketchviewUserControl.ToolTipDelay = 5000;
            this.hfpdsketchviewUserControl.Value = "";
            this.hfpdsketchviewUserControl.ValueControlEnabled = true;
            this.hfpdsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.hfpdsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTUAL;
            this.hfpdsketchviewUserControl.ValueControlWidth = 160F;
            this.hfpdsketchviewUserControl.WTooltipText = "";
            // 
            // hfpbsketchviewUserControl
            // 
            this.hfpbsketchviewUserControl.ControlVisible = true;
            this.hfpbsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("hfpbsketchviewUserControl.EnumItems")));
            this.hfpbsketchviewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.hfpbsketchviewUserControl, "hfpbsketchviewUserControl");
            this.hfpbsketchviewUserControl.ForeColor = System.Drawing.Color.Black;
            this.hfpbsketchviewUserControl.GroupName = null;
            this.hfpbsketchviewUserControl.HideLongLabel = true;
            this.hfpbsketchviewUserControl.HideModifySymbol = false;
            this.hfpbsketchviewUserControl.InfoToolTipText = "";
            this.hfpbsketchviewUserControl.IsAcceptDiscard = false;
            this.hfpbsketchviewUserControl.IsMandatoryField = false;
            this.hfpbsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.hfpbsketchviewUserControl.LabelText = "HFPB";
            this.hfpbsketchviewUserControl.LabelWidth = 325F;
            this.hfpbsketchviewUserControl.LinkedParameterName = "HFPB";
            this.hfpbsketchviewUserControl.MaxValue = "";
            this.hfpbsketchviewUserControl.MinValue = "";
            this.hfpbsketchviewUserControl.Name = "hfpbsketchviewUserControl";
            this.hfpbsketchviewUserControl.RadioNOTEXT = "";
            this.hfpbsketchviewUserControl.RadioYESTEXT = "";
            this.hfpbsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Parameter;
            this.hfpbsketchviewUserControl.ToolTipDelay = 5000;
            this.hfpbsketchviewUserControl.Value = "";
            this.hfpbsketchviewUserControl.ValueControlEnabled = true;
            this.hfpbsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.hfpbsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.COMBO;
            this.hfpbsketchviewUserControl.ValueControlWidth = 160F;
            this.hfpbsketchviewUserControl.WTooltipText = "";
            // 
            // gpBoxSensorMode
            // 
            this.gpBoxSensorMode.Controls.Add(this.hfplSketchViewUserControl);
            this.gpBoxSensorMode.Controls.Add(this.fs1aSketchViewUserControl);
            resources.ApplyResources(this.gpBoxSensorMode, "gpBoxSensorMode");
            this.gpBoxSensorMode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.gpBoxSensorMode.Name = "gpBoxSensorMode";
            this.gpBoxSensorMode.TabStop = false;
            // 
            // hfplSketchViewUserControl
            // 
            this.hfplSketchViewUserControl.ControlVisible = true;
            this.hfplSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("hfplSketchViewUserControl.EnumItems")));
            this.hfplSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.hfplSketchViewUserControl, "hfplSketchViewUserControl");
            this.hfplSketchViewUserControl.ForeColor = System.Drawing.Color.Black;
            this.hfplSketchViewUserControl.GroupName = null;
            this.hfplSketchViewUserControl.HideLongLabel = true;
            this.hfplSketchViewUserControl.HideModifySymbol = false;
            this.hfplSketchViewUserControl.InfoToolTipText = "";
            this.hfplSketchViewUserControl.IsAcceptDiscard = false;
            this.hfplSketchViewUserControl.IsMandatoryField = false;
            this.hfplSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.hfplSketchViewUserControl.LabelText = "HFPL";
            this.hfplSketchViewUserControl.LabelWidth = 325F;
            this.hfplSketchViewUserControl.LinkedParameterName = "HFPL";
            this.hfplSketchViewUserControl.MaxValue = null;
            this.hfplSketchViewUserControl.MinValue = null;
            this.hfplSketchViewUserControl.Name = "hfplSketchViewUserControl";
            this.hfplSketchViewUserControl.RadioNOTEXT = "";
            this.hfplSketchViewUserControl.RadioYESTEXT = "";
            this.hfplSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Parameter;
            this.hfplSketchViewUserControl.ToolTipDelay = 5000;
            this.hfplSketchViewUserControl.Value = "";
            this.hfplSketchViewUserControl.ValueControlEnabled = true;
            this.hfplSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.hfplSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTUAL;
            this.hfplSketchViewUserControl.ValueControlWidth = 160F;
            this.hfplSketchViewUserControl.WTooltipText = "";
            // 
            // fs1aSketchViewUserControl
            // 
            this.fs1aSketchViewUserControl.ControlVisible = true;
            this.fs1aSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("fs1aSketchViewUserControl.EnumItems")));
            this.fs1aSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.fs1aSketchViewUserControl, "fs1aSketchViewUserControl");
            this.fs1aSketchViewUserControl.ForeColor = System.Drawing.Color.Black;
            this.fs1aSketchViewUserControl.GroupName = null;
            this.fs1aSketchViewUserControl.HideLongLabel = true;
            this.fs1aSketchViewUserControl.HideModifySymbol = false;
            this.fs1aSketchViewUserControl.InfoToolTipText = "";
            this.fs1aSketchViewUserControl.IsAcceptDiscard = false;
            this.fs1aSketchViewUserControl.IsMandatoryField = false;
            this.fs1aSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.fs1aSketchViewUserControl.LabelText = "FS1A";
            this.fs1aSketchViewUserControl.LabelWidth = 325F;
            this.fs1aSketchViewUserControl.LinkedParameterName = "FS1A";
            this.fs1aSketchViewUserControl.MaxValue = "";
            this.fs1aSketchViewUserControl.MinValue = "";
            this.fs1aSketchViewUserControl.Name = "fs1aSketchViewUserControl";
            this.fs1aSketchViewUserControl.RadioNOTEXT = "";
            this.fs1aSketchViewUserControl.RadioYESTEXT = "";
            this.fs1aSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Parameter;
            this.fs1aSketchViewUserControl.ToolTipDelay = 5000;
            this.fs1aSketchViewUserControl.Value = "";
            this.fs1aSketchViewUserControl.ValueControlEnabled = true;
            this.fs1aSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.fs1aSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.COMBO;
            this.fs1aSketchViewUserControl.ValueControlWidth = 160F;
            this.fs1aSketchViewUserControl.WTooltipText = "";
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
            // topPanel
            // 
            resources.ApplyResources(this.topPanel, "topPanel");
            this.topPanel.Controls.Add(this.gpBoxErrorMgmt);
            this.topPanel.Controls.Add(this.gpBoxSensorMode);
            this.topPanel.Controls.Add(this.panel1);
            this.topPanel.Controls.Add(this.pictureBox1);
            this.topPanel.Controls.Add(this.hfpmSketchViewUserControl);
            this.topPanel.Controls.Add(this.lblDesc1);
            this.topPanel.Controls.Add(this.lblHighFlowMonitoring);
            this.topPanel.Controls.Add(this.shapeContainer1);
            this.topPanel.Name = "topPanel";
            // 
            // PumpHighFlow
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.topPanel);
            this.Name = "PumpHighFlow";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.AssignTo;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.AssignTo;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.AssignTo;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gpBoxErrorMgmt.ResumeLayout(false);
            this.gpBoxSensorMode.ResumeLayout(false);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

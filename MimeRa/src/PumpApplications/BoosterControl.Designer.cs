namespace MimeRa.PumpApplications
{
    partial class BoosterControl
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoosterControl));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlLeadPumpAlternation = new System.Windows.Forms.Panel();
            this.grpBoxMultipumpEquipmentSettings = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelsettingsBase = new System.Windows.Forms.FlowLayoutPanel();
            this.mppnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpdtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpgnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mgidSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panellabels = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.flowpnlPumps = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPump1 = new System.Windows.Forms.Label();
            this.mpo1SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpi1SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblPump2 = new System.Windows.Forms.Label();
            this.mpo2SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpi2SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblPump3 = new System.Windows.Forms.Label();
            this.mpo3SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpi3SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblPump4 = new System.Windows.Forms.Label();
            this.mpo4SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpi4SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblPump5 = new System.Windows.Forms.Label();
            this.mpo5SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpi5SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblPump6 = new System.Windows.Forms.Label();
            this.mpo6SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpi6SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.grpBoxMultiPumpControl = new System.Windows.Forms.GroupBox();
            this.panelLeadPumpInfo = new System.Windows.Forms.Panel();
            this.mplaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.labelLeadPump = new System.Windows.Forms.Label();
            this.mppcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpfbSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpidSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.labelMPFB = new System.Windows.Forms.Label();
            this.panelHelpFault = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panelHelpCycling = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.pnlMPSA = new System.Windows.Forms.Panel();
            this.mpsaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.panelLeadPump = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.cboLeadPumpOption = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.bcmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.groupBoxMethod = new System.Windows.Forms.GroupBox();
            this.bsdmPicPencil = new System.Windows.Forms.PictureBox();
            this.bsdmModifiedFS = new System.Windows.Forms.PictureBox();
            this.flowLayoutPnlBoosterMethodParent = new System.Windows.Forms.FlowLayoutPanel();
            this.bsbsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsbtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsrdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdbsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdbtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdrdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ffsdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ffddSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ffgSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.fftgSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.labelAdvDes = new System.Windows.Forms.Label();
            this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.bsdmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdoMethodAdvanced = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rdoMethodBasicPressure = new System.Windows.Forms.RadioButton();
            this.rdoMethodBasicSpeed = new System.Windows.Forms.RadioButton();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBoxCondition = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bsdcPicPencil = new System.Windows.Forms.PictureBox();
            this.bsdcModifiedFS = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.bssSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bddSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcwaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcoaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlBoosterCondition = new System.Windows.Forms.Panel();
            this.rdoStagingPressure = new System.Windows.Forms.RadioButton();
            this.rdoStagingSpeed = new System.Windows.Forms.RadioButton();
            this.shapeContainer4 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.grpBoxMultipumpEquipmentSettings.SuspendLayout();
            this.flowLayoutPanelsettingsBase.SuspendLayout();
            this.panellabels.SuspendLayout();
            this.flowpnlPumps.SuspendLayout();
            this.grpBoxMultiPumpControl.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlMPSA.SuspendLayout();
            this.panelLeadPump.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmModifiedFS)).BeginInit();
            this.flowLayoutPnlBoosterMethodParent.SuspendLayout();
            this.groupBoxCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcModifiedFS)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabPage1
            // 
            resources.ApplyResources(this.tabPage1, "tabPage1");
            this.tabPage1.Controls.Add(this.pnlLeadPumpAlternation);
            this.tabPage1.Controls.Add(this.grpBoxMultipumpEquipmentSettings);
            this.tabPage1.Controls.Add(this.grpBoxMultiPumpControl);
            this.tabPage1.Controls.Add(this.panel5);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pnlLeadPumpAlternation
            // 
            this.pnlLeadPumpAlternation.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlLeadPumpAlternation, "pnlLeadPumpAlternation");
            this.pnlLeadPumpAlternation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.pnlLeadPumpAlternation.Name = "pnlLeadPumpAlternation";
            // 
            // grpBoxMultipumpEquipmentSettings
            // 
            this.grpBoxMultipumpEquipmentSettings.BackColor = System.Drawing.Color.Transparent;
            this.grpBoxMultipumpEquipmentSettings.Controls.Add(this.flowLayoutPanelsettingsBase);
            resources.ApplyResources(this.grpBoxMultipumpEquipmentSettings, "grpBoxMultipumpEquipmentSettings");
            this.grpBoxMultipumpEquipmentSettings.Name = "grpBoxMultipumpEquipmentSettings";
            this.grpBoxMultipumpEquipmentSettings.TabStop = false;
            // 
            // flowLayoutPanelsettingsBase
            // 
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mppnSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mpdtSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mpgnSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mgidSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.panellabels);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.flowpnlPumps);
            resources.ApplyResources(this.flowLayoutPanelsettingsBase, "flowLayoutPanelsettingsBase");
            this.flowLayoutPanelsettingsBase.Name = "flowLayoutPanelsettingsBase";
            // 
            // mppnSketchViewUserControl
            // 
            this.mppnSketchViewUserControl.ControlVisible = true;
            this.mppnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mppnSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mppnSketchViewUserControl, "mppnSketchViewUserControl");
            this.mppnSketchViewUserControl.GroupName = null;
            this.mppnSketchViewUserControl.HideLongLabel = true;
            this.mppnSketchViewUserControl.HideModifySymbol = false;
            this.mppnSketchViewUserControl.IsAcceptDiscard = false;
            this.mppnSketchViewUserControl.LabelText = "MPPN";
            this.mppnSketchViewUserControl.LabelWidth = 300F;
            this.mppnSketchViewUserControl.LinkedParameterName = "MPPN";
            this.mppnSketchViewUserControl.MaxValue = null;
            this.mppnSketchViewUserControl.MinValue = null;
            this.mppnSketchViewUserControl.Name = "mppnSketchViewUserControl";
            this.mppnSketchViewUserControl.RadioNOTEXT = "";
            this.mppnSketchViewUserControl.RadioYESTEXT = "";
            this.mppnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mppnSketchViewUserControl.Value = "";
            this.mppnSketchViewUserControl.ValueControlEnabled = true;
            this.mppnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.mppnSketchViewUserControl.ValueControlWidth = 140F;
            this.mppnSketchViewUserControl.WTooltipText = "";
            // 
            // mpdtSketchViewUserControl
            // 
            this.mpdtSketchViewUserControl.ControlVisible = true;
            this.mpdtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpdtSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpdtSketchViewUserControl, "mpdtSketchViewUserControl");
            this.mpdtSketchViewUserControl.GroupName = null;
            this.mpdtSketchViewUserControl.HideLongLabel = true;
            this.mpdtSketchViewUserControl.HideModifySymbol = false;
            this.mpdtSketchViewUserControl.IsAcceptDiscard = false;
            this.mpdtSketchViewUserControl.LabelText = "MPDT";
            this.mpdtSketchViewUserControl.LabelWidth = 300F;
            this.mpdtSketchViewUserControl.LinkedParameterName = "MPDT";
            this.mpdtSketchViewUserControl.MaxValue = "";
            this.mpdtSketchViewUserControl.MinValue = "";
            this.mpdtSketchViewUserControl.Name = "mpdtSketchViewUserControl";
            this.mpdtSketchViewUserControl.RadioNOTEXT = "";
            this.mpdtSketchViewUserControl.RadioYESTEXT = "";
            this.mpdtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpdtSketchViewUserControl.Value = "";
            this.mpdtSketchViewUserControl.ValueControlEnabled = true;
            this.mpdtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpdtSketchViewUserControl.ValueControlWidth = 140F;
            this.mpdtSketchViewUserControl.WTooltipText = "";
            // 
            // mpgnSketchViewUserControl
            // 
            this.mpgnSketchViewUserControl.ControlVisible = true;
            this.mpgnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpgnSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpgnSketchViewUserControl, "mpgnSketchViewUserControl");
            this.mpgnSketchViewUserControl.GroupName = null;
            this.mpgnSketchViewUserControl.HideLongLabel = true;
            this.mpgnSketchViewUserControl.HideModifySymbol = false;
            this.mpgnSketchViewUserControl.IsAcceptDiscard = false;
            this.mpgnSketchViewUserControl.LabelText = "MPGN";
            this.mpgnSketchViewUserControl.LabelWidth = 300F;
            this.mpgnSketchViewUserControl.LinkedParameterName = "MPGN";
            this.mpgnSketchViewUserControl.MaxValue = null;
            this.mpgnSketchViewUserControl.MinValue = null;
            this.mpgnSketchViewUserControl.Name = "mpgnSketchViewUserControl";
            this.mpgnSketchViewUserControl.RadioNOTEXT = "";
            this.mpgnSketchViewUserControl.RadioYESTEXT = "";
            this.mpgnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpgnSketchViewUserControl.Value = "";
            this.mpgnSketchViewUserControl.ValueControlEnabled = true;
            this.mpgnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.mpgnSketchViewUserControl.ValueControlWidth = 140F;
            this.mpgnSketchViewUserControl.WTooltipText = "";
            // 
            // mgidSketchViewUserControl
            // 
            this.mgidSketchViewUserControl.ControlVisible = true;
            this.mgidSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mgidSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mgidSketchViewUserControl, "mgidSketchViewUserControl");
            this.mgidSketchViewUserControl.GroupName = null;
            this.mgidSketchViewUserControl.HideLongLabel = true;
            this.mgidSketchViewUserControl.HideModifySymbol = false;
            this.mgidSketchViewUserControl.IsAcceptDiscard = false;
            this.mgidSketchViewUserControl.LabelText = "MGID";
            this.mgidSketchViewUserControl.LabelWidth = 300F;
            this.mgidSketchViewUserControl.LinkedParameterName = "MGID";
            this.mgidSketchViewUserControl.MaxValue = null;
            this.mgidSketchViewUserControl.MinValue = null;
            this.mgidSketchViewUserControl.Name = "mgidSketchViewUserControl";
            this.mgidSketchViewUserControl.RadioNOTEXT = "";
            this.mgidSketchViewUserControl.RadioYESTEXT = "";
            this.mgidSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mgidSketchViewUserControl.Value = "";
            this.mgidSketchViewUserControl.ValueControlEnabled = true;
            this.mgidSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.mgidSketchViewUserControl.ValueControlWidth = 140F;
            this.mgidSketchViewUserControl.WTooltipText = "";
            // 
            // panellabels
            // 
            this.panellabels.Controls.Add(this.label3);
            this.panellabels.Controls.Add(this.label4);
            resources.ApplyResources(this.panellabels, "panellabels");
            this.panellabels.Name = "panellabels";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // flowpnlPumps
            // 
            this.flowpnlPumps.Controls.Add(this.lblPump1);
            this.flowpnlPumps.Controls.Add(this.mpo1SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.mpi1SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.lblPump2);
            this.flowpnlPumps.Controls.Add(this.mpo2SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.mpi2SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.lblPump3);
            this.flowpnlPumps.Controls.Add(this.mpo3SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.mpi3SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.lblPump4);
            this.flowpnlPumps.Controls.Add(this.mpo4SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.mpi4SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.lblPump5);
            this.flowpnlPumps.Controls.Add(this.mpo5SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.mpi5SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.lblPump6);
            this.flowpnlPumps.Controls.Add(this.mpo6SketchViewUserControl);
            this.flowpnlPumps.Controls.Add(this.mpi6SketchViewUserControl);
            resources.ApplyResources(this.flowpnlPumps, "flowpnlPumps");
            this.flowpnlPumps.Name = "flowpnlPumps";
            // 
            // lblPump1
            // 
            resources.ApplyResources(this.lblPump1, "lblPump1");
            this.lblPump1.Name = "lblPump1";
            // 
            // mpo1SketchViewUserControl
            // 
            this.mpo1SketchViewUserControl.ControlVisible = true;
            this.mpo1SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpo1SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpo1SketchViewUserControl, "mpo1SketchViewUserControl");
            this.mpo1SketchViewUserControl.GroupName = null;
            this.mpo1SketchViewUserControl.HideModifySymbol = false;
            this.mpo1SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo1SketchViewUserControl.LabelText = "MPO1";
            this.mpo1SketchViewUserControl.LabelWidth = 0F;
            this.mpo1SketchViewUserControl.LinkedParameterName = "MPO1";
            this.mpo1SketchViewUserControl.MaxValue = "";
            this.mpo1SketchViewUserControl.MinValue = "";
            this.mpo1SketchViewUserControl.Name = "mpo1SketchViewUserControl";
            this.mpo1SketchViewUserControl.RadioNOTEXT = "";
            this.mpo1SketchViewUserControl.RadioYESTEXT = "";
            this.mpo1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpo1SketchViewUserControl.Value = "";
            this.mpo1SketchViewUserControl.ValueControlEnabled = true;
            this.mpo1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpo1SketchViewUserControl.ValueControlWidth = 120F;
            this.mpo1SketchViewUserControl.WTooltipText = "";
            // 
            // mpi1SketchViewUserControl
            // 
            this.mpi1SketchViewUserControl.ControlVisible = true;
            this.mpi1SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi1SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpi1SketchViewUserControl, "mpi1SketchViewUserControl");
            this.mpi1SketchViewUserControl.GroupName = null;
            this.mpi1SketchViewUserControl.HideModifySymbol = false;
            this.mpi1SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi1SketchViewUserControl.LabelText = "MPI1";
            this.mpi1SketchViewUserControl.LabelWidth = 0F;
            this.mpi1SketchViewUserControl.LinkedParameterName = "MPI1";
            this.mpi1SketchViewUserControl.MaxValue = "";
            this.mpi1SketchViewUserControl.MinValue = "";
            this.mpi1SketchViewUserControl.Name = "mpi1SketchViewUserControl";
            this.mpi1SketchViewUserControl.RadioNOTEXT = "";
            this.mpi1SketchViewUserControl.RadioYESTEXT = "";
            this.mpi1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpi1SketchViewUserControl.Value = "";
            this.mpi1SketchViewUserControl.ValueControlEnabled = true;
            this.mpi1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpi1SketchViewUserControl.ValueControlWidth = 120F;
            this.mpi1SketchViewUserControl.WTooltipText = "";
            // 
            // lblPump2
            // 
            resources.ApplyResources(this.lblPump2, "lblPump2");
            this.lblPump2.Name = "lblPump2";
            // 
            // mpo2SketchViewUserControl
            // 
            this.mpo2SketchViewUserControl.ControlVisible = true;
            this.mpo2SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpo2SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpo2SketchViewUserControl, "mpo2SketchViewUserControl");
            this.mpo2SketchViewUserControl.GroupName = null;
            this.mpo2SketchViewUserControl.HideModifySymbol = false;
            this.mpo2SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo2SketchViewUserControl.LabelText = "MPO2";
            this.mpo2SketchViewUserControl.LabelWidth = 0F;
            this.mpo2SketchViewUserControl.LinkedParameterName = "MPO2";
            this.mpo2SketchViewUserControl.MaxValue = "";
            this.mpo2SketchViewUserControl.MinValue = "";
            this.mpo2SketchViewUserControl.Name = "mpo2SketchViewUserControl";
            this.mpo2SketchViewUserControl.RadioNOTEXT = "";
            this.mpo2SketchViewUserControl.RadioYESTEXT = "";
            this.mpo2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpo2SketchViewUserControl.Value = "";
            this.mpo2SketchViewUserControl.ValueControlEnabled = true;
            this.mpo2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpo2SketchViewUserControl.ValueControlWidth = 120F;
            this.mpo2SketchViewUserControl.WTooltipText = "";
            // 
            // mpi2SketchViewUserControl
            // 
            this.mpi2SketchViewUserControl.ControlVisible = true;
            this.mpi2SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi2SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpi2SketchViewUserControl, "mpi2SketchViewUserControl");
            this.mpi2SketchViewUserControl.GroupName = null;
            this.mpi2SketchViewUserControl.HideModifySymbol = false;
            this.mpi2SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi2SketchViewUserControl.LabelText = "MPI2";
            this.mpi2SketchViewUserControl.LabelWidth = 0F;
            this.mpi2SketchViewUserControl.LinkedParameterName = "MPI2";
            this.mpi2SketchViewUserControl.MaxValue = "";
            this.mpi2SketchViewUserControl.MinValue = "";
            this.mpi2SketchViewUserControl.Name = "mpi2SketchViewUserControl";
            this.mpi2SketchViewUserControl.RadioNOTEXT = "";
            this.mpi2SketchViewUserControl.RadioYESTEXT = "";
            this.mpi2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpi2SketchViewUserControl.Value = "";
            this.mpi2SketchViewUserControl.ValueControlEnabled = true;
            this.mpi2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpi2SketchViewUserControl.ValueControlWidth = 120F;
            this.mpi2SketchViewUserControl.WTooltipText = "";
            // 
            // lblPump3
            // 
            resources.ApplyResources(this.lblPump3, "lblPump3");
            this.lblPump3.Name = "lblPump3";
            // 
            // mpo3SketchViewUserControl
            // 
            this.mpo3SketchViewUserControl.ControlVisible = true;
            this.mpo3SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpo3SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpo3SketchViewUserControl, "mpo3SketchViewUserControl");
            this.mpo3SketchViewUserControl.GroupName = null;
            this.mpo3SketchViewUserControl.HideModifySymbol = false;
            this.mpo3SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo3SketchViewUserControl.LabelText = "MPO3";
            this.mpo3SketchViewUserControl.LabelWidth = 0F;
            this.mpo3SketchViewUserControl.LinkedParameterName = "MPO3";
            this.mpo3SketchViewUserControl.MaxValue = "";
            this.mpo3SketchViewUserControl.MinValue = "";
            this.mpo3SketchViewUserControl.Name = "mpo3SketchViewUserControl";
            this.mpo3SketchViewUserControl.RadioNOTEXT = "";
            this.mpo3SketchViewUserControl.RadioYESTEXT = "";
            this.mpo3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpo3SketchViewUserControl.Value = "";
            this.mpo3SketchViewUserControl.ValueControlEnabled = true;
            this.mpo3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpo3SketchViewUserControl.ValueControlWidth = 120F;
            this.mpo3SketchViewUserControl.WTooltipText = "";
            // 
            // mpi3SketchViewUserControl
            // 
            this.mpi3SketchViewUserControl.ControlVisible = true;
            this.mpi3SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi3SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpi3SketchViewUserControl, "mpi3SketchViewUserControl");
            this.mpi3SketchViewUserControl.GroupName = null;
            this.mpi3SketchViewUserControl.HideModifySymbol = false;
            this.mpi3SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi3SketchViewUserControl.LabelText = "MPI3";
            this.mpi3SketchViewUserControl.LabelWidth = 0F;
            this.mpi3SketchViewUserControl.LinkedParameterName = "MPI3";
            this.mpi3SketchViewUserControl.MaxValue = "";
            this.mpi3SketchViewUserControl.MinValue = "";
            this.mpi3SketchViewUserControl.Name = "mpi3SketchViewUserControl";
            this.mpi3SketchViewUserControl.RadioNOTEXT = "";
            this.mpi3SketchViewUserControl.RadioYESTEXT = "";
            this.mpi3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpi3SketchViewUserControl.Value = "";
            this.mpi3SketchViewUserControl.ValueControlEnabled = true;
            this.mpi3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpi3SketchViewUserControl.ValueControlWidth = 120F;
            this.mpi3SketchViewUserControl.WTooltipText = "";
            // 
            // lblPump4
            // 
            resources.ApplyResources(this.lblPump4, "lblPump4");
            this.lblPump4.Name = "lblPump4";
            // 
            // mpo4SketchViewUserControl
            // 
            this.mpo4SketchViewUserControl.ControlVisible = true;
            this.mpo4SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpo4SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpo4SketchViewUserControl, "mpo4SketchViewUserControl");
            this.mpo4SketchViewUserControl.GroupName = null;
            this.mpo4SketchViewUserControl.HideModifySymbol = false;
            this.mpo4SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo4SketchViewUserControl.LabelText = "MPO4";
            this.mpo4SketchViewUserControl.LabelWidth = 0F;
            this.mpo4SketchViewUserControl.LinkedParameterName = "MPO4";
            this.mpo4SketchViewUserControl.MaxValue = "";
            this.mpo4SketchViewUserControl.MinValue = "";
            this.mpo4SketchViewUserControl.Name = "mpo4SketchViewUserControl";
            this.mpo4SketchViewUserControl.RadioNOTEXT = "";
            this.mpo4SketchViewUserControl.RadioYESTEXT = "";
            this.mpo4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpo4SketchViewUserControl.Value = "";
            this.mpo4SketchViewUserControl.ValueControlEnabled = true;
            this.mpo4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpo4SketchViewUserControl.ValueControlWidth = 120F;
            this.mpo4SketchViewUserControl.WTooltipText = "";
            // 
            // mpi4SketchViewUserControl
            // 
            this.mpi4SketchViewUserControl.ControlVisible = true;
            this.mpi4SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi4SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpi4SketchViewUserControl, "mpi4SketchViewUserControl");
            this.mpi4SketchViewUserControl.GroupName = null;
            this.mpi4SketchViewUserControl.HideModifySymbol = false;
            this.mpi4SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi4SketchViewUserControl.LabelText = "MPI4";
            this.mpi4SketchViewUserControl.LabelWidth = 0F;
            this.mpi4SketchViewUserControl.LinkedParameterName = "MPI4";
            this.mpi4SketchViewUserControl.MaxValue = "";
            this.mpi4SketchViewUserControl.MinValue = "";
            this.mpi4SketchViewUserControl.Name = "mpi4SketchViewUserControl";
            this.mpi4SketchViewUserControl.RadioNOTEXT = "";
            this.mpi4SketchViewUserControl.RadioYESTEXT = "";
            this.mpi4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpi4SketchViewUserControl.Value = "";
            this.mpi4SketchViewUserControl.ValueControlEnabled = true;
            this.mpi4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpi4SketchViewUserControl.ValueControlWidth = 120F;
            this.mpi4SketchViewUserControl.WTooltipText = "";
            // 
            // lblPump5
            // 
            resources.ApplyResources(this.lblPump5, "lblPump5");
            this.lblPump5.Name = "lblPump5";
            // 
            // mpo5SketchViewUserControl
            // 
            this.mpo5SketchViewUserControl.ControlVisible = true;
            this.mpo5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpo5SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpo5SketchViewUserControl, "mpo5SketchViewUserControl");
            this.mpo5SketchViewUserControl.GroupName = null;
            this.mpo5SketchViewUserControl.HideModifySymbol = false;
            this.mpo5SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo5SketchViewUserControl.LabelText = "MPO5";
            this.mpo5SketchViewUserControl.LabelWidth = 0F;
            this.mpo5SketchViewUserControl.LinkedParameterName = "MPO5";
            this.mpo5SketchViewUserControl.MaxValue = "";
            this.mpo5SketchViewUserControl.MinValue = "";
            this.mpo5SketchViewUserControl.Name = "mpo5SketchViewUserControl";
            this.mpo5SketchViewUserControl.RadioNOTEXT = "";
            this.mpo5SketchViewUserControl.RadioYESTEXT = "";
            this.mpo5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpo5SketchViewUserControl.Value = "";
            this.mpo5SketchViewUserControl.ValueControlEnabled = true;
            this.mpo5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpo5SketchViewUserControl.ValueControlWidth = 120F;
            this.mpo5SketchViewUserControl.WTooltipText = "";
            // 
            // mpi5SketchViewUserControl
            // 
            this.mpi5SketchViewUserControl.ControlVisible = true;
            this.mpi5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi5SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpi5SketchViewUserControl, "mpi5SketchViewUserControl");
            this.mpi5SketchViewUserControl.GroupName = null;
            this.mpi5SketchViewUserControl.HideModifySymbol = false;
            this.mpi5SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi5SketchViewUserControl.LabelText = "MPI5";
            this.mpi5SketchViewUserControl.LabelWidth = 0F;
            this.mpi5SketchViewUserControl.LinkedParameterName = "MPI5";
            this.mpi5SketchViewUserControl.MaxValue = "";
            this.mpi5SketchViewUserControl.MinValue = "";
            this.mpi5SketchViewUserControl.Name = "mpi5SketchViewUserControl";
            this.mpi5SketchViewUserControl.RadioNOTEXT = "";
            this.mpi5SketchViewUserControl.RadioYESTEXT = "";
            this.mpi5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpi5SketchViewUserControl.Value = "";
            this.mpi5SketchViewUserControl.ValueControlEnabled = true;
            this.mpi5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpi5SketchViewUserControl.ValueControlWidth = 120F;
            this.mpi5SketchViewUserControl.WTooltipText = "";
            // 
            // lblPump6
            // 
            resources.ApplyResources(this.lblPump6, "lblPump6");
            this.lblPump6.Name = "lblPump6";
            // 
            // mpo6SketchViewUserControl
            // 
            this.mpo6SketchViewUserControl.ControlVisible = true;
            this.mpo6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpo6SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpo6SketchViewUserControl, "mpo6SketchViewUserControl");
            this.mpo6SketchViewUserControl.GroupName = null;
            this.mpo6SketchViewUserControl.HideModifySymbol = false;
            this.mpo6SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo6SketchViewUserControl.LabelText = "MPO6";
            this.mpo6SketchViewUserControl.LabelWidth = 0F;
            this.mpo6SketchViewUserControl.LinkedParameterName = "MPO6";
            this.mpo6SketchViewUserControl.MaxValue = "";
            this.mpo6SketchViewUserControl.MinValue = "";
            this.mpo6SketchViewUserControl.Name = "mpo6SketchViewUserControl";
            this.mpo6SketchViewUserControl.RadioNOTEXT = "";
            this.mpo6SketchViewUserControl.RadioYESTEXT = "";
            this.mpo6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpo6SketchViewUserControl.Value = "";
            this.mpo6SketchViewUserControl.ValueControlEnabled = true;
            this.mpo6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpo6SketchViewUserControl.ValueControlWidth = 120F;
            this.mpo6SketchViewUserControl.WTooltipText = "";
            // 
            // mpi6SketchViewUserControl
            // 
            this.mpi6SketchViewUserControl.ControlVisible = true;
            this.mpi6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi6SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpi6SketchViewUserControl, "mpi6SketchViewUserControl");
            this.mpi6SketchViewUserControl.GroupName = null;
            this.mpi6SketchViewUserControl.HideModifySymbol = false;
            this.mpi6SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi6SketchViewUserControl.LabelText = "MPI6";
            this.mpi6SketchViewUserControl.LabelWidth = 0F;
            this.mpi6SketchViewUserControl.LinkedParameterName = "MPI6";
            this.mpi6SketchViewUserControl.MaxValue = "";
            this.mpi6SketchViewUserControl.MinValue = "";
            this.mpi6SketchViewUserControl.Name = "mpi6SketchViewUserControl";
            this.mpi6SketchViewUserControl.RadioNOTEXT = "";
            this.mpi6SketchViewUserControl.RadioYESTEXT = "";
            this.mpi6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpi6SketchViewUserControl.Value = "";
            this.mpi6SketchViewUserControl.ValueControlEnabled = true;
            this.mpi6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpi6SketchViewUserControl.ValueControlWidth = 120F;
            this.mpi6SketchViewUserControl.WTooltipText = "";
            // 
            // grpBoxMultiPumpControl
            // 
            resources.ApplyResources(this.grpBoxMultiPumpControl, "grpBoxMultiPumpControl");
            this.grpBoxMultiPumpControl.Controls.Add(this.panelLeadPumpInfo);
            this.grpBoxMultiPumpControl.Controls.Add(this.mplaSketchViewUserControl);
            this.grpBoxMultiPumpControl.Controls.Add(this.labelLeadPump);
            this.grpBoxMultiPumpControl.Controls.Add(this.mppcSketchViewUserControl);
            this.grpBoxMultiPumpControl.Controls.Add(this.mpfbSketchViewUserControl);
            this.grpBoxMultiPumpControl.Controls.Add(this.mpidSketchViewUserControl);
            this.grpBoxMultiPumpControl.Controls.Add(this.labelMPFB);
            this.grpBoxMultiPumpControl.Controls.Add(this.panelHelpFault);
            this.grpBoxMultiPumpControl.Controls.Add(this.label9);
            this.grpBoxMultiPumpControl.Controls.Add(this.panelHelpCycling);
            this.grpBoxMultiPumpControl.Controls.Add(this.label13);
            this.grpBoxMultiPumpControl.ForeColor = System.Drawing.Color.Black;
            this.grpBoxMultiPumpControl.Name = "grpBoxMultiPumpControl";
            this.grpBoxMultiPumpControl.TabStop = false;
            // 
            // panelLeadPumpInfo
            // 
            this.panelLeadPumpInfo.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panelLeadPumpInfo, "panelLeadPumpInfo");
            this.panelLeadPumpInfo.Name = "panelLeadPumpInfo";
            this.toolTip1.SetToolTip(this.panelLeadPumpInfo, resources.GetString("panelLeadPumpInfo.ToolTip"));
            // 
            // mplaSketchViewUserControl
            // 
            this.mplaSketchViewUserControl.ControlVisible = true;
            this.mplaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mplaSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mplaSketchViewUserControl, "mplaSketchViewUserControl");
            this.mplaSketchViewUserControl.GroupName = null;
            this.mplaSketchViewUserControl.HideModifySymbol = false;
            this.mplaSketchViewUserControl.IsAcceptDiscard = false;
            this.mplaSketchViewUserControl.LabelText = "MPLA";
            this.mplaSketchViewUserControl.LabelWidth = 270F;
            this.mplaSketchViewUserControl.LinkedParameterName = "MPLA";
            this.mplaSketchViewUserControl.MaxValue = "";
            this.mplaSketchViewUserControl.MinValue = "";
            this.mplaSketchViewUserControl.Name = "mplaSketchViewUserControl";
            this.mplaSketchViewUserControl.RadioNOTEXT = "";
            this.mplaSketchViewUserControl.RadioYESTEXT = "";
            this.mplaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mplaSketchViewUserControl.Value = "";
            this.mplaSketchViewUserControl.ValueControlEnabled = true;
            this.mplaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mplaSketchViewUserControl.ValueControlWidth = 90F;
            this.mplaSketchViewUserControl.WTooltipText = "";
            // 
            // labelLeadPump
            // 
            this.labelLeadPump.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelLeadPump, "labelLeadPump");
            this.labelLeadPump.ForeColor = System.Drawing.Color.DimGray;
            this.labelLeadPump.Name = "labelLeadPump";
            // 
            // mppcSketchViewUserControl
            // 
            this.mppcSketchViewUserControl.ControlVisible = true;
            this.mppcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mppcSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mppcSketchViewUserControl, "mppcSketchViewUserControl");
            this.mppcSketchViewUserControl.GroupName = null;
            this.mppcSketchViewUserControl.HideModifySymbol = false;
            this.mppcSketchViewUserControl.IsAcceptDiscard = false;
            this.mppcSketchViewUserControl.LabelText = "MPPC";
            this.mppcSketchViewUserControl.LabelWidth = 270F;
            this.mppcSketchViewUserControl.LinkedParameterName = "MPPC";
            this.mppcSketchViewUserControl.MaxValue = "";
            this.mppcSketchViewUserControl.MinValue = "";
            this.mppcSketchViewUserControl.Name = "mppcSketchViewUserControl";
            this.mppcSketchViewUserControl.RadioNOTEXT = "";
            this.mppcSketchViewUserControl.RadioYESTEXT = "";
            this.mppcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mppcSketchViewUserControl.Value = "";
            this.mppcSketchViewUserControl.ValueControlEnabled = true;
            this.mppcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mppcSketchViewUserControl.ValueControlWidth = 90F;
            this.mppcSketchViewUserControl.WTooltipText = "";
            // 
            // mpfbSketchViewUserControl
            // 
            this.mpfbSketchViewUserControl.ControlVisible = true;
            this.mpfbSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpfbSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpfbSketchViewUserControl, "mpfbSketchViewUserControl");
            this.mpfbSketchViewUserControl.GroupName = null;
            this.mpfbSketchViewUserControl.HideModifySymbol = false;
            this.mpfbSketchViewUserControl.IsAcceptDiscard = false;
            this.mpfbSketchViewUserControl.LabelText = "MPFB";
            this.mpfbSketchViewUserControl.LabelWidth = 270F;
            this.mpfbSketchViewUserControl.LinkedParameterName = "MPFB";
            this.mpfbSketchViewUserControl.MaxValue = "";
            this.mpfbSketchViewUserControl.MinValue = "";
            this.mpfbSketchViewUserControl.Name = "mpfbSketchViewUserControl";
            this.mpfbSketchViewUserControl.RadioNOTEXT = "";
            this.mpfbSketchViewUserControl.RadioYESTEXT = "";
            this.mpfbSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpfbSketchViewUserControl.Value = "";
            this.mpfbSketchViewUserControl.ValueControlEnabled = true;
            this.mpfbSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpfbSketchViewUserControl.ValueControlWidth = 90F;
            this.mpfbSketchViewUserControl.WTooltipText = "";
            // 
            // mpidSketchViewUserControl
            // 
            this.mpidSketchViewUserControl.ControlVisible = true;
            this.mpidSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpidSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpidSketchViewUserControl, "mpidSketchViewUserControl");
            this.mpidSketchViewUserControl.GroupName = null;
            this.mpidSketchViewUserControl.HideModifySymbol = false;
            this.mpidSketchViewUserControl.IsAcceptDiscard = false;
            this.mpidSketchViewUserControl.LabelText = "MPID";
            this.mpidSketchViewUserControl.LabelWidth = 270F;
            this.mpidSketchViewUserControl.LinkedParameterName = "MPID";
            this.mpidSketchViewUserControl.MaxValue = null;
            this.mpidSketchViewUserControl.MinValue = null;
            this.mpidSketchViewUserControl.Name = "mpidSketchViewUserControl";
            this.mpidSketchViewUserControl.RadioNOTEXT = "";
            this.mpidSketchViewUserControl.RadioYESTEXT = "";
            this.mpidSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpidSketchViewUserControl.Value = "";
            this.mpidSketchViewUserControl.ValueControlEnabled = true;
            this.mpidSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.mpidSketchViewUserControl.ValueControlWidth = 90F;
            this.mpidSketchViewUserControl.WTooltipText = "";
            // 
            // labelMPFB
            // 
            this.labelMPFB.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelMPFB, "labelMPFB");
            this.labelMPFB.ForeColor = System.Drawing.Color.DimGray;
            this.labelMPFB.Name = "labelMPFB";
            // 
            // panelHelpFault
            // 
            this.panelHelpFault.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panelHelpFault, "panelHelpFault");
            this.panelHelpFault.Name = "panelHelpFault";
            // 
            // label9
            // 
            this.label9.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label9, "label9");
            this.label9.ForeColor = System.Drawing.Color.DimGray;
            this.label9.Name = "label9";
            // 
            // panelHelpCycling
            // 
            this.panelHelpCycling.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panelHelpCycling, "panelHelpCycling");
            this.panelHelpCycling.Name = "panelHelpCycling";
            // 
            // label13
            // 
            this.label13.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.DimGray;
            this.label13.Name = "label13";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.panel5.Controls.Add(this.pnlMPSA);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // pnlMPSA
            // 
            this.pnlMPSA.BackColor = System.Drawing.Color.White;
            this.pnlMPSA.Controls.Add(this.mpsaSketchViewUserControl);
            this.pnlMPSA.Controls.Add(this.label2);
            this.pnlMPSA.Controls.Add(this.panelLeadPump);
            resources.ApplyResources(this.pnlMPSA, "pnlMPSA");
            this.pnlMPSA.Name = "pnlMPSA";
            // 
            // mpsaSketchViewUserControl
            // 
            this.mpsaSketchViewUserControl.ControlVisible = true;
            resources.ApplyResources(this.mpsaSketchViewUserControl, "mpsaSketchViewUserControl");
            this.mpsaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpsaSketchViewUserControl.EnumItems")));
            this.mpsaSketchViewUserControl.GroupName = null;
            this.mpsaSketchViewUserControl.HideModifySymbol = false;
            this.mpsaSketchViewUserControl.IsAcceptDiscard = false;
            this.mpsaSketchViewUserControl.LabelText = "MPSA";
            this.mpsaSketchViewUserControl.LabelWidth = 0F;
            this.mpsaSketchViewUserControl.LinkedParameterName = "MPSA";
            this.mpsaSketchViewUserControl.MaxValue = "";
            this.mpsaSketchViewUserControl.MinValue = "";
            this.mpsaSketchViewUserControl.Name = "mpsaSketchViewUserControl";
            this.mpsaSketchViewUserControl.RadioNOTEXT = "";
            this.mpsaSketchViewUserControl.RadioYESTEXT = "";
            this.mpsaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.mpsaSketchViewUserControl.Value = "";
            this.mpsaSketchViewUserControl.ValueControlEnabled = true;
            this.mpsaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.mpsaSketchViewUserControl.ValueControlWidth = 160F;
            this.mpsaSketchViewUserControl.WTooltipText = "";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.label2.Name = "label2";
            // 
            // panelLeadPump
            // 
            this.panelLeadPump.BackColor = System.Drawing.Color.White;
            this.panelLeadPump.Controls.Add(this.label35);
            this.panelLeadPump.Controls.Add(this.cboLeadPumpOption);
            resources.ApplyResources(this.panelLeadPump, "panelLeadPump");
            this.panelLeadPump.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.panelLeadPump.Name = "panelLeadPump";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Name = "label35";
            // 
            // cboLeadPumpOption
            // 
            this.cboLeadPumpOption.BackColor = System.Drawing.Color.White;
            this.cboLeadPumpOption.DisplayMember = "1";
            this.cboLeadPumpOption.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cboLeadPumpOption, "cboLeadPumpOption");
            this.cboLeadPumpOption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.cboLeadPumpOption.FormattingEnabled = true;
            this.cboLeadPumpOption.Items.AddRange(new object[] {
            resources.GetString("cboLeadPumpOption.Items"),
            resources.GetString("cboLeadPumpOption.Items1"),
            resources.GetString("cboLeadPumpOption.Items2")});
            this.cboLeadPumpOption.Name = "cboLeadPumpOption";
            this.cboLeadPumpOption.ValueMember = "1";
            this.cboLeadPumpOption.SelectionChangeCommitted += new System.EventHandler(this.cboLeadPumpOption_SelectionChangeCommitted);
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.bcmSketchViewUserControl);
            this.tabPage2.Controls.Add(this.groupBoxMethod);
            this.tabPage2.Controls.Add(this.groupBoxCondition);
            this.tabPage2.Controls.Add(this.shapeContainer5);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // bcmSketchViewUserControl
            // 
            this.bcmSketchViewUserControl.ControlVisible = true;
            this.bcmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcmSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bcmSketchViewUserControl, "bcmSketchViewUserControl");
            this.bcmSketchViewUserControl.GroupName = null;
            this.bcmSketchViewUserControl.HideModifySymbol = false;
            this.bcmSketchViewUserControl.IsAcceptDiscard = false;
            this.bcmSketchViewUserControl.LabelText = "BCM";
            this.bcmSketchViewUserControl.LabelWidth = 250F;
            this.bcmSketchViewUserControl.LinkedParameterName = "BCM";
            this.bcmSketchViewUserControl.MaxValue = "";
            this.bcmSketchViewUserControl.MinValue = "";
            this.bcmSketchViewUserControl.Name = "bcmSketchViewUserControl";
            this.bcmSketchViewUserControl.RadioNOTEXT = "";
            this.bcmSketchViewUserControl.RadioYESTEXT = "";
            this.bcmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bcmSketchViewUserControl.Value = "";
            this.bcmSketchViewUserControl.ValueControlEnabled = true;
            this.bcmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.bcmSketchViewUserControl.ValueControlWidth = 100F;
            this.bcmSketchViewUserControl.WTooltipText = "";
            // 
            // groupBoxMethod
            // 
            this.groupBoxMethod.Controls.Add(this.bsdmPicPencil);
            this.groupBoxMethod.Controls.Add(this.bsdmModifiedFS);
            this.groupBoxMethod.Controls.Add(this.flowLayoutPnlBoosterMethodParent);
            this.groupBoxMethod.Controls.Add(this.bsdmSketchViewUserControl);
            this.groupBoxMethod.Controls.Add(this.panel12);
            this.groupBoxMethod.Controls.Add(this.panel7);
            this.groupBoxMethod.Controls.Add(this.rdoMethodAdvanced);
            this.groupBoxMethod.Controls.Add(this.panel10);
            this.groupBoxMethod.Controls.Add(this.rdoMethodBasicPressure);
            this.groupBoxMethod.Controls.Add(this.rdoMethodBasicSpeed);
            this.groupBoxMethod.Controls.Add(this.label37);
            resources.ApplyResources(this.groupBoxMethod, "groupBoxMethod");
            this.groupBoxMethod.ForeColor = System.Drawing.Color.Black;
            this.groupBoxMethod.Name = "groupBoxMethod";
            this.groupBoxMethod.TabStop = false;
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
            // flowLayoutPnlBoosterMethodParent
            // 
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.bsbsSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.bsbtSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.bsrdSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.bdbsSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.bdbtSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.bdrdSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.ffsdSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.ffddSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.ffgSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.fftgSketchViewUserControl);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.labelAdvDes);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.shapeContainer3);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.shapeContainer2);
            resources.ApplyResources(this.flowLayoutPnlBoosterMethodParent, "flowLayoutPnlBoosterMethodParent");
            this.flowLayoutPnlBoosterMethodParent.Name = "flowLayoutPnlBoosterMethodParent";
            // 
            // bsbsSketchViewUserControl
            // 
            this.bsbsSketchViewUserControl.ControlVisible = true;
            this.bsbsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsbsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsbsSketchViewUserControl, "bsbsSketchViewUserControl");
            this.bsbsSketchViewUserControl.GroupName = null;
            this.bsbsSketchViewUserControl.HideModifySymbol = false;
            this.bsbsSketchViewUserControl.IsAcceptDiscard = false;
            this.bsbsSketchViewUserControl.LabelText = "BSBS";
            this.bsbsSketchViewUserControl.LabelWidth = 290F;
            this.bsbsSketchViewUserControl.LinkedParameterName = "BSBS";
            this.bsbsSketchViewUserControl.MaxValue = null;
            this.bsbsSketchViewUserControl.MinValue = null;
            this.bsbsSketchViewUserControl.Name = "bsbsSketchViewUserControl";
            this.bsbsSketchViewUserControl.RadioNOTEXT = "";
            this.bsbsSketchViewUserControl.RadioYESTEXT = "";
            this.bsbsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bsbsSketchViewUserControl.Value = "";
            this.bsbsSketchViewUserControl.ValueControlEnabled = true;
            this.bsbsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bsbsSketchViewUserControl.ValueControlWidth = 100F;
            this.bsbsSketchViewUserControl.WTooltipText = "";
            // 
            // bsbtSketchViewUserControl
            // 
            this.bsbtSketchViewUserControl.ControlVisible = true;
            this.bsbtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsbtSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsbtSketchViewUserControl, "bsbtSketchViewUserControl");
            this.bsbtSketchViewUserControl.GroupName = null;
            this.bsbtSketchViewUserControl.HideModifySymbol = false;
            this.bsbtSketchViewUserControl.IsAcceptDiscard = false;
            this.bsbtSketchViewUserControl.LabelText = "BSBT";
            this.bsbtSketchViewUserControl.LabelWidth = 290F;
            this.bsbtSketchViewUserControl.LinkedParameterName = "BSBT";
            this.bsbtSketchViewUserControl.MaxValue = null;
            this.bsbtSketchViewUserControl.MinValue = null;
            this.bsbtSketchViewUserControl.Name = "bsbtSketchViewUserControl";
            this.bsbtSketchViewUserControl.RadioNOTEXT = "";
            this.bsbtSketchViewUserControl.RadioYESTEXT = "";
            this.bsbtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bsbtSketchViewUserControl.Value = "";
            this.bsbtSketchViewUserControl.ValueControlEnabled = true;
            this.bsbtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bsbtSketchViewUserControl.ValueControlWidth = 100F;
            this.bsbtSketchViewUserControl.WTooltipText = "";
            // 
            // bsrdSketchViewUserControl
            // 
            this.bsrdSketchViewUserControl.ControlVisible = true;
            this.bsrdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsrdSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsrdSketchViewUserControl, "bsrdSketchViewUserControl");
            this.bsrdSketchViewUserControl.GroupName = null;
            this.bsrdSketchViewUserControl.HideModifySymbol = false;
            this.bsrdSketchViewUserControl.IsAcceptDiscard = false;
            this.bsrdSketchViewUserControl.LabelText = "BSRD";
            this.bsrdSketchViewUserControl.LabelWidth = 290F;
            this.bsrdSketchViewUserControl.LinkedParameterName = "BSRD";
            this.bsrdSketchViewUserControl.MaxValue = null;
            this.bsrdSketchViewUserControl.MinValue = null;
            this.bsrdSketchViewUserControl.Name = "bsrdSketchViewUserControl";
            this.bsrdSketchViewUserControl.RadioNOTEXT = "";
            this.bsrdSketchViewUserControl.RadioYESTEXT = "";
            this.bsrdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bsrdSketchViewUserControl.Value = "";
            this.bsrdSketchViewUserControl.ValueControlEnabled = true;
            this.bsrdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bsrdSketchViewUserControl.ValueControlWidth = 100F;
            this.bsrdSketchViewUserControl.WTooltipText = "";
            // 
            // bdbsSketchViewUserControl
            // 
            this.bdbsSketchViewUserControl.ControlVisible = true;
            this.bdbsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdbsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bdbsSketchViewUserControl, "bdbsSketchViewUserControl");
            this.bdbsSketchViewUserControl.GroupName = null;
            this.bdbsSketchViewUserControl.HideModifySymbol = false;
            this.bdbsSketchViewUserControl.IsAcceptDiscard = false;
            this.bdbsSketchViewUserControl.LabelText = "BDBS";
            this.bdbsSketchViewUserControl.LabelWidth = 290F;
            this.bdbsSketchViewUserControl.LinkedParameterName = "BDBS";
            this.bdbsSketchViewUserControl.MaxValue = null;
            this.bdbsSketchViewUserControl.MinValue = null;
            this.bdbsSketchViewUserControl.Name = "bdbsSketchViewUserControl";
            this.bdbsSketchViewUserControl.RadioNOTEXT = "";
            this.bdbsSketchViewUserControl.RadioYESTEXT = "";
            this.bdbsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bdbsSketchViewUserControl.Value = "";
            this.bdbsSketchViewUserControl.ValueControlEnabled = true;
            this.bdbsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bdbsSketchViewUserControl.ValueControlWidth = 100F;
            this.bdbsSketchViewUserControl.WTooltipText = "";
            // 
            // bdbtSketchViewUserControl
            // 
            this.bdbtSketchViewUserControl.ControlVisible = true;
            this.bdbtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdbtSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bdbtSketchViewUserControl, "bdbtSketchViewUserControl");
            this.bdbtSketchViewUserControl.GroupName = null;
            this.bdbtSketchViewUserControl.HideModifySymbol = false;
            this.bdbtSketchViewUserControl.IsAcceptDiscard = false;
            this.bdbtSketchViewUserControl.LabelText = "BDBT";
            this.bdbtSketchViewUserControl.LabelWidth = 290F;
            this.bdbtSketchViewUserControl.LinkedParameterName = "BDBT";
            this.bdbtSketchViewUserControl.MaxValue = null;
            this.bdbtSketchViewUserControl.MinValue = null;
            this.bdbtSketchViewUserControl.Name = "bdbtSketchViewUserControl";
            this.bdbtSketchViewUserControl.RadioNOTEXT = "";
            this.bdbtSketchViewUserControl.RadioYESTEXT = "";
            this.bdbtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bdbtSketchViewUserControl.Value = "";
            this.bdbtSketchViewUserControl.ValueControlEnabled = true;
            this.bdbtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bdbtSketchViewUserControl.ValueControlWidth = 100F;
            this.bdbtSketchViewUserControl.WTooltipText = "";
            // 
            // bdrdSketchViewUserControl
            // 
            this.bdrdSketchViewUserControl.ControlVisible = true;
            this.bdrdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdrdSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bdrdSketchViewUserControl, "bdrdSketchViewUserControl");
            this.bdrdSketchViewUserControl.GroupName = null;
            this.bdrdSketchViewUserControl.HideModifySymbol = false;
            this.bdrdSketchViewUserControl.IsAcceptDiscard = false;
            this.bdrdSketchViewUserControl.LabelText = "BDRD";
            this.bdrdSketchViewUserControl.LabelWidth = 290F;
            this.bdrdSketchViewUserControl.LinkedParameterName = "BDRD";
            this.bdrdSketchViewUserControl.MaxValue = null;
            this.bdrdSketchViewUserControl.MinValue = null;
            this.bdrdSketchViewUserControl.Name = "bdrdSketchViewUserControl";
            this.bdrdSketchViewUserControl.RadioNOTEXT = "";
            this.bdrdSketchViewUserControl.RadioYESTEXT = "";
            this.bdrdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bdrdSketchViewUserControl.Value = "";
            this.bdrdSketchViewUserControl.ValueControlEnabled = true;
            this.bdrdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bdrdSketchViewUserControl.ValueControlWidth = 100F;
            this.bdrdSketchViewUserControl.WTooltipText = "";
            // 
            // ffsdSketchViewUserControl
            // 
            this.ffsdSketchViewUserControl.ControlVisible = true;
            this.ffsdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ffsdSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.ffsdSketchViewUserControl, "ffsdSketchViewUserControl");
            this.ffsdSketchViewUserControl.GroupName = null;
            this.ffsdSketchViewUserControl.HideModifySymbol = false;
            this.ffsdSketchViewUserControl.IsAcceptDiscard = false;
            this.ffsdSketchViewUserControl.LabelText = "FFSD";
            this.ffsdSketchViewUserControl.LabelWidth = 290F;
            this.ffsdSketchViewUserControl.LinkedParameterName = "FFSD";
            this.ffsdSketchViewUserControl.MaxValue = null;
            this.ffsdSketchViewUserControl.MinValue = null;
            this.ffsdSketchViewUserControl.Name = "ffsdSketchViewUserControl";
            this.ffsdSketchViewUserControl.RadioNOTEXT = "";
            this.ffsdSketchViewUserControl.RadioYESTEXT = "";
            this.ffsdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.ffsdSketchViewUserControl.Value = "";
            this.ffsdSketchViewUserControl.ValueControlEnabled = true;
            this.ffsdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.ffsdSketchViewUserControl.ValueControlWidth = 100F;
            this.ffsdSketchViewUserControl.WTooltipText = "";
            // 
            // ffddSketchViewUserControl
            // 
            this.ffddSketchViewUserControl.ControlVisible = true;
            this.ffddSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ffddSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.ffddSketchViewUserControl, "ffddSketchViewUserControl");
            this.ffddSketchViewUserControl.GroupName = null;
            this.ffddSketchViewUserControl.HideModifySymbol = false;
            this.ffddSketchViewUserControl.IsAcceptDiscard = false;
            this.ffddSketchViewUserControl.LabelText = "FFDD";
            this.ffddSketchViewUserControl.LabelWidth = 290F;
            this.ffddSketchViewUserControl.LinkedParameterName = "FFDD";
            this.ffddSketchViewUserControl.MaxValue = null;
            this.ffddSketchViewUserControl.MinValue = null;
            this.ffddSketchViewUserControl.Name = "ffddSketchViewUserControl";
            this.ffddSketchViewUserControl.RadioNOTEXT = "";
            this.ffddSketchViewUserControl.RadioYESTEXT = "";
            this.ffddSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.ffddSketchViewUserControl.Value = "";
            this.ffddSketchViewUserControl.ValueControlEnabled = true;
            this.ffddSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.ffddSketchViewUserControl.ValueControlWidth = 100F;
            this.ffddSketchViewUserControl.WTooltipText = "";
            // 
            // ffgSketchViewUserControl
            // 
            this.ffgSketchViewUserControl.ControlVisible = true;
            this.ffgSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ffgSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.ffgSketchViewUserControl, "ffgSketchViewUserControl");
            this.ffgSketchViewUserControl.GroupName = null;
            this.ffgSketchViewUserControl.HideModifySymbol = false;
            this.ffgSketchViewUserControl.IsAcceptDiscard = false;
            this.ffgSketchViewUserControl.LabelText = "FFG";
            this.ffgSketchViewUserControl.LabelWidth = 290F;
            this.ffgSketchViewUserControl.LinkedParameterName = "FFG";
            this.ffgSketchViewUserControl.MaxValue = null;
            this.ffgSketchViewUserControl.MinValue = null;
            this.ffgSketchViewUserControl.Name = "ffgSketchViewUserControl";
            this.ffgSketchViewUserControl.RadioNOTEXT = "";
            this.ffgSketchViewUserControl.RadioYESTEXT = "";
            this.ffgSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.ffgSketchViewUserControl.Value = "";
            this.ffgSketchViewUserControl.ValueControlEnabled = true;
            this.ffgSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.ffgSketchViewUserControl.ValueControlWidth = 100F;
            this.ffgSketchViewUserControl.WTooltipText = "";
            // 
            // fftgSketchViewUserControl
            // 
            this.fftgSketchViewUserControl.ControlVisible = true;
            this.fftgSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("fftgSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.fftgSketchViewUserControl, "fftgSketchViewUserControl");
            this.fftgSketchViewUserControl.GroupName = null;
            this.fftgSketchViewUserControl.HideModifySymbol = false;
            this.fftgSketchViewUserControl.IsAcceptDiscard = false;
            this.fftgSketchViewUserControl.LabelText = "FFTG";
            this.fftgSketchViewUserControl.LabelWidth = 290F;
            this.fftgSketchViewUserControl.LinkedParameterName = "FFTG";
            this.fftgSketchViewUserControl.MaxValue = null;
            this.fftgSketchViewUserControl.MinValue = null;
            this.fftgSketchViewUserControl.Name = "fftgSketchViewUserControl";
            this.fftgSketchViewUserControl.RadioNOTEXT = "";
            this.fftgSketchViewUserControl.RadioYESTEXT = "";
            this.fftgSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.fftgSketchViewUserControl.Value = "";
            this.fftgSketchViewUserControl.ValueControlEnabled = true;
            this.fftgSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.fftgSketchViewUserControl.ValueControlWidth = 100F;
            this.fftgSketchViewUserControl.WTooltipText = "";
            // 
            // labelAdvDes
            // 
            resources.ApplyResources(this.labelAdvDes, "labelAdvDes");
            this.labelAdvDes.Name = "labelAdvDes";
            // 
            // shapeContainer3
            // 
            resources.ApplyResources(this.shapeContainer3, "shapeContainer3");
            this.shapeContainer3.Name = "shapeContainer3";
            this.shapeContainer3.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape2});
            this.shapeContainer3.TabStop = false;
            // 
            // rectangleShape2
            // 
            resources.ApplyResources(this.rectangleShape2, "rectangleShape2");
            this.rectangleShape2.Name = "rectangleShape2";
            // 
            // shapeContainer2
            // 
            resources.ApplyResources(this.shapeContainer2, "shapeContainer2");
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape3});
            this.shapeContainer2.TabStop = false;
            // 
            // rectangleShape3
            // 
            resources.ApplyResources(this.rectangleShape3, "rectangleShape3");
            this.rectangleShape3.Name = "rectangleShape3";
            // 
            // bsdmSketchViewUserControl
            // 
            this.bsdmSketchViewUserControl.ControlVisible = true;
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
            this.bsdmSketchViewUserControl.RadioNOTEXT = "";
            this.bsdmSketchViewUserControl.RadioYESTEXT = "";
            this.bsdmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bsdmSketchViewUserControl.Value = "";
            this.bsdmSketchViewUserControl.ValueControlEnabled = true;
            this.bsdmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.bsdmSketchViewUserControl.ValueControlWidth = 0F;
            this.bsdmSketchViewUserControl.WTooltipText = "";
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            this.toolTip1.SetToolTip(this.panel12, resources.GetString("panel12.ToolTip"));
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            this.toolTip1.SetToolTip(this.panel7, resources.GetString("panel7.ToolTip"));
            // 
            // rdoMethodAdvanced
            // 
            resources.ApplyResources(this.rdoMethodAdvanced, "rdoMethodAdvanced");
            this.rdoMethodAdvanced.Name = "rdoMethodAdvanced";
            this.rdoMethodAdvanced.Tag = "ADVC";
            this.rdoMethodAdvanced.UseVisualStyleBackColor = true;
            this.rdoMethodAdvanced.CheckedChanged += new System.EventHandler(this.OnBsdm_CheckedChanged);
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            this.toolTip1.SetToolTip(this.panel10, resources.GetString("panel10.ToolTip"));
            // 
            // rdoMethodBasicPressure
            // 
            resources.ApplyResources(this.rdoMethodBasicPressure, "rdoMethodBasicPressure");
            this.rdoMethodBasicPressure.Name = "rdoMethodBasicPressure";
            this.rdoMethodBasicPressure.Tag = "BFBK";
            this.rdoMethodBasicPressure.UseVisualStyleBackColor = true;
            this.rdoMethodBasicPressure.CheckedChanged += new System.EventHandler(this.OnBsdm_CheckedChanged);
            // 
            // rdoMethodBasicSpeed
            // 
            resources.ApplyResources(this.rdoMethodBasicSpeed, "rdoMethodBasicSpeed");
            this.rdoMethodBasicSpeed.Name = "rdoMethodBasicSpeed";
            this.rdoMethodBasicSpeed.Tag = "BSPD";
            this.rdoMethodBasicSpeed.UseVisualStyleBackColor = true;
            this.rdoMethodBasicSpeed.CheckedChanged += new System.EventHandler(this.OnBsdm_CheckedChanged);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.BackColor = System.Drawing.Color.White;
            this.label37.ForeColor = System.Drawing.Color.DimGray;
            this.label37.Name = "label37";
            // 
            // groupBoxCondition
            // 
            this.groupBoxCondition.Controls.Add(this.label1);
            this.groupBoxCondition.Controls.Add(this.bsdcPicPencil);
            this.groupBoxCondition.Controls.Add(this.bsdcModifiedFS);
            this.groupBoxCondition.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxCondition.Controls.Add(this.bsdcSketchViewUserControl);
            this.groupBoxCondition.Controls.Add(this.panel13);
            this.groupBoxCondition.Controls.Add(this.panel11);
            this.groupBoxCondition.Controls.Add(this.pnlBoosterCondition);
            this.groupBoxCondition.Controls.Add(this.rdoStagingPressure);
            this.groupBoxCondition.Controls.Add(this.rdoStagingSpeed);
            this.groupBoxCondition.Controls.Add(this.shapeContainer4);
            resources.ApplyResources(this.groupBoxCondition, "groupBoxCondition");
            this.groupBoxCondition.ForeColor = System.Drawing.Color.Black;
            this.groupBoxCondition.Name = "groupBoxCondition";
            this.groupBoxCondition.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // bsdcPicPencil
            // 
            this.bsdcPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.bsdcPicPencil, "bsdcPicPencil");
            this.bsdcPicPencil.Name = "bsdcPicPencil";
            this.bsdcPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdcPicPencil, resources.GetString("bsdcPicPencil.ToolTip"));
            // 
            // bsdcModifiedFS
            // 
            this.bsdcModifiedFS.Image = global::MimeRa.Properties.Resources.wrench;
            resources.ApplyResources(this.bsdcModifiedFS, "bsdcModifiedFS");
            this.bsdcModifiedFS.Name = "bsdcModifiedFS";
            this.bsdcModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdcModifiedFS, resources.GetString("bsdcModifiedFS.ToolTip"));
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.bssSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bsdSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bdsSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bddSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bcwaSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bcoaSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bsdtSketchViewUserControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // bssSketchViewUserControl
            // 
            this.bssSketchViewUserControl.ControlVisible = true;
            this.bssSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bssSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bssSketchViewUserControl, "bssSketchViewUserControl");
            this.bssSketchViewUserControl.GroupName = null;
            this.bssSketchViewUserControl.HideModifySymbol = false;
            this.bssSketchViewUserControl.IsAcceptDiscard = false;
            this.bssSketchViewUserControl.LabelText = "BSS";
            this.bssSketchViewUserControl.LabelWidth = 350F;
            this.bssSketchViewUserControl.LinkedParameterName = "BSS";
            this.bssSketchViewUserControl.MaxValue = null;
            this.bssSketchViewUserControl.MinValue = null;
            this.bssSketchViewUserControl.Name = "bssSketchViewUserControl";
            this.bssSketchViewUserControl.RadioNOTEXT = "";
            this.bssSketchViewUserControl.RadioYESTEXT = "";
            this.bssSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bssSketchViewUserControl.Value = "";
            this.bssSketchViewUserControl.ValueControlEnabled = true;
            this.bssSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bssSketchViewUserControl.ValueControlWidth = 100F;
            this.bssSketchViewUserControl.WTooltipText = "";
            // 
            // bsdSketchViewUserControl
            // 
            this.bsdSketchViewUserControl.ControlVisible = true;
            this.bsdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsdSketchViewUserControl, "bsdSketchViewUserControl");
            this.bsdSketchViewUserControl.GroupName = null;
            this.bsdSketchViewUserControl.HideModifySymbol = false;
            this.bsdSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdSketchViewUserControl.LabelText = "BSD";
            this.bsdSketchViewUserControl.LabelWidth = 350F;
            this.bsdSketchViewUserControl.LinkedParameterName = "BSD";
            this.bsdSketchViewUserControl.MaxValue = null;
            this.bsdSketchViewUserControl.MinValue = null;
            this.bsdSketchViewUserControl.Name = "bsdSketchViewUserControl";
            this.bsdSketchViewUserControl.RadioNOTEXT = "";
            this.bsdSketchViewUserControl.RadioYESTEXT = "";
            this.bsdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bsdSketchViewUserControl.Value = "";
            this.bsdSketchViewUserControl.ValueControlEnabled = true;
            this.bsdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bsdSketchViewUserControl.ValueControlWidth = 100F;
            this.bsdSketchViewUserControl.WTooltipText = "";
            // 
            // bdsSketchViewUserControl
            // 
            this.bdsSketchViewUserControl.ControlVisible = true;
            this.bdsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bdsSketchViewUserControl, "bdsSketchViewUserControl");
            this.bdsSketchViewUserControl.GroupName = null;
            this.bdsSketchViewUserControl.HideModifySymbol = false;
            this.bdsSketchViewUserControl.IsAcceptDiscard = false;
            this.bdsSketchViewUserControl.LabelText = "BDS";
            this.bdsSketchViewUserControl.LabelWidth = 350F;
            this.bdsSketchViewUserControl.LinkedParameterName = "BDS";
            this.bdsSketchViewUserControl.MaxValue = null;
            this.bdsSketchViewUserControl.MinValue = null;
            this.bdsSketchViewUserControl.Name = "bdsSketchViewUserControl";
            this.bdsSketchViewUserControl.RadioNOTEXT = "";
            this.bdsSketchViewUserControl.RadioYESTEXT = "";
            this.bdsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bdsSketchViewUserControl.Value = "";
            this.bdsSketchViewUserControl.ValueControlEnabled = true;
            this.bdsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bdsSketchViewUserControl.ValueControlWidth = 100F;
            this.bdsSketchViewUserControl.WTooltipText = "";
            // 
            // bddSketchViewUserControl
            // 
            this.bddSketchViewUserControl.ControlVisible = true;
            this.bddSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bddSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bddSketchViewUserControl, "bddSketchViewUserControl");
            this.bddSketchViewUserControl.GroupName = null;
            this.bddSketchViewUserControl.HideModifySymbol = false;
            this.bddSketchViewUserControl.IsAcceptDiscard = false;
            this.bddSketchViewUserControl.LabelText = "BDD";
            this.bddSketchViewUserControl.LabelWidth = 350F;
            this.bddSketchViewUserControl.LinkedParameterName = "BDD";
            this.bddSketchViewUserControl.MaxValue = null;
            this.bddSketchViewUserControl.MinValue = null;
            this.bddSketchViewUserControl.Name = "bddSketchViewUserControl";
            this.bddSketchViewUserControl.RadioNOTEXT = "";
            this.bddSketchViewUserControl.RadioYESTEXT = "";
            this.bddSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bddSketchViewUserControl.Value = "";
            this.bddSketchViewUserControl.ValueControlEnabled = true;
            this.bddSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bddSketchViewUserControl.ValueControlWidth = 100F;
            this.bddSketchViewUserControl.WTooltipText = "";
            // 
            // bcwaSketchViewUserControl
            // 
            this.bcwaSketchViewUserControl.ControlVisible = true;
            this.bcwaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcwaSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bcwaSketchViewUserControl, "bcwaSketchViewUserControl");
            this.bcwaSketchViewUserControl.GroupName = null;
            this.bcwaSketchViewUserControl.HideModifySymbol = false;
            this.bcwaSketchViewUserControl.IsAcceptDiscard = false;
            this.bcwaSketchViewUserControl.LabelText = "BCWA";
            this.bcwaSketchViewUserControl.LabelWidth = 350F;
            this.bcwaSketchViewUserControl.LinkedParameterName = "BCWA";
            this.bcwaSketchViewUserControl.MaxValue = null;
            this.bcwaSketchViewUserControl.MinValue = null;
            this.bcwaSketchViewUserControl.Name = "bcwaSketchViewUserControl";
            this.bcwaSketchViewUserControl.RadioNOTEXT = "";
            this.bcwaSketchViewUserControl.RadioYESTEXT = "";
            this.bcwaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bcwaSketchViewUserControl.Value = "";
            this.bcwaSketchViewUserControl.ValueControlEnabled = true;
            this.bcwaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bcwaSketchViewUserControl.ValueControlWidth = 100F;
            this.bcwaSketchViewUserControl.WTooltipText = "";
            // 
            // bcoaSketchViewUserControl
            // 
            this.bcoaSketchViewUserControl.ControlVisible = true;
            this.bcoaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcoaSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bcoaSketchViewUserControl, "bcoaSketchViewUserControl");
            this.bcoaSketchViewUserControl.GroupName = null;
            this.bcoaSketchViewUserControl.HideModifySymbol = false;
            this.bcoaSketchViewUserControl.IsAcceptDiscard = false;
            this.bcoaSketchViewUserControl.LabelText = "BCOA";
            this.bcoaSketchViewUserControl.LabelWidth = 350F;
            this.bcoaSketchViewUserControl.LinkedParameterName = "BCOA";
            this.bcoaSketchViewUserControl.MaxValue = null;
            this.bcoaSketchViewUserControl.MinValue = null;
            this.bcoaSketchViewUserControl.Name = "bcoaSketchViewUserControl";
            this.bcoaSketchViewUserControl.RadioNOTEXT = "";
            this.bcoaSketchViewUserControl.RadioYESTEXT = "";
            this.bcoaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bcoaSketchViewUserControl.Value = "";
            this.bcoaSketchViewUserControl.ValueControlEnabled = true;
            this.bcoaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bcoaSketchViewUserControl.ValueControlWidth = 100F;
            this.bcoaSketchViewUserControl.WTooltipText = "";
            // 
            // bsdtSketchViewUserControl
            // 
            this.bsdtSketchViewUserControl.ControlVisible = true;
            this.bsdtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdtSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.bsdtSketchViewUserControl, "bsdtSketchViewUserControl");
            this.bsdtSketchViewUserControl.GroupName = null;
            this.bsdtSketchViewUserControl.HideModifySymbol = false;
            this.bsdtSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdtSketchViewUserControl.LabelText = "BSDT";
            this.bsdtSketchViewUserControl.LabelWidth = 350F;
            this.bsdtSketchViewUserControl.LinkedParameterName = "BSDT";
            this.bsdtSketchViewUserControl.MaxValue = null;
            this.bsdtSketchViewUserControl.MinValue = null;
            this.bsdtSketchViewUserControl.Name = "bsdtSketchViewUserControl";
            this.bsdtSketchViewUserControl.RadioNOTEXT = "";
            this.bsdtSketchViewUserControl.RadioYESTEXT = "";
            this.bsdtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bsdtSketchViewUserControl.Value = "";
            this.bsdtSketchViewUserControl.ValueControlEnabled = true;
            this.bsdtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericTextBox;
            this.bsdtSketchViewUserControl.ValueControlWidth = 100F;
            this.bsdtSketchViewUserControl.WTooltipText = "";
            // 
            // bsdcSketchViewUserControl
            // 
            this.bsdcSketchViewUserControl.ControlVisible = true;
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
            this.bsdcSketchViewUserControl.RadioNOTEXT = "";
            this.bsdcSketchViewUserControl.RadioYESTEXT = "";
            this.bsdcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Standard;
            this.bsdcSketchViewUserControl.Value = "";
            this.bsdcSketchViewUserControl.ValueControlEnabled = true;
            this.bsdcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericCombobox;
            this.bsdcSketchViewUserControl.ValueControlWidth = 0F;
            this.bsdcSketchViewUserControl.WTooltipText = "";
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            this.toolTip1.SetToolTip(this.panel13, resources.GetString("panel13.ToolTip"));
            // 
            // panel11
            // 
            this.panel11.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            this.toolTip1.SetToolTip(this.panel11, resources.GetString("panel11.ToolTip"));
            // 
            // pnlBoosterCondition
            // 
            resources.ApplyResources(this.pnlBoosterCondition, "pnlBoosterCondition");
            this.pnlBoosterCondition.Name = "pnlBoosterCondition";
            // 
            // rdoStagingPressure
            // 
            resources.ApplyResources(this.rdoStagingPressure, "rdoStagingPressure");
            this.rdoStagingPressure.Name = "rdoStagingPressure";
            this.rdoStagingPressure.Tag = "FBK";
            this.rdoStagingPressure.UseVisualStyleBackColor = true;
            this.rdoStagingPressure.CheckedChanged += new System.EventHandler(this.OnBasdc_CheckedChanged);
            // 
            // rdoStagingSpeed
            // 
            resources.ApplyResources(this.rdoStagingSpeed, "rdoStagingSpeed");
            this.rdoStagingSpeed.Name = "rdoStagingSpeed";
            this.rdoStagingSpeed.Tag = "SPD";
            this.rdoStagingSpeed.UseVisualStyleBackColor = true;
            this.rdoStagingSpeed.CheckedChanged += new System.EventHandler(this.OnBasdc_CheckedChanged);
            // 
            // shapeContainer4
            // 
            resources.ApplyResources(this.shapeContainer4, "shapeContainer4");
            this.shapeContainer4.Name = "shapeContainer4";
            this.shapeContainer4.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape3});
            this.shapeContainer4.TabStop = false;
            // 
            // lineShape3
            // 
            resources.ApplyResources(this.lineShape3, "lineShape3");
            this.lineShape3.Name = "lineShape3";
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
            resources.ApplyResources(this.rectangleShape4, "rectangleShape4");
            this.rectangleShape4.Name = "rectangleShape4";
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // BoosterControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.tabControl1);
            this.Name = "BoosterControl";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.Load += new System.EventHandler(this.BoosterPanel_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.grpBoxMultipumpEquipmentSettings.ResumeLayout(false);
            this.flowLayoutPanelsettingsBase.ResumeLayout(false);
            this.panellabels.ResumeLayout(false);
            this.panellabels.PerformLayout();
            this.flowpnlPumps.ResumeLayout(false);
            this.grpBoxMultiPumpControl.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlMPSA.ResumeLayout(false);
            this.pnlMPSA.PerformLayout();
            this.panelLeadPump.ResumeLayout(false);
            this.panelLeadPump.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.groupBoxMethod.ResumeLayout(false);
            this.groupBoxMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmModifiedFS)).EndInit();
            this.flowLayoutPnlBoosterMethodParent.ResumeLayout(false);
            this.flowLayoutPnlBoosterMethodParent.PerformLayout();
            this.groupBoxCondition.ResumeLayout(false);
            this.groupBoxCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcModifiedFS)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel pnlLeadPumpAlternation;
        private System.Windows.Forms.GroupBox grpBoxMultiPumpControl;
        private CommonDtmPanels.Common.SketchviewUserControl mppcSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpfbSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpidSketchViewUserControl;
        private System.Windows.Forms.Label labelMPFB;
        private System.Windows.Forms.Panel panelHelpFault;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelHelpCycling;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.GroupBox grpBoxMultipumpEquipmentSettings;
        private CommonDtmPanels.Common.SketchviewUserControl mppnSketchViewUserControl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.FlowLayoutPanel flowpnlPumps;
        private System.Windows.Forms.Label lblPump1;
        private CommonDtmPanels.Common.SketchviewUserControl mpo1SketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpi1SketchViewUserControl;
        private System.Windows.Forms.Label lblPump2;
        private CommonDtmPanels.Common.SketchviewUserControl mpo2SketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpi2SketchViewUserControl;
        private System.Windows.Forms.Label lblPump3;
        private CommonDtmPanels.Common.SketchviewUserControl mpo3SketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpi3SketchViewUserControl;
        private System.Windows.Forms.Label lblPump4;
        private CommonDtmPanels.Common.SketchviewUserControl mpo4SketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpi4SketchViewUserControl;
        private System.Windows.Forms.Label lblPump5;
        private CommonDtmPanels.Common.SketchviewUserControl mpo5SketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpi5SketchViewUserControl;
        private System.Windows.Forms.Label lblPump6;
        private CommonDtmPanels.Common.SketchviewUserControl mpo6SketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpi6SketchViewUserControl;
        private System.Windows.Forms.Label label3;
        private CommonDtmPanels.Common.SketchviewUserControl mpsaSketchViewUserControl;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox groupBoxMethod;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rdoMethodAdvanced;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rdoMethodBasicPressure;
        private System.Windows.Forms.RadioButton rdoMethodBasicSpeed;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBoxCondition;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel pnlBoosterCondition;
        private System.Windows.Forms.RadioButton rdoStagingPressure;
        private System.Windows.Forms.RadioButton rdoStagingSpeed;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer4;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape3;
        private CommonDtmPanels.Common.SketchviewUserControl bsdcSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdmSketchViewUserControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPnlBoosterMethodParent;
        private CommonDtmPanels.Common.SketchviewUserControl bsdtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsbsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsbtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsrdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdbtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdbsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdrdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ffddSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ffsdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl fftgSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ffgSketchViewUserControl;
        private System.Windows.Forms.Label labelAdvDes;
        private CommonDtmPanels.Common.SketchviewUserControl bssSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bcwaSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bddSketchViewUserControl;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer5;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape4;
        private CommonDtmPanels.Common.SketchviewUserControl bcmSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bcoaSketchViewUserControl;
        private System.Windows.Forms.Panel panelLeadPump;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cboLeadPumpOption;
        private System.Windows.Forms.Panel panelLeadPumpInfo;
        private CommonDtmPanels.Common.SketchviewUserControl mplaSketchViewUserControl;
        private System.Windows.Forms.Label labelLeadPump;
        private CommonDtmPanels.Common.SketchviewUserControl mpgnSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpdtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mgidSketchViewUserControl;
        private System.Windows.Forms.Panel panellabels;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelsettingsBase;
        private System.Windows.Forms.PictureBox bsdcModifiedFS;
        private System.Windows.Forms.PictureBox bsdcPicPencil;
        private System.Windows.Forms.PictureBox bsdmPicPencil;
        private System.Windows.Forms.PictureBox bsdmModifiedFS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel pnlMPSA;

    }
}

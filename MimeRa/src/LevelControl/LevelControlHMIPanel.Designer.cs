namespace MimeRa.LevelControl {
    public partial class LevelControlHMIPanel : CommonDtmPanels.Common.SketchViewCommonPanel {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelControlHMIPanel));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel7 = new System.Windows.Forms.Panel();
            this.panelLeadPumpInfo = new System.Windows.Forms.Panel();
            this.lcmPicPencil = new System.Windows.Forms.PictureBox();
            this.lcmModifiedFS = new System.Windows.Forms.PictureBox();
            this.lcntModifiedFS = new System.Windows.Forms.PictureBox();
            this.lcntPicPencil = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlLeadPumpAlternation = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelsettingsBase = new System.Windows.Forms.FlowLayoutPanel();
            this.mppnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpdtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpgnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mgidSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panelLabels = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mplaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mppcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.LCPN_Control = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpfbSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpidSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.labelMPFB = new System.Windows.Forms.Label();
            this.panelHelpFault = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.panelHelpCycling = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.labelLeadPump = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cboLeadPumpOption = new System.Windows.Forms.ComboBox();
            this.lblLeadPumpSequence = new System.Windows.Forms.Label();
            this.mpsaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.flowLayoutPanelParent = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxSensor = new System.Windows.Forms.GroupBox();
            this.lcsaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pnlSensorType = new System.Windows.Forms.Panel();
            this.pnlSensorTypeSelect = new System.Windows.Forms.Panel();
            this.rdoSensor_Level = new System.Windows.Forms.RadioButton();
            this.rdoSensor_Switch = new System.Windows.Forms.RadioButton();
            this.rdoSensor_Pressure = new System.Windows.Forms.RadioButton();
            this.lcntSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.groupBoxSwitch = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelSwitch = new System.Windows.Forms.FlowLayoutPanel();
            this.lcwhSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcwlSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcw1SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcw2SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcw3SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcw4SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcw5SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcw6SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.groupBoxControl = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelControl = new System.Windows.Forms.FlowLayoutPanel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lcstSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label19 = new System.Windows.Forms.Label();
            this.lcrxSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lctvSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.groupBoxError = new System.Windows.Forms.GroupBox();
            this.lcfbSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.groupBoxPumpLevel = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelPumpLevel = new System.Windows.Forms.FlowLayoutPanel();
            this.lclsSketchSiewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panellevelHeading = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.panelPumpLvlSettings = new System.Windows.Forms.Panel();
            this.lhl6SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lhl5SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lhl4SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lhl3SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lpl6SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lpl5SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lpl4SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lpl3SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lhl2SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lpl2SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lhl1SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lpl1SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lrl6SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lrl5SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lrl4SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lrl3SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lrl2SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lrl1SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lblPumpSet1 = new System.Windows.Forms.Label();
            this.lblPumpSet2 = new System.Windows.Forms.Label();
            this.lblPumpSet3 = new System.Windows.Forms.Label();
            this.lblPumpSet4 = new System.Windows.Forms.Label();
            this.lblPumpSet5 = new System.Windows.Forms.Label();
            this.lblPumpSet6 = new System.Windows.Forms.Label();
            this.groupBoxLevelControlMode = new System.Windows.Forms.GroupBox();
            this.apptSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pnlLevelControlMode = new System.Windows.Forms.Panel();
            this.rdoMode_Empty = new System.Windows.Forms.RadioButton();
            this.rdoMode_Fill = new System.Windows.Forms.RadioButton();
            this.rdoMode_No = new System.Windows.Forms.RadioButton();
            this.lcmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.lcmPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcmModifiedFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcntModifiedFS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcntPicPencil)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.flowLayoutPanelsettingsBase.SuspendLayout();
            this.panelLabels.SuspendLayout();
            this.flowpnlPumps.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.flowLayoutPanelParent.SuspendLayout();
            this.groupBoxSensor.SuspendLayout();
            this.pnlSensorTypeSelect.SuspendLayout();
            this.groupBoxSwitch.SuspendLayout();
            this.flowLayoutPanelSwitch.SuspendLayout();
            this.groupBoxControl.SuspendLayout();
            this.flowLayoutPanelControl.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBoxError.SuspendLayout();
            this.groupBoxPumpLevel.SuspendLayout();
            this.flowLayoutPanelPumpLevel.SuspendLayout();
            this.panellevelHeading.SuspendLayout();
            this.panelPumpLvlSettings.SuspendLayout();
            this.groupBoxLevelControlMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            this.toolTip1.SetToolTip(this.panel7, resources.GetString("panel7.ToolTip"));
            // 
            // panelLeadPumpInfo
            // 
            this.panelLeadPumpInfo.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panelLeadPumpInfo, "panelLeadPumpInfo");
            this.panelLeadPumpInfo.Name = "panelLeadPumpInfo";
            this.toolTip1.SetToolTip(this.panelLeadPumpInfo, resources.GetString("panelLeadPumpInfo.ToolTip"));
            // 
            // lcmPicPencil
            // 
            this.lcmPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.lcmPicPencil, "lcmPicPencil");
            this.lcmPicPencil.Name = "lcmPicPencil";
            this.lcmPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.lcmPicPencil, resources.GetString("lcmPicPencil.ToolTip"));
            // 
            // lcmModifiedFS
            // 
            this.lcmModifiedFS.Image = global::MimeRa.Properties.Resources.wrench;
            resources.ApplyResources(this.lcmModifiedFS, "lcmModifiedFS");
            this.lcmModifiedFS.Name = "lcmModifiedFS";
            this.lcmModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.lcmModifiedFS, resources.GetString("lcmModifiedFS.ToolTip"));
            // 
            // lcntModifiedFS
            // 
            this.lcntModifiedFS.Image = global::MimeRa.Properties.Resources.wrench;
            resources.ApplyResources(this.lcntModifiedFS, "lcntModifiedFS");
            this.lcntModifiedFS.Name = "lcntModifiedFS";
            this.lcntModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.lcntModifiedFS, resources.GetString("lcntModifiedFS.ToolTip"));
            // 
            // lcntPicPencil
            // 
            this.lcntPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.lcntPicPencil, "lcntPicPencil");
            this.lcntPicPencil.Name = "lcntPicPencil";
            this.lcntPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.lcntPicPencil, resources.GetString("lcntPicPencil.ToolTip"));
            // 
            // linkLabel1
            // 
            resources.ApplyResources(this.linkLabel1, "linkLabel1");
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.TabStop = true;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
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
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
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
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.flowLayoutPanelsettingsBase);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // flowLayoutPanelsettingsBase
            // 
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mppnSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mpdtSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mpgnSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.mgidSketchViewUserControl);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.panelLabels);
            this.flowLayoutPanelsettingsBase.Controls.Add(this.flowpnlPumps);
            resources.ApplyResources(this.flowLayoutPanelsettingsBase, "flowLayoutPanelsettingsBase");
            this.flowLayoutPanelsettingsBase.Name = "flowLayoutPanelsettingsBase";
            // 
            // mppnSketchViewUserControl
            // 
            this.mppnSketchViewUserControl.ControlVisible = true;
            this.mppnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mppnSketchViewUserControl.EnumItems")));
            this.mppnSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mppnSketchViewUserControl, "mppnSketchViewUserControl");
            this.mppnSketchViewUserControl.GroupName = null;
            this.mppnSketchViewUserControl.HideLongLabel = true;
            this.mppnSketchViewUserControl.HideModifySymbol = false;
            this.mppnSketchViewUserControl.InfoToolTipText = "";
            this.mppnSketchViewUserControl.IsAcceptDiscard = false;
            this.mppnSketchViewUserControl.IsMandatoryField = false;
            this.mppnSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mppnSketchViewUserControl.LabelText = "MPPN";
            this.mppnSketchViewUserControl.LabelWidth = 250F;
            this.mppnSketchViewUserControl.LinkedParameterName = "MPPN";
            this.mppnSketchViewUserControl.MaxValue = null;
            this.mppnSketchViewUserControl.MinValue = null;
            this.mppnSketchViewUserControl.Name = "mppnSketchViewUserControl";
            this.mppnSketchViewUserControl.RadioNOTEXT = "";
            this.mppnSketchViewUserControl.RadioYESTEXT = "";
            this.mppnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mppnSketchViewUserControl.ToolTipDelay = 5000;
            this.mppnSketchViewUserControl.Value = "";
            this.mppnSketchViewUserControl.ValueControlEnabled = true;
            this.mppnSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mppnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.mppnSketchViewUserControl.ValueControlWidth = 80F;
            this.mppnSketchViewUserControl.WTooltipText = "";
            // 
            // mpdtSketchViewUserControl
            // 
            this.mpdtSketchViewUserControl.ControlVisible = true;
            this.mpdtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpdtSketchViewUserControl.EnumItems")));
            this.mpdtSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpdtSketchViewUserControl, "mpdtSketchViewUserControl");
            this.mpdtSketchViewUserControl.GroupName = null;
            this.mpdtSketchViewUserControl.HideLongLabel = true;
            this.mpdtSketchViewUserControl.HideModifySymbol = false;
            this.mpdtSketchViewUserControl.InfoToolTipText = "";
            this.mpdtSketchViewUserControl.IsAcceptDiscard = false;
            this.mpdtSketchViewUserControl.IsMandatoryField = false;
            this.mpdtSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpdtSketchViewUserControl.LabelText = "MPDT";
            this.mpdtSketchViewUserControl.LabelWidth = 250F;
            this.mpdtSketchViewUserControl.LinkedParameterName = "MPDT";
            this.mpdtSketchViewUserControl.MaxValue = "";
            this.mpdtSketchViewUserControl.MinValue = "";
            this.mpdtSketchViewUserControl.Name = "mpdtSketchViewUserControl";
            this.mpdtSketchViewUserControl.RadioNOTEXT = "";
            this.mpdtSketchViewUserControl.RadioYESTEXT = "";
            this.mpdtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpdtSketchViewUserControl.ToolTipDelay = 5000;
            this.mpdtSketchViewUserControl.Value = "";
            this.mpdtSketchViewUserControl.ValueControlEnabled = true;
            this.mpdtSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpdtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpdtSketchViewUserControl.ValueControlWidth = 80F;
            this.mpdtSketchViewUserControl.WTooltipText = "";
            // 
            // mpgnSketchViewUserControl
            // 
            this.mpgnSketchViewUserControl.ControlVisible = true;
            this.mpgnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpgnSketchViewUserControl.EnumItems")));
            this.mpgnSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpgnSketchViewUserControl, "mpgnSketchViewUserControl");
            this.mpgnSketchViewUserControl.GroupName = null;
            this.mpgnSketchViewUserControl.HideLongLabel = true;
            this.mpgnSketchViewUserControl.HideModifySymbol = false;
            this.mpgnSketchViewUserControl.InfoToolTipText = "";
            this.mpgnSketchViewUserControl.IsAcceptDiscard = false;
            this.mpgnSketchViewUserControl.IsMandatoryField = false;
            this.mpgnSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpgnSketchViewUserControl.LabelText = "MPGN";
            this.mpgnSketchViewUserControl.LabelWidth = 250F;
            this.mpgnSketchViewUserControl.LinkedParameterName = "MPGN";
            this.mpgnSketchViewUserControl.MaxValue = null;
            this.mpgnSketchViewUserControl.MinValue = null;
            this.mpgnSketchViewUserControl.Name = "mpgnSketchViewUserControl";
            this.mpgnSketchViewUserControl.RadioNOTEXT = "";
            this.mpgnSketchViewUserControl.RadioYESTEXT = "";
            this.mpgnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpgnSketchViewUserControl.ToolTipDelay = 5000;
            this.mpgnSketchViewUserControl.Value = "";
            this.mpgnSketchViewUserControl.ValueControlEnabled = true;
            this.mpgnSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpgnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.mpgnSketchViewUserControl.ValueControlWidth = 80F;
            this.mpgnSketchViewUserControl.WTooltipText = "";
            // 
            // mgidSketchViewUserControl
            // 
            this.mgidSketchViewUserControl.ControlVisible = true;
            this.mgidSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mgidSketchViewUserControl.EnumItems")));
            this.mgidSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mgidSketchViewUserControl, "mgidSketchViewUserControl");
            this.mgidSketchViewUserControl.GroupName = null;
            this.mgidSketchViewUserControl.HideLongLabel = true;
            this.mgidSketchViewUserControl.HideModifySymbol = false;
            this.mgidSketchViewUserControl.InfoToolTipText = "";
            this.mgidSketchViewUserControl.IsAcceptDiscard = false;
            this.mgidSketchViewUserControl.IsMandatoryField = false;
            this.mgidSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mgidSketchViewUserControl.LabelText = "MGID";
            this.mgidSketchViewUserControl.LabelWidth = 250F;
            this.mgidSketchViewUserControl.LinkedParameterName = "MGID";
            this.mgidSketchViewUserControl.MaxValue = null;
            this.mgidSketchViewUserControl.MinValue = null;
            this.mgidSketchViewUserControl.Name = "mgidSketchViewUserControl";
            this.mgidSketchViewUserControl.RadioNOTEXT = "";
            this.mgidSketchViewUserControl.RadioYESTEXT = "";
            this.mgidSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mgidSketchViewUserControl.ToolTipDelay = 5000;
            this.mgidSketchViewUserControl.Value = "";
            this.mgidSketchViewUserControl.ValueControlEnabled = true;
            this.mgidSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mgidSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.mgidSketchViewUserControl.ValueControlWidth = 80F;
            this.mgidSketchViewUserControl.WTooltipText = "";
            // 
            // panelLabels
            // 
            this.panelLabels.Controls.Add(this.label4);
            this.panelLabels.Controls.Add(this.label3);
            resources.ApplyResources(this.panelLabels, "panelLabels");
            this.panelLabels.Name = "panelLabels";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Name = "label3";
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
            this.mpo1SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpo1SketchViewUserControl, "mpo1SketchViewUserControl");
            this.mpo1SketchViewUserControl.GroupName = null;
            this.mpo1SketchViewUserControl.HideModifySymbol = false;
            this.mpo1SketchViewUserControl.InfoToolTipText = "";
            this.mpo1SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo1SketchViewUserControl.IsMandatoryField = false;
            this.mpo1SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpo1SketchViewUserControl.LabelText = "MPO1";
            this.mpo1SketchViewUserControl.LabelWidth = 0F;
            this.mpo1SketchViewUserControl.LinkedParameterName = "MPO1";
            this.mpo1SketchViewUserControl.MaxValue = "";
            this.mpo1SketchViewUserControl.MinValue = "";
            this.mpo1SketchViewUserControl.Name = "mpo1SketchViewUserControl";
            this.mpo1SketchViewUserControl.RadioNOTEXT = "";
            this.mpo1SketchViewUserControl.RadioYESTEXT = "";
            this.mpo1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpo1SketchViewUserControl.ToolTipDelay = 5000;
            this.mpo1SketchViewUserControl.Value = "";
            this.mpo1SketchViewUserControl.ValueControlEnabled = true;
            this.mpo1SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpo1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpo1SketchViewUserControl.ValueControlWidth = 90F;
            this.mpo1SketchViewUserControl.WTooltipText = "";
            // 
            // mpi1SketchViewUserControl
            // 
            this.mpi1SketchViewUserControl.ControlVisible = true;
            this.mpi1SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi1SketchViewUserControl.EnumItems")));
            this.mpi1SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpi1SketchViewUserControl, "mpi1SketchViewUserControl");
            this.mpi1SketchViewUserControl.GroupName = null;
            this.mpi1SketchViewUserControl.HideModifySymbol = false;
            this.mpi1SketchViewUserControl.InfoToolTipText = "";
            this.mpi1SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi1SketchViewUserControl.IsMandatoryField = false;
            this.mpi1SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpi1SketchViewUserControl.LabelText = "MPI1";
            this.mpi1SketchViewUserControl.LabelWidth = 0F;
            this.mpi1SketchViewUserControl.LinkedParameterName = "MPI1";
            this.mpi1SketchViewUserControl.MaxValue = "";
            this.mpi1SketchViewUserControl.MinValue = "";
            this.mpi1SketchViewUserControl.Name = "mpi1SketchViewUserControl";
            this.mpi1SketchViewUserControl.RadioNOTEXT = "";
            this.mpi1SketchViewUserControl.RadioYESTEXT = "";
            this.mpi1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpi1SketchViewUserControl.ToolTipDelay = 5000;
            this.mpi1SketchViewUserControl.Value = "";
            this.mpi1SketchViewUserControl.ValueControlEnabled = true;
            this.mpi1SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpi1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpi1SketchViewUserControl.ValueControlWidth = 140F;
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
            this.mpo2SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpo2SketchViewUserControl, "mpo2SketchViewUserControl");
            this.mpo2SketchViewUserControl.GroupName = null;
            this.mpo2SketchViewUserControl.HideModifySymbol = false;
            this.mpo2SketchViewUserControl.InfoToolTipText = "";
            this.mpo2SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo2SketchViewUserControl.IsMandatoryField = false;
            this.mpo2SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpo2SketchViewUserControl.LabelText = "MPO2";
            this.mpo2SketchViewUserControl.LabelWidth = 0F;
            this.mpo2SketchViewUserControl.LinkedParameterName = "MPO2";
            this.mpo2SketchViewUserControl.MaxValue = "";
            this.mpo2SketchViewUserControl.MinValue = "";
            this.mpo2SketchViewUserControl.Name = "mpo2SketchViewUserControl";
            this.mpo2SketchViewUserControl.RadioNOTEXT = "";
            this.mpo2SketchViewUserControl.RadioYESTEXT = "";
            this.mpo2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpo2SketchViewUserControl.ToolTipDelay = 5000;
            this.mpo2SketchViewUserControl.Value = "";
            this.mpo2SketchViewUserControl.ValueControlEnabled = true;
            this.mpo2SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpo2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpo2SketchViewUserControl.ValueControlWidth = 90F;
            this.mpo2SketchViewUserControl.WTooltipText = "";
            // 
            // mpi2SketchViewUserControl
            // 
            this.mpi2SketchViewUserControl.ControlVisible = true;
            this.mpi2SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi2SketchViewUserControl.EnumItems")));
            this.mpi2SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpi2SketchViewUserControl, "mpi2SketchViewUserControl");
            this.mpi2SketchViewUserControl.GroupName = null;
            this.mpi2SketchViewUserControl.HideModifySymbol = false;
            this.mpi2SketchViewUserControl.InfoToolTipText = "";
            this.mpi2SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi2SketchViewUserControl.IsMandatoryField = false;
            this.mpi2SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpi2SketchViewUserControl.LabelText = "MPI2";
            this.mpi2SketchViewUserControl.LabelWidth = 0F;
            this.mpi2SketchViewUserControl.LinkedParameterName = "MPI2";
            this.mpi2SketchViewUserControl.MaxValue = "";
            this.mpi2SketchViewUserControl.MinValue = "";
            this.mpi2SketchViewUserControl.Name = "mpi2SketchViewUserControl";
            this.mpi2SketchViewUserControl.RadioNOTEXT = "";
            this.mpi2SketchViewUserControl.RadioYESTEXT = "";
            this.mpi2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpi2SketchViewUserControl.ToolTipDelay = 5000;
            this.mpi2SketchViewUserControl.Value = "";
            this.mpi2SketchViewUserControl.ValueControlEnabled = true;
            this.mpi2SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpi2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpi2SketchViewUserControl.ValueControlWidth = 140F;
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
            this.mpo3SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpo3SketchViewUserControl, "mpo3SketchViewUserControl");
            this.mpo3SketchViewUserControl.GroupName = null;
            this.mpo3SketchViewUserControl.HideModifySymbol = false;
            this.mpo3SketchViewUserControl.InfoToolTipText = "";
            this.mpo3SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo3SketchViewUserControl.IsMandatoryField = false;
            this.mpo3SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpo3SketchViewUserControl.LabelText = "MPO3";
            this.mpo3SketchViewUserControl.LabelWidth = 0F;
            this.mpo3SketchViewUserControl.LinkedParameterName = "MPO3";
            this.mpo3SketchViewUserControl.MaxValue = "";
            this.mpo3SketchViewUserControl.MinValue = "";
            this.mpo3SketchViewUserControl.Name = "mpo3SketchViewUserControl";
            this.mpo3SketchViewUserControl.RadioNOTEXT = "";
            this.mpo3SketchViewUserControl.RadioYESTEXT = "";
            this.mpo3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpo3SketchViewUserControl.ToolTipDelay = 5000;
            this.mpo3SketchViewUserControl.Value = "";
            this.mpo3SketchViewUserControl.ValueControlEnabled = true;
            this.mpo3SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpo3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpo3SketchViewUserControl.ValueControlWidth = 90F;
            this.mpo3SketchViewUserControl.WTooltipText = "";
            // 
            // mpi3SketchViewUserControl
            // 
            this.mpi3SketchViewUserControl.ControlVisible = true;
            this.mpi3SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi3SketchViewUserControl.EnumItems")));
            this.mpi3SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpi3SketchViewUserControl, "mpi3SketchViewUserControl");
            this.mpi3SketchViewUserControl.GroupName = null;
            this.mpi3SketchViewUserControl.HideModifySymbol = false;
            this.mpi3SketchViewUserControl.InfoToolTipText = "";
            this.mpi3SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi3SketchViewUserControl.IsMandatoryField = false;
            this.mpi3SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpi3SketchViewUserControl.LabelText = "MPI3";
            this.mpi3SketchViewUserControl.LabelWidth = 0F;
            this.mpi3SketchViewUserControl.LinkedParameterName = "MPI3";
            this.mpi3SketchViewUserControl.MaxValue = "";
            this.mpi3SketchViewUserControl.MinValue = "";
            this.mpi3SketchViewUserControl.Name = "mpi3SketchViewUserControl";
            this.mpi3SketchViewUserControl.RadioNOTEXT = "";
            this.mpi3SketchViewUserControl.RadioYESTEXT = "";
            this.mpi3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpi3SketchViewUserControl.ToolTipDelay = 5000;
            this.mpi3SketchViewUserControl.Value = "";
            this.mpi3SketchViewUserControl.ValueControlEnabled = true;
            this.mpi3SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpi3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpi3SketchViewUserControl.ValueControlWidth = 140F;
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
            this.mpo4SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpo4SketchViewUserControl, "mpo4SketchViewUserControl");
            this.mpo4SketchViewUserControl.GroupName = null;
            this.mpo4SketchViewUserControl.HideModifySymbol = false;
            this.mpo4SketchViewUserControl.InfoToolTipText = "";
            this.mpo4SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo4SketchViewUserControl.IsMandatoryField = false;
            this.mpo4SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpo4SketchViewUserControl.LabelText = "MPO4";
            this.mpo4SketchViewUserControl.LabelWidth = 0F;
            this.mpo4SketchViewUserControl.LinkedParameterName = "MPO4";
            this.mpo4SketchViewUserControl.MaxValue = "";
            this.mpo4SketchViewUserControl.MinValue = "";
            this.mpo4SketchViewUserControl.Name = "mpo4SketchViewUserControl";
            this.mpo4SketchViewUserControl.RadioNOTEXT = "";
            this.mpo4SketchViewUserControl.RadioYESTEXT = "";
            this.mpo4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpo4SketchViewUserControl.ToolTipDelay = 5000;
            this.mpo4SketchViewUserControl.Value = "";
            this.mpo4SketchViewUserControl.ValueControlEnabled = true;
            this.mpo4SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpo4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpo4SketchViewUserControl.ValueControlWidth = 90F;
            this.mpo4SketchViewUserControl.WTooltipText = "";
            // 
            // mpi4SketchViewUserControl
            // 
            this.mpi4SketchViewUserControl.ControlVisible = true;
            this.mpi4SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi4SketchViewUserControl.EnumItems")));
            this.mpi4SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpi4SketchViewUserControl, "mpi4SketchViewUserControl");
            this.mpi4SketchViewUserControl.GroupName = null;
            this.mpi4SketchViewUserControl.HideModifySymbol = false;
            this.mpi4SketchViewUserControl.InfoToolTipText = "";
            this.mpi4SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi4SketchViewUserControl.IsMandatoryField = false;
            this.mpi4SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpi4SketchViewUserControl.LabelText = "MPI4";
            this.mpi4SketchViewUserControl.LabelWidth = 0F;
            this.mpi4SketchViewUserControl.LinkedParameterName = "MPI4";
            this.mpi4SketchViewUserControl.MaxValue = "";
            this.mpi4SketchViewUserControl.MinValue = "";
            this.mpi4SketchViewUserControl.Name = "mpi4SketchViewUserControl";
            this.mpi4SketchViewUserControl.RadioNOTEXT = "";
            this.mpi4SketchViewUserControl.RadioYESTEXT = "";
            this.mpi4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpi4SketchViewUserControl.ToolTipDelay = 5000;
            this.mpi4SketchViewUserControl.Value = "";
            this.mpi4SketchViewUserControl.ValueControlEnabled = true;
            this.mpi4SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpi4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpi4SketchViewUserControl.ValueControlWidth = 140F;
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
            this.mpo5SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpo5SketchViewUserControl, "mpo5SketchViewUserControl");
            this.mpo5SketchViewUserControl.GroupName = null;
            this.mpo5SketchViewUserControl.HideModifySymbol = false;
            this.mpo5SketchViewUserControl.InfoToolTipText = "";
            this.mpo5SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo5SketchViewUserControl.IsMandatoryField = false;
            this.mpo5SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpo5SketchViewUserControl.LabelText = "MPO5";
            this.mpo5SketchViewUserControl.LabelWidth = 0F;
            this.mpo5SketchViewUserControl.LinkedParameterName = "MPO5";
            this.mpo5SketchViewUserControl.MaxValue = "";
            this.mpo5SketchViewUserControl.MinValue = "";
            this.mpo5SketchViewUserControl.Name = "mpo5SketchViewUserControl";
            this.mpo5SketchViewUserControl.RadioNOTEXT = "";
            this.mpo5SketchViewUserControl.RadioYESTEXT = "";
            this.mpo5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpo5SketchViewUserControl.ToolTipDelay = 5000;
            this.mpo5SketchViewUserControl.Value = "";
            this.mpo5SketchViewUserControl.ValueControlEnabled = true;
            this.mpo5SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpo5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpo5SketchViewUserControl.ValueControlWidth = 90F;
            this.mpo5SketchViewUserControl.WTooltipText = "";
            // 
            // mpi5SketchViewUserControl
            // 
            this.mpi5SketchViewUserControl.ControlVisible = true;
            this.mpi5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi5SketchViewUserControl.EnumItems")));
            this.mpi5SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpi5SketchViewUserControl, "mpi5SketchViewUserControl");
            this.mpi5SketchViewUserControl.GroupName = null;
            this.mpi5SketchViewUserControl.HideModifySymbol = false;
            this.mpi5SketchViewUserControl.InfoToolTipText = "";
            this.mpi5SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi5SketchViewUserControl.IsMandatoryField = false;
            this.mpi5SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpi5SketchViewUserControl.LabelText = "MPI5";
            this.mpi5SketchViewUserControl.LabelWidth = 0F;
            this.mpi5SketchViewUserControl.LinkedParameterName = "MPI5";
            this.mpi5SketchViewUserControl.MaxValue = "";
            this.mpi5SketchViewUserControl.MinValue = "";
            this.mpi5SketchViewUserControl.Name = "mpi5SketchViewUserControl";
            this.mpi5SketchViewUserControl.RadioNOTEXT = "";
            this.mpi5SketchViewUserControl.RadioYESTEXT = "";
            this.mpi5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpi5SketchViewUserControl.ToolTipDelay = 5000;
            this.mpi5SketchViewUserControl.Value = "";
            this.mpi5SketchViewUserControl.ValueControlEnabled = true;
            this.mpi5SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpi5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpi5SketchViewUserControl.ValueControlWidth = 140F;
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
            this.mpo6SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpo6SketchViewUserControl, "mpo6SketchViewUserControl");
            this.mpo6SketchViewUserControl.GroupName = null;
            this.mpo6SketchViewUserControl.HideModifySymbol = false;
            this.mpo6SketchViewUserControl.InfoToolTipText = "";
            this.mpo6SketchViewUserControl.IsAcceptDiscard = false;
            this.mpo6SketchViewUserControl.IsMandatoryField = false;
            this.mpo6SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpo6SketchViewUserControl.LabelText = "MPO6";
            this.mpo6SketchViewUserControl.LabelWidth = 0F;
            this.mpo6SketchViewUserControl.LinkedParameterName = "MPO6";
            this.mpo6SketchViewUserControl.MaxValue = "";
            this.mpo6SketchViewUserControl.MinValue = "";
            this.mpo6SketchViewUserControl.Name = "mpo6SketchViewUserControl";
            this.mpo6SketchViewUserControl.RadioNOTEXT = "";
            this.mpo6SketchViewUserControl.RadioYESTEXT = "";
            this.mpo6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpo6SketchViewUserControl.ToolTipDelay = 5000;
            this.mpo6SketchViewUserControl.Value = "";
            this.mpo6SketchViewUserControl.ValueControlEnabled = true;
            this.mpo6SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpo6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpo6SketchViewUserControl.ValueControlWidth = 90F;
            this.mpo6SketchViewUserControl.WTooltipText = "";
            // 
            // mpi6SketchViewUserControl
            // 
            this.mpi6SketchViewUserControl.ControlVisible = true;
            this.mpi6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpi6SketchViewUserControl.EnumItems")));
            this.mpi6SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpi6SketchViewUserControl, "mpi6SketchViewUserControl");
            this.mpi6SketchViewUserControl.GroupName = null;
            this.mpi6SketchViewUserControl.HideModifySymbol = false;
            this.mpi6SketchViewUserControl.InfoToolTipText = "";
            this.mpi6SketchViewUserControl.IsAcceptDiscard = false;
            this.mpi6SketchViewUserControl.IsMandatoryField = false;
            this.mpi6SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpi6SketchViewUserControl.LabelText = "MPI6";
            this.mpi6SketchViewUserControl.LabelWidth = 0F;
            this.mpi6SketchViewUserControl.LinkedParameterName = "MPI6";
            this.mpi6SketchViewUserControl.MaxValue = "";
            this.mpi6SketchViewUserControl.MinValue = "";
            this.mpi6SketchViewUserControl.Name = "mpi6SketchViewUserControl";
            this.mpi6SketchViewUserControl.RadioNOTEXT = "";
            this.mpi6SketchViewUserControl.RadioYESTEXT = "";
            this.mpi6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpi6SketchViewUserControl.ToolTipDelay = 5000;
            this.mpi6SketchViewUserControl.Value = "";
            this.mpi6SketchViewUserControl.ValueControlEnabled = true;
            this.mpi6SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpi6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpi6SketchViewUserControl.ValueControlWidth = 140F;
            this.mpi6SketchViewUserControl.WTooltipText = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panelLeadPumpInfo);
            this.groupBox1.Controls.Add(this.mplaSketchViewUserControl);
            this.groupBox1.Controls.Add(this.mppcSketchViewUserControl);
            this.groupBox1.Controls.Add(this.LCPN_Control);
            this.groupBox1.Controls.Add(this.mpfbSketchViewUserControl);
            this.groupBox1.Controls.Add(this.mpidSketchViewUserControl);
            this.groupBox1.Controls.Add(this.labelMPFB);
            this.groupBox1.Controls.Add(this.panelHelpFault);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.panelHelpCycling);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.labelLeadPump);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.Black;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // mplaSketchViewUserControl
            // 
            this.mplaSketchViewUserControl.ControlVisible = true;
            this.mplaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mplaSketchViewUserControl.EnumItems")));
            this.mplaSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mplaSketchViewUserControl, "mplaSketchViewUserControl");
            this.mplaSketchViewUserControl.GroupName = null;
            this.mplaSketchViewUserControl.HideModifySymbol = false;
            this.mplaSketchViewUserControl.InfoToolTipText = "";
            this.mplaSketchViewUserControl.IsAcceptDiscard = false;
            this.mplaSketchViewUserControl.IsMandatoryField = false;
            this.mplaSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mplaSketchViewUserControl.LabelText = "MPLA";
            this.mplaSketchViewUserControl.LabelWidth = 280F;
            this.mplaSketchViewUserControl.LinkedParameterName = "MPLA";
            this.mplaSketchViewUserControl.MaxValue = "";
            this.mplaSketchViewUserControl.MinValue = "";
            this.mplaSketchViewUserControl.Name = "mplaSketchViewUserControl";
            this.mplaSketchViewUserControl.RadioNOTEXT = "";
            this.mplaSketchViewUserControl.RadioYESTEXT = "";
            this.mplaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mplaSketchViewUserControl.ToolTipDelay = 5000;
            this.mplaSketchViewUserControl.Value = "";
            this.mplaSketchViewUserControl.ValueControlEnabled = true;
            this.mplaSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mplaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mplaSketchViewUserControl.ValueControlWidth = 90F;
            this.mplaSketchViewUserControl.WTooltipText = "";
            // 
            // mppcSketchViewUserControl
            // 
            this.mppcSketchViewUserControl.ControlVisible = true;
            this.mppcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mppcSketchViewUserControl.EnumItems")));
            this.mppcSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mppcSketchViewUserControl, "mppcSketchViewUserControl");
            this.mppcSketchViewUserControl.GroupName = null;
            this.mppcSketchViewUserControl.HideModifySymbol = false;
            this.mppcSketchViewUserControl.InfoToolTipText = "";
            this.mppcSketchViewUserControl.IsAcceptDiscard = false;
            this.mppcSketchViewUserControl.IsMandatoryField = false;
            this.mppcSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mppcSketchViewUserControl.LabelText = "MPPC";
            this.mppcSketchViewUserControl.LabelWidth = 280F;
            this.mppcSketchViewUserControl.LinkedParameterName = "MPPC";
            this.mppcSketchViewUserControl.MaxValue = "";
            this.mppcSketchViewUserControl.MinValue = "";
            this.mppcSketchViewUserControl.Name = "mppcSketchViewUserControl";
            this.mppcSketchViewUserControl.RadioNOTEXT = "";
            this.mppcSketchViewUserControl.RadioYESTEXT = "";
            this.mppcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mppcSketchViewUserControl.ToolTipDelay = 5000;
            this.mppcSketchViewUserControl.Value = "";
            this.mppcSketchViewUserControl.ValueControlEnabled = true;
            this.mppcSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mppcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mppcSketchViewUserControl.ValueControlWidth = 90F;
            this.mppcSketchViewUserControl.WTooltipText = "";
            // 
            // LCPN_Control
            // 
            this.LCPN_Control.ControlVisible = true;
            this.LCPN_Control.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("LCPN_Control.EnumItems")));
            this.LCPN_Control.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.LCPN_Control, "LCPN_Control");
            this.LCPN_Control.GroupName = null;
            this.LCPN_Control.HideModifySymbol = false;
            this.LCPN_Control.InfoToolTipText = "";
            this.LCPN_Control.IsAcceptDiscard = false;
            this.LCPN_Control.IsMandatoryField = false;
            this.LCPN_Control.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.LCPN_Control.LabelText = "LCPN";
            this.LCPN_Control.LabelWidth = 0F;
            this.LCPN_Control.LinkedParameterName = "LCPN";
            this.LCPN_Control.MaxValue = null;
            this.LCPN_Control.MinValue = null;
            this.LCPN_Control.Name = "LCPN_Control";
            this.LCPN_Control.RadioNOTEXT = "";
            this.LCPN_Control.RadioYESTEXT = "";
            this.LCPN_Control.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.LCPN_Control.ToolTipDelay = 5000;
            this.LCPN_Control.Value = "";
            this.LCPN_Control.ValueControlEnabled = true;
            this.LCPN_Control.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.LCPN_Control.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.LCPN_Control.ValueControlWidth = 40F;
            this.LCPN_Control.WTooltipText = "";
            // 
            // mpfbSketchViewUserControl
            // 
            this.mpfbSketchViewUserControl.ControlVisible = true;
            this.mpfbSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpfbSketchViewUserControl.EnumItems")));
            this.mpfbSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpfbSketchViewUserControl, "mpfbSketchViewUserControl");
            this.mpfbSketchViewUserControl.GroupName = null;
            this.mpfbSketchViewUserControl.HideModifySymbol = false;
            this.mpfbSketchViewUserControl.InfoToolTipText = "";
            this.mpfbSketchViewUserControl.IsAcceptDiscard = false;
            this.mpfbSketchViewUserControl.IsMandatoryField = false;
            this.mpfbSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpfbSketchViewUserControl.LabelText = "MPFB";
            this.mpfbSketchViewUserControl.LabelWidth = 280F;
            this.mpfbSketchViewUserControl.LinkedParameterName = "MPFB";
            this.mpfbSketchViewUserControl.MaxValue = "";
            this.mpfbSketchViewUserControl.MinValue = "";
            this.mpfbSketchViewUserControl.Name = "mpfbSketchViewUserControl";
            this.mpfbSketchViewUserControl.RadioNOTEXT = "";
            this.mpfbSketchViewUserControl.RadioYESTEXT = "";
            this.mpfbSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpfbSketchViewUserControl.ToolTipDelay = 5000;
            this.mpfbSketchViewUserControl.Value = "";
            this.mpfbSketchViewUserControl.ValueControlEnabled = true;
            this.mpfbSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpfbSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpfbSketchViewUserControl.ValueControlWidth = 90F;
            this.mpfbSketchViewUserControl.WTooltipText = "";
            // 
            // mpidSketchViewUserControl
            // 
            this.mpidSketchViewUserControl.ControlVisible = true;
            this.mpidSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpidSketchViewUserControl.EnumItems")));
            this.mpidSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpidSketchViewUserControl, "mpidSketchViewUserControl");
            this.mpidSketchViewUserControl.GroupName = null;
            this.mpidSketchViewUserControl.HideModifySymbol = false;
            this.mpidSketchViewUserControl.InfoToolTipText = "";
            this.mpidSketchViewUserControl.IsAcceptDiscard = false;
            this.mpidSketchViewUserControl.IsMandatoryField = false;
            this.mpidSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpidSketchViewUserControl.LabelText = "MPID";
            this.mpidSketchViewUserControl.LabelWidth = 280F;
            this.mpidSketchViewUserControl.LinkedParameterName = "MPID";
            this.mpidSketchViewUserControl.MaxValue = null;
            this.mpidSketchViewUserControl.MinValue = null;
            this.mpidSketchViewUserControl.Name = "mpidSketchViewUserControl";
            this.mpidSketchViewUserControl.RadioNOTEXT = "";
            this.mpidSketchViewUserControl.RadioYESTEXT = "";
            this.mpidSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpidSketchViewUserControl.ToolTipDelay = 5000;
            this.mpidSketchViewUserControl.Value = "";
            this.mpidSketchViewUserControl.ValueControlEnabled = true;
            this.mpidSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpidSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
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
            // labelLeadPump
            // 
            this.labelLeadPump.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelLeadPump, "labelLeadPump");
            this.labelLeadPump.ForeColor = System.Drawing.Color.DimGray;
            this.labelLeadPump.Name = "labelLeadPump";
            // 
            // panel5
            // 
            this.panel5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.panel5.Controls.Add(this.panel6);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.Controls.Add(this.cboLeadPumpOption);
            this.panel6.Controls.Add(this.lblLeadPumpSequence);
            this.panel6.Controls.Add(this.mpsaSketchViewUserControl);
            this.panel6.Controls.Add(this.label2);
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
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
            // lblLeadPumpSequence
            // 
            resources.ApplyResources(this.lblLeadPumpSequence, "lblLeadPumpSequence");
            this.lblLeadPumpSequence.BackColor = System.Drawing.Color.Transparent;
            this.lblLeadPumpSequence.Name = "lblLeadPumpSequence";
            // 
            // mpsaSketchViewUserControl
            // 
            this.mpsaSketchViewUserControl.ControlVisible = true;
            this.mpsaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpsaSketchViewUserControl.EnumItems")));
            this.mpsaSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.mpsaSketchViewUserControl, "mpsaSketchViewUserControl");
            this.mpsaSketchViewUserControl.GroupName = null;
            this.mpsaSketchViewUserControl.HideModifySymbol = false;
            this.mpsaSketchViewUserControl.InfoToolTipText = "";
            this.mpsaSketchViewUserControl.IsAcceptDiscard = false;
            this.mpsaSketchViewUserControl.IsMandatoryField = false;
            this.mpsaSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.mpsaSketchViewUserControl.LabelText = "MPSA";
            this.mpsaSketchViewUserControl.LabelWidth = 0F;
            this.mpsaSketchViewUserControl.LinkedParameterName = "MPSA";
            this.mpsaSketchViewUserControl.MaxValue = "";
            this.mpsaSketchViewUserControl.MinValue = "";
            this.mpsaSketchViewUserControl.Name = "mpsaSketchViewUserControl";
            this.mpsaSketchViewUserControl.RadioNOTEXT = "";
            this.mpsaSketchViewUserControl.RadioYESTEXT = "";
            this.mpsaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.mpsaSketchViewUserControl.ToolTipDelay = 5000;
            this.mpsaSketchViewUserControl.Value = "";
            this.mpsaSketchViewUserControl.ValueControlEnabled = true;
            this.mpsaSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.mpsaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.mpsaSketchViewUserControl.ValueControlWidth = 100F;
            this.mpsaSketchViewUserControl.WTooltipText = "";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.label2.Name = "label2";
            // 
            // tabPage2
            // 
            resources.ApplyResources(this.tabPage2, "tabPage2");
            this.tabPage2.Controls.Add(this.flowLayoutPanelParent);
            this.tabPage2.Controls.Add(this.groupBoxPumpLevel);
            this.tabPage2.Controls.Add(this.groupBoxLevelControlMode);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanelParent
            // 
            this.flowLayoutPanelParent.Controls.Add(this.groupBoxSensor);
            this.flowLayoutPanelParent.Controls.Add(this.groupBoxSwitch);
            this.flowLayoutPanelParent.Controls.Add(this.groupBoxControl);
            this.flowLayoutPanelParent.Controls.Add(this.groupBoxError);
            resources.ApplyResources(this.flowLayoutPanelParent, "flowLayoutPanelParent");
            this.flowLayoutPanelParent.Name = "flowLayoutPanelParent";
            // 
            // groupBoxSensor
            // 
            resources.ApplyResources(this.groupBoxSensor, "groupBoxSensor");
            this.groupBoxSensor.Controls.Add(this.lcsaSketchViewUserControl);
            this.groupBoxSensor.Controls.Add(this.pnlSensorType);
            this.groupBoxSensor.Controls.Add(this.pnlSensorTypeSelect);
            this.groupBoxSensor.Controls.Add(this.lcntPicPencil);
            this.groupBoxSensor.Controls.Add(this.lcntModifiedFS);
            this.groupBoxSensor.ForeColor = System.Drawing.Color.Black;
            this.groupBoxSensor.Name = "groupBoxSensor";
            this.groupBoxSensor.TabStop = false;
            // 
            // lcsaSketchViewUserControl
            // 
            this.lcsaSketchViewUserControl.ControlVisible = true;
            this.lcsaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcsaSketchViewUserControl.EnumItems")));
            this.lcsaSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcsaSketchViewUserControl, "lcsaSketchViewUserControl");
            this.lcsaSketchViewUserControl.GroupName = null;
            this.lcsaSketchViewUserControl.HideModifySymbol = false;
            this.lcsaSketchViewUserControl.InfoToolTipText = "";
            this.lcsaSketchViewUserControl.IsAcceptDiscard = false;
            this.lcsaSketchViewUserControl.IsMandatoryField = false;
            this.lcsaSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcsaSketchViewUserControl.LabelText = "LCSA";
            this.lcsaSketchViewUserControl.LabelWidth = 270F;
            this.lcsaSketchViewUserControl.LinkedParameterName = "LCSA";
            this.lcsaSketchViewUserControl.MaxValue = "";
            this.lcsaSketchViewUserControl.MinValue = "";
            this.lcsaSketchViewUserControl.Name = "lcsaSketchViewUserControl";
            this.lcsaSketchViewUserControl.RadioNOTEXT = "";
            this.lcsaSketchViewUserControl.RadioYESTEXT = "";
            this.lcsaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcsaSketchViewUserControl.ToolTipDelay = 5000;
            this.lcsaSketchViewUserControl.Value = "";
            this.lcsaSketchViewUserControl.ValueControlEnabled = true;
            this.lcsaSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcsaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcsaSketchViewUserControl.ValueControlWidth = 105F;
            this.lcsaSketchViewUserControl.WTooltipText = "";
            // 
            // pnlSensorType
            // 
            resources.ApplyResources(this.pnlSensorType, "pnlSensorType");
            this.pnlSensorType.Name = "pnlSensorType";
            // 
            // pnlSensorTypeSelect
            // 
            this.pnlSensorTypeSelect.Controls.Add(this.rdoSensor_Level);
            this.pnlSensorTypeSelect.Controls.Add(this.rdoSensor_Switch);
            this.pnlSensorTypeSelect.Controls.Add(this.rdoSensor_Pressure);
            this.pnlSensorTypeSelect.Controls.Add(this.lcntSketchViewUserControl);
            resources.ApplyResources(this.pnlSensorTypeSelect, "pnlSensorTypeSelect");
            this.pnlSensorTypeSelect.Name = "pnlSensorTypeSelect";
            // 
            // rdoSensor_Level
            // 
            resources.ApplyResources(this.rdoSensor_Level, "rdoSensor_Level");
            this.rdoSensor_Level.Checked = true;
            this.rdoSensor_Level.Name = "rdoSensor_Level";
            this.rdoSensor_Level.TabStop = true;
            this.rdoSensor_Level.Tag = "LEVEL";
            this.rdoSensor_Level.UseVisualStyleBackColor = true;
            this.rdoSensor_Level.CheckedChanged += new System.EventHandler(this.rdoLevelSensor_CheckedChanged);
            // 
            // rdoSensor_Switch
            // 
            resources.ApplyResources(this.rdoSensor_Switch, "rdoSensor_Switch");
            this.rdoSensor_Switch.Name = "rdoSensor_Switch";
            this.rdoSensor_Switch.Tag = "SW";
            this.rdoSensor_Switch.UseVisualStyleBackColor = true;
            this.rdoSensor_Switch.CheckedChanged += new System.EventHandler(this.rdoSwitchSensor_CheckedChanged);
            // 
            // rdoSensor_Pressure
            // 
            resources.ApplyResources(this.rdoSensor_Pressure, "rdoSensor_Pressure");
            this.rdoSensor_Pressure.Name = "rdoSensor_Pressure";
            this.rdoSensor_Pressure.Tag = "PRES";
            this.rdoSensor_Pressure.UseVisualStyleBackColor = true;
            this.rdoSensor_Pressure.CheckedChanged += new System.EventHandler(this.rdoPressureSensor_CheckedChanged);
            // 
            // lcntSketchViewUserControl
            // 
            this.lcntSketchViewUserControl.ControlVisible = true;
            this.lcntSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcntSketchViewUserControl.EnumItems")));
            this.lcntSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcntSketchViewUserControl, "lcntSketchViewUserControl");
            this.lcntSketchViewUserControl.GroupName = null;
            this.lcntSketchViewUserControl.HideModifySymbol = false;
            this.lcntSketchViewUserControl.InfoToolTipText = "";
            this.lcntSketchViewUserControl.IsAcceptDiscard = false;
            this.lcntSketchViewUserControl.IsMandatoryField = false;
            this.lcntSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcntSketchViewUserControl.LabelText = "LCNT";
            this.lcntSketchViewUserControl.LabelWidth = 214F;
            this.lcntSketchViewUserControl.LinkedParameterName = "LCNT";
            this.lcntSketchViewUserControl.MaxValue = "";
            this.lcntSketchViewUserControl.MinValue = "";
            this.lcntSketchViewUserControl.Name = "lcntSketchViewUserControl";
            this.lcntSketchViewUserControl.RadioNOTEXT = "";
            this.lcntSketchViewUserControl.RadioYESTEXT = "";
            this.lcntSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcntSketchViewUserControl.ToolTipDelay = 5000;
            this.lcntSketchViewUserControl.Value = "";
            this.lcntSketchViewUserControl.ValueControlEnabled = true;
            this.lcntSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcntSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcntSketchViewUserControl.ValueControlWidth = 100F;
            this.lcntSketchViewUserControl.WTooltipText = "";
            // 
            // groupBoxSwitch
            // 
            resources.ApplyResources(this.groupBoxSwitch, "groupBoxSwitch");
            this.groupBoxSwitch.Controls.Add(this.flowLayoutPanelSwitch);
            this.groupBoxSwitch.Name = "groupBoxSwitch";
            this.groupBoxSwitch.TabStop = false;
            // 
            // flowLayoutPanelSwitch
            // 
            resources.ApplyResources(this.flowLayoutPanelSwitch, "flowLayoutPanelSwitch");
            this.flowLayoutPanelSwitch.Controls.Add(this.lcwhSketchViewUserControl);
            this.flowLayoutPanelSwitch.Controls.Add(this.lcwlSketchViewUserControl);
            this.flowLayoutPanelSwitch.Controls.Add(this.lcw1SketchViewUserControl);
            this.flowLayoutPanelSwitch.Controls.Add(this.lcw2SketchViewUserControl);
            this.flowLayoutPanelSwitch.Controls.Add(this.lcw3SketchViewUserControl);
            this.flowLayoutPanelSwitch.Controls.Add(this.lcw4SketchViewUserControl);
            this.flowLayoutPanelSwitch.Controls.Add(this.lcw5SketchViewUserControl);
            this.flowLayoutPanelSwitch.Controls.Add(this.lcw6SketchViewUserControl);
            this.flowLayoutPanelSwitch.Name = "flowLayoutPanelSwitch";
            // 
            // lcwhSketchViewUserControl
            // 
            this.lcwhSketchViewUserControl.ControlVisible = true;
            this.lcwhSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcwhSketchViewUserControl.EnumItems")));
            this.lcwhSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcwhSketchViewUserControl, "lcwhSketchViewUserControl");
            this.lcwhSketchViewUserControl.GroupName = null;
            this.lcwhSketchViewUserControl.HideModifySymbol = false;
            this.lcwhSketchViewUserControl.InfoToolTipText = "";
            this.lcwhSketchViewUserControl.IsAcceptDiscard = false;
            this.lcwhSketchViewUserControl.IsMandatoryField = false;
            this.lcwhSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcwhSketchViewUserControl.LabelText = "LCWH";
            this.lcwhSketchViewUserControl.LabelWidth = 214F;
            this.lcwhSketchViewUserControl.LinkedParameterName = "LCWH";
            this.lcwhSketchViewUserControl.MaxValue = "";
            this.lcwhSketchViewUserControl.MinValue = "";
            this.lcwhSketchViewUserControl.Name = "lcwhSketchViewUserControl";
            this.lcwhSketchViewUserControl.RadioNOTEXT = "";
            this.lcwhSketchViewUserControl.RadioYESTEXT = "";
            this.lcwhSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcwhSketchViewUserControl.ToolTipDelay = 5000;
            this.lcwhSketchViewUserControl.Value = "";
            this.lcwhSketchViewUserControl.ValueControlEnabled = true;
            this.lcwhSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcwhSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcwhSketchViewUserControl.ValueControlWidth = 150F;
            this.lcwhSketchViewUserControl.WTooltipText = "";
            // 
            // lcwlSketchViewUserControl
            // 
            this.lcwlSketchViewUserControl.ControlVisible = true;
            this.lcwlSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcwlSketchViewUserControl.EnumItems")));
            this.lcwlSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcwlSketchViewUserControl, "lcwlSketchViewUserControl");
            this.lcwlSketchViewUserControl.GroupName = null;
            this.lcwlSketchViewUserControl.HideModifySymbol = false;
            this.lcwlSketchViewUserControl.InfoToolTipText = "";
            this.lcwlSketchViewUserControl.IsAcceptDiscard = false;
            this.lcwlSketchViewUserControl.IsMandatoryField = false;
            this.lcwlSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcwlSketchViewUserControl.LabelText = "LCWL";
            this.lcwlSketchViewUserControl.LabelWidth = 214F;
            this.lcwlSketchViewUserControl.LinkedParameterName = "LCWL";
            this.lcwlSketchViewUserControl.MaxValue = "";
            this.lcwlSketchViewUserControl.MinValue = "";
            this.lcwlSketchViewUserControl.Name = "lcwlSketchViewUserControl";
            this.lcwlSketchViewUserControl.RadioNOTEXT = "";
            this.lcwlSketchViewUserControl.RadioYESTEXT = "";
            this.lcwlSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcwlSketchViewUserControl.ToolTipDelay = 5000;
            this.lcwlSketchViewUserControl.Value = "";
            this.lcwlSketchViewUserControl.ValueControlEnabled = true;
            this.lcwlSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcwlSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcwlSketchViewUserControl.ValueControlWidth = 150F;
            this.lcwlSketchViewUserControl.WTooltipText = "";
            // 
            // lcw1SketchViewUserControl
            // 
            this.lcw1SketchViewUserControl.ControlVisible = true;
            this.lcw1SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcw1SketchViewUserControl.EnumItems")));
            this.lcw1SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcw1SketchViewUserControl, "lcw1SketchViewUserControl");
            this.lcw1SketchViewUserControl.GroupName = null;
            this.lcw1SketchViewUserControl.HideModifySymbol = false;
            this.lcw1SketchViewUserControl.InfoToolTipText = "";
            this.lcw1SketchViewUserControl.IsAcceptDiscard = false;
            this.lcw1SketchViewUserControl.IsMandatoryField = false;
            this.lcw1SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcw1SketchViewUserControl.LabelText = "LCW1";
            this.lcw1SketchViewUserControl.LabelWidth = 214F;
            this.lcw1SketchViewUserControl.LinkedParameterName = "LCW1";
            this.lcw1SketchViewUserControl.MaxValue = "";
            this.lcw1SketchViewUserControl.MinValue = "";
            this.lcw1SketchViewUserControl.Name = "lcw1SketchViewUserControl";
            this.lcw1SketchViewUserControl.RadioNOTEXT = "";
            this.lcw1SketchViewUserControl.RadioYESTEXT = "";
            this.lcw1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcw1SketchViewUserControl.ToolTipDelay = 5000;
            this.lcw1SketchViewUserControl.Value = "";
            this.lcw1SketchViewUserControl.ValueControlEnabled = true;
            this.lcw1SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcw1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcw1SketchViewUserControl.ValueControlWidth = 150F;
            this.lcw1SketchViewUserControl.WTooltipText = "";
            // 
            // lcw2SketchViewUserControl
            // 
            this.lcw2SketchViewUserControl.ControlVisible = true;
            this.lcw2SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcw2SketchViewUserControl.EnumItems")));
            this.lcw2SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcw2SketchViewUserControl, "lcw2SketchViewUserControl");
            this.lcw2SketchViewUserControl.GroupName = null;
            this.lcw2SketchViewUserControl.HideModifySymbol = false;
            this.lcw2SketchViewUserControl.InfoToolTipText = "";
            this.lcw2SketchViewUserControl.IsAcceptDiscard = false;
            this.lcw2SketchViewUserControl.IsMandatoryField = false;
            this.lcw2SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcw2SketchViewUserControl.LabelText = "LCW2";
            this.lcw2SketchViewUserControl.LabelWidth = 214F;
            this.lcw2SketchViewUserControl.LinkedParameterName = "LCW2";
            this.lcw2SketchViewUserControl.MaxValue = "";
            this.lcw2SketchViewUserControl.MinValue = "";
            this.lcw2SketchViewUserControl.Name = "lcw2SketchViewUserControl";
            this.lcw2SketchViewUserControl.RadioNOTEXT = "";
            this.lcw2SketchViewUserControl.RadioYESTEXT = "";
            this.lcw2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcw2SketchViewUserControl.ToolTipDelay = 5000;
            this.lcw2SketchViewUserControl.Value = "";
            this.lcw2SketchViewUserControl.ValueControlEnabled = true;
            this.lcw2SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcw2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcw2SketchViewUserControl.ValueControlWidth = 150F;
            this.lcw2SketchViewUserControl.WTooltipText = "";
            // 
            // lcw3SketchViewUserControl
            // 
            this.lcw3SketchViewUserControl.ControlVisible = true;
            this.lcw3SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcw3SketchViewUserControl.EnumItems")));
            this.lcw3SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcw3SketchViewUserControl, "lcw3SketchViewUserControl");
            this.lcw3SketchViewUserControl.GroupName = null;
            this.lcw3SketchViewUserControl.HideModifySymbol = false;
            this.lcw3SketchViewUserControl.InfoToolTipText = "";
            this.lcw3SketchViewUserControl.IsAcceptDiscard = false;
            this.lcw3SketchViewUserControl.IsMandatoryField = false;
            this.lcw3SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcw3SketchViewUserControl.LabelText = "LCW3";
            this.lcw3SketchViewUserControl.LabelWidth = 214F;
            this.lcw3SketchViewUserControl.LinkedParameterName = "LCW3";
            this.lcw3SketchViewUserControl.MaxValue = "";
            this.lcw3SketchViewUserControl.MinValue = "";
            this.lcw3SketchViewUserControl.Name = "lcw3SketchViewUserControl";
            this.lcw3SketchViewUserControl.RadioNOTEXT = "";
            this.lcw3SketchViewUserControl.RadioYESTEXT = "";
            this.lcw3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcw3SketchViewUserControl.ToolTipDelay = 5000;
            this.lcw3SketchViewUserControl.Value = "";
            this.lcw3SketchViewUserControl.ValueControlEnabled = true;
            this.lcw3SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcw3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcw3SketchViewUserControl.ValueControlWidth = 150F;
            this.lcw3SketchViewUserControl.WTooltipText = "";
            // 
            // lcw4SketchViewUserControl
            // 
            this.lcw4SketchViewUserControl.ControlVisible = true;
            this.lcw4SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcw4SketchViewUserControl.EnumItems")));
            this.lcw4SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcw4SketchViewUserControl, "lcw4SketchViewUserControl");
            this.lcw4SketchViewUserControl.GroupName = null;
            this.lcw4SketchViewUserControl.HideModifySymbol = false;
            this.lcw4SketchViewUserControl.InfoToolTipText = "";
            this.lcw4SketchViewUserControl.IsAcceptDiscard = false;
            this.lcw4SketchViewUserControl.IsMandatoryField = false;
            this.lcw4SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcw4SketchViewUserControl.LabelText = "LCW4";
            this.lcw4SketchViewUserControl.LabelWidth = 214F;
            this.lcw4SketchViewUserControl.LinkedParameterName = "LCW4";
            this.lcw4SketchViewUserControl.MaxValue = "";
            this.lcw4SketchViewUserControl.MinValue = "";
            this.lcw4SketchViewUserControl.Name = "lcw4SketchViewUserControl";
            this.lcw4SketchViewUserControl.RadioNOTEXT = "";
            this.lcw4SketchViewUserControl.RadioYESTEXT = "";
            this.lcw4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcw4SketchViewUserControl.ToolTipDelay = 5000;
            this.lcw4SketchViewUserControl.Value = "";
            this.lcw4SketchViewUserControl.ValueControlEnabled = true;
            this.lcw4SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcw4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcw4SketchViewUserControl.ValueControlWidth = 150F;
            this.lcw4SketchViewUserControl.WTooltipText = "";
            // 
            // lcw5SketchViewUserControl
            // 
            this.lcw5SketchViewUserControl.ControlVisible = true;
            this.lcw5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcw5SketchViewUserControl.EnumItems")));
            this.lcw5SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcw5SketchViewUserControl, "lcw5SketchViewUserControl");
            this.lcw5SketchViewUserControl.GroupName = null;
            this.lcw5SketchViewUserControl.HideModifySymbol = false;
            this.lcw5SketchViewUserControl.InfoToolTipText = "";
            this.lcw5SketchViewUserControl.IsAcceptDiscard = false;
            this.lcw5SketchViewUserControl.IsMandatoryField = false;
            this.lcw5SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcw5SketchViewUserControl.LabelText = "LCW5";
            this.lcw5SketchViewUserControl.LabelWidth = 214F;
            this.lcw5SketchViewUserControl.LinkedParameterName = "LCW5";
            this.lcw5SketchViewUserControl.MaxValue = "";
            this.lcw5SketchViewUserControl.MinValue = "";
            this.lcw5SketchViewUserControl.Name = "lcw5SketchViewUserControl";
            this.lcw5SketchViewUserControl.RadioNOTEXT = "";
            this.lcw5SketchViewUserControl.RadioYESTEXT = "";
            this.lcw5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcw5SketchViewUserControl.ToolTipDelay = 5000;
            this.lcw5SketchViewUserControl.Value = "";
            this.lcw5SketchViewUserControl.ValueControlEnabled = true;
            this.lcw5SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcw5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcw5SketchViewUserControl.ValueControlWidth = 150F;
            this.lcw5SketchViewUserControl.WTooltipText = "";
            // 
            // lcw6SketchViewUserControl
            // 
            this.lcw6SketchViewUserControl.ControlVisible = true;
            this.lcw6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcw6SketchViewUserControl.EnumItems")));
            this.lcw6SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcw6SketchViewUserControl, "lcw6SketchViewUserControl");
            this.lcw6SketchViewUserControl.GroupName = null;
            this.lcw6SketchViewUserControl.HideModifySymbol = false;
            this.lcw6SketchViewUserControl.InfoToolTipText = "";
            this.lcw6SketchViewUserControl.IsAcceptDiscard = false;
            this.lcw6SketchViewUserControl.IsMandatoryField = false;
            this.lcw6SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcw6SketchViewUserControl.LabelText = "LCW6";
            this.lcw6SketchViewUserControl.LabelWidth = 214F;
            this.lcw6SketchViewUserControl.LinkedParameterName = "LCW6";
            this.lcw6SketchViewUserControl.MaxValue = "";
            this.lcw6SketchViewUserControl.MinValue = "";
            this.lcw6SketchViewUserControl.Name = "lcw6SketchViewUserControl";
            this.lcw6SketchViewUserControl.RadioNOTEXT = "";
            this.lcw6SketchViewUserControl.RadioYESTEXT = "";
            this.lcw6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcw6SketchViewUserControl.ToolTipDelay = 5000;
            this.lcw6SketchViewUserControl.Value = "";
            this.lcw6SketchViewUserControl.ValueControlEnabled = true;
            this.lcw6SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcw6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcw6SketchViewUserControl.ValueControlWidth = 150F;
            this.lcw6SketchViewUserControl.WTooltipText = "";
            // 
            // groupBoxControl
            // 
            resources.ApplyResources(this.groupBoxControl, "groupBoxControl");
            this.groupBoxControl.Controls.Add(this.flowLayoutPanelControl);
            this.groupBoxControl.Name = "groupBoxControl";
            this.groupBoxControl.TabStop = false;
            // 
            // flowLayoutPanelControl
            // 
            resources.ApplyResources(this.flowLayoutPanelControl, "flowLayoutPanelControl");
            this.flowLayoutPanelControl.Controls.Add(this.panel2);
            this.flowLayoutPanelControl.Controls.Add(this.label19);
            this.flowLayoutPanelControl.Controls.Add(this.lcrxSketchViewUserControl);
            this.flowLayoutPanelControl.Controls.Add(this.lctvSketchViewUserControl);
            this.flowLayoutPanelControl.Name = "flowLayoutPanelControl";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lcstSketchViewUserControl);
            this.panel2.Controls.Add(this.panel7);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // lcstSketchViewUserControl
            // 
            this.lcstSketchViewUserControl.ControlVisible = true;
            this.lcstSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcstSketchViewUserControl.EnumItems")));
            this.lcstSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcstSketchViewUserControl, "lcstSketchViewUserControl");
            this.lcstSketchViewUserControl.GroupName = null;
            this.lcstSketchViewUserControl.HideModifySymbol = false;
            this.lcstSketchViewUserControl.InfoToolTipText = "";
            this.lcstSketchViewUserControl.IsAcceptDiscard = false;
            this.lcstSketchViewUserControl.IsMandatoryField = false;
            this.lcstSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcstSketchViewUserControl.LabelText = "LCST";
            this.lcstSketchViewUserControl.LabelWidth = 285F;
            this.lcstSketchViewUserControl.LinkedParameterName = "LCST";
            this.lcstSketchViewUserControl.MaxValue = "";
            this.lcstSketchViewUserControl.MinValue = "";
            this.lcstSketchViewUserControl.Name = "lcstSketchViewUserControl";
            this.lcstSketchViewUserControl.RadioNOTEXT = "";
            this.lcstSketchViewUserControl.RadioYESTEXT = "";
            this.lcstSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcstSketchViewUserControl.ToolTipDelay = 5000;
            this.lcstSketchViewUserControl.Value = "";
            this.lcstSketchViewUserControl.ValueControlEnabled = true;
            this.lcstSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcstSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcstSketchViewUserControl.ValueControlWidth = 135F;
            this.lcstSketchViewUserControl.WTooltipText = "";
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.ForeColor = System.Drawing.Color.DimGray;
            this.label19.Name = "label19";
            // 
            // lcrxSketchViewUserControl
            // 
            this.lcrxSketchViewUserControl.ControlVisible = true;
            this.lcrxSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcrxSketchViewUserControl.EnumItems")));
            this.lcrxSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcrxSketchViewUserControl, "lcrxSketchViewUserControl");
            this.lcrxSketchViewUserControl.GroupName = null;
            this.lcrxSketchViewUserControl.HideModifySymbol = false;
            this.lcrxSketchViewUserControl.InfoToolTipText = "";
            this.lcrxSketchViewUserControl.IsAcceptDiscard = false;
            this.lcrxSketchViewUserControl.IsMandatoryField = false;
            this.lcrxSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcrxSketchViewUserControl.LabelText = "LCRX";
            this.lcrxSketchViewUserControl.LabelWidth = 285F;
            this.lcrxSketchViewUserControl.LinkedParameterName = "LCRX";
            this.lcrxSketchViewUserControl.MaxValue = null;
            this.lcrxSketchViewUserControl.MinValue = null;
            this.lcrxSketchViewUserControl.Name = "lcrxSketchViewUserControl";
            this.lcrxSketchViewUserControl.RadioNOTEXT = "";
            this.lcrxSketchViewUserControl.RadioYESTEXT = "";
            this.lcrxSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcrxSketchViewUserControl.ToolTipDelay = 5000;
            this.lcrxSketchViewUserControl.Value = "";
            this.lcrxSketchViewUserControl.ValueControlEnabled = true;
            this.lcrxSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcrxSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lcrxSketchViewUserControl.ValueControlWidth = 135F;
            this.lcrxSketchViewUserControl.WTooltipText = "";
            // 
            // lctvSketchViewUserControl
            // 
            this.lctvSketchViewUserControl.ControlVisible = true;
            this.lctvSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lctvSketchViewUserControl.EnumItems")));
            this.lctvSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lctvSketchViewUserControl, "lctvSketchViewUserControl");
            this.lctvSketchViewUserControl.GroupName = null;
            this.lctvSketchViewUserControl.HideModifySymbol = false;
            this.lctvSketchViewUserControl.InfoToolTipText = "";
            this.lctvSketchViewUserControl.IsAcceptDiscard = false;
            this.lctvSketchViewUserControl.IsMandatoryField = false;
            this.lctvSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lctvSketchViewUserControl.LabelText = "LCTV";
            this.lctvSketchViewUserControl.LabelWidth = 285F;
            this.lctvSketchViewUserControl.LinkedParameterName = "LCTV";
            this.lctvSketchViewUserControl.MaxValue = null;
            this.lctvSketchViewUserControl.MinValue = null;
            this.lctvSketchViewUserControl.Name = "lctvSketchViewUserControl";
            this.lctvSketchViewUserControl.RadioNOTEXT = "";
            this.lctvSketchViewUserControl.RadioYESTEXT = "";
            this.lctvSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lctvSketchViewUserControl.ToolTipDelay = 5000;
            this.lctvSketchViewUserControl.Value = "";
            this.lctvSketchViewUserControl.ValueControlEnabled = true;
            this.lctvSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lctvSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lctvSketchViewUserControl.ValueControlWidth = 135F;
            this.lctvSketchViewUserControl.WTooltipText = "";
            // 
            // groupBoxError
            // 
            this.groupBoxError.Controls.Add(this.lcfbSketchViewUserControl);
            resources.ApplyResources(this.groupBoxError, "groupBoxError");
            this.groupBoxError.Name = "groupBoxError";
            this.groupBoxError.TabStop = false;
            // 
            // lcfbSketchViewUserControl
            // 
            resources.ApplyResources(this.lcfbSketchViewUserControl, "lcfbSketchViewUserControl");
            this.lcfbSketchViewUserControl.ControlVisible = true;
            this.lcfbSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcfbSketchViewUserControl.EnumItems")));
            this.lcfbSketchViewUserControl.ErrorInfoToolTipText = "";
            this.lcfbSketchViewUserControl.GroupName = null;
            this.lcfbSketchViewUserControl.HideModifySymbol = false;
            this.lcfbSketchViewUserControl.InfoToolTipText = "";
            this.lcfbSketchViewUserControl.IsAcceptDiscard = false;
            this.lcfbSketchViewUserControl.IsMandatoryField = false;
            this.lcfbSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcfbSketchViewUserControl.LabelText = "LCFB";
            this.lcfbSketchViewUserControl.LabelWidth = 285F;
            this.lcfbSketchViewUserControl.LinkedParameterName = "LCFB";
            this.lcfbSketchViewUserControl.MaxValue = "";
            this.lcfbSketchViewUserControl.MinValue = "";
            this.lcfbSketchViewUserControl.Name = "lcfbSketchViewUserControl";
            this.lcfbSketchViewUserControl.RadioNOTEXT = "";
            this.lcfbSketchViewUserControl.RadioYESTEXT = "";
            this.lcfbSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcfbSketchViewUserControl.ToolTipDelay = 5000;
            this.lcfbSketchViewUserControl.Value = "";
            this.lcfbSketchViewUserControl.ValueControlEnabled = true;
            this.lcfbSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcfbSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcfbSketchViewUserControl.ValueControlWidth = 150F;
            this.lcfbSketchViewUserControl.WTooltipText = "";
            // 
            // groupBoxPumpLevel
            // 
            this.groupBoxPumpLevel.Controls.Add(this.flowLayoutPanelPumpLevel);
            resources.ApplyResources(this.groupBoxPumpLevel, "groupBoxPumpLevel");
            this.groupBoxPumpLevel.Name = "groupBoxPumpLevel";
            this.groupBoxPumpLevel.TabStop = false;
            // 
            // flowLayoutPanelPumpLevel
            // 
            resources.ApplyResources(this.flowLayoutPanelPumpLevel, "flowLayoutPanelPumpLevel");
            this.flowLayoutPanelPumpLevel.Controls.Add(this.lclsSketchSiewUserControl);
            this.flowLayoutPanelPumpLevel.Controls.Add(this.panellevelHeading);
            this.flowLayoutPanelPumpLevel.Controls.Add(this.panelPumpLvlSettings);
            this.flowLayoutPanelPumpLevel.Name = "flowLayoutPanelPumpLevel";
            // 
            // lclsSketchSiewUserControl
            // 
            this.lclsSketchSiewUserControl.ControlVisible = true;
            this.lclsSketchSiewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lclsSketchSiewUserControl.EnumItems")));
            this.lclsSketchSiewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lclsSketchSiewUserControl, "lclsSketchSiewUserControl");
            this.lclsSketchSiewUserControl.GroupName = null;
            this.lclsSketchSiewUserControl.HideModifySymbol = false;
            this.lclsSketchSiewUserControl.InfoToolTipText = "";
            this.lclsSketchSiewUserControl.IsAcceptDiscard = false;
            this.lclsSketchSiewUserControl.IsMandatoryField = false;
            this.lclsSketchSiewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lclsSketchSiewUserControl.LabelText = "LCLS";
            this.lclsSketchSiewUserControl.LabelWidth = 280F;
            this.lclsSketchSiewUserControl.LinkedParameterName = "LCLS";
            this.lclsSketchSiewUserControl.MaxValue = null;
            this.lclsSketchSiewUserControl.MinValue = null;
            this.lclsSketchSiewUserControl.Name = "lclsSketchSiewUserControl";
            this.lclsSketchSiewUserControl.RadioNOTEXT = "";
            this.lclsSketchSiewUserControl.RadioYESTEXT = "";
            this.lclsSketchSiewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lclsSketchSiewUserControl.ToolTipDelay = 5000;
            this.lclsSketchSiewUserControl.Value = "";
            this.lclsSketchSiewUserControl.ValueControlEnabled = true;
            this.lclsSketchSiewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lclsSketchSiewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lclsSketchSiewUserControl.ValueControlWidth = 80F;
            this.lclsSketchSiewUserControl.WTooltipText = "";
            // 
            // panellevelHeading
            // 
            this.panellevelHeading.Controls.Add(this.label1);
            this.panellevelHeading.Controls.Add(this.label16);
            this.panellevelHeading.Controls.Add(this.label17);
            resources.ApplyResources(this.panellevelHeading, "panellevelHeading");
            this.panellevelHeading.Name = "panellevelHeading";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Name = "label1";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Name = "label17";
            // 
            // panelPumpLvlSettings
            // 
            this.panelPumpLvlSettings.Controls.Add(this.lhl6SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lhl5SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lhl4SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lhl3SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lpl6SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lpl5SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lpl4SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lpl3SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lhl2SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lpl2SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lhl1SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lpl1SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lrl6SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lrl5SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lrl4SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lrl3SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lrl2SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lrl1SketchViewUserControl);
            this.panelPumpLvlSettings.Controls.Add(this.lblPumpSet1);
            this.panelPumpLvlSettings.Controls.Add(this.lblPumpSet2);
            this.panelPumpLvlSettings.Controls.Add(this.lblPumpSet3);
            this.panelPumpLvlSettings.Controls.Add(this.lblPumpSet4);
            this.panelPumpLvlSettings.Controls.Add(this.lblPumpSet5);
            this.panelPumpLvlSettings.Controls.Add(this.lblPumpSet6);
            resources.ApplyResources(this.panelPumpLvlSettings, "panelPumpLvlSettings");
            this.panelPumpLvlSettings.Name = "panelPumpLvlSettings";
            // 
            // lhl6SketchViewUserControl
            // 
            this.lhl6SketchViewUserControl.ControlVisible = true;
            this.lhl6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lhl6SketchViewUserControl.EnumItems")));
            this.lhl6SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lhl6SketchViewUserControl, "lhl6SketchViewUserControl");
            this.lhl6SketchViewUserControl.GroupName = null;
            this.lhl6SketchViewUserControl.HideModifySymbol = false;
            this.lhl6SketchViewUserControl.InfoToolTipText = "";
            this.lhl6SketchViewUserControl.IsAcceptDiscard = false;
            this.lhl6SketchViewUserControl.IsMandatoryField = false;
            this.lhl6SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lhl6SketchViewUserControl.LabelText = "LHL6";
            this.lhl6SketchViewUserControl.LabelWidth = 0F;
            this.lhl6SketchViewUserControl.LinkedParameterName = "LHL6";
            this.lhl6SketchViewUserControl.MaxValue = null;
            this.lhl6SketchViewUserControl.MinValue = null;
            this.lhl6SketchViewUserControl.Name = "lhl6SketchViewUserControl";
            this.lhl6SketchViewUserControl.RadioNOTEXT = "";
            this.lhl6SketchViewUserControl.RadioYESTEXT = "";
            this.lhl6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lhl6SketchViewUserControl.ToolTipDelay = 5000;
            this.lhl6SketchViewUserControl.Value = "";
            this.lhl6SketchViewUserControl.ValueControlEnabled = true;
            this.lhl6SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lhl6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lhl6SketchViewUserControl.ValueControlWidth = 55F;
            this.lhl6SketchViewUserControl.WTooltipText = "";
            // 
            // lhl5SketchViewUserControl
            // 
            this.lhl5SketchViewUserControl.ControlVisible = true;
            this.lhl5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lhl5SketchViewUserControl.EnumItems")));
            this.lhl5SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lhl5SketchViewUserControl, "lhl5SketchViewUserControl");
            this.lhl5SketchViewUserControl.GroupName = null;
            this.lhl5SketchViewUserControl.HideModifySymbol = false;
            this.lhl5SketchViewUserControl.InfoToolTipText = "";
            this.lhl5SketchViewUserControl.IsAcceptDiscard = false;
            this.lhl5SketchViewUserControl.IsMandatoryField = false;
            this.lhl5SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lhl5SketchViewUserControl.LabelText = "LHL5";
            this.lhl5SketchViewUserControl.LabelWidth = 0F;
            this.lhl5SketchViewUserControl.LinkedParameterName = "LHL5";
            this.lhl5SketchViewUserControl.MaxValue = null;
            this.lhl5SketchViewUserControl.MinValue = null;
            this.lhl5SketchViewUserControl.Name = "lhl5SketchViewUserControl";
            this.lhl5SketchViewUserControl.RadioNOTEXT = "";
            this.lhl5SketchViewUserControl.RadioYESTEXT = "";
            this.lhl5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lhl5SketchViewUserControl.ToolTipDelay = 5000;
            this.lhl5SketchViewUserControl.Value = "";
            this.lhl5SketchViewUserControl.ValueControlEnabled = true;
            this.lhl5SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lhl5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lhl5SketchViewUserControl.ValueControlWidth = 55F;
            this.lhl5SketchViewUserControl.WTooltipText = "";
            // 
            // lhl4SketchViewUserControl
            // 
            this.lhl4SketchViewUserControl.ControlVisible = true;
            this.lhl4SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lhl4SketchViewUserControl.EnumItems")));
            this.lhl4SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lhl4SketchViewUserControl, "lhl4SketchViewUserControl");
            this.lhl4SketchViewUserControl.GroupName = null;
            this.lhl4SketchViewUserControl.HideModifySymbol = false;
            this.lhl4SketchViewUserControl.InfoToolTipText = "";
            this.lhl4SketchViewUserControl.IsAcceptDiscard = false;
            this.lhl4SketchViewUserControl.IsMandatoryField = false;
            this.lhl4SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lhl4SketchViewUserControl.LabelText = "LHL4";
            this.lhl4SketchViewUserControl.LabelWidth = 0F;
            this.lhl4SketchViewUserControl.LinkedParameterName = "LHL4";
            this.lhl4SketchViewUserControl.MaxValue = null;
            this.lhl4SketchViewUserControl.MinValue = null;
            this.lhl4SketchViewUserControl.Name = "lhl4SketchViewUserControl";
            this.lhl4SketchViewUserControl.RadioNOTEXT = "";
            this.lhl4SketchViewUserControl.RadioYESTEXT = "";
            this.lhl4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lhl4SketchViewUserControl.ToolTipDelay = 5000;
            this.lhl4SketchViewUserControl.Value = "";
            this.lhl4SketchViewUserControl.ValueControlEnabled = true;
            this.lhl4SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lhl4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lhl4SketchViewUserControl.ValueControlWidth = 55F;
            this.lhl4SketchViewUserControl.WTooltipText = "";
            // 
            // lhl3SketchViewUserControl
            // 
            this.lhl3SketchViewUserControl.ControlVisible = true;
            this.lhl3SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lhl3SketchViewUserControl.EnumItems")));
            this.lhl3SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lhl3SketchViewUserControl, "lhl3SketchViewUserControl");
            this.lhl3SketchViewUserControl.GroupName = null;
            this.lhl3SketchViewUserControl.HideModifySymbol = false;
            this.lhl3SketchViewUserControl.InfoToolTipText = "";
            this.lhl3SketchViewUserControl.IsAcceptDiscard = false;
            this.lhl3SketchViewUserControl.IsMandatoryField = false;
            this.lhl3SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lhl3SketchViewUserControl.LabelText = "LHL3";
            this.lhl3SketchViewUserControl.LabelWidth = 0F;
            this.lhl3SketchViewUserControl.LinkedParameterName = "LHL3";
            this.lhl3SketchViewUserControl.MaxValue = null;
            this.lhl3SketchViewUserControl.MinValue = null;
            this.lhl3SketchViewUserControl.Name = "lhl3SketchViewUserControl";
            this.lhl3SketchViewUserControl.RadioNOTEXT = "";
            this.lhl3SketchViewUserControl.RadioYESTEXT = "";
            this.lhl3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lhl3SketchViewUserControl.ToolTipDelay = 5000;
            this.lhl3SketchViewUserControl.Value = "";
            this.lhl3SketchViewUserControl.ValueControlEnabled = true;
            this.lhl3SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lhl3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lhl3SketchViewUserControl.ValueControlWidth = 55F;
            this.lhl3SketchViewUserControl.WTooltipText = "";
            // 
            // lpl6SketchViewUserControl
            // 
            this.lpl6SketchViewUserControl.ControlVisible = true;
            this.lpl6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lpl6SketchViewUserControl.EnumItems")));
            this.lpl6SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lpl6SketchViewUserControl, "lpl6SketchViewUserControl");
            this.lpl6SketchViewUserControl.GroupName = null;
            this.lpl6SketchViewUserControl.HideModifySymbol = false;
            this.lpl6SketchViewUserControl.InfoToolTipText = "";
            this.lpl6SketchViewUserControl.IsAcceptDiscard = false;
            this.lpl6SketchViewUserControl.IsMandatoryField = false;
            this.lpl6SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lpl6SketchViewUserControl.LabelText = "LPL6";
            this.lpl6SketchViewUserControl.LabelWidth = 0F;
            this.lpl6SketchViewUserControl.LinkedParameterName = "LPL6";
            this.lpl6SketchViewUserControl.MaxValue = null;
            this.lpl6SketchViewUserControl.MinValue = null;
            this.lpl6SketchViewUserControl.Name = "lpl6SketchViewUserControl";
            this.lpl6SketchViewUserControl.RadioNOTEXT = "";
            this.lpl6SketchViewUserControl.RadioYESTEXT = "";
            this.lpl6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lpl6SketchViewUserControl.ToolTipDelay = 5000;
            this.lpl6SketchViewUserControl.Value = "";
            this.lpl6SketchViewUserControl.ValueControlEnabled = true;
            this.lpl6SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lpl6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lpl6SketchViewUserControl.ValueControlWidth = 55F;
            this.lpl6SketchViewUserControl.WTooltipText = "";
            // 
            // lpl5SketchViewUserControl
            // 
            this.lpl5SketchViewUserControl.ControlVisible = true;
            this.lpl5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lpl5SketchViewUserControl.EnumItems")));
            this.lpl5SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lpl5SketchViewUserControl, "lpl5SketchViewUserControl");
            this.lpl5SketchViewUserControl.GroupName = null;
            this.lpl5SketchViewUserControl.HideModifySymbol = false;
            this.lpl5SketchViewUserControl.InfoToolTipText = "";
            this.lpl5SketchViewUserControl.IsAcceptDiscard = false;
            this.lpl5SketchViewUserControl.IsMandatoryField = false;
            this.lpl5SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lpl5SketchViewUserControl.LabelText = "LPL5";
            this.lpl5SketchViewUserControl.LabelWidth = 0F;
            this.lpl5SketchViewUserControl.LinkedParameterName = "LPL5";
            this.lpl5SketchViewUserControl.MaxValue = null;
            this.lpl5SketchViewUserControl.MinValue = null;
            this.lpl5SketchViewUserControl.Name = "lpl5SketchViewUserControl";
            this.lpl5SketchViewUserControl.RadioNOTEXT = "";
            this.lpl5SketchViewUserControl.RadioYESTEXT = "";
            this.lpl5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lpl5SketchViewUserControl.ToolTipDelay = 5000;
            this.lpl5SketchViewUserControl.Value = "";
            this.lpl5SketchViewUserControl.ValueControlEnabled = true;
            this.lpl5SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lpl5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lpl5SketchViewUserControl.ValueControlWidth = 55F;
            this.lpl5SketchViewUserControl.WTooltipText = "";
            // 
            // lpl4SketchViewUserControl
            // 
            this.lpl4SketchViewUserControl.ControlVisible = true;
            this.lpl4SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lpl4SketchViewUserControl.EnumItems")));
            this.lpl4SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lpl4SketchViewUserControl, "lpl4SketchViewUserControl");
            this.lpl4SketchViewUserControl.GroupName = null;
            this.lpl4SketchViewUserControl.HideModifySymbol = false;
            this.lpl4SketchViewUserControl.InfoToolTipText = "";
            this.lpl4SketchViewUserControl.IsAcceptDiscard = false;
            this.lpl4SketchViewUserControl.IsMandatoryField = false;
            this.lpl4SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lpl4SketchViewUserControl.LabelText = "LPL4";
            this.lpl4SketchViewUserControl.LabelWidth = 0F;
            this.lpl4SketchViewUserControl.LinkedParameterName = "LPL4";
            this.lpl4SketchViewUserControl.MaxValue = null;
            this.lpl4SketchViewUserControl.MinValue = null;
            this.lpl4SketchViewUserControl.Name = "lpl4SketchViewUserControl";
            this.lpl4SketchViewUserControl.RadioNOTEXT = "";
            this.lpl4SketchViewUserControl.RadioYESTEXT = "";
            this.lpl4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lpl4SketchViewUserControl.ToolTipDelay = 5000;
            this.lpl4SketchViewUserControl.Value = "";
            this.lpl4SketchViewUserControl.ValueControlEnabled = true;
            this.lpl4SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lpl4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lpl4SketchViewUserControl.ValueControlWidth = 55F;
            this.lpl4SketchViewUserControl.WTooltipText = "";
            // 
            // lpl3SketchViewUserControl
            // 
            this.lpl3SketchViewUserControl.ControlVisible = true;
            this.lpl3SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lpl3SketchViewUserControl.EnumItems")));
            this.lpl3SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lpl3SketchViewUserControl, "lpl3SketchViewUserControl");
            this.lpl3SketchViewUserControl.GroupName = null;
            this.lpl3SketchViewUserControl.HideModifySymbol = false;
            this.lpl3SketchViewUserControl.InfoToolTipText = "";
            this.lpl3SketchViewUserControl.IsAcceptDiscard = false;
            this.lpl3SketchViewUserControl.IsMandatoryField = false;
            this.lpl3SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lpl3SketchViewUserControl.LabelText = "LPL3";
            this.lpl3SketchViewUserControl.LabelWidth = 0F;
            this.lpl3SketchViewUserControl.LinkedParameterName = "LPL3";
            this.lpl3SketchViewUserControl.MaxValue = null;
            this.lpl3SketchViewUserControl.MinValue = null;
            this.lpl3SketchViewUserControl.Name = "lpl3SketchViewUserControl";
            this.lpl3SketchViewUserControl.RadioNOTEXT = "";
            this.lpl3SketchViewUserControl.RadioYESTEXT = "";
            this.lpl3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lpl3SketchViewUserControl.ToolTipDelay = 5000;
            this.lpl3SketchViewUserControl.Value = "";
            this.lpl3SketchViewUserControl.ValueControlEnabled = true;
            this.lpl3SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lpl3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lpl3SketchViewUserControl.ValueControlWidth = 55F;
            this.lpl3SketchViewUserControl.WTooltipText = "";
            // 
            // lhl2SketchViewUserControl
            // 
            this.lhl2SketchViewUserControl.ControlVisible = true;
            this.lhl2SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lhl2SketchViewUserControl.EnumItems")));
            this.lhl2SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lhl2SketchViewUserControl, "lhl2SketchViewUserControl");
            this.lhl2SketchViewUserControl.GroupName = null;
            this.lhl2SketchViewUserControl.HideModifySymbol = false;
            this.lhl2SketchViewUserControl.InfoToolTipText = "";
            this.lhl2SketchViewUserControl.IsAcceptDiscard = false;
            this.lhl2SketchViewUserControl.IsMandatoryField = false;
            this.lhl2SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lhl2SketchViewUserControl.LabelText = "LHL2";
            this.lhl2SketchViewUserControl.LabelWidth = 0F;
            this.lhl2SketchViewUserControl.LinkedParameterName = "LHL2";
            this.lhl2SketchViewUserControl.MaxValue = null;
            this.lhl2SketchViewUserControl.MinValue = null;
            this.lhl2SketchViewUserControl.Name = "lhl2SketchViewUserControl";
            this.lhl2SketchViewUserControl.RadioNOTEXT = "";
            this.lhl2SketchViewUserControl.RadioYESTEXT = "";
            this.lhl2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lhl2SketchViewUserControl.ToolTipDelay = 5000;
            this.lhl2SketchViewUserControl.Value = "";
            this.lhl2SketchViewUserControl.ValueControlEnabled = true;
            this.lhl2SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lhl2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lhl2SketchViewUserControl.ValueControlWidth = 55F;
            this.lhl2SketchViewUserControl.WTooltipText = "";
            // 
            // lpl2SketchViewUserControl
            // 
            this.lpl2SketchViewUserControl.ControlVisible = true;
            this.lpl2SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lpl2SketchViewUserControl.EnumItems")));
            this.lpl2SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lpl2SketchViewUserControl, "lpl2SketchViewUserControl");
            this.lpl2SketchViewUserControl.GroupName = null;
            this.lpl2SketchViewUserControl.HideModifySymbol = false;
            this.lpl2SketchViewUserControl.InfoToolTipText = "";
            this.lpl2SketchViewUserControl.IsAcceptDiscard = false;
            this.lpl2SketchViewUserControl.IsMandatoryField = false;
            this.lpl2SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lpl2SketchViewUserControl.LabelText = "LPL2";
            this.lpl2SketchViewUserControl.LabelWidth = 0F;
            this.lpl2SketchViewUserControl.LinkedParameterName = "LPL2";
            this.lpl2SketchViewUserControl.MaxValue = null;
            this.lpl2SketchViewUserControl.MinValue = null;
            this.lpl2SketchViewUserControl.Name = "lpl2SketchViewUserControl";
            this.lpl2SketchViewUserControl.RadioNOTEXT = "";
            this.lpl2SketchViewUserControl.RadioYESTEXT = "";
            this.lpl2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lpl2SketchViewUserControl.ToolTipDelay = 5000;
            this.lpl2SketchViewUserControl.Value = "";
            this.lpl2SketchViewUserControl.ValueControlEnabled = true;
            this.lpl2SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lpl2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lpl2SketchViewUserControl.ValueControlWidth = 55F;
            this.lpl2SketchViewUserControl.WTooltipText = "";
            // 
            // lhl1SketchViewUserControl
            // 
            this.lhl1SketchViewUserControl.ControlVisible = true;
            this.lhl1SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lhl1SketchViewUserControl.EnumItems")));
            this.lhl1SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lhl1SketchViewUserControl, "lhl1SketchViewUserControl");
            this.lhl1SketchViewUserControl.GroupName = null;
            this.lhl1SketchViewUserControl.HideModifySymbol = false;
            this.lhl1SketchViewUserControl.InfoToolTipText = "";
            this.lhl1SketchViewUserControl.IsAcceptDiscard = false;
            this.lhl1SketchViewUserControl.IsMandatoryField = false;
            this.lhl1SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lhl1SketchViewUserControl.LabelText = "LHL1";
            this.lhl1SketchViewUserControl.LabelWidth = 0F;
            this.lhl1SketchViewUserControl.LinkedParameterName = "LHL1";
            this.lhl1SketchViewUserControl.MaxValue = null;
            this.lhl1SketchViewUserControl.MinValue = null;
            this.lhl1SketchViewUserControl.Name = "lhl1SketchViewUserControl";
            this.lhl1SketchViewUserControl.RadioNOTEXT = "";
            this.lhl1SketchViewUserControl.RadioYESTEXT = "";
            this.lhl1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lhl1SketchViewUserControl.ToolTipDelay = 5000;
            this.lhl1SketchViewUserControl.Value = "";
            this.lhl1SketchViewUserControl.ValueControlEnabled = true;
            this.lhl1SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lhl1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lhl1SketchViewUserControl.ValueControlWidth = 55F;
            this.lhl1SketchViewUserControl.WTooltipText = "";
            // 
            // lpl1SketchViewUserControl
            // 
            this.lpl1SketchViewUserControl.ControlVisible = true;
            this.lpl1SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lpl1SketchViewUserControl.EnumItems")));
            this.lpl1SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lpl1SketchViewUserControl, "lpl1SketchViewUserControl");
            this.lpl1SketchViewUserControl.GroupName = null;
            this.lpl1SketchViewUserControl.HideModifySymbol = false;
            this.lpl1SketchViewUserControl.InfoToolTipText = "";
            this.lpl1SketchViewUserControl.IsAcceptDiscard = false;
            this.lpl1SketchViewUserControl.IsMandatoryField = false;
            this.lpl1SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lpl1SketchViewUserControl.LabelText = "LPL1";
            this.lpl1SketchViewUserControl.LabelWidth = 0F;
            this.lpl1SketchViewUserControl.LinkedParameterName = "LPL1";
            this.lpl1SketchViewUserControl.MaxValue = null;
            this.lpl1SketchViewUserControl.MinValue = null;
            this.lpl1SketchViewUserControl.Name = "lpl1SketchViewUserControl";
            this.lpl1SketchViewUserControl.RadioNOTEXT = "";
            this.lpl1SketchViewUserControl.RadioYESTEXT = "";
            this.lpl1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lpl1SketchViewUserControl.ToolTipDelay = 5000;
            this.lpl1SketchViewUserControl.Value = "";
            this.lpl1SketchViewUserControl.ValueControlEnabled = true;
            this.lpl1SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lpl1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lpl1SketchViewUserControl.ValueControlWidth = 55F;
            this.lpl1SketchViewUserControl.WTooltipText = "";
            // 
            // lrl6SketchViewUserControl
            // 
            this.lrl6SketchViewUserControl.ControlVisible = true;
            this.lrl6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lrl6SketchViewUserControl.EnumItems")));
            this.lrl6SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lrl6SketchViewUserControl, "lrl6SketchViewUserControl");
            this.lrl6SketchViewUserControl.GroupName = null;
            this.lrl6SketchViewUserControl.HideModifySymbol = false;
            this.lrl6SketchViewUserControl.InfoToolTipText = "";
            this.lrl6SketchViewUserControl.IsAcceptDiscard = false;
            this.lrl6SketchViewUserControl.IsMandatoryField = false;
            this.lrl6SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lrl6SketchViewUserControl.LabelText = "LRL6";
            this.lrl6SketchViewUserControl.LabelWidth = 0F;
            this.lrl6SketchViewUserControl.LinkedParameterName = "LRL6";
            this.lrl6SketchViewUserControl.MaxValue = null;
            this.lrl6SketchViewUserControl.MinValue = null;
            this.lrl6SketchViewUserControl.Name = "lrl6SketchViewUserControl";
            this.lrl6SketchViewUserControl.RadioNOTEXT = "";
            this.lrl6SketchViewUserControl.RadioYESTEXT = "";
            this.lrl6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lrl6SketchViewUserControl.ToolTipDelay = 5000;
            this.lrl6SketchViewUserControl.Value = "";
            this.lrl6SketchViewUserControl.ValueControlEnabled = true;
            this.lrl6SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lrl6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lrl6SketchViewUserControl.ValueControlWidth = 55F;
            this.lrl6SketchViewUserControl.WTooltipText = "";
            // 
            // lrl5SketchViewUserControl
            // 
            this.lrl5SketchViewUserControl.ControlVisible = true;
            this.lrl5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lrl5SketchViewUserControl.EnumItems")));
            this.lrl5SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lrl5SketchViewUserControl, "lrl5SketchViewUserControl");
            this.lrl5SketchViewUserControl.GroupName = null;
            this.lrl5SketchViewUserControl.HideModifySymbol = false;
            this.lrl5SketchViewUserControl.InfoToolTipText = "";
            this.lrl5SketchViewUserControl.IsAcceptDiscard = false;
            this.lrl5SketchViewUserControl.IsMandatoryField = false;
            this.lrl5SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lrl5SketchViewUserControl.LabelText = "LRL5";
            this.lrl5SketchViewUserControl.LabelWidth = 0F;
            this.lrl5SketchViewUserControl.LinkedParameterName = "LRL5";
            this.lrl5SketchViewUserControl.MaxValue = null;
            this.lrl5SketchViewUserControl.MinValue = null;
            this.lrl5SketchViewUserControl.Name = "lrl5SketchViewUserControl";
            this.lrl5SketchViewUserControl.RadioNOTEXT = "";
            this.lrl5SketchViewUserControl.RadioYESTEXT = "";
            this.lrl5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lrl5SketchViewUserControl.ToolTipDelay = 5000;
            this.lrl5SketchViewUserControl.Value = "";
            this.lrl5SketchViewUserControl.ValueControlEnabled = true;
            this.lrl5SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lrl5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lrl5SketchViewUserControl.ValueControlWidth = 55F;
            this.lrl5SketchViewUserControl.WTooltipText = "";
            // 
            // lrl4SketchViewUserControl
            // 
            this.lrl4SketchViewUserControl.ControlVisible = true;
            this.lrl4SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lrl4SketchViewUserControl.EnumItems")));
            this.lrl4SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lrl4SketchViewUserControl, "lrl4SketchViewUserControl");
            this.lrl4SketchViewUserControl.GroupName = null;
            this.lrl4SketchViewUserControl.HideModifySymbol = false;
            this.lrl4SketchViewUserControl.InfoToolTipText = "";
            this.lrl4SketchViewUserControl.IsAcceptDiscard = false;
            this.lrl4SketchViewUserControl.IsMandatoryField = false;
            this.lrl4SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lrl4SketchViewUserControl.LabelText = "LRL4";
            this.lrl4SketchViewUserControl.LabelWidth = 0F;
            this.lrl4SketchViewUserControl.LinkedParameterName = "LRL4";
            this.lrl4SketchViewUserControl.MaxValue = null;
            this.lrl4SketchViewUserControl.MinValue = null;
            this.lrl4SketchViewUserControl.Name = "lrl4SketchViewUserControl";
            this.lrl4SketchViewUserControl.RadioNOTEXT = "";
            this.lrl4SketchViewUserControl.RadioYESTEXT = "";
            this.lrl4SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lrl4SketchViewUserControl.ToolTipDelay = 5000;
            this.lrl4SketchViewUserControl.Value = "";
            this.lrl4SketchViewUserControl.ValueControlEnabled = true;
            this.lrl4SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lrl4SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lrl4SketchViewUserControl.ValueControlWidth = 55F;
            this.lrl4SketchViewUserControl.WTooltipText = "";
            // 
            // lrl3SketchViewUserControl
            // 
            this.lrl3SketchViewUserControl.ControlVisible = true;
            this.lrl3SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lrl3SketchViewUserControl.EnumItems")));
            this.lrl3SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lrl3SketchViewUserControl, "lrl3SketchViewUserControl");
            this.lrl3SketchViewUserControl.GroupName = null;
            this.lrl3SketchViewUserControl.HideModifySymbol = false;
            this.lrl3SketchViewUserControl.InfoToolTipText = "";
            this.lrl3SketchViewUserControl.IsAcceptDiscard = false;
            this.lrl3SketchViewUserControl.IsMandatoryField = false;
            this.lrl3SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lrl3SketchViewUserControl.LabelText = "LRL3";
            this.lrl3SketchViewUserControl.LabelWidth = 0F;
            this.lrl3SketchViewUserControl.LinkedParameterName = "LRL3";
            this.lrl3SketchViewUserControl.MaxValue = null;
            this.lrl3SketchViewUserControl.MinValue = null;
            this.lrl3SketchViewUserControl.Name = "lrl3SketchViewUserControl";
            this.lrl3SketchViewUserControl.RadioNOTEXT = "";
            this.lrl3SketchViewUserControl.RadioYESTEXT = "";
            this.lrl3SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lrl3SketchViewUserControl.ToolTipDelay = 5000;
            this.lrl3SketchViewUserControl.Value = "";
            this.lrl3SketchViewUserControl.ValueControlEnabled = true;
            this.lrl3SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lrl3SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lrl3SketchViewUserControl.ValueControlWidth = 55F;
            this.lrl3SketchViewUserControl.WTooltipText = "";
            // 
            // lrl2SketchViewUserControl
            // 
            this.lrl2SketchViewUserControl.ControlVisible = true;
            this.lrl2SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lrl2SketchViewUserControl.EnumItems")));
            this.lrl2SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lrl2SketchViewUserControl, "lrl2SketchViewUserControl");
            this.lrl2SketchViewUserControl.GroupName = null;
            this.lrl2SketchViewUserControl.HideModifySymbol = false;
            this.lrl2SketchViewUserControl.InfoToolTipText = "";
            this.lrl2SketchViewUserControl.IsAcceptDiscard = false;
            this.lrl2SketchViewUserControl.IsMandatoryField = false;
            this.lrl2SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lrl2SketchViewUserControl.LabelText = "LRL2";
            this.lrl2SketchViewUserControl.LabelWidth = 0F;
            this.lrl2SketchViewUserControl.LinkedParameterName = "LRL2";
            this.lrl2SketchViewUserControl.MaxValue = null;
            this.lrl2SketchViewUserControl.MinValue = null;
            this.lrl2SketchViewUserControl.Name = "lrl2SketchViewUserControl";
            this.lrl2SketchViewUserControl.RadioNOTEXT = "";
            this.lrl2SketchViewUserControl.RadioYESTEXT = "";
            this.lrl2SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lrl2SketchViewUserControl.ToolTipDelay = 5000;
            this.lrl2SketchViewUserControl.Value = "";
            this.lrl2SketchViewUserControl.ValueControlEnabled = true;
            this.lrl2SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lrl2SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lrl2SketchViewUserControl.ValueControlWidth = 55F;
            this.lrl2SketchViewUserControl.WTooltipText = "";
            // 
            // lrl1SketchViewUserControl
            // 
            this.lrl1SketchViewUserControl.ControlVisible = true;
            this.lrl1SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lrl1SketchViewUserControl.EnumItems")));
            this.lrl1SketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lrl1SketchViewUserControl, "lrl1SketchViewUserControl");
            this.lrl1SketchViewUserControl.GroupName = null;
            this.lrl1SketchViewUserControl.HideModifySymbol = false;
            this.lrl1SketchViewUserControl.InfoToolTipText = "";
            this.lrl1SketchViewUserControl.IsAcceptDiscard = false;
            this.lrl1SketchViewUserControl.IsMandatoryField = false;
            this.lrl1SketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lrl1SketchViewUserControl.LabelText = "LRL1";
            this.lrl1SketchViewUserControl.LabelWidth = 0F;
            this.lrl1SketchViewUserControl.LinkedParameterName = "LRL1";
            this.lrl1SketchViewUserControl.MaxValue = null;
            this.lrl1SketchViewUserControl.MinValue = null;
            this.lrl1SketchViewUserControl.Name = "lrl1SketchViewUserControl";
            this.lrl1SketchViewUserControl.RadioNOTEXT = "";
            this.lrl1SketchViewUserControl.RadioYESTEXT = "";
            this.lrl1SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lrl1SketchViewUserControl.ToolTipDelay = 5000;
            this.lrl1SketchViewUserControl.Value = "";
            this.lrl1SketchViewUserControl.ValueControlEnabled = true;
            this.lrl1SketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lrl1SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.lrl1SketchViewUserControl.ValueControlWidth = 55F;
            this.lrl1SketchViewUserControl.WTooltipText = "";
            // 
            // lblPumpSet1
            // 
            resources.ApplyResources(this.lblPumpSet1, "lblPumpSet1");
            this.lblPumpSet1.Name = "lblPumpSet1";
            // 
            // lblPumpSet2
            // 
            resources.ApplyResources(this.lblPumpSet2, "lblPumpSet2");
            this.lblPumpSet2.Name = "lblPumpSet2";
            // 
            // lblPumpSet3
            // 
            resources.ApplyResources(this.lblPumpSet3, "lblPumpSet3");
            this.lblPumpSet3.Name = "lblPumpSet3";
            // 
            // lblPumpSet4
            // 
            resources.ApplyResources(this.lblPumpSet4, "lblPumpSet4");
            this.lblPumpSet4.Name = "lblPumpSet4";
            // 
            // lblPumpSet5
            // 
            resources.ApplyResources(this.lblPumpSet5, "lblPumpSet5");
            this.lblPumpSet5.Name = "lblPumpSet5";
            // 
            // lblPumpSet6
            // 
            resources.ApplyResources(this.lblPumpSet6, "lblPumpSet6");
            this.lblPumpSet6.Name = "lblPumpSet6";
            // 
            // groupBoxLevelControlMode
            // 
            this.groupBoxLevelControlMode.Controls.Add(this.lcmModifiedFS);
            this.groupBoxLevelControlMode.Controls.Add(this.lcmPicPencil);
            this.groupBoxLevelControlMode.Controls.Add(this.apptSketchViewUserControl);
            this.groupBoxLevelControlMode.Controls.Add(this.pnlLevelControlMode);
            this.groupBoxLevelControlMode.Controls.Add(this.rdoMode_Empty);
            this.groupBoxLevelControlMode.Controls.Add(this.rdoMode_Fill);
            this.groupBoxLevelControlMode.Controls.Add(this.rdoMode_No);
            this.groupBoxLevelControlMode.Controls.Add(this.lcmSketchViewUserControl);
            resources.ApplyResources(this.groupBoxLevelControlMode, "groupBoxLevelControlMode");
            this.groupBoxLevelControlMode.ForeColor = System.Drawing.Color.Black;
            this.groupBoxLevelControlMode.Name = "groupBoxLevelControlMode";
            this.groupBoxLevelControlMode.TabStop = false;
            // 
            // apptSketchViewUserControl
            // 
            this.apptSketchViewUserControl.ControlVisible = true;
            this.apptSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("apptSketchViewUserControl.EnumItems")));
            this.apptSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.apptSketchViewUserControl, "apptSketchViewUserControl");
            this.apptSketchViewUserControl.GroupName = null;
            this.apptSketchViewUserControl.HideModifySymbol = false;
            this.apptSketchViewUserControl.InfoToolTipText = "";
            this.apptSketchViewUserControl.IsAcceptDiscard = false;
            this.apptSketchViewUserControl.IsMandatoryField = false;
            this.apptSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.apptSketchViewUserControl.LabelText = "APPT";
            this.apptSketchViewUserControl.LabelWidth = 214F;
            this.apptSketchViewUserControl.LinkedParameterName = "APPT";
            this.apptSketchViewUserControl.MaxValue = "";
            this.apptSketchViewUserControl.MinValue = "";
            this.apptSketchViewUserControl.Name = "apptSketchViewUserControl";
            this.apptSketchViewUserControl.RadioNOTEXT = "";
            this.apptSketchViewUserControl.RadioYESTEXT = "";
            this.apptSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.apptSketchViewUserControl.ToolTipDelay = 5000;
            this.apptSketchViewUserControl.Value = "";
            this.apptSketchViewUserControl.ValueControlEnabled = true;
            this.apptSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.apptSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.apptSketchViewUserControl.ValueControlWidth = 100F;
            this.apptSketchViewUserControl.WTooltipText = "";
            // 
            // pnlLevelControlMode
            // 
            resources.ApplyResources(this.pnlLevelControlMode, "pnlLevelControlMode");
            this.pnlLevelControlMode.Name = "pnlLevelControlMode";
            // 
            // rdoMode_Empty
            // 
            resources.ApplyResources(this.rdoMode_Empty, "rdoMode_Empty");
            this.rdoMode_Empty.Name = "rdoMode_Empty";
            this.rdoMode_Empty.Tag = "EMPTY";
            this.rdoMode_Empty.UseVisualStyleBackColor = true;
            this.rdoMode_Empty.CheckedChanged += new System.EventHandler(this.rdoEmptyMode_CheckedChanged);
            // 
            // rdoMode_Fill
            // 
            resources.ApplyResources(this.rdoMode_Fill, "rdoMode_Fill");
            this.rdoMode_Fill.Name = "rdoMode_Fill";
            this.rdoMode_Fill.Tag = "FILL";
            this.rdoMode_Fill.UseVisualStyleBackColor = true;
            this.rdoMode_Fill.CheckedChanged += new System.EventHandler(this.rdoFillMode_CheckedChanged);
            // 
            // rdoMode_No
            // 
            resources.ApplyResources(this.rdoMode_No, "rdoMode_No");
            this.rdoMode_No.Checked = true;
            this.rdoMode_No.Name = "rdoMode_No";
            this.rdoMode_No.TabStop = true;
            this.rdoMode_No.Tag = "NO";
            this.rdoMode_No.UseVisualStyleBackColor = true;
            this.rdoMode_No.CheckedChanged += new System.EventHandler(this.rdoNoMode_CheckedChanged);
            // 
            // lcmSketchViewUserControl
            // 
            this.lcmSketchViewUserControl.ControlVisible = true;
            this.lcmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcmSketchViewUserControl.EnumItems")));
            this.lcmSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.lcmSketchViewUserControl, "lcmSketchViewUserControl");
            this.lcmSketchViewUserControl.GroupName = null;
            this.lcmSketchViewUserControl.HideModifySymbol = false;
            this.lcmSketchViewUserControl.InfoToolTipText = "";
            this.lcmSketchViewUserControl.IsAcceptDiscard = false;
            this.lcmSketchViewUserControl.IsMandatoryField = false;
            this.lcmSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.lcmSketchViewUserControl.LabelText = "LCM";
            this.lcmSketchViewUserControl.LabelWidth = 214F;
            this.lcmSketchViewUserControl.LinkedParameterName = "LCM";
            this.lcmSketchViewUserControl.MaxValue = "";
            this.lcmSketchViewUserControl.MinValue = "";
            this.lcmSketchViewUserControl.Name = "lcmSketchViewUserControl";
            this.lcmSketchViewUserControl.RadioNOTEXT = "";
            this.lcmSketchViewUserControl.RadioYESTEXT = "";
            this.lcmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ValueControlWithOutModifyAll;
            this.lcmSketchViewUserControl.ToolTipDelay = 5000;
            this.lcmSketchViewUserControl.Value = "";
            this.lcmSketchViewUserControl.ValueControlEnabled = true;
            this.lcmSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.lcmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimeHHMMSS;
            this.lcmSketchViewUserControl.ValueControlWidth = 100F;
            this.lcmSketchViewUserControl.WTooltipText = "";
            // 
            // LevelControlHMIPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.tabControl1);
            this.Name = "LevelControlHMIPanel";
            // 
            // PSBackColor
            // 
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            // 
            // PSVisible
            // 
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            // 
            // PSWidgetIdentifer
            // 
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.Load += new System.EventHandler(this.LevelControlHMIPanel_Load);
            ((System.ComponentModel.ISupportInitialize)(this.lcmPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcmModifiedFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcntModifiedFS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcntPicPencil)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.flowLayoutPanelsettingsBase.ResumeLayout(false);
            this.panelLabels.ResumeLayout(false);
            this.panelLabels.PerformLayout();
            this.flowpnlPumps.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.flowLayoutPanelParent.ResumeLayout(false);
            this.groupBoxSensor.ResumeLayout(false);
            this.pnlSensorTypeSelect.ResumeLayout(false);
            this.pnlSensorTypeSelect.PerformLayout();
            this.groupBoxSwitch.ResumeLayout(false);
            this.flowLayoutPanelSwitch.ResumeLayout(false);
            this.groupBoxControl.ResumeLayout(false);
            this.flowLayoutPanelControl.ResumeLayout(false);
            this.flowLayoutPanelControl.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBoxError.ResumeLayout(false);
            this.groupBoxError.PerformLayout();
            this.groupBoxPumpLevel.ResumeLayout(false);
            this.groupBoxPumpLevel.PerformLayout();
            this.flowLayoutPanelPumpLevel.ResumeLayout(false);
            this.panellevelHeading.ResumeLayout(false);
            this.panellevelHeading.PerformLayout();
            this.panelPumpLvlSettings.ResumeLayout(false);
            this.groupBoxLevelControlMode.ResumeLayout(false);
            this.groupBoxLevelControlMode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

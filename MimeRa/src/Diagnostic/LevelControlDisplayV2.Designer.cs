namespace MimeRa.Diagnostic
{
    partial class LevelControlDisplayV2
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelControlDisplayV2));
            this.groupBoxMultiPump = new System.Windows.Forms.GroupBox();
            this.ALR5 = new CommonDtmControls.DtmTextControl();
            this.MPLAA = new CommonDtmControls.DtmTextControl();
            this.MPCA = new CommonDtmControls.DtmTextControl();
            this.labelMPSN = new System.Windows.Forms.Label();
            this.MPSN = new CommonDtmControls.DtmTextControl();
            this.labelMPAN = new System.Windows.Forms.Label();
            this.MPAN = new CommonDtmControls.DtmTextControl();
            this.labelMPS = new System.Windows.Forms.Label();
            this.MPS = new CommonDtmControls.DtmTextControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.lblLegend7 = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lblLegend6 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblLegend1 = new System.Windows.Forms.Label();
            this.pBLegend1 = new System.Windows.Forms.PictureBox();
            this.lblLegend5 = new System.Windows.Forms.Label();
            this.pBLegend5 = new System.Windows.Forms.PictureBox();
            this.lblLegend4 = new System.Windows.Forms.Label();
            this.pBLegend4 = new System.Windows.Forms.PictureBox();
            this.lblLegend3 = new System.Windows.Forms.Label();
            this.pBLegend3 = new System.Windows.Forms.PictureBox();
            this.lblLegend2 = new System.Windows.Forms.Label();
            this.pBLegend2 = new System.Windows.Forms.PictureBox();
            this.PanelExpandColapse = new System.Windows.Forms.PictureBox();
            this.pnlMplaaAlarm = new System.Windows.Forms.Panel();
            this.LblMplaAlarm = new System.Windows.Forms.Label();
            this.pnlMpcaAlarm = new System.Windows.Forms.Panel();
            this.LblMpcaAlarm = new System.Windows.Forms.Label();
            this.groupBoxMonitoring = new System.Windows.Forms.GroupBox();
            this.panelMainPump = new System.Windows.Forms.Panel();
            this.flowLayoutPanelDrivePump = new System.Windows.Forms.FlowLayoutPanel();
            this.drive_Pump_Header1 = new MimeRa.Diagnostic.LevelControlUC.Drive_Pump_Header();
            this.panel1 = new System.Windows.Forms.Panel();
            this.SPDM = new CommonDtmControls.DtmTextControl();
            this.FS2V = new CommonDtmControls.DtmTextControl();
            this.MPDT = new CommonDtmControls.DtmTextControl();
            this.MPDT_6 = new CommonDtmControls.DtmTextControl();
            this.MPDT_5 = new CommonDtmControls.DtmTextControl();
            this.MPDT_4 = new CommonDtmControls.DtmTextControl();
            this.MPDT_3 = new CommonDtmControls.DtmTextControl();
            this.MPDT_2 = new CommonDtmControls.DtmTextControl();
            this.FRH = new CommonDtmControls.DtmTextControl();
            this.MPDT_1 = new CommonDtmControls.DtmTextControl();
            this.FS2V_4 = new CommonDtmControls.DtmTextControl();
            this.HMIS = new CommonDtmControls.DtmTextControl();
            this.grpBoxOverview = new System.Windows.Forms.GroupBox();
            this.dtmTextControl1 = new CommonDtmControls.DtmTextControl();
            this.label3 = new System.Windows.Forms.Label();
            this.LCTL = new CommonDtmControls.DtmTextControl();
            this.LCWS = new CommonDtmControls.DtmTextControl();
            this.LCM = new CommonDtmControls.DtmTextControl();
            this.LCNT = new CommonDtmControls.DtmTextControl();
            this.LCS = new CommonDtmControls.DtmTextControl();
            this.labelLcs = new System.Windows.Forms.Label();
            this.pnlDisplaySensor = new System.Windows.Forms.Panel();
            this.FRH_1 = new CommonDtmControls.DtmTextControl();
            this.HMIS_1 = new CommonDtmControls.DtmTextControl();
            this.P3NS = new CommonDtmControls.DtmTextControl();
            this.P2NS = new CommonDtmControls.DtmTextControl();
            this.RFR = new CommonDtmControls.DtmTextControl();
            this.P1NS = new CommonDtmControls.DtmTextControl();
            this.P3OT = new CommonDtmControls.DtmTextControl();
            this.RFR_1 = new CommonDtmControls.DtmTextControl();
            this.P2OT = new CommonDtmControls.DtmTextControl();
            this.P4NS = new CommonDtmControls.DtmTextControl();
            this.P1OT = new CommonDtmControls.DtmTextControl();
            this.SPDM_1 = new CommonDtmControls.DtmTextControl();
            this.P1T = new CommonDtmControls.DtmTextControl();
            this.FS2V_1 = new CommonDtmControls.DtmTextControl();
            this.P5NS = new CommonDtmControls.DtmTextControl();
            this.P2T = new CommonDtmControls.DtmTextControl();
            this.P6OT = new CommonDtmControls.DtmTextControl();
            this.P5OT = new CommonDtmControls.DtmTextControl();
            this.FRH_2 = new CommonDtmControls.DtmTextControl();
            this.P4OT = new CommonDtmControls.DtmTextControl();
            this.P3T = new CommonDtmControls.DtmTextControl();
            this.P6NS = new CommonDtmControls.DtmTextControl();
            this.HMIS_2 = new CommonDtmControls.DtmTextControl();
            this.P4T = new CommonDtmControls.DtmTextControl();
            this.RFR_2 = new CommonDtmControls.DtmTextControl();
            this.P5T = new CommonDtmControls.DtmTextControl();
            this.SPDM_2 = new CommonDtmControls.DtmTextControl();
            this.FS2V_2 = new CommonDtmControls.DtmTextControl();
            this.P6T = new CommonDtmControls.DtmTextControl();
            this.FRH_3 = new CommonDtmControls.DtmTextControl();
            this.P1S = new CommonDtmControls.DtmTextControl();
            this.HMIS_3 = new CommonDtmControls.DtmTextControl();
            this.P2S = new CommonDtmControls.DtmTextControl();
            this.RFR_3 = new CommonDtmControls.DtmTextControl();
            this.P3S = new CommonDtmControls.DtmTextControl();
            this.SPDM_3 = new CommonDtmControls.DtmTextControl();
            this.P4S = new CommonDtmControls.DtmTextControl();
            this.FS2V_3 = new CommonDtmControls.DtmTextControl();
            this.P5S = new CommonDtmControls.DtmTextControl();
            this.FRH_4 = new CommonDtmControls.DtmTextControl();
            this.P6S = new CommonDtmControls.DtmTextControl();
            this.HMIS_4 = new CommonDtmControls.DtmTextControl();
            this.PLID = new CommonDtmControls.DtmTextControl();
            this.RFR_4 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDeviceRole = new CommonDtmControls.DtmTextControl();
            this.SPDM_4 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDeviceId = new CommonDtmControls.DtmTextControl();
            this.FRH_5 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DBitFieldsValidity = new CommonDtmControls.DtmTextControl();
            this.HMIS_5 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DMasterId = new CommonDtmControls.DtmTextControl();
            this.RFR_5 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DState = new CommonDtmControls.DtmTextControl();
            this.SPDM_5 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDevState = new CommonDtmControls.DtmTextControl();
            this.FS2V_5 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DRegisteredDev = new CommonDtmControls.DtmTextControl();
            this.FRH_6 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDevStateSupported = new CommonDtmControls.DtmTextControl();
            this.HMIS_6 = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DAvailableDev = new CommonDtmControls.DtmTextControl();
            this.RFR_6 = new CommonDtmControls.DtmTextControl();
            this.FS2V_6 = new CommonDtmControls.DtmTextControl();
            this.SPDM_6 = new CommonDtmControls.DtmTextControl();
            this.groupBoxMultiPump.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).BeginInit();
            this.groupBoxMonitoring.SuspendLayout();
            this.panelMainPump.SuspendLayout();
            this.panel1.SuspendLayout();
            this.grpBoxOverview.SuspendLayout();
            this.SuspendLayout();
            // groupBoxMultiPump
            this.groupBoxMultiPump.Controls.Add(this.ALR5);
            this.groupBoxMultiPump.Controls.Add(this.MPLAA);
            this.groupBoxMultiPump.Controls.Add(this.MPCA);
            this.groupBoxMultiPump.Controls.Add(this.labelMPSN);
            this.groupBoxMultiPump.Controls.Add(this.MPSN);
            this.groupBoxMultiPump.Controls.Add(this.labelMPAN);
            this.groupBoxMultiPump.Controls.Add(this.MPAN);
            this.groupBoxMultiPump.Controls.Add(this.labelMPS);
            this.groupBoxMultiPump.Controls.Add(this.MPS);
            this.groupBoxMultiPump.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxMultiPump.Controls.Add(this.pnlMplaaAlarm);
            this.groupBoxMultiPump.Controls.Add(this.LblMplaAlarm);
            this.groupBoxMultiPump.Controls.Add(this.pnlMpcaAlarm);
            this.groupBoxMultiPump.Controls.Add(this.LblMpcaAlarm);
            resources.ApplyResources(this.groupBoxMultiPump, "groupBoxMultiPump");
            this.groupBoxMultiPump.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.groupBoxMultiPump.Name = "groupBoxMultiPump";
            this.groupBoxMultiPump.TabStop = false;
            // ALR5
            this.ALR5.AttributeName = null;
            this.ALR5.ConfigurationName = "RAM";
            this.ALR5.FullPath = null;
            resources.ApplyResources(this.ALR5, "ALR5");
            this.ALR5.Name = "ALR5";
            this.ALR5.ParameterName = "ALR5";
            this.ALR5.ReadOnly = true;
            // MPLAA
            this.MPLAA.AttributeName = null;
            this.MPLAA.ConfigurationName = "Alarms";
            this.MPLAA.FullPath = null;
            resources.ApplyResources(this.MPLAA, "MPLAA");
            this.MPLAA.Name = "MPLAA";
            this.MPLAA.ParameterName = "MPLAA";
            this.MPLAA.ReadOnly = true;
            // MPCA
            this.MPCA.AttributeName = null;
            this.MPCA.ConfigurationName = "Alarms";
            this.MPCA.FullPath = null;
            resources.ApplyResources(this.MPCA, "MPCA");
            this.MPCA.Name = "MPCA";
            this.MPCA.ParameterName = "MPCA";
            this.MPCA.ReadOnly = true;
            // labelMPSN
            resources.ApplyResources(this.labelMPSN, "labelMPSN");
            this.labelMPSN.BackColor = System.Drawing.Color.Transparent;
            this.labelMPSN.ForeColor = System.Drawing.Color.Black;
            this.labelMPSN.Name = "labelMPSN";
            // MPSN
            this.MPSN.AttributeName = null;
            this.MPSN.ConfigurationName = "RAM";
            this.MPSN.FullPath = null;
            resources.ApplyResources(this.MPSN, "MPSN");
            this.MPSN.Name = "MPSN";
            this.MPSN.ParameterName = "MPSN";
            this.MPSN.ReadOnly = true;
            // labelMPAN
            resources.ApplyResources(this.labelMPAN, "labelMPAN");
            this.labelMPAN.BackColor = System.Drawing.Color.Transparent;
            this.labelMPAN.ForeColor = System.Drawing.Color.Black;
            this.labelMPAN.Name = "labelMPAN";
            // MPAN
            this.MPAN.AttributeName = null;
            this.MPAN.ConfigurationName = "RAM";
            this.MPAN.FullPath = null;
            resources.ApplyResources(this.MPAN, "MPAN");
            this.MPAN.Name = "MPAN";
            this.MPAN.ParameterName = "MPAN";
            this.MPAN.ReadOnly = true;
            // labelMPS
            resources.ApplyResources(this.labelMPS, "labelMPS");
            this.labelMPS.BackColor = System.Drawing.Color.Transparent;
            this.labelMPS.ForeColor = System.Drawing.Color.Black;
            this.labelMPS.Name = "labelMPS";
            // MPS
            this.MPS.AttributeName = null;
            this.MPS.ConfigurationName = "RAM";
            this.MPS.FullPath = null;
            resources.ApplyResources(this.MPS, "MPS");
            this.MPS.Name = "MPS";
            this.MPS.ParameterName = "MPS";
            this.MPS.ReadOnly = true;
            // flowLayoutPanel1
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Controls.Add(this.panelLegend);
            this.flowLayoutPanel1.Controls.Add(this.PanelExpandColapse);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // panelLegend
            this.panelLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLegend.Controls.Add(this.lblLegend7);
            this.panelLegend.Controls.Add(this.pictureBox2);
            this.panelLegend.Controls.Add(this.lblLegend6);
            this.panelLegend.Controls.Add(this.pictureBox1);
            this.panelLegend.Controls.Add(this.lblLegend1);
            this.panelLegend.Controls.Add(this.pBLegend1);
            this.panelLegend.Controls.Add(this.lblLegend5);
            this.panelLegend.Controls.Add(this.pBLegend5);
            this.panelLegend.Controls.Add(this.lblLegend4);
            this.panelLegend.Controls.Add(this.pBLegend4);
            this.panelLegend.Controls.Add(this.lblLegend3);
            this.panelLegend.Controls.Add(this.pBLegend3);
            this.panelLegend.Controls.Add(this.lblLegend2);
            this.panelLegend.Controls.Add(this.pBLegend2);
            resources.ApplyResources(this.panelLegend, "panelLegend");
            this.panelLegend.Name = "panelLegend";
            // lblLegend7
            resources.ApplyResources(this.lblLegend7, "lblLegend7");
            this.lblLegend7.ForeColor = System.Drawing.Color.Black;
            this.lblLegend7.Name = "lblLegend7";
            // pictureBox2
            this.pictureBox2.Image = global::MimeRa.Properties.Resources.AuxPump;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // lblLegend6
            resources.ApplyResources(this.lblLegend6, "lblLegend6");
            this.lblLegend6.ForeColor = System.Drawing.Color.Black;
            this.lblLegend6.Name = "lblLegend6";
            // pictureBox1
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.FollowerPump;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // lblLegend1
            resources.ApplyResources(this.lblLegend1, "lblLegend1");
            this.lblLegend1.ForeColor = System.Drawing.Color.Black;
            this.lblLegend1.Name = "lblLegend1";
            // pBLegend1
            this.pBLegend1.Image = global::MimeRa.Properties.Resources.Pump_Lead;
            resources.ApplyResources(this.pBLegend1, "pBLegend1");
            this.pBLegend1.Name = "pBLegend1";
            this.pBLegend1.TabStop = false;
            // lblLegend5
            resources.ApplyResources(this.lblLegend5, "lblLegend5");
            this.lblLegend5.ForeColor = System.Drawing.Color.Black;
            this.lblLegend5.Name = "lblLegend5";
            // pBLegend5
            this.pBLegend5.Image = global::MimeRa.Properties.Resources.Pump_Running;
            resources.ApplyResources(this.pBLegend5, "pBLegend5");
            this.pBLegend5.Name = "pBLegend5";
            this.pBLegend5.TabStop = false;
            // lblLegend4
            resources.ApplyResources(this.lblLegend4, "lblLegend4");
            this.lblLegend4.ForeColor = System.Drawing.Color.Black;
            this.lblLegend4.Name = "lblLegend4";
            // pBLegend4
            this.pBLegend4.Image = global::MimeRa.Properties.Resources.Pump_Ready;
            resources.ApplyResources(this.pBLegend4, "pBLegend4");
            this.pBLegend4.Name = "pBLegend4";
            this.pBLegend4.TabStop = false;
            // lblLegend3
            resources.ApplyResources(this.lblLegend3, "lblLegend3");
            this.lblLegend3.ForeColor = System.Drawing.Color.Black;
            this.lblLegend3.Name = "lblLegend3";
            // pBLegend3
            this.pBLegend3.Image = global::MimeRa.Properties.Resources.Pump_NotConfigured;
            resources.ApplyResources(this.pBLegend3, "pBLegend3");
            this.pBLegend3.Name = "pBLegend3";
            this.pBLegend3.TabStop = false;
            // lblLegend2
            resources.ApplyResources(this.lblLegend2, "lblLegend2");
            this.lblLegend2.ForeColor = System.Drawing.Color.Black;
            this.lblLegend2.Name = "lblLegend2";
            // pBLegend2
            this.pBLegend2.Image = global::MimeRa.Properties.Resources.Pump_NotAvailable;
            resources.ApplyResources(this.pBLegend2, "pBLegend2");
            this.pBLegend2.Name = "pBLegend2";
            this.pBLegend2.TabStop = false;
            // PanelExpandColapse
            resources.ApplyResources(this.PanelExpandColapse, "PanelExpandColapse");
            this.PanelExpandColapse.Image = global::MimeRa.Properties.Resources.ExpandLegend;
            this.PanelExpandColapse.Name = "PanelExpandColapse";
            this.PanelExpandColapse.TabStop = false;
            this.PanelExpandColapse.Tag = COLLOPSED;
            this.PanelExpandColapse.Click += new System.EventHandler(this.RefPnlExpColps_Click);
            // pnlMplaaAlarm
            this.pnlMplaaAlarm.BackgroundImage = global::MimeRa.Properties.Resources.Warning;
            resources.ApplyResources(this.pnlMplaaAlarm, "pnlMplaaAlarm");
            this.pnlMplaaAlarm.Name = "pnlMplaaAlarm";
            // LblMplaAlarm
            resources.ApplyResources(this.LblMplaAlarm, "LblMplaAlarm");
            this.LblMplaAlarm.BackColor = System.Drawing.Color.Transparent;
            this.LblMplaAlarm.ForeColor = System.Drawing.Color.Black;
            this.LblMplaAlarm.Name = "LblMplaAlarm";
            // pnlMpcaAlarm
            this.pnlMpcaAlarm.BackgroundImage = global::MimeRa.Properties.Resources.Warning;
            resources.ApplyResources(this.pnlMpcaAlarm, "pnlMpcaAlarm");
            this.pnlMpcaAlarm.Name = "pnlMpcaAlarm";
            // LblMpcaAlarm
            resources.ApplyResources(this.LblMpcaAlarm, "LblMpcaAlarm");
            this.LblMpcaAlarm.BackColor = System.Drawing.Color.Transparent;
            this.LblMpcaAlarm.ForeColor = System.Drawing.Color.Black;
            this.LblMpcaAlarm.Name = "LblMpcaAlarm";
            // groupBoxMonitoring
            this.groupBoxMonitoring.BackColor = System.Drawing.Color.White;
            this.groupBoxMonitoring.Controls.Add(this.panelMainPump);
            this.groupBoxMonitoring.Controls.Add(this.drive_Pump_Header1);
            resources.ApplyResources(this.groupBoxMonitoring, "groupBoxMonitoring");
            this.groupBoxMonitoring.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.groupBoxMonitoring.Name = "groupBoxMonitoring";
            this.groupBoxMonitoring.TabStop = false;
            // panelMainPump
            this.panelMainPump.Controls.Add(this.flowLayoutPanelDrivePump);
            resources.ApplyResources(this.panelMainPump, "panelMainPump");
            this.panelMainPump.Name = "panelMainPump";
            // flowLayoutPanelDrivePump
            resources.ApplyResources(this.flowLayoutPanelDrivePump, "flowLayoutPanelDrivePump");
            this.flowLayoutPanelDrivePump.Name = "flowLayoutPanelDrivePump";
            // drive_Pump_Header1
            this.drive_Pump_Header1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.drive_Pump_Header1, "drive_Pump_Header1");
            this.drive_Pump_Header1.Name = "drive_Pump_Header1";
            // panel1
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.SPDM);
            this.panel1.Controls.Add(this.FS2V);
            this.panel1.Controls.Add(this.MPDT);
            this.panel1.Controls.Add(this.MPDT_6);
            this.panel1.Controls.Add(this.MPDT_5);
            this.panel1.Controls.Add(this.MPDT_4);
            this.panel1.Controls.Add(this.MPDT_3);
            this.panel1.Controls.Add(this.MPDT_2);
            this.panel1.Controls.Add(this.FRH);
            this.panel1.Controls.Add(this.MPDT_1);
            this.panel1.Controls.Add(this.FS2V_4);
            this.panel1.Controls.Add(this.HMIS);
            this.panel1.Controls.Add(this.grpBoxOverview);
            this.panel1.Controls.Add(this.FRH_1);
            this.panel1.Controls.Add(this.groupBoxMultiPump);
            this.panel1.Controls.Add(this.HMIS_1);
            this.panel1.Controls.Add(this.P3NS);
            this.panel1.Controls.Add(this.P2NS);
            this.panel1.Controls.Add(this.RFR);
            this.panel1.Controls.Add(this.P1NS);
            this.panel1.Controls.Add(this.P3OT);
            this.panel1.Controls.Add(this.RFR_1);
            this.panel1.Controls.Add(this.P2OT);
            this.panel1.Controls.Add(this.groupBoxMonitoring);
            this.panel1.Controls.Add(this.P4NS);
            this.panel1.Controls.Add(this.P1OT);
            this.panel1.Controls.Add(this.SPDM_1);
            this.panel1.Controls.Add(this.P1T);
            this.panel1.Controls.Add(this.FS2V_1);
            this.panel1.Controls.Add(this.P5NS);
            this.panel1.Controls.Add(this.P2T);
            this.panel1.Controls.Add(this.P6OT);
            this.panel1.Controls.Add(this.P5OT);
            this.panel1.Controls.Add(this.FRH_2);
            this.panel1.Controls.Add(this.P4OT);
            this.panel1.Controls.Add(this.P3T);
            this.panel1.Controls.Add(this.P6NS);
            this.panel1.Controls.Add(this.HMIS_2);
            this.panel1.Controls.Add(this.P4T);
            this.panel1.Controls.Add(this.RFR_2);
            this.panel1.Controls.Add(this.P5T);
            this.panel1.Controls.Add(this.SPDM_2);
            this.panel1.Controls.Add(this.FS2V_2);
            this.panel1.Controls.Add(this.P6T);
            this.panel1.Controls.Add(this.FRH_3);
            this.panel1.Controls.Add(this.P1S);
            this.panel1.Controls.Add(this.HMIS_3);
            this.panel1.Controls.Add(this.P2S);
            this.panel1.Controls.Add(this.RFR_3);
            this.panel1.Controls.Add(this.P3S);
            this.panel1.Controls.Add(this.SPDM_3);
            this.panel1.Controls.Add(this.P4S);
            this.panel1.Controls.Add(this.FS2V_3);
            this.panel1.Controls.Add(this.P5S);
            this.panel1.Controls.Add(this.FRH_4);
            this.panel1.Controls.Add(this.P6S);
            this.panel1.Controls.Add(this.HMIS_4);
            this.panel1.Controls.Add(this.PLID);
            this.panel1.Controls.Add(this.RFR_4);
            this.panel1.Controls.Add(this.dtmCtrlD2DDeviceRole);
            this.panel1.Controls.Add(this.SPDM_4);
            this.panel1.Controls.Add(this.dtmCtrlD2DDeviceId);
            this.panel1.Controls.Add(this.FRH_5);
            this.panel1.Controls.Add(this.dtmCtrlD2DBitFieldsValidity);
            this.panel1.Controls.Add(this.HMIS_5);
            this.panel1.Controls.Add(this.dtmCtrlD2DMasterId);
            this.panel1.Controls.Add(this.RFR_5);
            this.panel1.Controls.Add(this.dtmCtrlD2DState);
            this.panel1.Controls.Add(this.SPDM_5);
            this.panel1.Controls.Add(this.dtmCtrlD2DDevState);
            this.panel1.Controls.Add(this.FS2V_5);
            this.panel1.Controls.Add(this.dtmCtrlD2DRegisteredDev);
            this.panel1.Controls.Add(this.FRH_6);
            this.panel1.Controls.Add(this.dtmCtrlD2DDevStateSupported);
            this.panel1.Controls.Add(this.HMIS_6);
            this.panel1.Controls.Add(this.dtmCtrlD2DAvailableDev);
            this.panel1.Controls.Add(this.RFR_6);
            this.panel1.Controls.Add(this.FS2V_6);
            this.panel1.Controls.Add(this.SPDM_6);
            this.panel1.Name = "panel1";
            // SPDM
            this.SPDM.AttributeName = null;
            this.SPDM.ConfigurationName = "RAM";
            this.SPDM.FullPath = null;
            resources.ApplyResources(this.SPDM, "SPDM");
            this.SPDM.Name = "SPDM";
            this.SPDM.ParameterName = "SPDM";
            this.SPDM.ReadOnly = true;
            // FS2V
            this.FS2V.AttributeName = null;
            this.FS2V.ConfigurationName = "RAM";
            this.FS2V.FullPath = null;
            resources.ApplyResources(this.FS2V, "FS2V");
            this.FS2V.Name = "FS2V";
            this.FS2V.ParameterName = "FS2V";
            this.FS2V.ReadOnly = true;
            // MPDT
            this.MPDT.AttributeName = null;
            this.MPDT.ConfigurationName = "RAM";
            this.MPDT.FullPath = null;
            resources.ApplyResources(this.MPDT, "MPDT");
            this.MPDT.Name = "MPDT";
            this.MPDT.ParameterName = "MPDT";
            this.MPDT.ReadOnly = true;
            // MPDT_6
            this.MPDT_6.AttributeName = "MS_Device_MPDT";
            this.MPDT_6.ConfigurationName = "MSMonitorConf";
            this.MPDT_6.FullPath = null;
            resources.ApplyResources(this.MPDT_6, "MPDT_6");
            this.MPDT_6.Name = "MPDT_6";
            this.MPDT_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.MPDT_6.ReadOnly = true;
            // MPDT_5
            this.MPDT_5.AttributeName = "MS_Device_MPDT";
            this.MPDT_5.ConfigurationName = "MSMonitorConf";
            this.MPDT_5.FullPath = null;
            resources.ApplyResources(this.MPDT_5, "MPDT_5");
            this.MPDT_5.Name = "MPDT_5";
            this.MPDT_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.MPDT_5.ReadOnly = true;
            // MPDT_4
            this.MPDT_4.AttributeName = "MS_Device_MPDT";
            this.MPDT_4.ConfigurationName = "MSMonitorConf";
            this.MPDT_4.FullPath = null;
            resources.ApplyResources(this.MPDT_4, "MPDT_4");
            this.MPDT_4.Name = "MPDT_4";
            this.MPDT_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.MPDT_4.ReadOnly = true;
            // MPDT_3
            this.MPDT_3.AttributeName = "MS_Device_MPDT";
            this.MPDT_3.ConfigurationName = "MSMonitorConf";
            this.MPDT_3.FullPath = null;
            resources.ApplyResources(this.MPDT_3, "MPDT_3");
            this.MPDT_3.Name = "MPDT_3";
            this.MPDT_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.MPDT_3.ReadOnly = true;
            // MPDT_2
            this.MPDT_2.AttributeName = "MS_Device_MPDT";
            this.MPDT_2.ConfigurationName = "MSMonitorConf";
            this.MPDT_2.FullPath = null;
            resources.ApplyResources(this.MPDT_2, "MPDT_2");
            this.MPDT_2.Name = "MPDT_2";
            this.MPDT_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.MPDT_2.ReadOnly = true;
            // FRH
            this.FRH.AttributeName = null;
            this.FRH.ConfigurationName = "RAM";
            this.FRH.FullPath = null;
            resources.ApplyResources(this.FRH, "FRH");
            this.FRH.Name = "FRH";
            this.FRH.ParameterName = "FRH";
            this.FRH.ReadOnly = true;
            // MPDT_1
            this.MPDT_1.AttributeName = "MS_Device_MPDT";
            this.MPDT_1.ConfigurationName = "MSMonitorConf";
            this.MPDT_1.FullPath = null;
            resources.ApplyResources(this.MPDT_1, "MPDT_1");
            this.MPDT_1.Name = "MPDT_1";
            this.MPDT_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.MPDT_1.ReadOnly = true;
            // FS2V_4
            this.FS2V_4.AttributeName = "MS_Device_FS2V";
            this.FS2V_4.ConfigurationName = "MSMonitorConf";
            this.FS2V_4.FullPath = null;
            resources.ApplyResources(this.FS2V_4, "FS2V_4");
            this.FS2V_4.Name = "FS2V_4";
            this.FS2V_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.FS2V_4.ReadOnly = true;
            // HMIS
            this.HMIS.AttributeName = null;
            this.HMIS.ConfigurationName = "";
            this.HMIS.FullPath = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel|MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DriveStatus";
            resources.ApplyResources(this.HMIS, "HMIS");
            this.HMIS.Name = "HMIS";
            this.HMIS.ParameterName = "";
            this.HMIS.ReadOnly = true;
            // grpBoxOverview
            this.grpBoxOverview.Controls.Add(this.dtmTextControl1);
            this.grpBoxOverview.Controls.Add(this.label3);
            this.grpBoxOverview.Controls.Add(this.LCTL);
            this.grpBoxOverview.Controls.Add(this.LCWS);
            this.grpBoxOverview.Controls.Add(this.LCM);
            this.grpBoxOverview.Controls.Add(this.LCNT);
            this.grpBoxOverview.Controls.Add(this.LCS);
            this.grpBoxOverview.Controls.Add(this.labelLcs);
            this.grpBoxOverview.Controls.Add(this.pnlDisplaySensor);
            resources.ApplyResources(this.grpBoxOverview, "grpBoxOverview");
            this.grpBoxOverview.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.grpBoxOverview.Name = "grpBoxOverview";
            this.grpBoxOverview.TabStop = false;
            // dtmTextControl1
            this.dtmTextControl1.AttributeName = null;
            this.dtmTextControl1.ConfigurationName = "RAM";
            this.dtmTextControl1.FullPath = null;
            resources.ApplyResources(this.dtmTextControl1, "dtmTextControl1");
            this.dtmTextControl1.Name = "dtmTextControl1";
            this.dtmTextControl1.ParameterName = "LCM";
            this.dtmTextControl1.ReadOnly = true;
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // LCTL
            this.LCTL.AttributeName = null;
            this.LCTL.ConfigurationName = "RAM";
            this.LCTL.FullPath = null;
            resources.ApplyResources(this.LCTL, "LCTL");
            this.LCTL.Name = "LCTL";
            this.LCTL.ParameterName = "LCTL";
            this.LCTL.ReadOnly = true;
            // LCWS
            this.LCWS.AttributeName = null;
            this.LCWS.ConfigurationName = "RAM";
            this.LCWS.FullPath = null;
            resources.ApplyResources(this.LCWS, "LCWS");
            this.LCWS.Name = "LCWS";
            this.LCWS.ParameterName = "LCWS";
            this.LCWS.ReadOnly = true;
            // LCM
            this.LCM.AttributeName = null;
            this.LCM.ConfigurationName = "RAM";
            this.LCM.FullPath = null;
            resources.ApplyResources(this.LCM, "LCM");
            this.LCM.Name = "LCM";
            this.LCM.ParameterName = "LCM";
            this.LCM.ReadOnly = true;
            // LCNT
            this.LCNT.AttributeName = null;
            this.LCNT.ConfigurationName = "RAM";
            this.LCNT.FullPath = null;
            resources.ApplyResources(this.LCNT, "LCNT");
            this.LCNT.Name = "LCNT";
            this.LCNT.ParameterName = "LCNT";
            this.LCNT.ReadOnly = true;
            // LCS
            this.LCS.AttributeName = null;
            this.LCS.ConfigurationName = "RAM";
            this.LCS.FullPath = null;
            resources.ApplyResources(this.LCS, "LCS");
            this.LCS.Name = "LCS";
            this.LCS.ParameterName = "LCS";
            this.LCS.ReadOnly = true;
            // labelLcs
            resources.ApplyResources(this.labelLcs, "labelLcs");
            this.labelLcs.Name = "labelLcs";
            // pnlDisplaySensor
            resources.ApplyResources(this.pnlDisplaySensor, "pnlDisplaySensor");
            this.pnlDisplaySensor.Name = "pnlDisplaySensor";
            // FRH_1
            this.FRH_1.AttributeName = "MS_Device_FRH";
            this.FRH_1.ConfigurationName = "MSMonitorConf";
            this.FRH_1.FullPath = null;
            resources.ApplyResources(this.FRH_1, "FRH_1");
            this.FRH_1.Name = "FRH_1";
            this.FRH_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.FRH_1.ReadOnly = true;
            // HMIS_1
            this.HMIS_1.AttributeName = "MS_Device_HMIS";
            this.HMIS_1.ConfigurationName = "MSMonitorConf";
            this.HMIS_1.FullPath = null;
            resources.ApplyResources(this.HMIS_1, "HMIS_1");
            this.HMIS_1.Name = "HMIS_1";
            this.HMIS_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.HMIS_1.ReadOnly = true;
            // P3NS
            this.P3NS.AttributeName = null;
            this.P3NS.ConfigurationName = "RAM";
            this.P3NS.FullPath = null;
            resources.ApplyResources(this.P3NS, "P3NS");
            this.P3NS.Name = "P3NS";
            this.P3NS.ParameterName = "P3NS";
            this.P3NS.ReadOnly = true;
            // P2NS
            this.P2NS.AttributeName = null;
            this.P2NS.ConfigurationName = "RAM";
            this.P2NS.FullPath = null;
            resources.ApplyResources(this.P2NS, "P2NS");
            this.P2NS.Name = "P2NS";
            this.P2NS.ParameterName = "P2NS";
            this.P2NS.ReadOnly = true;
            // RFR
            this.RFR.AttributeName = null;
            this.RFR.ConfigurationName = "RAM";
            this.RFR.FullPath = null;
            resources.ApplyResources(this.RFR, "RFR");
            this.RFR.Name = "RFR";
            this.RFR.ParameterName = "RFR";
            this.RFR.ReadOnly = true;
            // P1NS
            this.P1NS.AttributeName = null;
            this.P1NS.ConfigurationName = "RAM";
            this.P1NS.FullPath = null;
            resources.ApplyResources(this.P1NS, "P1NS");
            this.P1NS.Name = "P1NS";
            this.P1NS.ParameterName = "P1NS";
            this.P1NS.ReadOnly = true;
            // P3OT
            this.P3OT.AttributeName = null;
            this.P3OT.ConfigurationName = "RAM";
            this.P3OT.FullPath = null;
            resources.ApplyResources(this.P3OT, "P3OT");
            this.P3OT.Name = "P3OT";
            this.P3OT.ParameterName = "P3OT";
            this.P3OT.ReadOnly = true;
            // RFR_1
            this.RFR_1.AttributeName = "MS_Device_RFR";
            this.RFR_1.ConfigurationName = "MSMonitorConf";
            this.RFR_1.FullPath = null;
            resources.ApplyResources(this.RFR_1, "RFR_1");
            this.RFR_1.Name = "RFR_1";
            this.RFR_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.RFR_1.ReadOnly = true;
            // P2OT
            this.P2OT.AttributeName = null;
            this.P2OT.ConfigurationName = "RAM";
            this.P2OT.FullPath = null;
            resources.ApplyResources(this.P2OT, "P2OT");
            this.P2OT.Name = "P2OT";
            this.P2OT.ParameterName = "P2OT";
            this.P2OT.ReadOnly = true;
            // P4NS
            this.P4NS.AttributeName = null;
            this.P4NS.ConfigurationName = "RAM";
            this.P4NS.FullPath = null;
            resources.ApplyResources(this.P4NS, "P4NS");
            this.P4NS.Name = "P4NS";
            this.P4NS.ParameterName = "P4NS";
            this.P4NS.ReadOnly = true;
            // P1OT
            this.P1OT.AttributeName = null;
            this.P1OT.ConfigurationName = "RAM";
            this.P1OT.FullPath = null;
            resources.ApplyResources(this.P1OT, "P1OT");
            this.P1OT.Name = "P1OT";
            this.P1OT.ParameterName = "P1OT";
            this.P1OT.ReadOnly = true;
            // SPDM_1
            this.SPDM_1.AttributeName = "MS_Device_SPDM";
            this.SPDM_1.ConfigurationName = "MSMonitorConf";
            this.SPDM_1.FullPath = null;
            resources.ApplyResources(this.SPDM_1, "SPDM_1");
            this.SPDM_1.Name = "SPDM_1";
            this.SPDM_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.SPDM_1.ReadOnly = true;
            // P1T
            this.P1T.AttributeName = null;
            this.P1T.ConfigurationName = "RAM";
            this.P1T.FullPath = null;
            resources.ApplyResources(this.P1T, "P1T");
            this.P1T.Name = "P1T";
            this.P1T.ParameterName = "P1T";
            this.P1T.ReadOnly = true;
            // FS2V_1
            this.FS2V_1.AttributeName = "MS_Device_FS2V";
            this.FS2V_1.ConfigurationName = "MSMonitorConf";
            this.FS2V_1.FullPath = null;
            resources.ApplyResources(this.FS2V_1, "FS2V_1");
            this.FS2V_1.Name = "FS2V_1";
            this.FS2V_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.FS2V_1.ReadOnly = true;
            // P5NS
            this.P5NS.AttributeName = null;
            this.P5NS.ConfigurationName = "RAM";
            this.P5NS.FullPath = null;
            resources.ApplyResources(this.P5NS, "P5NS");
            this.P5NS.Name = "P5NS";
            this.P5NS.ParameterName = "P5NS";
            this.P5NS.ReadOnly = true;
            // P2T
            this.P2T.AttributeName = null;
            this.P2T.ConfigurationName = "RAM";
            this.P2T.FullPath = null;
            resources.ApplyResources(this.P2T, "P2T");
            this.P2T.Name = "P2T";
            this.P2T.ParameterName = "P2T";
            this.P2T.ReadOnly = true;
            // P6OT
            this.P6OT.AttributeName = null;
            this.P6OT.ConfigurationName = "RAM";
            this.P6OT.FullPath = null;
            resources.ApplyResources(this.P6OT, "P6OT");
            this.P6OT.Name = "P6OT";
            this.P6OT.ParameterName = "P6OT";
            this.P6OT.ReadOnly = true;
            // P5OT
            this.P5OT.AttributeName = null;
            this.P5OT.ConfigurationName = "RAM";
            this.P5OT.FullPath = null;
            resources.ApplyResources(this.P5OT, "P5OT");
            this.P5OT.Name = "P5OT";
            this.P5OT.ParameterName = "P5OT";
            this.P5OT.ReadOnly = true;
            // FRH_2
            this.FRH_2.AttributeName = "MS_Device_FRH";
            this.FRH_2.ConfigurationName = "MSMonitorConf";
            this.FRH_2.FullPath = null;
            resources.ApplyResources(this.FRH_2, "FRH_2");
            this.FRH_2.Name = "FRH_2";
            this.FRH_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.FRH_2.ReadOnly = true;
            // P4OT
            this.P4OT.AttributeName = null;
            this.P4OT.ConfigurationName = "RAM";
            this.P4OT.FullPath = null;
            resources.ApplyResources(this.P4OT, "P4OT");
            this.P4OT.Name = "P4OT";
            this.P4OT.ParameterName = "P4OT";
            this.P4OT.ReadOnly = true;
            // P3T
            this.P3T.AttributeName = null;
            this.P3T.ConfigurationName = "RAM";
            this.P3T.FullPath = null;
            resources.ApplyResources(this.P3T, "P3T");
            this.P3T.Name = "P3T";
            this.P3T.ParameterName = "P3T";
            this.P3T.ReadOnly = true;
            // P6NS
            this.P6NS.AttributeName = null;
            this.P6NS.ConfigurationName = "RAM";
            this.P6NS.FullPath = null;
            resources.ApplyResources(this.P6NS, "P6NS");
            this.P6NS.Name = "P6NS";
            this.P6NS.ParameterName = "P6NS";
            this.P6NS.ReadOnly = true;
            // HMIS_2
            this.HMIS_2.AttributeName = "MS_Device_HMIS";
            this.HMIS_2.ConfigurationName = "MSMonitorConf";
            this.HMIS_2.FullPath = null;
            resources.ApplyResources(this.HMIS_2, "HMIS_2");
            this.HMIS_2.Name = "HMIS_2";
            this.HMIS_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.HMIS_2.ReadOnly = true;
            // P4T
            this.P4T.AttributeName = null;
            this.P4T.ConfigurationName = "RAM";
            this.P4T.FullPath = null;
            resources.ApplyResources(this.P4T, "P4T");
            this.P4T.Name = "P4T";
            this.P4T.ParameterName = "P4T";
            this.P4T.ReadOnly = true;
            // RFR_2
            this.RFR_2.AttributeName = "MS_Device_RFR";
            this.RFR_2.ConfigurationName = "MSMonitorConf";
            this.RFR_2.FullPath = null;
            resources.ApplyResources(this.RFR_2, "RFR_2");
            this.RFR_2.Name = "RFR_2";
            this.RFR_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.RFR_2.ReadOnly = true;
            // P5T
            this.P5T.AttributeName = null;
            this.P5T.ConfigurationName = "RAM";
            this.P5T.FullPath = null;
            resources.ApplyResources(this.P5T, "P5T");
            this.P5T.Name = "P5T";
            this.P5T.ParameterName = "P5T";
            this.P5T.ReadOnly = true;
            // SPDM_2
            this.SPDM_2.AttributeName = "MS_Device_SPDM";
            this.SPDM_2.ConfigurationName = "MSMonitorConf";
            this.SPDM_2.FullPath = null;
            resources.ApplyResources(this.SPDM_2, "SPDM_2");
            this.SPDM_2.Name = "SPDM_2";
            this.SPDM_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.SPDM_2.ReadOnly = true;
            // FS2V_2
            this.FS2V_2.AttributeName = "MS_Device_FS2V";
            this.FS2V_2.ConfigurationName = "MSMonitorConf";
            this.FS2V_2.FullPath = null;
            resources.ApplyResources(this.FS2V_2, "FS2V_2");
            this.FS2V_2.Name = "FS2V_2";
            this.FS2V_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.FS2V_2.ReadOnly = true;
            // P6T
            this.P6T.AttributeName = null;
            this.P6T.ConfigurationName = "RAM";
            this.P6T.FullPath = null;
            resources.ApplyResources(this.P6T, "P6T");
            this.P6T.Name = "P6T";
            this.P6T.ParameterName = "P6T";
            this.P6T.ReadOnly = true;
            // FRH_3
            this.FRH_3.AttributeName = "MS_Device_FRH";
            this.FRH_3.ConfigurationName = "MSMonitorConf";
            this.FRH_3.FullPath = null;
            resources.ApplyResources(this.FRH_3, "FRH_3");
            this.FRH_3.Name = "FRH_3";
            this.FRH_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.FRH_3.ReadOnly = true;
            // P1S
            this.P1S.AttributeName = null;
            this.P1S.ConfigurationName = "RAM";
            this.P1S.FullPath = null;
            resources.ApplyResources(this.P1S, "P1S");
            this.P1S.Name = "P1S";
            this.P1S.ParameterName = "P1S";
            this.P1S.ReadOnly = true;
            // HMIS_3
            this.HMIS_3.AttributeName = "MS_Device_HMIS";
            this.HMIS_3.ConfigurationName = "MSMonitorConf";
            this.HMIS_3.FullPath = null;
            resources.ApplyResources(this.HMIS_3, "HMIS_3");
            this.HMIS_3.Name = "HMIS_3";
            this.HMIS_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.HMIS_3.ReadOnly = true;
            // P2S
            this.P2S.AttributeName = null;
            this.P2S.ConfigurationName = "RAM";
            this.P2S.FullPath = null;
            resources.ApplyResources(this.P2S, "P2S");
            this.P2S.Name = "P2S";
            this.P2S.ParameterName = "P2S";
            this.P2S.ReadOnly = true;
            // RFR_3
            this.RFR_3.AttributeName = "MS_Device_RFR";
            this.RFR_3.ConfigurationName = "MSMonitorConf";
            this.RFR_3.FullPath = null;
            resources.ApplyResources(this.RFR_3, "RFR_3");
            this.RFR_3.Name = "RFR_3";
            this.RFR_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.RFR_3.ReadOnly = true;
            // P3S
            this.P3S.AttributeName = null;
            this.P3S.ConfigurationName = "RAM";
            this.P3S.FullPath = null;
            resources.ApplyResources(this.P3S, "P3S");
            this.P3S.Name = "P3S";
            this.P3S.ParameterName = "P3S";
            this.P3S.ReadOnly = true;
            // SPDM_3
            this.SPDM_3.AttributeName = "MS_Device_SPDM";
            this.SPDM_3.ConfigurationName = "MSMonitorConf";
            this.SPDM_3.FullPath = null;
            resources.ApplyResources(this.SPDM_3, "SPDM_3");
            this.SPDM_3.Name = "SPDM_3";
            this.SPDM_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.SPDM_3.ReadOnly = true;
            // P4S
            this.P4S.AttributeName = null;
            this.P4S.ConfigurationName = "RAM";
            this.P4S.FullPath = null;
            resources.ApplyResources(this.P4S, "P4S");
            this.P4S.Name = "P4S";
            this.P4S.ParameterName = "P4S";
            this.P4S.ReadOnly = true;
            // FS2V_3
            this.FS2V_3.AttributeName = "MS_Device_FS2V";
            this.FS2V_3.ConfigurationName = "MSMonitorConf";
            this.FS2V_3.FullPath = null;
            resources.ApplyResources(this.FS2V_3, "FS2V_3");
            this.FS2V_3.Name = "FS2V_3";
            this.FS2V_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.FS2V_3.ReadOnly = true;
            // P5S
            this.P5S.AttributeName = null;
            this.P5S.ConfigurationName = "RAM";
            this.P5S.FullPath = null;
            resources.ApplyResources(this.P5S, "P5S");
            this.P5S.Name = "P5S";
            this.P5S.ParameterName = "P5S";
            this.P5S.ReadOnly = true;
            // FRH_4
            this.FRH_4.AttributeName = "MS_Device_FRH";
            this.FRH_4.ConfigurationName = "MSMonitorConf";
            this.FRH_4.FullPath = null;
            resources.ApplyResources(this.FRH_4, "FRH_4");
            this.FRH_4.Name = "FRH_4";
            this.FRH_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.FRH_4.ReadOnly = true;
            // P6S
            this.P6S.AttributeName = null;
            this.P6S.ConfigurationName = "RAM";
            this.P6S.FullPath = null;
            resources.ApplyResources(this.P6S, "P6S");
            this.P6S.Name = "P6S";
            this.P6S.ParameterName = "P6S";
            this.P6S.ReadOnly = true;
            // HMIS_4
            this.HMIS_4.AttributeName = "MS_Device_HMIS";
            this.HMIS_4.ConfigurationName = "MSMonitorConf";
            this.HMIS_4.FullPath = null;
            resources.ApplyResources(this.HMIS_4, "HMIS_4");
            this.HMIS_4.Name = "HMIS_4";
            this.HMIS_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.HMIS_4.ReadOnly = true;
            // PLID
            this.PLID.AttributeName = null;
            this.PLID.ConfigurationName = "RAM";
            this.PLID.FullPath = null;
            resources.ApplyResources(this.PLID, "PLID");
            this.PLID.Name = "PLID";
            this.PLID.ParameterName = "PLID";
            this.PLID.ReadOnly = true;
            // RFR_4
            this.RFR_4.AttributeName = "MS_Device_RFR";
            this.RFR_4.ConfigurationName = "MSMonitorConf";
            this.RFR_4.FullPath = null;
            resources.ApplyResources(this.RFR_4, "RFR_4");
            this.RFR_4.Name = "RFR_4";
            this.RFR_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.RFR_4.ReadOnly = true;
            // dtmCtrlD2DDeviceRole
            this.dtmCtrlD2DDeviceRole.AttributeName = null;
            this.dtmCtrlD2DDeviceRole.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDeviceRole.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDeviceRole, "dtmCtrlD2DDeviceRole");
            this.dtmCtrlD2DDeviceRole.Name = "dtmCtrlD2DDeviceRole";
            this.dtmCtrlD2DDeviceRole.ParameterName = "D2DDeviceRole";
            this.dtmCtrlD2DDeviceRole.ReadOnly = true;
            // SPDM_4
            this.SPDM_4.AttributeName = "MS_Device_SPDM";
            this.SPDM_4.ConfigurationName = "MSMonitorConf";
            this.SPDM_4.FullPath = null;
            resources.ApplyResources(this.SPDM_4, "SPDM_4");
            this.SPDM_4.Name = "SPDM_4";
            this.SPDM_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.SPDM_4.ReadOnly = true;
            // dtmCtrlD2DDeviceId
            this.dtmCtrlD2DDeviceId.AttributeName = null;
            this.dtmCtrlD2DDeviceId.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDeviceId.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDeviceId, "dtmCtrlD2DDeviceId");
            this.dtmCtrlD2DDeviceId.Name = "dtmCtrlD2DDeviceId";
            this.dtmCtrlD2DDeviceId.ParameterName = "D2DDeviceId";
            this.dtmCtrlD2DDeviceId.ReadOnly = true;
            // FRH_5
            this.FRH_5.AttributeName = "MS_Device_FRH";
            this.FRH_5.ConfigurationName = "MSMonitorConf";
            this.FRH_5.FullPath = null;
            resources.ApplyResources(this.FRH_5, "FRH_5");
            this.FRH_5.Name = "FRH_5";
            this.FRH_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.FRH_5.ReadOnly = true;
            // dtmCtrlD2DBitFieldsValidity
            this.dtmCtrlD2DBitFieldsValidity.AttributeName = null;
            this.dtmCtrlD2DBitFieldsValidity.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DBitFieldsValidity.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DBitFieldsValidity, "dtmCtrlD2DBitFieldsValidity");
            this.dtmCtrlD2DBitFieldsValidity.Name = "dtmCtrlD2DBitFieldsValidity";
            this.dtmCtrlD2DBitFieldsValidity.ParameterName = "D2DBitFieldsValidity";
            this.dtmCtrlD2DBitFieldsValidity.ReadOnly = true;
            // HMIS_5
            this.HMIS_5.AttributeName = "MS_Device_HMIS";
            this.HMIS_5.ConfigurationName = "MSMonitorConf";
            this.HMIS_5.FullPath = null;
            resources.ApplyResources(this.HMIS_5, "HMIS_5");
            this.HMIS_5.Name = "HMIS_5";
            this.HMIS_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.HMIS_5.ReadOnly = true;
            // dtmCtrlD2DMasterId
            this.dtmCtrlD2DMasterId.AttributeName = null;
            this.dtmCtrlD2DMasterId.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DMasterId.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DMasterId, "dtmCtrlD2DMasterId");
            this.dtmCtrlD2DMasterId.Name = "dtmCtrlD2DMasterId";
            this.dtmCtrlD2DMasterId.ParameterName = "D2DMasterId";
            this.dtmCtrlD2DMasterId.ReadOnly = true;
            // RFR_5
            this.RFR_5.AttributeName = "MS_Device_RFR";
            this.RFR_5.ConfigurationName = "MSMonitorConf";
            this.RFR_5.FullPath = null;
            resources.ApplyResources(this.RFR_5, "RFR_5");
            this.RFR_5.Name = "RFR_5";
            this.RFR_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.RFR_5.ReadOnly = true;
            // dtmCtrlD2DState
            this.dtmCtrlD2DState.AttributeName = null;
            this.dtmCtrlD2DState.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DState.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DState, "dtmCtrlD2DState");
            this.dtmCtrlD2DState.Name = "dtmCtrlD2DState";
            this.dtmCtrlD2DState.ParameterName = "D2DState";
            this.dtmCtrlD2DState.ReadOnly = true;
            // SPDM_5
            this.SPDM_5.AttributeName = "MS_Device_SPDM";
            this.SPDM_5.ConfigurationName = "MSMonitorConf";
            this.SPDM_5.FullPath = null;
            resources.ApplyResources(this.SPDM_5, "SPDM_5");
            this.SPDM_5.Name = "SPDM_5";
            this.SPDM_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.SPDM_5.ReadOnly = true;
            // dtmCtrlD2DDevState
            this.dtmCtrlD2DDevState.AttributeName = null;
            this.dtmCtrlD2DDevState.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDevState.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDevState, "dtmCtrlD2DDevState");
            this.dtmCtrlD2DDevState.Name = "dtmCtrlD2DDevState";
            this.dtmCtrlD2DDevState.ParameterName = "D2DDevState";
            this.dtmCtrlD2DDevState.ReadOnly = true;
            // FS2V_5
            this.FS2V_5.AttributeName = "MS_Device_FS2V";
            this.FS2V_5.ConfigurationName = "MSMonitorConf";
            this.FS2V_5.FullPath = null;
            resources.ApplyResources(this.FS2V_5, "FS2V_5");
            this.FS2V_5.Name = "FS2V_5";
            this.FS2V_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.FS2V_5.ReadOnly = true;
            // dtmCtrlD2DRegisteredDev
            this.dtmCtrlD2DRegisteredDev.AttributeName = null;
            this.dtmCtrlD2DRegisteredDev.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DRegisteredDev.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DRegisteredDev, "dtmCtrlD2DRegisteredDev");
            this.dtmCtrlD2DRegisteredDev.Name = "dtmCtrlD2DRegisteredDev";
            this.dtmCtrlD2DRegisteredDev.ParameterName = "D2DRegisteredDev";
            this.dtmCtrlD2DRegisteredDev.ReadOnly = true;
            // FRH_6
            this.FRH_6.AttributeName = "MS_Device_FRH";
            this.FRH_6.ConfigurationName = "MSMonitorConf";
            this.FRH_6.FullPath = null;
            resources.ApplyResources(this.FRH_6, "FRH_6");
            this.FRH_6.Name = "FRH_6";
            this.FRH_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.FRH_6.ReadOnly = true;
            // dtmCtrlD2DDevStateSupported
            this.dtmCtrlD2DDevStateSupported.AttributeName = null;
            this.dtmCtrlD2DDevStateSupported.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDevStateSupported.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDevStateSupported, "dtmCtrlD2DDevStateSupported");
            this.dtmCtrlD2DDevStateSupported.Name = "dtmCtrlD2DDevStateSupported";
            this.dtmCtrlD2DDevStateSupported.ParameterName = "D2DDevStateSupported";
            this.dtmCtrlD2DDevStateSupported.ReadOnly = true;
            // HMIS_6
            this.HMIS_6.AttributeName = "MS_Device_HMIS";
            this.HMIS_6.ConfigurationName = "MSMonitorConf";
            this.HMIS_6.FullPath = null;
            resources.ApplyResources(this.HMIS_6, "HMIS_6");
            this.HMIS_6.Name = "HMIS_6";
            this.HMIS_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.HMIS_6.ReadOnly = true;
            // dtmCtrlD2DAvailableDev
            this.dtmCtrlD2DAvailableDev.AttributeName = null;
            this.dtmCtrlD2DAvailableDev.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DAvailableDev.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DAvailableDev, "dtmCtrlD2DAvailableDev");
            this.dtmCtrlD2DAvailableDev.Name = "dtmCtrlD2DAvailableDev";
            this.dtmCtrlD2DAvailableDev.ParameterName = "D2DAvailableDev";
            this.dtmCtrlD2DAvailableDev.ReadOnly = true;
            // RFR_6
            this.RFR_6.AttributeName = "MS_Device_RFR";
            this.RFR_6.ConfigurationName = "MSMonitorConf";
            this.RFR_6.FullPath = null;
            resources.ApplyResources(this.RFR_6, "RFR_6");
            this.RFR_6.Name = "RFR_6";
            this.RFR_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.RFR_6.ReadOnly = true;
            // FS2V_6
            this.FS2V_6.AttributeName = "MS_Device_FS2V";
            this.FS2V_6.ConfigurationName = "MSMonitorConf";
            this.FS2V_6.FullPath = null;
            resources.ApplyResources(this.FS2V_6, "FS2V_6");
            this.FS2V_6.Name = "FS2V_6";
            this.FS2V_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.FS2V_6.ReadOnly = true;
            // SPDM_6
            this.SPDM_6.AttributeName = "MS_Device_SPDM";
            this.SPDM_6.ConfigurationName = "MSMonitorConf";
            this.SPDM_6.FullPath = null;
            resources.ApplyResources(this.SPDM_6, "SPDM_6");
            this.SPDM_6.Name = "SPDM_6";
            this.SPDM_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.SPDM_6.ReadOnly = true;
            // LevelControlDisplayV2
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Name = "LevelControlDisplayV2";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.groupBoxMultiPump.ResumeLayout(false);
            this.groupBoxMultiPump.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            this.panelLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).EndInit();
            this.groupBoxMonitoring.ResumeLayout(false);
            this.panelMainPump.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grpBoxOverview.ResumeLayout(false);
            this.grpBoxOverview.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBoxMultiPump;
        private System.Windows.Forms.Panel pnlMplaaAlarm;
        private System.Windows.Forms.Label LblMplaAlarm;
        private System.Windows.Forms.Panel pnlMpcaAlarm;
        private System.Windows.Forms.Label LblMpcaAlarm;
        private System.Windows.Forms.GroupBox groupBoxMonitoring;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelMainPump;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.Label lblLegend5;
        private System.Windows.Forms.PictureBox pBLegend5;
        private System.Windows.Forms.Label lblLegend4;
        private System.Windows.Forms.PictureBox pBLegend4;
        private System.Windows.Forms.Label lblLegend3;
        private System.Windows.Forms.PictureBox pBLegend3;
        private System.Windows.Forms.Label lblLegend2;
        private System.Windows.Forms.PictureBox pBLegend2;
        private System.Windows.Forms.PictureBox PanelExpandColapse;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblLegend1;
        private System.Windows.Forms.PictureBox pBLegend1;
        private System.Windows.Forms.Label lblLegend7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblLegend6;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelDrivePump;
        private CommonDtmControls.DtmTextControl P5OT;
        private CommonDtmControls.DtmTextControl P6OT;
        private CommonDtmControls.DtmTextControl FRH;
        private CommonDtmControls.DtmTextControl HMIS;
        private CommonDtmControls.DtmTextControl P1S;
        private CommonDtmControls.DtmTextControl P2S;
        private CommonDtmControls.DtmTextControl P3S;
        private CommonDtmControls.DtmTextControl P4S;
        private CommonDtmControls.DtmTextControl P2NS;
        private CommonDtmControls.DtmTextControl P3NS;
        private CommonDtmControls.DtmTextControl P4NS;
        private CommonDtmControls.DtmTextControl P5NS;
        private CommonDtmControls.DtmTextControl P6NS;
        private CommonDtmControls.DtmTextControl RFR;
        private CommonDtmControls.DtmTextControl P1OT;
        private CommonDtmControls.DtmTextControl P2OT;
        private CommonDtmControls.DtmTextControl P3OT;
        private CommonDtmControls.DtmTextControl P4OT;
        private CommonDtmControls.DtmTextControl P1NS;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DDevStateSupported;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DRegisteredDev;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DDevState;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DState;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DMasterId;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DDeviceRole;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DBitFieldsValidity;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DDeviceId;
        private CommonDtmControls.DtmTextControl dtmCtrlD2DAvailableDev;
        private CommonDtmControls.DtmTextControl P5S;
        private CommonDtmControls.DtmTextControl P6S;
        private CommonDtmControls.DtmTextControl PLID;
        private CommonDtmControls.DtmTextControl P5T;
        private CommonDtmControls.DtmTextControl P6T;
        private CommonDtmControls.DtmTextControl P1T;
        private CommonDtmControls.DtmTextControl P2T;
        private CommonDtmControls.DtmTextControl P3T;
        private CommonDtmControls.DtmTextControl P4T;
        private CommonDtmControls.DtmTextControl MPS;
        private System.Windows.Forms.Label labelMPAN;
        private CommonDtmControls.DtmTextControl MPAN;
        private System.Windows.Forms.Label labelMPS;
        private System.Windows.Forms.Label labelMPSN;
        private CommonDtmControls.DtmTextControl MPSN;
        private CommonDtmControls.DtmTextControl ALR5;
        private CommonDtmControls.DtmTextControl MPLAA;
        private CommonDtmControls.DtmTextControl MPCA;
        private System.Windows.Forms.GroupBox grpBoxOverview;
        private System.Windows.Forms.Label labelLcs;
        private System.Windows.Forms.Panel pnlDisplaySensor;
        private CommonDtmControls.DtmTextControl LCS;
        private CommonDtmControls.DtmTextControl LCTL;
        private CommonDtmControls.DtmTextControl LCWS;
        private CommonDtmControls.DtmTextControl LCM;
        private CommonDtmControls.DtmTextControl LCNT;
        private CommonDtmControls.DtmTextControl FS2V_4;
        private CommonDtmControls.DtmTextControl FRH_1;
        private CommonDtmControls.DtmTextControl HMIS_1;
        private CommonDtmControls.DtmTextControl RFR_1;
        private CommonDtmControls.DtmTextControl SPDM_1;
        private CommonDtmControls.DtmTextControl FS2V_1;
        private CommonDtmControls.DtmTextControl FRH_2;
        private CommonDtmControls.DtmTextControl HMIS_2;
        private CommonDtmControls.DtmTextControl RFR_2;
        private CommonDtmControls.DtmTextControl SPDM_2;
        private CommonDtmControls.DtmTextControl FS2V_2;
        private CommonDtmControls.DtmTextControl FRH_3;
        private CommonDtmControls.DtmTextControl HMIS_3;
        private CommonDtmControls.DtmTextControl RFR_3;
        private CommonDtmControls.DtmTextControl SPDM_3;
        private CommonDtmControls.DtmTextControl FS2V_3;
        private CommonDtmControls.DtmTextControl FRH_4;
        private CommonDtmControls.DtmTextControl HMIS_4;
        private CommonDtmControls.DtmTextControl RFR_4;
        private CommonDtmControls.DtmTextControl SPDM_4;
        private CommonDtmControls.DtmTextControl FRH_5;
        private CommonDtmControls.DtmTextControl HMIS_5;
        private CommonDtmControls.DtmTextControl RFR_5;
        private CommonDtmControls.DtmTextControl SPDM_5;
        private CommonDtmControls.DtmTextControl FS2V_5;
        private CommonDtmControls.DtmTextControl FRH_6;
        private CommonDtmControls.DtmTextControl HMIS_6;
        private CommonDtmControls.DtmTextControl RFR_6;
        private CommonDtmControls.DtmTextControl FS2V_6;
        private CommonDtmControls.DtmTextControl SPDM_6;
        private CommonDtmControls.DtmTextControl FS2V;
        private CommonDtmControls.DtmTextControl SPDM;
        private CommonDtmControls.DtmTextControl dtmTextControl1;
        private System.Windows.Forms.Label label3;
        private CommonDtmControls.DtmTextControl MPDT;
        private CommonDtmControls.DtmTextControl MPDT_6;
        private CommonDtmControls.DtmTextControl MPDT_5;
        private CommonDtmControls.DtmTextControl MPDT_4;
        private CommonDtmControls.DtmTextControl MPDT_3;
        private CommonDtmControls.DtmTextControl MPDT_2;
        private CommonDtmControls.DtmTextControl MPDT_1;
        private MimeRa.Diagnostic.LevelControlUC.Drive_Pump_Header drive_Pump_Header1;
    }
}

namespace MimeRa.Diagnostic
{
    partial class BoosterControlDisplayNDOL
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoosterControlDisplayNDOL));
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.lblLegend5 = new System.Windows.Forms.Label();
            this.pBLegend5 = new System.Windows.Forms.PictureBox();
            this.lblLegend4 = new System.Windows.Forms.Label();
            this.pBLegend4 = new System.Windows.Forms.PictureBox();
            this.lblLegend3 = new System.Windows.Forms.Label();
            this.pBLegend3 = new System.Windows.Forms.PictureBox();
            this.lblLegend2 = new System.Windows.Forms.Label();
            this.pBLegend2 = new System.Windows.Forms.PictureBox();
            this.lblLegend1 = new System.Windows.Forms.Label();
            this.pBLegend1 = new System.Windows.Forms.PictureBox();
            this.PanelExpandColapse = new System.Windows.Forms.PictureBox();
            this.groupBoxMonitoring = new System.Windows.Forms.GroupBox();
            this.panelMainPump = new System.Windows.Forms.Panel();
            this.panelOuterPump5 = new System.Windows.Forms.Panel();
            this.sketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p50tSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p5nsSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelPump5 = new System.Windows.Forms.Panel();
            this.pbPumpRunning5 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump6 = new System.Windows.Forms.Panel();
            this.p6nsSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p60tSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelPump6 = new System.Windows.Forms.Panel();
            this.pbPumpRunning6 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump4 = new System.Windows.Forms.Panel();
            this.p40tSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p4nsSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelPump4 = new System.Windows.Forms.Panel();
            this.pbPumpRunning4 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump3 = new System.Windows.Forms.Panel();
            this.p3nsSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p30tSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelPump3 = new System.Windows.Forms.Panel();
            this.pbPumpRunning3 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump1 = new System.Windows.Forms.Panel();
            this.p1nsSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p10tSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.panelPump1 = new System.Windows.Forms.Panel();
            this.pbPumpRunning1 = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lblPumpNumber = new System.Windows.Forms.Label();
            this.panelOuterPump2 = new System.Windows.Forms.Panel();
            this.p2nsSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p20tSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.panelPump2 = new System.Windows.Forms.Panel();
            this.pbPumpRunning2 = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lblDeviceName = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape1 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.frhSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.rfrSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.hmisSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.plidSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p2sSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p3sSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.mppnSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p5sSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.sketchviewUserControl2 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p6sSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p4sSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.p1sSketchViewUserControl = new CommonDtmControls.DtmTextControl();
            this.gbApplication = new System.Windows.Forms.GroupBox();
            this.bcsDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.bcsParameterValue = new System.Windows.Forms.Label();
            this.labelBCS = new System.Windows.Forms.Label();
            this.lblRpf = new System.Windows.Forms.Label();
            this.lblRpc = new System.Windows.Forms.Label();
            this.chart1 = new CommonDtmPanels.Common.MyChart();
            this.ecisDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.eprsDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.mpanDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.mpsnDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.pifDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.mmidDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.apssDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.applicationInnerPanel = new System.Windows.Forms.Panel();
            this.lblPs2v = new System.Windows.Forms.Label();
            this.fs1vDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.ps2vDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.ps1vDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.rpcDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.rpfDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.lblFs1v = new System.Windows.Forms.Label();
            this.lblPs1v = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblMpan = new System.Windows.Forms.Label();
            this.lblMpsn = new System.Windows.Forms.Label();
            this.chart2 = new CommonDtmPanels.Common.MyChart();
            this.dtmTextControlEPIS = new CommonDtmControls.DtmTextControl();
            this.ALR5 = new CommonDtmControls.DtmTextControl();
            this.labelPnts = new System.Windows.Forms.Label();
            this.MPLAA = new CommonDtmControls.DtmTextControl();
            this.label15 = new System.Windows.Forms.Label();
            this.lblEFYS = new System.Windows.Forms.Label();
            this.labelPntd = new System.Windows.Forms.Label();
            this.MPCA = new CommonDtmControls.DtmTextControl();
            this.PNTD = new CommonDtmControls.DtmTextControl();
            this.PNTS = new CommonDtmControls.DtmTextControl();
            this.efysTextbox = new CommonDtmControls.DtmTextControl();
            this.pnlMplaaAlarm = new System.Windows.Forms.Panel();
            this.LblMplaAlarm = new System.Windows.Forms.Label();
            this.ecisParameterValue = new System.Windows.Forms.Label();
            this.pnlMpcaAlarm = new System.Windows.Forms.Panel();
            this.LblMpcaAlarm = new System.Windows.Forms.Label();
            this.eprsParameterValue = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.mpsnParameterValue = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.pbExpandCollpaseDevices = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).BeginInit();
            this.groupBoxMonitoring.SuspendLayout();
            this.panelMainPump.SuspendLayout();
            this.panelOuterPump5.SuspendLayout();
            this.panelPump5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning5)).BeginInit();
            this.panelOuterPump6.SuspendLayout();
            this.panelPump6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning6)).BeginInit();
            this.panelOuterPump4.SuspendLayout();
            this.panelPump4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning4)).BeginInit();
            this.panelOuterPump3.SuspendLayout();
            this.panelPump3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning3)).BeginInit();
            this.panelOuterPump1.SuspendLayout();
            this.panelPump1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning1)).BeginInit();
            this.panelOuterPump2.SuspendLayout();
            this.panelPump2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning2)).BeginInit();
            this.gbApplication.SuspendLayout();
            this.applicationInnerPanel.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpandCollpaseDevices)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.panelLegend);
            this.flowLayoutPanel1.Controls.Add(this.PanelExpandColapse);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // panelLegend
            // 
            this.panelLegend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelLegend.Controls.Add(this.lblLegend5);
            this.panelLegend.Controls.Add(this.pBLegend5);
            this.panelLegend.Controls.Add(this.lblLegend4);
            this.panelLegend.Controls.Add(this.pBLegend4);
            this.panelLegend.Controls.Add(this.lblLegend3);
            this.panelLegend.Controls.Add(this.pBLegend3);
            this.panelLegend.Controls.Add(this.lblLegend2);
            this.panelLegend.Controls.Add(this.pBLegend2);
            this.panelLegend.Controls.Add(this.lblLegend1);
            this.panelLegend.Controls.Add(this.pBLegend1);
            resources.ApplyResources(this.panelLegend, "panelLegend");
            this.panelLegend.Name = "panelLegend";
            // 
            // lblLegend5
            // 
            resources.ApplyResources(this.lblLegend5, "lblLegend5");
            this.lblLegend5.ForeColor = System.Drawing.Color.Black;
            this.lblLegend5.Name = "lblLegend5";
            // 
            // pBLegend5
            // 
            this.pBLegend5.Image = global::MimeRa.Properties.Resources.Pump_Running;
            resources.ApplyResources(this.pBLegend5, "pBLegend5");
            this.pBLegend5.Name = "pBLegend5";
            this.pBLegend5.TabStop = false;
            // 
            // lblLegend4
            // 
            resources.ApplyResources(this.lblLegend4, "lblLegend4");
            this.lblLegend4.ForeColor = System.Drawing.Color.Black;
            this.lblLegend4.Name = "lblLegend4";
            // 
            // pBLegend4
            // 
            this.pBLegend4.Image = global::MimeRa.Properties.Resources.Pump_Ready;
            resources.ApplyResources(this.pBLegend4, "pBLegend4");
            this.pBLegend4.Name = "pBLegend4";
            this.pBLegend4.TabStop = false;
            // 
            // lblLegend3
            // 
            resources.ApplyResources(this.lblLegend3, "lblLegend3");
            this.lblLegend3.ForeColor = System.Drawing.Color.Black;
            this.lblLegend3.Name = "lblLegend3";
            // 
            // pBLegend3
            // 
            this.pBLegend3.Image = global::MimeRa.Properties.Resources.Pump_NotConfigured;
            resources.ApplyResources(this.pBLegend3, "pBLegend3");
            this.pBLegend3.Name = "pBLegend3";
            this.pBLegend3.TabStop = false;
            // 
            // lblLegend2
            // 
            resources.ApplyResources(this.lblLegend2, "lblLegend2");
            this.lblLegend2.ForeColor = System.Drawing.Color.Black;
            this.lblLegend2.Name = "lblLegend2";
            // 
            // pBLegend2
            // 
            this.pBLegend2.Image = global::MimeRa.Properties.Resources.Pump_NotAvailable;
            resources.ApplyResources(this.pBLegend2, "pBLegend2");
            this.pBLegend2.Name = "pBLegend2";
            this.pBLegend2.TabStop = false;
            // 
            // lblLegend1
            // 
            resources.ApplyResources(this.lblLegend1, "lblLegend1");
            this.lblLegend1.ForeColor = System.Drawing.Color.Black;
            this.lblLegend1.Name = "lblLegend1";
            // 
            // pBLegend1
            // 
            this.pBLegend1.Image = global::MimeRa.Properties.Resources.Pump_Lead;
            resources.ApplyResources(this.pBLegend1, "pBLegend1");
            this.pBLegend1.Name = "pBLegend1";
            this.pBLegend1.TabStop = false;
            // 
            // PanelExpandColapse
            // 
            resources.ApplyResources(this.PanelExpandColapse, "PanelExpandColapse");
            this.PanelExpandColapse.Image = global::MimeRa.Properties.Resources.ExpandLegend;
            this.PanelExpandColapse.Name = "PanelExpandColapse";
            this.PanelExpandColapse.TabStop = false;
            this.PanelExpandColapse.Tag = "Collopsed";
            this.PanelExpandColapse.Click += new System.EventHandler(this.RefPnlExpColps_Click);
            // 
            // groupBoxMonitoring
            // 
            this.groupBoxMonitoring.BackColor = System.Drawing.Color.White;
            this.groupBoxMonitoring.Controls.Add(this.panelMainPump);
            resources.ApplyResources(this.groupBoxMonitoring, "groupBoxMonitoring");
            this.groupBoxMonitoring.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBoxMonitoring.Name = "groupBoxMonitoring";
            this.groupBoxMonitoring.TabStop = false;
            // 
            // panelMainPump
            // 
            this.panelMainPump.Controls.Add(this.panelOuterPump5);
            this.panelMainPump.Controls.Add(this.panelOuterPump6);
            this.panelMainPump.Controls.Add(this.panelOuterPump4);
            this.panelMainPump.Controls.Add(this.panelOuterPump3);
            this.panelMainPump.Controls.Add(this.panelOuterPump1);
            this.panelMainPump.Controls.Add(this.panelOuterPump2);
            this.panelMainPump.Controls.Add(this.lblDeviceName);
            this.panelMainPump.Controls.Add(this.label35);
            this.panelMainPump.Controls.Add(this.label36);
            this.panelMainPump.Controls.Add(this.label37);
            this.panelMainPump.Controls.Add(this.panel10);
            this.panelMainPump.Controls.Add(this.label33);
            this.panelMainPump.Controls.Add(this.label34);
            this.panelMainPump.Controls.Add(this.shapeContainer2);
            this.panelMainPump.Controls.Add(this.frhSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.rfrSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.hmisSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.plidSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p2sSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p3sSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.mppnSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p5sSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.sketchviewUserControl2);
            this.panelMainPump.Controls.Add(this.p6sSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p4sSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p1sSketchViewUserControl);
            resources.ApplyResources(this.panelMainPump, "panelMainPump");
            this.panelMainPump.Name = "panelMainPump";
            // 
            // panelOuterPump5
            // 
            this.panelOuterPump5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterPump5.Controls.Add(this.sketchviewUserControl1);
            this.panelOuterPump5.Controls.Add(this.p50tSketchViewUserControl);
            this.panelOuterPump5.Controls.Add(this.p5nsSketchViewUserControl);
            this.panelOuterPump5.Controls.Add(this.label7);
            this.panelOuterPump5.Controls.Add(this.label8);
            this.panelOuterPump5.Controls.Add(this.panelPump5);
            resources.ApplyResources(this.panelOuterPump5, "panelOuterPump5");
            this.panelOuterPump5.Name = "panelOuterPump5";
            // 
            // sketchviewUserControl1
            // 
            this.sketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl1.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl1, "sketchviewUserControl1");
            this.sketchviewUserControl1.GroupName = null;
            this.sketchviewUserControl1.HideModifySymbol = false;
            this.sketchviewUserControl1.IsAcceptDiscard = false;
            this.sketchviewUserControl1.LabelText = "";
            this.sketchviewUserControl1.LabelWidth = 0F;
            this.sketchviewUserControl1.LinkedParameterName = "P2NS";
            this.sketchviewUserControl1.MaxValue = "";
            this.sketchviewUserControl1.MinValue = "";
            this.sketchviewUserControl1.Name = "sketchviewUserControl1";
            this.sketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Default;
            this.sketchviewUserControl1.Value = "";
            this.sketchviewUserControl1.ValueControlEnabled = true;
            this.sketchviewUserControl1.ValueControlReadOly = true;
            this.sketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.sketchviewUserControl1.ValueControlWidth = 90F;
            this.sketchviewUserControl1.WTooltipText = "";
            // 
            // p50tSketchViewUserControl
            // 
            this.p50tSketchViewUserControl.AttributeName = null;
            this.p50tSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p50tSketchViewUserControl, "p50tSketchViewUserControl");
            this.p50tSketchViewUserControl.FullPath = null;
            this.p50tSketchViewUserControl.Name = "p50tSketchViewUserControl";
            this.p50tSketchViewUserControl.ParameterName = "P5OT";
            this.p50tSketchViewUserControl.ReadOnly = true;
            // 
            // p5nsSketchViewUserControl
            // 
            this.p5nsSketchViewUserControl.AttributeName = null;
            this.p5nsSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p5nsSketchViewUserControl, "p5nsSketchViewUserControl");
            this.p5nsSketchViewUserControl.FullPath = null;
            this.p5nsSketchViewUserControl.Name = "p5nsSketchViewUserControl";
            this.p5nsSketchViewUserControl.ParameterName = "P5NS";
            this.p5nsSketchViewUserControl.ReadOnly = true;
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Name = "label7";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Name = "label8";
            // 
            // panelPump5
            // 
            resources.ApplyResources(this.panelPump5, "panelPump5");
            this.panelPump5.Controls.Add(this.pbPumpRunning5);
            this.panelPump5.Name = "panelPump5";
            // 
            // pbPumpRunning5
            // 
            this.pbPumpRunning5.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPumpRunning5, "pbPumpRunning5");
            this.pbPumpRunning5.Name = "pbPumpRunning5";
            this.pbPumpRunning5.TabStop = false;
            // 
            // panelOuterPump6
            // 
            this.panelOuterPump6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterPump6.Controls.Add(this.p6nsSketchViewUserControl);
            this.panelOuterPump6.Controls.Add(this.p60tSketchViewUserControl);
            this.panelOuterPump6.Controls.Add(this.label10);
            this.panelOuterPump6.Controls.Add(this.label9);
            this.panelOuterPump6.Controls.Add(this.panelPump6);
            resources.ApplyResources(this.panelOuterPump6, "panelOuterPump6");
            this.panelOuterPump6.Name = "panelOuterPump6";
            // 
            // p6nsSketchViewUserControl
            // 
            this.p6nsSketchViewUserControl.AttributeName = null;
            this.p6nsSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p6nsSketchViewUserControl, "p6nsSketchViewUserControl");
            this.p6nsSketchViewUserControl.FullPath = null;
            this.p6nsSketchViewUserControl.Name = "p6nsSketchViewUserControl";
            this.p6nsSketchViewUserControl.ParameterName = "P6NS";
            this.p6nsSketchViewUserControl.ReadOnly = true;
            // 
            // p60tSketchViewUserControl
            // 
            this.p60tSketchViewUserControl.AttributeName = null;
            this.p60tSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p60tSketchViewUserControl, "p60tSketchViewUserControl");
            this.p60tSketchViewUserControl.FullPath = null;
            this.p60tSketchViewUserControl.Name = "p60tSketchViewUserControl";
            this.p60tSketchViewUserControl.ParameterName = "P6OT";
            this.p60tSketchViewUserControl.ReadOnly = true;
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.ForeColor = System.Drawing.Color.Black;
            this.label10.Name = "label10";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Name = "label9";
            // 
            // panelPump6
            // 
            resources.ApplyResources(this.panelPump6, "panelPump6");
            this.panelPump6.Controls.Add(this.pbPumpRunning6);
            this.panelPump6.Name = "panelPump6";
            // 
            // pbPumpRunning6
            // 
            this.pbPumpRunning6.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPumpRunning6, "pbPumpRunning6");
            this.pbPumpRunning6.Name = "pbPumpRunning6";
            this.pbPumpRunning6.TabStop = false;
            // 
            // panelOuterPump4
            // 
            this.panelOuterPump4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterPump4.Controls.Add(this.p40tSketchViewUserControl);
            this.panelOuterPump4.Controls.Add(this.p4nsSketchViewUserControl);
            this.panelOuterPump4.Controls.Add(this.label6);
            this.panelOuterPump4.Controls.Add(this.label5);
            this.panelOuterPump4.Controls.Add(this.panelPump4);
            resources.ApplyResources(this.panelOuterPump4, "panelOuterPump4");
            this.panelOuterPump4.Name = "panelOuterPump4";
            // 
            // p40tSketchViewUserControl
            // 
            this.p40tSketchViewUserControl.AttributeName = null;
            this.p40tSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p40tSketchViewUserControl, "p40tSketchViewUserControl");
            this.p40tSketchViewUserControl.FullPath = null;
            this.p40tSketchViewUserControl.Name = "p40tSketchViewUserControl";
            this.p40tSketchViewUserControl.ParameterName = "P4OT";
            this.p40tSketchViewUserControl.ReadOnly = true;
            // 
            // p4nsSketchViewUserControl
            // 
            this.p4nsSketchViewUserControl.AttributeName = null;
            this.p4nsSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p4nsSketchViewUserControl, "p4nsSketchViewUserControl");
            this.p4nsSketchViewUserControl.FullPath = null;
            this.p4nsSketchViewUserControl.Name = "p4nsSketchViewUserControl";
            this.p4nsSketchViewUserControl.ParameterName = "P4NS";
            this.p4nsSketchViewUserControl.ReadOnly = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // panelPump4
            // 
            resources.ApplyResources(this.panelPump4, "panelPump4");
            this.panelPump4.Controls.Add(this.pbPumpRunning4);
            this.panelPump4.Name = "panelPump4";
            // 
            // pbPumpRunning4
            // 
            this.pbPumpRunning4.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPumpRunning4, "pbPumpRunning4");
            this.pbPumpRunning4.Name = "pbPumpRunning4";
            this.pbPumpRunning4.TabStop = false;
            // 
            // panelOuterPump3
            // 
            this.panelOuterPump3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterPump3.Controls.Add(this.p3nsSketchViewUserControl);
            this.panelOuterPump3.Controls.Add(this.p30tSketchViewUserControl);
            this.panelOuterPump3.Controls.Add(this.label4);
            this.panelOuterPump3.Controls.Add(this.label3);
            this.panelOuterPump3.Controls.Add(this.panelPump3);
            resources.ApplyResources(this.panelOuterPump3, "panelOuterPump3");
            this.panelOuterPump3.Name = "panelOuterPump3";
            // 
            // p3nsSketchViewUserControl
            // 
            this.p3nsSketchViewUserControl.AttributeName = null;
            this.p3nsSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p3nsSketchViewUserControl, "p3nsSketchViewUserControl");
            this.p3nsSketchViewUserControl.FullPath = null;
            this.p3nsSketchViewUserControl.Name = "p3nsSketchViewUserControl";
            this.p3nsSketchViewUserControl.ParameterName = "P3NS";
            this.p3nsSketchViewUserControl.ReadOnly = true;
            // 
            // p30tSketchViewUserControl
            // 
            this.p30tSketchViewUserControl.AttributeName = null;
            this.p30tSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p30tSketchViewUserControl, "p30tSketchViewUserControl");
            this.p30tSketchViewUserControl.FullPath = null;
            this.p30tSketchViewUserControl.Name = "p30tSketchViewUserControl";
            this.p30tSketchViewUserControl.ParameterName = "P3OT";
            this.p30tSketchViewUserControl.ReadOnly = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // panelPump3
            // 
            this.panelPump3.BackgroundImage = global::MimeRa.Properties.Resources.SinglePumpSmall;
            resources.ApplyResources(this.panelPump3, "panelPump3");
            this.panelPump3.Controls.Add(this.pbPumpRunning3);
            this.panelPump3.Name = "panelPump3";
            // 
            // pbPumpRunning3
            // 
            this.pbPumpRunning3.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPumpRunning3, "pbPumpRunning3");
            this.pbPumpRunning3.Name = "pbPumpRunning3";
            this.pbPumpRunning3.TabStop = false;
            // 
            // panelOuterPump1
            // 
            this.panelOuterPump1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterPump1.Controls.Add(this.p1nsSketchViewUserControl);
            this.panelOuterPump1.Controls.Add(this.p10tSketchViewUserControl);
            this.panelOuterPump1.Controls.Add(this.panelPump1);
            this.panelOuterPump1.Controls.Add(this.label30);
            this.panelOuterPump1.Controls.Add(this.lblPumpNumber);
            resources.ApplyResources(this.panelOuterPump1, "panelOuterPump1");
            this.panelOuterPump1.Name = "panelOuterPump1";
            // 
            // p1nsSketchViewUserControl
            // 
            this.p1nsSketchViewUserControl.AttributeName = null;
            this.p1nsSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p1nsSketchViewUserControl, "p1nsSketchViewUserControl");
            this.p1nsSketchViewUserControl.FullPath = null;
            this.p1nsSketchViewUserControl.Name = "p1nsSketchViewUserControl";
            this.p1nsSketchViewUserControl.ParameterName = "P1NS";
            this.p1nsSketchViewUserControl.ReadOnly = true;
            // 
            // p10tSketchViewUserControl
            // 
            this.p10tSketchViewUserControl.AttributeName = null;
            this.p10tSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p10tSketchViewUserControl, "p10tSketchViewUserControl");
            this.p10tSketchViewUserControl.FullPath = null;
            this.p10tSketchViewUserControl.Name = "p10tSketchViewUserControl";
            this.p10tSketchViewUserControl.ParameterName = "P1OT";
            this.p10tSketchViewUserControl.ReadOnly = true;
            // 
            // panelPump1
            // 
            this.panelPump1.BackgroundImage = global::MimeRa.Properties.Resources.SinglePumpSmall;
            resources.ApplyResources(this.panelPump1, "panelPump1");
            this.panelPump1.Controls.Add(this.pbPumpRunning1);
            this.panelPump1.Name = "panelPump1";
            // 
            // pbPumpRunning1
            // 
            this.pbPumpRunning1.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPumpRunning1, "pbPumpRunning1");
            this.pbPumpRunning1.Name = "pbPumpRunning1";
            this.pbPumpRunning1.TabStop = false;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.ForeColor = System.Drawing.Color.Black;
            this.label30.Name = "label30";
            // 
            // lblPumpNumber
            // 
            resources.ApplyResources(this.lblPumpNumber, "lblPumpNumber");
            this.lblPumpNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblPumpNumber.ForeColor = System.Drawing.Color.Black;
            this.lblPumpNumber.Name = "lblPumpNumber";
            // 
            // panelOuterPump2
            // 
            this.panelOuterPump2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelOuterPump2.Controls.Add(this.p2nsSketchViewUserControl);
            this.panelOuterPump2.Controls.Add(this.p20tSketchViewUserControl);
            this.panelOuterPump2.Controls.Add(this.panelPump2);
            this.panelOuterPump2.Controls.Add(this.label2);
            this.panelOuterPump2.Controls.Add(this.label1);
            resources.ApplyResources(this.panelOuterPump2, "panelOuterPump2");
            this.panelOuterPump2.Name = "panelOuterPump2";
            // 
            // p2nsSketchViewUserControl
            // 
            this.p2nsSketchViewUserControl.AttributeName = null;
            this.p2nsSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p2nsSketchViewUserControl, "p2nsSketchViewUserControl");
            this.p2nsSketchViewUserControl.FullPath = null;
            this.p2nsSketchViewUserControl.Name = "p2nsSketchViewUserControl";
            this.p2nsSketchViewUserControl.ParameterName = "P2NS";
            this.p2nsSketchViewUserControl.ReadOnly = true;
            // 
            // p20tSketchViewUserControl
            // 
            this.p20tSketchViewUserControl.AttributeName = null;
            this.p20tSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p20tSketchViewUserControl, "p20tSketchViewUserControl");
            this.p20tSketchViewUserControl.FullPath = null;
            this.p20tSketchViewUserControl.Name = "p20tSketchViewUserControl";
            this.p20tSketchViewUserControl.ParameterName = "P2OT";
            this.p20tSketchViewUserControl.ReadOnly = true;
            // 
            // panelPump2
            // 
            this.panelPump2.BackgroundImage = global::MimeRa.Properties.Resources.SinglePumpSmall;
            resources.ApplyResources(this.panelPump2, "panelPump2");
            this.panelPump2.Controls.Add(this.pbPumpRunning2);
            this.panelPump2.Name = "panelPump2";
            // 
            // pbPumpRunning2
            // 
            this.pbPumpRunning2.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pbPumpRunning2, "pbPumpRunning2");
            this.pbPumpRunning2.Name = "pbPumpRunning2";
            this.pbPumpRunning2.TabStop = false;
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // lblDeviceName
            // 
            resources.ApplyResources(this.lblDeviceName, "lblDeviceName");
            this.lblDeviceName.BackColor = System.Drawing.Color.Transparent;
            this.lblDeviceName.ForeColor = System.Drawing.Color.Black;
            this.lblDeviceName.Name = "lblDeviceName";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.ForeColor = System.Drawing.Color.Black;
            this.label35.Name = "label35";
            // 
            // label36
            // 
            resources.ApplyResources(this.label36, "label36");
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.ForeColor = System.Drawing.Color.Black;
            this.label36.Name = "label36";
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.ForeColor = System.Drawing.Color.Black;
            this.label37.Name = "label37";
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::MimeRa.Properties.Resources.Drive;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            // 
            // label33
            // 
            resources.ApplyResources(this.label33, "label33");
            this.label33.BackColor = System.Drawing.Color.Transparent;
            this.label33.ForeColor = System.Drawing.Color.Black;
            this.label33.Name = "label33";
            // 
            // label34
            // 
            resources.ApplyResources(this.label34, "label34");
            this.label34.BackColor = System.Drawing.Color.Transparent;
            this.label34.ForeColor = System.Drawing.Color.Black;
            this.label34.Name = "label34";
            // 
            // shapeContainer2
            // 
            resources.ApplyResources(this.shapeContainer2, "shapeContainer2");
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape1});
            this.shapeContainer2.TabStop = false;
            // 
            // rectangleShape1
            // 
            resources.ApplyResources(this.rectangleShape1, "rectangleShape1");
            this.rectangleShape1.Name = "rectangleShape1";
            // 
            // frhSketchViewUserControl
            // 
            this.frhSketchViewUserControl.AttributeName = null;
            this.frhSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.frhSketchViewUserControl, "frhSketchViewUserControl");
            this.frhSketchViewUserControl.FullPath = null;
            this.frhSketchViewUserControl.Name = "frhSketchViewUserControl";
            this.frhSketchViewUserControl.ParameterName = "FRH";
            this.frhSketchViewUserControl.ReadOnly = true;
            // 
            // rfrSketchViewUserControl
            // 
            this.rfrSketchViewUserControl.AttributeName = null;
            this.rfrSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.rfrSketchViewUserControl, "rfrSketchViewUserControl");
            this.rfrSketchViewUserControl.FullPath = null;
            this.rfrSketchViewUserControl.Name = "rfrSketchViewUserControl";
            this.rfrSketchViewUserControl.ParameterName = "RFR";
            this.rfrSketchViewUserControl.ReadOnly = true;
            // 
            // hmisSketchViewUserControl
            // 
            this.hmisSketchViewUserControl.AttributeName = null;
            this.hmisSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.hmisSketchViewUserControl, "hmisSketchViewUserControl");
            this.hmisSketchViewUserControl.FullPath = null;
            this.hmisSketchViewUserControl.Name = "hmisSketchViewUserControl";
            this.hmisSketchViewUserControl.ParameterName = "HMIS";
            this.hmisSketchViewUserControl.ReadOnly = true;
            // 
            // plidSketchViewUserControl
            // 
            this.plidSketchViewUserControl.AttributeName = null;
            this.plidSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.plidSketchViewUserControl, "plidSketchViewUserControl");
            this.plidSketchViewUserControl.FullPath = null;
            this.plidSketchViewUserControl.Name = "plidSketchViewUserControl";
            this.plidSketchViewUserControl.ParameterName = "PLID";
            this.plidSketchViewUserControl.ReadOnly = true;
            // 
            // p2sSketchViewUserControl
            // 
            this.p2sSketchViewUserControl.AttributeName = null;
            this.p2sSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p2sSketchViewUserControl, "p2sSketchViewUserControl");
            this.p2sSketchViewUserControl.FullPath = null;
            this.p2sSketchViewUserControl.Name = "p2sSketchViewUserControl";
            this.p2sSketchViewUserControl.ParameterName = "P2S";
            this.p2sSketchViewUserControl.ReadOnly = true;
            // 
            // p3sSketchViewUserControl
            // 
            this.p3sSketchViewUserControl.AttributeName = null;
            this.p3sSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p3sSketchViewUserControl, "p3sSketchViewUserControl");
            this.p3sSketchViewUserControl.FullPath = null;
            this.p3sSketchViewUserControl.Name = "p3sSketchViewUserControl";
            this.p3sSketchViewUserControl.ParameterName = "P3S";
            this.p3sSketchViewUserControl.ReadOnly = true;
            // 
            // mppnSketchViewUserControl
            // 
            this.mppnSketchViewUserControl.AttributeName = null;
            this.mppnSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.mppnSketchViewUserControl, "mppnSketchViewUserControl");
            this.mppnSketchViewUserControl.FullPath = null;
            this.mppnSketchViewUserControl.Name = "mppnSketchViewUserControl";
            this.mppnSketchViewUserControl.ParameterName = "MPPN";
            this.mppnSketchViewUserControl.ReadOnly = true;
            // 
            // p5sSketchViewUserControl
            // 
            this.p5sSketchViewUserControl.AttributeName = null;
            this.p5sSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p5sSketchViewUserControl, "p5sSketchViewUserControl");
            this.p5sSketchViewUserControl.FullPath = null;
            this.p5sSketchViewUserControl.Name = "p5sSketchViewUserControl";
            this.p5sSketchViewUserControl.ParameterName = "P5S";
            this.p5sSketchViewUserControl.ReadOnly = true;
            // 
            // sketchviewUserControl2
            // 
            this.sketchviewUserControl2.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl2.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl2, "sketchviewUserControl2");
            this.sketchviewUserControl2.GroupName = null;
            this.sketchviewUserControl2.HideLongLabel = true;
            this.sketchviewUserControl2.HideModifySymbol = false;
            this.sketchviewUserControl2.IsAcceptDiscard = false;
            this.sketchviewUserControl2.LabelText = "pan0";
            this.sketchviewUserControl2.LabelWidth = 40F;
            this.sketchviewUserControl2.LinkedParameterName = "pan0";
            this.sketchviewUserControl2.MaxValue = "";
            this.sketchviewUserControl2.MinValue = "";
            this.sketchviewUserControl2.Name = "sketchviewUserControl2";
            this.sketchviewUserControl2.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Default;
            this.sketchviewUserControl2.Value = "";
            this.sketchviewUserControl2.ValueControlEnabled = true;
            this.sketchviewUserControl2.ValueControlType = CommonDtmShared.Common.ValueControlType.Led;
            this.sketchviewUserControl2.ValueControlWidth = 10F;
            this.sketchviewUserControl2.WTooltipText = "";
            // 
            // p6sSketchViewUserControl
            // 
            this.p6sSketchViewUserControl.AttributeName = null;
            this.p6sSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p6sSketchViewUserControl, "p6sSketchViewUserControl");
            this.p6sSketchViewUserControl.FullPath = null;
            this.p6sSketchViewUserControl.Name = "p6sSketchViewUserControl";
            this.p6sSketchViewUserControl.ParameterName = "P6S";
            this.p6sSketchViewUserControl.ReadOnly = true;
            // 
            // p4sSketchViewUserControl
            // 
            this.p4sSketchViewUserControl.AttributeName = null;
            this.p4sSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p4sSketchViewUserControl, "p4sSketchViewUserControl");
            this.p4sSketchViewUserControl.FullPath = null;
            this.p4sSketchViewUserControl.Name = "p4sSketchViewUserControl";
            this.p4sSketchViewUserControl.ParameterName = "P4S";
            this.p4sSketchViewUserControl.ReadOnly = true;
            // 
            // p1sSketchViewUserControl
            // 
            this.p1sSketchViewUserControl.AttributeName = null;
            this.p1sSketchViewUserControl.ConfigurationName = "RAM";
            resources.ApplyResources(this.p1sSketchViewUserControl, "p1sSketchViewUserControl");
            this.p1sSketchViewUserControl.FullPath = null;
            this.p1sSketchViewUserControl.Name = "p1sSketchViewUserControl";
            this.p1sSketchViewUserControl.ParameterName = "P1S";
            this.p1sSketchViewUserControl.ReadOnly = true;
            // 
            // gbApplication
            // 
            this.gbApplication.Controls.Add(this.bcsDtmTextControl);
            this.gbApplication.Controls.Add(this.bcsParameterValue);
            this.gbApplication.Controls.Add(this.labelBCS);
            this.gbApplication.Controls.Add(this.lblRpf);
            this.gbApplication.Controls.Add(this.lblRpc);
            this.gbApplication.Controls.Add(this.chart1);
            this.gbApplication.Controls.Add(this.ecisDtmTextControl);
            this.gbApplication.Controls.Add(this.eprsDtmTextControl);
            this.gbApplication.Controls.Add(this.mpanDtmTextControl);
            this.gbApplication.Controls.Add(this.mpsnDtmTextControl);
            this.gbApplication.Controls.Add(this.pifDtmTextControl);
            this.gbApplication.Controls.Add(this.mmidDtmTextControl);
            this.gbApplication.Controls.Add(this.apssDtmTextControl);
            this.gbApplication.Controls.Add(this.applicationInnerPanel);
            resources.ApplyResources(this.gbApplication, "gbApplication");
            this.gbApplication.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.gbApplication.Name = "gbApplication";
            this.gbApplication.TabStop = false;
            // 
            // bcsDtmTextControl
            // 
            this.bcsDtmTextControl.AttributeName = null;
            this.bcsDtmTextControl.ConfigurationName = "RAM";
            this.bcsDtmTextControl.FullPath = null;
            resources.ApplyResources(this.bcsDtmTextControl, "bcsDtmTextControl");
            this.bcsDtmTextControl.Name = "bcsDtmTextControl";
            this.bcsDtmTextControl.ParameterName = "BCS";
            this.bcsDtmTextControl.ReadOnly = true;
            // 
            // bcsParameterValue
            // 
            resources.ApplyResources(this.bcsParameterValue, "bcsParameterValue");
            this.bcsParameterValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.bcsParameterValue.Name = "bcsParameterValue";
            // 
            // labelBCS
            // 
            resources.ApplyResources(this.labelBCS, "labelBCS");
            this.labelBCS.BackColor = System.Drawing.Color.Transparent;
            this.labelBCS.ForeColor = System.Drawing.Color.Black;
            this.labelBCS.Name = "labelBCS";
            // 
            // lblRpf
            // 
            resources.ApplyResources(this.lblRpf, "lblRpf");
            this.lblRpf.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(180)))), ((int)(((byte)(230)))));
            this.lblRpf.ForeColor = System.Drawing.Color.White;
            this.lblRpf.Name = "lblRpf";
            // 
            // lblRpc
            // 
            resources.ApplyResources(this.lblRpc, "lblRpc");
            this.lblRpc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblRpc.ForeColor = System.Drawing.Color.White;
            this.lblRpc.Name = "lblRpc";
            // 
            // chart1
            // 
            this.chart1.ActionId = null;
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.BackColor = System.Drawing.Color.White;
            this.chart1.LegendForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.chart1.LegendItemSize = new System.Drawing.Size(10, 10);
            this.chart1.LegendRepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.Rectangle;
            this.chart1.Name = "chart1";
            this.chart1.ShowLegend = false;
            this.chart1.ShowSpinner = false;
            this.chart1.ShowTooltip = false;
            this.chart1.Title = "";
            this.chart1.XAxisDateTimeFormat = "hh:mm:ss";
            this.chart1.XAxisRange = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0D, 1.2D, 0.2D);
            this.chart1.XAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart1.XAxisRangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
            this.chart1.XAxisTitle = "";
            this.chart1.XAxisValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.DateTime;
            this.chart1.YAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart1.YAxisTitle = "";
            // 
            // ecisDtmTextControl
            // 
            this.ecisDtmTextControl.AttributeName = null;
            this.ecisDtmTextControl.ConfigurationName = "RAM";
            this.ecisDtmTextControl.FullPath = null;
            resources.ApplyResources(this.ecisDtmTextControl, "ecisDtmTextControl");
            this.ecisDtmTextControl.Name = "ecisDtmTextControl";
            this.ecisDtmTextControl.ParameterName = "ECIS";
            this.ecisDtmTextControl.ReadOnly = true;
            // 
            // eprsDtmTextControl
            // 
            this.eprsDtmTextControl.AttributeName = null;
            this.eprsDtmTextControl.ConfigurationName = "RAM";
            this.eprsDtmTextControl.FullPath = null;
            resources.ApplyResources(this.eprsDtmTextControl, "eprsDtmTextControl");
            this.eprsDtmTextControl.Name = "eprsDtmTextControl";
            this.eprsDtmTextControl.ParameterName = "EPRS";
            this.eprsDtmTextControl.ReadOnly = true;
            // 
            // mpanDtmTextControl
            // 
            this.mpanDtmTextControl.AttributeName = null;
            this.mpanDtmTextControl.ConfigurationName = "RAM";
            this.mpanDtmTextControl.FullPath = null;
            resources.ApplyResources(this.mpanDtmTextControl, "mpanDtmTextControl");
            this.mpanDtmTextControl.Name = "mpanDtmTextControl";
            this.mpanDtmTextControl.ParameterName = "MPAN";
            this.mpanDtmTextControl.ReadOnly = true;
            // 
            // mpsnDtmTextControl
            // 
            this.mpsnDtmTextControl.AttributeName = null;
            this.mpsnDtmTextControl.ConfigurationName = "RAM";
            this.mpsnDtmTextControl.FullPath = null;
            resources.ApplyResources(this.mpsnDtmTextControl, "mpsnDtmTextControl");
            this.mpsnDtmTextControl.Name = "mpsnDtmTextControl";
            this.mpsnDtmTextControl.ParameterName = "MPSN";
            this.mpsnDtmTextControl.ReadOnly = true;
            // 
            // pifDtmTextControl
            // 
            this.pifDtmTextControl.AttributeName = null;
            this.pifDtmTextControl.ConfigurationName = "RAM";
            this.pifDtmTextControl.FullPath = null;
            resources.ApplyResources(this.pifDtmTextControl, "pifDtmTextControl");
            this.pifDtmTextControl.Name = "pifDtmTextControl";
            this.pifDtmTextControl.ParameterName = "PIF";
            this.pifDtmTextControl.ReadOnly = true;
            // 
            // mmidDtmTextControl
            // 
            this.mmidDtmTextControl.AttributeName = null;
            this.mmidDtmTextControl.ConfigurationName = "RAM";
            this.mmidDtmTextControl.FullPath = null;
            resources.ApplyResources(this.mmidDtmTextControl, "mmidDtmTextControl");
            this.mmidDtmTextControl.Name = "mmidDtmTextControl";
            this.mmidDtmTextControl.ParameterName = "MMID";
            this.mmidDtmTextControl.ReadOnly = true;
            // 
            // apssDtmTextControl
            // 
            this.apssDtmTextControl.AttributeName = null;
            this.apssDtmTextControl.ConfigurationName = "RAM";
            this.apssDtmTextControl.FullPath = null;
            resources.ApplyResources(this.apssDtmTextControl, "apssDtmTextControl");
            this.apssDtmTextControl.Name = "apssDtmTextControl";
            this.apssDtmTextControl.ParameterName = "APSS";
            this.apssDtmTextControl.ReadOnly = true;
            // 
            // applicationInnerPanel
            // 
            this.applicationInnerPanel.Controls.Add(this.lblPs2v);
            this.applicationInnerPanel.Controls.Add(this.fs1vDtmTextControl);
            this.applicationInnerPanel.Controls.Add(this.ps2vDtmTextControl);
            this.applicationInnerPanel.Controls.Add(this.ps1vDtmTextControl);
            this.applicationInnerPanel.Controls.Add(this.rpcDtmTextControl);
            this.applicationInnerPanel.Controls.Add(this.rpfDtmTextControl);
            this.applicationInnerPanel.Controls.Add(this.lblFs1v);
            this.applicationInnerPanel.Controls.Add(this.lblPs1v);
            this.applicationInnerPanel.Controls.Add(this.label13);
            this.applicationInnerPanel.Controls.Add(this.label14);
            resources.ApplyResources(this.applicationInnerPanel, "applicationInnerPanel");
            this.applicationInnerPanel.Name = "applicationInnerPanel";
            // 
            // lblPs2v
            // 
            this.lblPs2v.AutoEllipsis = true;
            this.lblPs2v.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPs2v, "lblPs2v");
            this.lblPs2v.ForeColor = System.Drawing.Color.Black;
            this.lblPs2v.Name = "lblPs2v";
            // 
            // fs1vDtmTextControl
            // 
            this.fs1vDtmTextControl.AttributeName = null;
            this.fs1vDtmTextControl.ConfigurationName = "RAM";
            this.fs1vDtmTextControl.FullPath = null;
            resources.ApplyResources(this.fs1vDtmTextControl, "fs1vDtmTextControl");
            this.fs1vDtmTextControl.Name = "fs1vDtmTextControl";
            this.fs1vDtmTextControl.ParameterName = "FS1V";
            this.fs1vDtmTextControl.ReadOnly = true;
            // 
            // ps2vDtmTextControl
            // 
            this.ps2vDtmTextControl.AttributeName = null;
            this.ps2vDtmTextControl.ConfigurationName = "RAM";
            this.ps2vDtmTextControl.FullPath = null;
            resources.ApplyResources(this.ps2vDtmTextControl, "ps2vDtmTextControl");
            this.ps2vDtmTextControl.Name = "ps2vDtmTextControl";
            this.ps2vDtmTextControl.ParameterName = "PS2V";
            this.ps2vDtmTextControl.ReadOnly = true;
            // 
            // ps1vDtmTextControl
            // 
            this.ps1vDtmTextControl.AttributeName = null;
            this.ps1vDtmTextControl.ConfigurationName = "RAM";
            this.ps1vDtmTextControl.FullPath = null;
            resources.ApplyResources(this.ps1vDtmTextControl, "ps1vDtmTextControl");
            this.ps1vDtmTextControl.Name = "ps1vDtmTextControl";
            this.ps1vDtmTextControl.ParameterName = "PS1V";
            this.ps1vDtmTextControl.ReadOnly = true;
            // 
            // rpcDtmTextControl
            // 
            this.rpcDtmTextControl.AttributeName = null;
            this.rpcDtmTextControl.ConfigurationName = "RAM";
            this.rpcDtmTextControl.FullPath = null;
            resources.ApplyResources(this.rpcDtmTextControl, "rpcDtmTextControl");
            this.rpcDtmTextControl.Name = "rpcDtmTextControl";
            this.rpcDtmTextControl.ParameterName = "RPC";
            this.rpcDtmTextControl.ReadOnly = true;
            // 
            // rpfDtmTextControl
            // 
            this.rpfDtmTextControl.AttributeName = null;
            this.rpfDtmTextControl.ConfigurationName = "RAM";
            this.rpfDtmTextControl.FullPath = null;
            resources.ApplyResources(this.rpfDtmTextControl, "rpfDtmTextControl");
            this.rpfDtmTextControl.Name = "rpfDtmTextControl";
            this.rpfDtmTextControl.ParameterName = "RPF";
            this.rpfDtmTextControl.ReadOnly = true;
            // 
            // lblFs1v
            // 
            this.lblFs1v.AutoEllipsis = true;
            this.lblFs1v.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFs1v, "lblFs1v");
            this.lblFs1v.ForeColor = System.Drawing.Color.Black;
            this.lblFs1v.Name = "lblFs1v";
            // 
            // lblPs1v
            // 
            this.lblPs1v.AutoEllipsis = true;
            this.lblPs1v.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPs1v, "lblPs1v");
            this.lblPs1v.ForeColor = System.Drawing.Color.Black;
            this.lblPs1v.Name = "lblPs1v";
            // 
            // label13
            // 
            this.label13.AutoEllipsis = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label13, "label13");
            this.label13.ForeColor = System.Drawing.Color.Black;
            this.label13.Name = "label13";
            // 
            // label14
            // 
            this.label14.AutoEllipsis = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label14, "label14");
            this.label14.ForeColor = System.Drawing.Color.Black;
            this.label14.Name = "label14";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblMpan);
            this.groupBox1.Controls.Add(this.lblMpsn);
            this.groupBox1.Controls.Add(this.chart2);
            this.groupBox1.Controls.Add(this.dtmTextControlEPIS);
            this.groupBox1.Controls.Add(this.ALR5);
            this.groupBox1.Controls.Add(this.labelPnts);
            this.groupBox1.Controls.Add(this.MPLAA);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.lblEFYS);
            this.groupBox1.Controls.Add(this.labelPntd);
            this.groupBox1.Controls.Add(this.MPCA);
            this.groupBox1.Controls.Add(this.PNTD);
            this.groupBox1.Controls.Add(this.PNTS);
            this.groupBox1.Controls.Add(this.efysTextbox);
            this.groupBox1.Controls.Add(this.pnlMplaaAlarm);
            this.groupBox1.Controls.Add(this.LblMplaAlarm);
            this.groupBox1.Controls.Add(this.ecisParameterValue);
            this.groupBox1.Controls.Add(this.pnlMpcaAlarm);
            this.groupBox1.Controls.Add(this.LblMpcaAlarm);
            this.groupBox1.Controls.Add(this.eprsParameterValue);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.mpsnParameterValue);
            this.groupBox1.Controls.Add(this.label16);
            this.groupBox1.Controls.Add(this.label17);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // lblMpan
            // 
            resources.ApplyResources(this.lblMpan, "lblMpan");
            this.lblMpan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(66)))), ((int)(((byte)(180)))), ((int)(((byte)(230)))));
            this.lblMpan.ForeColor = System.Drawing.Color.White;
            this.lblMpan.Name = "lblMpan";
            // 
            // lblMpsn
            // 
            resources.ApplyResources(this.lblMpsn, "lblMpsn");
            this.lblMpsn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.lblMpsn.ForeColor = System.Drawing.Color.White;
            this.lblMpsn.Name = "lblMpsn";
            // 
            // chart2
            // 
            this.chart2.ActionId = null;
            resources.ApplyResources(this.chart2, "chart2");
            this.chart2.BackColor = System.Drawing.Color.White;
            this.chart2.LegendForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.chart2.LegendItemSize = new System.Drawing.Size(10, 10);
            this.chart2.LegendRepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.Rectangle;
            this.chart2.Name = "chart2";
            this.chart2.ShowLegend = false;
            this.chart2.ShowSpinner = false;
            this.chart2.ShowTooltip = false;
            this.chart2.Title = "";
            this.chart2.XAxisDateTimeFormat = "hh:mm:ss";
            this.chart2.XAxisRange = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(-0.5833333333333333D, 1.5D, 0.41666666666666663D);
            this.chart2.XAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart2.XAxisRangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Set;
            this.chart2.XAxisTitle = "";
            this.chart2.XAxisValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.DateTime;
            this.chart2.YAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart2.YAxisTitle = "";
            // 
            // dtmTextControlEPIS
            // 
            this.dtmTextControlEPIS.AttributeName = null;
            this.dtmTextControlEPIS.ConfigurationName = "RAM";
            this.dtmTextControlEPIS.FullPath = null;
            resources.ApplyResources(this.dtmTextControlEPIS, "dtmTextControlEPIS");
            this.dtmTextControlEPIS.Name = "dtmTextControlEPIS";
            this.dtmTextControlEPIS.ParameterName = "EPIS";
            this.dtmTextControlEPIS.ReadOnly = true;
            // 
            // ALR5
            // 
            this.ALR5.AttributeName = null;
            this.ALR5.ConfigurationName = "RAM";
            this.ALR5.FullPath = null;
            resources.ApplyResources(this.ALR5, "ALR5");
            this.ALR5.Name = "ALR5";
            this.ALR5.ParameterName = "ALR5";
            this.ALR5.ReadOnly = true;
            // 
            // labelPnts
            // 
            this.labelPnts.AutoEllipsis = true;
            this.labelPnts.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelPnts, "labelPnts");
            this.labelPnts.ForeColor = System.Drawing.Color.Black;
            this.labelPnts.Name = "labelPnts";
            // 
            // MPLAA
            // 
            this.MPLAA.AttributeName = null;
            this.MPLAA.ConfigurationName = "Alarms";
            this.MPLAA.FullPath = null;
            resources.ApplyResources(this.MPLAA, "MPLAA");
            this.MPLAA.Name = "MPLAA";
            this.MPLAA.ParameterName = "MPLAA";
            this.MPLAA.ReadOnly = true;
            // 
            // label15
            // 
            this.label15.AutoEllipsis = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label15, "label15");
            this.label15.ForeColor = System.Drawing.Color.Black;
            this.label15.Name = "label15";
            // 
            // lblEFYS
            // 
            this.lblEFYS.AutoEllipsis = true;
            this.lblEFYS.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblEFYS, "lblEFYS");
            this.lblEFYS.ForeColor = System.Drawing.Color.Black;
            this.lblEFYS.Name = "lblEFYS";
            // 
            // labelPntd
            // 
            this.labelPntd.AutoEllipsis = true;
            this.labelPntd.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.labelPntd, "labelPntd");
            this.labelPntd.ForeColor = System.Drawing.Color.Black;
            this.labelPntd.Name = "labelPntd";
            // 
            // MPCA
            // 
            this.MPCA.AttributeName = null;
            this.MPCA.ConfigurationName = "Alarms";
            this.MPCA.FullPath = null;
            resources.ApplyResources(this.MPCA, "MPCA");
            this.MPCA.Name = "MPCA";
            this.MPCA.ParameterName = "MPCA";
            this.MPCA.ReadOnly = true;
            // 
            // PNTD
            // 
            this.PNTD.AttributeName = null;
            this.PNTD.ConfigurationName = "RAM";
            this.PNTD.FullPath = null;
            resources.ApplyResources(this.PNTD, "PNTD");
            this.PNTD.Name = "PNTD";
            this.PNTD.ParameterName = "PNTD";
            this.PNTD.ReadOnly = true;
            // 
            // PNTS
            // 
            this.PNTS.AttributeName = null;
            this.PNTS.ConfigurationName = "RAM";
            this.PNTS.FullPath = null;
            resources.ApplyResources(this.PNTS, "PNTS");
            this.PNTS.Name = "PNTS";
            this.PNTS.ParameterName = "PNTS";
            this.PNTS.ReadOnly = true;
            // 
            // efysTextbox
            // 
            this.efysTextbox.AttributeName = null;
            this.efysTextbox.ConfigurationName = "RAM";
            this.efysTextbox.FullPath = null;
            resources.ApplyResources(this.efysTextbox, "efysTextbox");
            this.efysTextbox.Name = "efysTextbox";
            this.efysTextbox.ParameterName = "EFYS";
            this.efysTextbox.ReadOnly = true;
            // 
            // pnlMplaaAlarm
            // 
            this.pnlMplaaAlarm.BackgroundImage = global::MimeRa.Properties.Resources.Warning;
            resources.ApplyResources(this.pnlMplaaAlarm, "pnlMplaaAlarm");
            this.pnlMplaaAlarm.Name = "pnlMplaaAlarm";
            // 
            // LblMplaAlarm
            // 
            resources.ApplyResources(this.LblMplaAlarm, "LblMplaAlarm");
            this.LblMplaAlarm.BackColor = System.Drawing.Color.Transparent;
            this.LblMplaAlarm.ForeColor = System.Drawing.Color.Black;
            this.LblMplaAlarm.Name = "LblMplaAlarm";
            // 
            // ecisParameterValue
            // 
            resources.ApplyResources(this.ecisParameterValue, "ecisParameterValue");
            this.ecisParameterValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.ecisParameterValue.Name = "ecisParameterValue";
            // 
            // pnlMpcaAlarm
            // 
            this.pnlMpcaAlarm.BackgroundImage = global::MimeRa.Properties.Resources.Warning;
            resources.ApplyResources(this.pnlMpcaAlarm, "pnlMpcaAlarm");
            this.pnlMpcaAlarm.Name = "pnlMpcaAlarm";
            // 
            // LblMpcaAlarm
            // 
            resources.ApplyResources(this.LblMpcaAlarm, "LblMpcaAlarm");
            this.LblMpcaAlarm.BackColor = System.Drawing.Color.Transparent;
            this.LblMpcaAlarm.ForeColor = System.Drawing.Color.Black;
            this.LblMpcaAlarm.Name = "LblMpcaAlarm";
            // 
            // eprsParameterValue
            // 
            resources.ApplyResources(this.eprsParameterValue, "eprsParameterValue");
            this.eprsParameterValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.eprsParameterValue.Name = "eprsParameterValue";
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Name = "label11";
            // 
            // mpsnParameterValue
            // 
            resources.ApplyResources(this.mpsnParameterValue, "mpsnParameterValue");
            this.mpsnParameterValue.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.mpsnParameterValue.Name = "mpsnParameterValue";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.ForeColor = System.Drawing.Color.Black;
            this.label16.Name = "label16";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.Black;
            this.label17.Name = "label17";
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.label18.Name = "label18";
            // 
            // pbExpandCollpaseDevices
            // 
            resources.ApplyResources(this.pbExpandCollpaseDevices, "pbExpandCollpaseDevices");
            this.pbExpandCollpaseDevices.Image = global::MimeRa.Properties.Resources.Collapse_green;
            this.pbExpandCollpaseDevices.Name = "pbExpandCollpaseDevices";
            this.pbExpandCollpaseDevices.TabStop = false;
            this.pbExpandCollpaseDevices.Tag = "Expanded";
            this.pbExpandCollpaseDevices.Click += new System.EventHandler(this.pbExpandCollpaseDevices_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // BoosterControlDisplayNDOL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.label18);
            this.Controls.Add(this.pbExpandCollpaseDevices);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.gbApplication);
            this.Controls.Add(this.groupBoxMonitoring);
            this.Name = "BoosterControlDisplayNDOL";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.Load += new System.EventHandler(this.BoosterControlDisplay_Load);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            this.panelLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).EndInit();
            this.groupBoxMonitoring.ResumeLayout(false);
            this.panelMainPump.ResumeLayout(false);
            this.panelMainPump.PerformLayout();
            this.panelOuterPump5.ResumeLayout(false);
            this.panelOuterPump5.PerformLayout();
            this.panelPump5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning5)).EndInit();
            this.panelOuterPump6.ResumeLayout(false);
            this.panelOuterPump6.PerformLayout();
            this.panelPump6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning6)).EndInit();
            this.panelOuterPump4.ResumeLayout(false);
            this.panelOuterPump4.PerformLayout();
            this.panelPump4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning4)).EndInit();
            this.panelOuterPump3.ResumeLayout(false);
            this.panelOuterPump3.PerformLayout();
            this.panelPump3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning3)).EndInit();
            this.panelOuterPump1.ResumeLayout(false);
            this.panelOuterPump1.PerformLayout();
            this.panelPump1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning1)).EndInit();
            this.panelOuterPump2.ResumeLayout(false);
            this.panelOuterPump2.PerformLayout();
            this.panelPump2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPumpRunning2)).EndInit();
            this.gbApplication.ResumeLayout(false);
            this.gbApplication.PerformLayout();
            this.applicationInnerPanel.ResumeLayout(false);
            this.applicationInnerPanel.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpandCollpaseDevices)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.Label lblLegend1;
        private System.Windows.Forms.PictureBox pBLegend1;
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
        private System.Windows.Forms.GroupBox groupBoxMonitoring;
        private System.Windows.Forms.Panel panelMainPump;
        private System.Windows.Forms.Panel panelOuterPump5;
        private CommonDtmPanels.Common.SketchviewUserControl sketchviewUserControl1;
        private CommonDtmControls.DtmTextControl p50tSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p5nsSketchViewUserControl;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelPump5;
        private System.Windows.Forms.PictureBox pbPumpRunning5;
        private System.Windows.Forms.Panel panelOuterPump6;
        private CommonDtmControls.DtmTextControl p6nsSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p60tSketchViewUserControl;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panelPump6;
        private System.Windows.Forms.PictureBox pbPumpRunning6;
        private System.Windows.Forms.Panel panelOuterPump4;
        private CommonDtmControls.DtmTextControl p40tSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p4nsSketchViewUserControl;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelPump4;
        private System.Windows.Forms.PictureBox pbPumpRunning4;
        private System.Windows.Forms.Panel panelOuterPump3;
        private CommonDtmControls.DtmTextControl p3nsSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p30tSketchViewUserControl;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panelPump3;
        private System.Windows.Forms.PictureBox pbPumpRunning3;
        private System.Windows.Forms.Panel panelOuterPump1;
        private CommonDtmControls.DtmTextControl p1nsSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p10tSketchViewUserControl;
        private System.Windows.Forms.Panel panelPump1;
        private System.Windows.Forms.PictureBox pbPumpRunning1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblPumpNumber;
        private System.Windows.Forms.Panel panelOuterPump2;
        private CommonDtmControls.DtmTextControl p2nsSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p20tSketchViewUserControl;
        private System.Windows.Forms.Panel panelPump2;
        private System.Windows.Forms.PictureBox pbPumpRunning2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private CommonDtmControls.DtmTextControl frhSketchViewUserControl;
        private CommonDtmControls.DtmTextControl rfrSketchViewUserControl;
        private CommonDtmControls.DtmTextControl hmisSketchViewUserControl;
        private CommonDtmControls.DtmTextControl plidSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p2sSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p3sSketchViewUserControl;
        private CommonDtmControls.DtmTextControl mppnSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p5sSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl sketchviewUserControl2;
        private CommonDtmControls.DtmTextControl p6sSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p4sSketchViewUserControl;
        private CommonDtmControls.DtmTextControl p1sSketchViewUserControl;
        private System.Windows.Forms.GroupBox gbApplication;
        private CommonDtmControls.DtmTextControl bcsDtmTextControl;
        private System.Windows.Forms.Label bcsParameterValue;
        private System.Windows.Forms.Label labelBCS;
        private System.Windows.Forms.Label lblRpf;
        private System.Windows.Forms.Label lblRpc;
        private CommonDtmPanels.Common.MyChart chart1;
        private CommonDtmControls.DtmTextControl ecisDtmTextControl;
        private CommonDtmControls.DtmTextControl eprsDtmTextControl;
        private CommonDtmControls.DtmTextControl mpanDtmTextControl;
        private CommonDtmControls.DtmTextControl mpsnDtmTextControl;
        private CommonDtmControls.DtmTextControl pifDtmTextControl;
        private CommonDtmControls.DtmTextControl mmidDtmTextControl;
        private CommonDtmControls.DtmTextControl apssDtmTextControl;
        private System.Windows.Forms.Panel applicationInnerPanel;
        private System.Windows.Forms.Label lblPs2v;
        private CommonDtmControls.DtmTextControl fs1vDtmTextControl;
        private CommonDtmControls.DtmTextControl ps2vDtmTextControl;
        private CommonDtmControls.DtmTextControl ps1vDtmTextControl;
        private CommonDtmControls.DtmTextControl rpcDtmTextControl;
        private CommonDtmControls.DtmTextControl rpfDtmTextControl;
        private System.Windows.Forms.Label lblFs1v;
        private System.Windows.Forms.Label lblPs1v;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblMpan;
        private System.Windows.Forms.Label lblMpsn;
        private CommonDtmPanels.Common.MyChart chart2;
        private CommonDtmControls.DtmTextControl dtmTextControlEPIS;
        private CommonDtmControls.DtmTextControl ALR5;
        private System.Windows.Forms.Label labelPnts;
        private CommonDtmControls.DtmTextControl MPLAA;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lblEFYS;
        private System.Windows.Forms.Label labelPntd;
        private CommonDtmControls.DtmTextControl MPCA;
        private CommonDtmControls.DtmTextControl PNTD;
        private CommonDtmControls.DtmTextControl PNTS;
        private CommonDtmControls.DtmTextControl efysTextbox;
        private System.Windows.Forms.Panel pnlMplaaAlarm;
        private System.Windows.Forms.Label LblMplaAlarm;
        private System.Windows.Forms.Label ecisParameterValue;
        private System.Windows.Forms.Panel pnlMpcaAlarm;
        private System.Windows.Forms.Label LblMpcaAlarm;
        private System.Windows.Forms.Label eprsParameterValue;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label mpsnParameterValue;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.PictureBox pbExpandCollpaseDevices;
        private System.Windows.Forms.Panel panel7;
    }
}

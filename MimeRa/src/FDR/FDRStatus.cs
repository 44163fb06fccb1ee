/*
 * Builds a read-only status panel and hands it to a presenter. The constructor runs
 * InitializeComponent, which creates a table layout. The table holds a gray header panel and a
 * body panel of text boxes, IP address controls, labels, a reset button and a background
 * rectangle. A green label and bar are added directly to the control. CreateHMIPresenter builds
 * one FDRStatusPresenter around this view on first request and returns that same instance
 * afterwards.
 */
using HMIDeviceLibrary.SketchView;
namespace MimeRa.FDR
{
    /// <summary>
    /// Status view only: every value box and address control is ReadOnly, and texts, positions and
    /// sizes come from the resource file, so layout changes belong there.
    /// </summary>
    public class FDRStatus : SketchViewBase
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel FDRStatusHeaderPanel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel FDRStatusPnl;
        /// <summary>
        /// The DHCP and server address controls here allow tabbing between octets and size their
        /// height automatically, and each is set ReadOnly.
        /// </summary>
        private GUILibrary.Controls.IPAddress.IPAddressControl DHCPServGateWayIPCtl;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private GUILibrary.Controls.IPAddress.IPAddressControl DHCPServNetMaskIPCtl;
        private GUILibrary.Controls.IPAddress.IPAddressControl DHCPServIPAddCtl;
        private System.Windows.Forms.Label label29;
        private GUILibrary.Controls.IPAddress.IPAddressControl FDRServGatwatIpCtl;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label27;
        private GUILibrary.Controls.IPAddress.IPAddressControl FDRServNetMastIPCtl;
        private GUILibrary.Controls.IPAddress.IPAddressControl FDRServIPAddCtl;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox FDRStateTxtBox;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// This button is not marked ReadOnly. Only its resource values and visual-style back color
        /// are set here.
        /// </summary>
        private System.Windows.Forms.Button btnResetCounter;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        /// <summary>
        /// The count, error-code and checksum boxes are read-only and get their size and position
        /// from resources.
        /// </summary>
        private System.Windows.Forms.TextBox SaveCntTxtBox;
        private System.Windows.Forms.TextBox ReStoreCntTxtBox;
        private System.Windows.Forms.TextBox DelCntTxtBox;
        private System.Windows.Forms.TextBox ErrCodeTxtBox;
        private System.Windows.Forms.TextBox fileChkSumTxtBox;
        private System.Windows.Forms.Label label19;
        private GUILibrary.Controls.IPAddress.IPAddressControl GateWayIpCtl;
        private System.Windows.Forms.Label label18;
        private GUILibrary.Controls.IPAddress.IPAddressControl NetMastIPCtl;
        /// <summary>
        /// Despite its name, this field is an IPAddressControl and is set up exactly like the other
        /// address controls.
        /// </summary>
        private GUILibrary.Controls.IPAddress.IPAddressControl IPAddTxtBox;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox DeviceRefTxtBox;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox DeviceFileTxtBox;
        private System.Windows.Forms.TextBox DeviceNameTxtBox;
        /// <summary>
        /// Added to FDRStatusPnl last, so it sits lowest in the z-order and its rectangle draws
        /// behind the fields.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        /// <summary>
        /// This is the only shape placed in shapeContainer2.
        /// </summary>
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape2;
        /// <summary>
        /// This label and panel1 are added to the control itself rather than to the table. They use
        /// green (0,148,49) and (0,149,48), while the header's label12 and panel4 use gray
        /// (98,100,105).
        /// </summary>
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;

        public FDRStatus()
        {
            // Every control field stays null until this returns, so nothing may touch the controls
            // before construction finishes.
            InitializeComponent();
        }

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // The id is used only on the first call. For example, calling with "a" and then "b"
            // returns the presenter that was built with "a" both times.
            return SketchViewPresenter ?? (SketchViewPresenter = new FDRStatusPresenter(id, this));
        }

        /// <summary>
        /// Designer components are released only when disposing is true; the base call always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended until every child and resource value is applied, so positions are
        /// computed once at the end. The inner panels run PerformLayout before this control does.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FDRStatus));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.FDRStatusHeaderPanel = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.FDRStatusPnl = new System.Windows.Forms.Panel();
            this.DHCPServGateWayIPCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.DHCPServNetMaskIPCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.DHCPServIPAddCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.label29 = new System.Windows.Forms.Label();
            this.FDRServGatwatIpCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.label28 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.FDRServNetMastIPCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.FDRServIPAddCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.label25 = new System.Windows.Forms.Label();
            this.FDRStateTxtBox = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnResetCounter = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.SaveCntTxtBox = new System.Windows.Forms.TextBox();
            this.ReStoreCntTxtBox = new System.Windows.Forms.TextBox();
            this.DelCntTxtBox = new System.Windows.Forms.TextBox();
            this.ErrCodeTxtBox = new System.Windows.Forms.TextBox();
            this.fileChkSumTxtBox = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.GateWayIpCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.label18 = new System.Windows.Forms.Label();
            this.NetMastIPCtl = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.IPAddTxtBox = new GUILibrary.Controls.IPAddress.IPAddressControl();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.DeviceRefTxtBox = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.DeviceFileTxtBox = new System.Windows.Forms.TextBox();
            this.DeviceNameTxtBox = new System.Windows.Forms.TextBox();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1.SuspendLayout();
            this.FDRStatusHeaderPanel.SuspendLayout();
            this.FDRStatusPnl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.FDRStatusHeaderPanel, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.FDRStatusPnl, 0, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // FDRStatusHeaderPanel
            // 
            this.FDRStatusHeaderPanel.Controls.Add(this.label12);
            this.FDRStatusHeaderPanel.Controls.Add(this.panel4);
            resources.ApplyResources(this.FDRStatusHeaderPanel, "FDRStatusHeaderPanel");
            this.FDRStatusHeaderPanel.Name = "FDRStatusHeaderPanel";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.ForeColor = System.Drawing.Color.FromArgb(98, 100, 105);
            this.label12.Name = "label12";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(98, 100, 105);
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // FDRStatusPnl
            // 
            this.FDRStatusPnl.Controls.Add(this.DHCPServGateWayIPCtl);
            this.FDRStatusPnl.Controls.Add(this.label30);
            this.FDRStatusPnl.Controls.Add(this.label31);
            this.FDRStatusPnl.Controls.Add(this.label32);
            this.FDRStatusPnl.Controls.Add(this.DHCPServNetMaskIPCtl);
            this.FDRStatusPnl.Controls.Add(this.DHCPServIPAddCtl);
            this.FDRStatusPnl.Controls.Add(this.label29);
            this.FDRStatusPnl.Controls.Add(this.FDRServGatwatIpCtl);
            this.FDRStatusPnl.Controls.Add(this.label28);
            this.FDRStatusPnl.Controls.Add(this.label26);
            this.FDRStatusPnl.Controls.Add(this.label27);
            this.FDRStatusPnl.Controls.Add(this.FDRServNetMastIPCtl);
            this.FDRStatusPnl.Controls.Add(this.FDRServIPAddCtl);
            this.FDRStatusPnl.Controls.Add(this.label25);
            this.FDRStatusPnl.Controls.Add(this.FDRStateTxtBox);
            this.FDRStatusPnl.Controls.Add(this.label24);
            this.FDRStatusPnl.Controls.Add(this.btnResetCounter);
            this.FDRStatusPnl.Controls.Add(this.label23);
            this.FDRStatusPnl.Controls.Add(this.label22);
            this.FDRStatusPnl.Controls.Add(this.label21);
            this.FDRStatusPnl.Controls.Add(this.label20);
            this.FDRStatusPnl.Controls.Add(this.SaveCntTxtBox);
            this.FDRStatusPnl.Controls.Add(this.ReStoreCntTxtBox);
            this.FDRStatusPnl.Controls.Add(this.DelCntTxtBox);
            this.FDRStatusPnl.Controls.Add(this.ErrCodeTxtBox);
            this.FDRStatusPnl.Controls.Add(this.fileChkSumTxtBox);
            this.FDRStatusPnl.Controls.Add(this.label19);
            this.FDRStatusPnl.Controls.Add(this.GateWayIpCtl);
            this.FDRStatusPnl.Controls.Add(this.label18);
            this.FDRStatusPnl.Controls.Add(this.NetMastIPCtl);
            this.FDRStatusPnl.Controls.Add(this.IPAddTxtBox);
            this.FDRStatusPnl.Controls.Add(this.label17);
            this.FDRStatusPnl.Controls.Add(this.label16);
            this.FDRStatusPnl.Controls.Add(this.label15);
            this.FDRStatusPnl.Controls.Add(this.DeviceRefTxtBox);
            this.FDRStatusPnl.Controls.Add(this.label14);
            this.FDRStatusPnl.Controls.Add(this.label13);
            this.FDRStatusPnl.Controls.Add(this.DeviceFileTxtBox);
            this.FDRStatusPnl.Controls.Add(this.DeviceNameTxtBox);
            this.FDRStatusPnl.Controls.Add(this.shapeContainer2);
            resources.ApplyResources(this.FDRStatusPnl, "FDRStatusPnl");
            this.FDRStatusPnl.Name = "FDRStatusPnl";
            // 
            // DHCPServGateWayIPCtl
            // 
            this.DHCPServGateWayIPCtl.AllowInternalTab = true;
            this.DHCPServGateWayIPCtl.AutoHeight = true;
            this.DHCPServGateWayIPCtl.BackColor = System.Drawing.SystemColors.Window;
            this.DHCPServGateWayIPCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DHCPServGateWayIPCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.DHCPServGateWayIPCtl, "DHCPServGateWayIPCtl");
            this.DHCPServGateWayIPCtl.Name = "DHCPServGateWayIPCtl";
            this.DHCPServGateWayIPCtl.ReadOnly = true;
            // 
            // label30
            // 
            resources.ApplyResources(this.label30, "label30");
            this.label30.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label30.Name = "label30";
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label31.Name = "label31";
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label32.Name = "label32";
            // 
            // DHCPServNetMaskIPCtl
            // 
            this.DHCPServNetMaskIPCtl.AllowInternalTab = true;
            this.DHCPServNetMaskIPCtl.AutoHeight = true;
            this.DHCPServNetMaskIPCtl.BackColor = System.Drawing.SystemColors.Window;
            this.DHCPServNetMaskIPCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DHCPServNetMaskIPCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.DHCPServNetMaskIPCtl, "DHCPServNetMaskIPCtl");
            this.DHCPServNetMaskIPCtl.Name = "DHCPServNetMaskIPCtl";
            this.DHCPServNetMaskIPCtl.ReadOnly = true;
            // 
            // DHCPServIPAddCtl
            // 
            this.DHCPServIPAddCtl.AllowInternalTab = true;
            this.DHCPServIPAddCtl.AutoHeight = true;
            this.DHCPServIPAddCtl.BackColor = System.Drawing.SystemColors.Window;
            this.DHCPServIPAddCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DHCPServIPAddCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.DHCPServIPAddCtl, "DHCPServIPAddCtl");
            this.DHCPServIPAddCtl.Name = "DHCPServIPAddCtl";
            this.DHCPServIPAddCtl.ReadOnly = true;
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label29.Name = "label29";
            // 
            // FDRServGatwatIpCtl
            // 
            this.FDRServGatwatIpCtl.AllowInternalTab = true;
            this.FDRServGatwatIpCtl.AutoHeight = true;
            this.FDRServGatwatIpCtl.BackColor = System.Drawing.SystemColors.Window;
            this.FDRServGatwatIpCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FDRServGatwatIpCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.FDRServGatwatIpCtl, "FDRServGatwatIpCtl");
            this.FDRServGatwatIpCtl.Name = "FDRServGatwatIpCtl";
            this.FDRServGatwatIpCtl.ReadOnly = true;
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label28.Name = "label28";
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label26.Name = "label26";
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label27.Name = "label27";
            // 
            // FDRServNetMastIPCtl
            // 
            this.FDRServNetMastIPCtl.AllowInternalTab = true;
            this.FDRServNetMastIPCtl.AutoHeight = true;
            this.FDRServNetMastIPCtl.BackColor = System.Drawing.SystemColors.Window;
            this.FDRServNetMastIPCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FDRServNetMastIPCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.FDRServNetMastIPCtl, "FDRServNetMastIPCtl");
            this.FDRServNetMastIPCtl.Name = "FDRServNetMastIPCtl";
            this.FDRServNetMastIPCtl.ReadOnly = true;
            // 
            // FDRServIPAddCtl
            // 
            this.FDRServIPAddCtl.AllowInternalTab = true;
            this.FDRServIPAddCtl.AutoHeight = true;
            this.FDRServIPAddCtl.BackColor = System.Drawing.SystemColors.Window;
            this.FDRServIPAddCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.FDRServIPAddCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.FDRServIPAddCtl, "FDRServIPAddCtl");
            this.FDRServIPAddCtl.Name = "FDRServIPAddCtl";
            this.FDRServIPAddCtl.ReadOnly = true;
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label25.Name = "label25";
            // 
            // FDRStateTxtBox
            // 
            resources.ApplyResources(this.FDRStateTxtBox, "FDRStateTxtBox");
            this.FDRStateTxtBox.Name = "FDRStateTxtBox";
            this.FDRStateTxtBox.ReadOnly = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label24.Name = "label24";
            // 
            // btnResetCounter
            // 
            resources.ApplyResources(this.btnResetCounter, "btnResetCounter");
            this.btnResetCounter.Name = "btnResetCounter";
            this.btnResetCounter.UseVisualStyleBackColor = true;
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label23.Name = "label23";
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label22.Name = "label22";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label21.Name = "label21";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label20.Name = "label20";
            // 
            // SaveCntTxtBox
            // 
            resources.ApplyResources(this.SaveCntTxtBox, "SaveCntTxtBox");
            this.SaveCntTxtBox.Name = "SaveCntTxtBox";
            this.SaveCntTxtBox.ReadOnly = true;
            // 
            // ReStoreCntTxtBox
            // 
            resources.ApplyResources(this.ReStoreCntTxtBox, "ReStoreCntTxtBox");
            this.ReStoreCntTxtBox.Name = "ReStoreCntTxtBox";
            this.ReStoreCntTxtBox.ReadOnly = true;
            // 
            // DelCntTxtBox
            // 
            resources.ApplyResources(this.DelCntTxtBox, "DelCntTxtBox");
            this.DelCntTxtBox.Name = "DelCntTxtBox";
            this.DelCntTxtBox.ReadOnly = true;
            // 
            // ErrCodeTxtBox
            // 
            resources.ApplyResources(this.ErrCodeTxtBox, "ErrCodeTxtBox");
            this.ErrCodeTxtBox.Name = "ErrCodeTxtBox";
            this.ErrCodeTxtBox.ReadOnly = true;
            // 
            // fileChkSumTxtBox
            // 
            resources.ApplyResources(this.fileChkSumTxtBox, "fileChkSumTxtBox");
            this.fileChkSumTxtBox.Name = "fileChkSumTxtBox";
            this.fileChkSumTxtBox.ReadOnly = true;
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label19.Name = "label19";
            // 
            // GateWayIpCtl
            // 
            this.GateWayIpCtl.AllowInternalTab = true;
            this.GateWayIpCtl.AutoHeight = true;
            this.GateWayIpCtl.BackColor = System.Drawing.SystemColors.Window;
            this.GateWayIpCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.GateWayIpCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.GateWayIpCtl, "GateWayIpCtl");
            this.GateWayIpCtl.Name = "GateWayIpCtl";
            this.GateWayIpCtl.ReadOnly = true;
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label18.Name = "label18";
            // 
            // NetMastIPCtl
            // 
            this.NetMastIPCtl.AllowInternalTab = true;
            this.NetMastIPCtl.AutoHeight = true;
            this.NetMastIPCtl.BackColor = System.Drawing.SystemColors.Window;
            this.NetMastIPCtl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.NetMastIPCtl.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.NetMastIPCtl, "NetMastIPCtl");
            this.NetMastIPCtl.Name = "NetMastIPCtl";
            this.NetMastIPCtl.ReadOnly = true;
            // 
            // IPAddTxtBox
            // 
            this.IPAddTxtBox.AllowInternalTab = true;
            this.IPAddTxtBox.AutoHeight = true;
            this.IPAddTxtBox.BackColor = System.Drawing.SystemColors.Window;
            this.IPAddTxtBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.IPAddTxtBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            resources.ApplyResources(this.IPAddTxtBox, "IPAddTxtBox");
            this.IPAddTxtBox.Name = "IPAddTxtBox";
            this.IPAddTxtBox.ReadOnly = true;
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label17.Name = "label17";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label16.Name = "label16";
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label15.Name = "label15";
            // 
            // DeviceRefTxtBox
            // 
            resources.ApplyResources(this.DeviceRefTxtBox, "DeviceRefTxtBox");
            this.DeviceRefTxtBox.Name = "DeviceRefTxtBox";
            this.DeviceRefTxtBox.ReadOnly = true;
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label14.Name = "label14";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label13.Name = "label13";
            // 
            // DeviceFileTxtBox
            // 
            resources.ApplyResources(this.DeviceFileTxtBox, "DeviceFileTxtBox");
            this.DeviceFileTxtBox.Name = "DeviceFileTxtBox";
            this.DeviceFileTxtBox.ReadOnly = true;
            // 
            // DeviceNameTxtBox
            // 
            resources.ApplyResources(this.DeviceNameTxtBox, "DeviceNameTxtBox");
            this.DeviceNameTxtBox.Name = "DeviceNameTxtBox";
            this.DeviceNameTxtBox.ReadOnly = true;
            // 
            // shapeContainer2
            // 
            resources.ApplyResources(this.shapeContainer2, "shapeContainer2");
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape2});
            this.shapeContainer2.TabStop = false;
            // 
            // rectangleShape2
            // 
            resources.ApplyResources(this.rectangleShape2, "rectangleShape2");
            this.rectangleShape2.Name = "rectangleShape2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 148, 49);
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(0, 149, 48);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // FDRStatus
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            resources.ApplyResources(this, "$this");
            this.Name = "FDRStatus";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.FDRStatusHeaderPanel.ResumeLayout(false);
            this.FDRStatusHeaderPanel.PerformLayout();
            this.FDRStatusPnl.ResumeLayout(false);
            this.FDRStatusPnl.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

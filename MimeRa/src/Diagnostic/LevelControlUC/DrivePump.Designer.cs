namespace MimeRa.Diagnostic.LevelControlUC
{
    partial class DrivePump
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrivePump));
            this.pnl_Drive = new System.Windows.Forms.Panel();
            this.pbLocalDevice = new System.Windows.Forms.PictureBox();
            this.textBox_DriveActualSpeed = new System.Windows.Forms.TextBox();
            this.textBox_DriveSetpoint = new System.Windows.Forms.TextBox();
            this.panel_DriveInner = new System.Windows.Forms.Panel();
            this.textBox_DriveStatus = new System.Windows.Forms.TextBox();
            this.lbl_MasterSlave = new System.Windows.Forms.Label();
            this.buttonDrive = new System.Windows.Forms.Button();
            this.pnl_Pump = new System.Windows.Forms.Panel();
            this.txtPumpSpeed = new System.Windows.Forms.TextBox();
            this.txtPumpFlow = new System.Windows.Forms.TextBox();
            this.pb_PumpAuxFollower = new System.Windows.Forms.PictureBox();
            this.textBox_OperatingTime = new System.Windows.Forms.TextBox();
            this.textBox_SrtCount = new System.Windows.Forms.TextBox();
            this.pnl_PumpInner = new System.Windows.Forms.Panel();
            this.pb_PumpState = new System.Windows.Forms.PictureBox();
            this.lbl_pumpNo = new System.Windows.Forms.Label();
            this.pnl_Drive.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocalDevice)).BeginInit();
            this.pnl_Pump.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_PumpAuxFollower)).BeginInit();
            this.pnl_PumpInner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_PumpState)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_Drive
            // 
            this.pnl_Drive.Controls.Add(this.pbLocalDevice);
            this.pnl_Drive.Controls.Add(this.textBox_DriveActualSpeed);
            this.pnl_Drive.Controls.Add(this.textBox_DriveSetpoint);
            this.pnl_Drive.Controls.Add(this.panel_DriveInner);
            this.pnl_Drive.Controls.Add(this.textBox_DriveStatus);
            this.pnl_Drive.Controls.Add(this.lbl_MasterSlave);
            this.pnl_Drive.Controls.Add(this.buttonDrive);
            resources.ApplyResources(this.pnl_Drive, "pnl_Drive");
            this.pnl_Drive.Name = "pnl_Drive";
            // 
            // pbLocalDevice
            // 
            this.pbLocalDevice.BackColor = System.Drawing.Color.Transparent;
            this.pbLocalDevice.Image = global::MimeRa.Properties.Resources.SE_facts_green_Laptop;
            resources.ApplyResources(this.pbLocalDevice, "pbLocalDevice");
            this.pbLocalDevice.Name = "pbLocalDevice";
            this.pbLocalDevice.TabStop = false;
            // 
            // textBox_DriveActualSpeed
            // 
            resources.ApplyResources(this.textBox_DriveActualSpeed, "textBox_DriveActualSpeed");
            this.textBox_DriveActualSpeed.Name = "textBox_DriveActualSpeed";
            this.textBox_DriveActualSpeed.ReadOnly = true;
            // 
            // textBox_DriveSetpoint
            // 
            resources.ApplyResources(this.textBox_DriveSetpoint, "textBox_DriveSetpoint");
            this.textBox_DriveSetpoint.Name = "textBox_DriveSetpoint";
            this.textBox_DriveSetpoint.ReadOnly = true;
            // 
            // panel_DriveInner
            // 
            this.panel_DriveInner.BackgroundImage = global::MimeRa.Properties.Resources.Drive;
            resources.ApplyResources(this.panel_DriveInner, "panel_DriveInner");
            this.panel_DriveInner.Name = "panel_DriveInner";
            // 
            // textBox_DriveStatus
            // 
            resources.ApplyResources(this.textBox_DriveStatus, "textBox_DriveStatus");
            this.textBox_DriveStatus.Name = "textBox_DriveStatus";
            this.textBox_DriveStatus.ReadOnly = true;
            // 
            // lbl_MasterSlave
            // 
            resources.ApplyResources(this.lbl_MasterSlave, "lbl_MasterSlave");
            this.lbl_MasterSlave.BackColor = System.Drawing.Color.Transparent;
            this.lbl_MasterSlave.ForeColor = System.Drawing.Color.Black;
            this.lbl_MasterSlave.Name = "lbl_MasterSlave";
            // 
            // buttonDrive
            // 
            resources.ApplyResources(this.buttonDrive, "buttonDrive");
            this.buttonDrive.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.buttonDrive.Name = "buttonDrive";
            this.buttonDrive.UseVisualStyleBackColor = true;
            // 
            // pnl_Pump
            // 
            this.pnl_Pump.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Pump.Controls.Add(this.txtPumpSpeed);
            this.pnl_Pump.Controls.Add(this.txtPumpFlow);
            this.pnl_Pump.Controls.Add(this.pb_PumpAuxFollower);
            this.pnl_Pump.Controls.Add(this.textBox_OperatingTime);
            this.pnl_Pump.Controls.Add(this.textBox_SrtCount);
            this.pnl_Pump.Controls.Add(this.pnl_PumpInner);
            this.pnl_Pump.Controls.Add(this.lbl_pumpNo);
            resources.ApplyResources(this.pnl_Pump, "pnl_Pump");
            this.pnl_Pump.Name = "pnl_Pump";
            // 
            // txtPumpSpeed
            // 
            resources.ApplyResources(this.txtPumpSpeed, "txtPumpSpeed");
            this.txtPumpSpeed.Name = "txtPumpSpeed";
            this.txtPumpSpeed.ReadOnly = true;
            // 
            // txtPumpFlow
            // 
            resources.ApplyResources(this.txtPumpFlow, "txtPumpFlow");
            this.txtPumpFlow.Name = "txtPumpFlow";
            this.txtPumpFlow.ReadOnly = true;
            // 
            // pb_PumpAuxFollower
            // 
            this.pb_PumpAuxFollower.BackColor = System.Drawing.Color.Transparent;
            this.pb_PumpAuxFollower.Image = global::MimeRa.Properties.Resources.FollowerPump;
            resources.ApplyResources(this.pb_PumpAuxFollower, "pb_PumpAuxFollower");
            this.pb_PumpAuxFollower.Name = "pb_PumpAuxFollower";
            this.pb_PumpAuxFollower.TabStop = false;
            // 
            // textBox_OperatingTime
            // 
            resources.ApplyResources(this.textBox_OperatingTime, "textBox_OperatingTime");
            this.textBox_OperatingTime.Name = "textBox_OperatingTime";
            this.textBox_OperatingTime.ReadOnly = true;
            // 
            // textBox_SrtCount
            // 
            resources.ApplyResources(this.textBox_SrtCount, "textBox_SrtCount");
            this.textBox_SrtCount.Name = "textBox_SrtCount";
            this.textBox_SrtCount.ReadOnly = true;
            // 
            // pnl_PumpInner
            // 
            this.pnl_PumpInner.BackgroundImage = global::MimeRa.Properties.Resources.SinglePumpSmall;
            resources.ApplyResources(this.pnl_PumpInner, "pnl_PumpInner");
            this.pnl_PumpInner.Controls.Add(this.pb_PumpState);
            this.pnl_PumpInner.Name = "pnl_PumpInner";
            // 
            // pb_PumpState
            // 
            this.pb_PumpState.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.pb_PumpState, "pb_PumpState");
            this.pb_PumpState.Name = "pb_PumpState";
            this.pb_PumpState.TabStop = false;
            // 
            // lbl_pumpNo
            // 
            resources.ApplyResources(this.lbl_pumpNo, "lbl_pumpNo");
            this.lbl_pumpNo.BackColor = System.Drawing.Color.Transparent;
            this.lbl_pumpNo.ForeColor = System.Drawing.Color.Black;
            this.lbl_pumpNo.Name = "lbl_pumpNo";
            // 
            // DrivePump
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pnl_Drive);
            this.Controls.Add(this.pnl_Pump);
            resources.ApplyResources(this, "$this");
            this.Name = "DrivePump";
            this.pnl_Drive.ResumeLayout(false);
            this.pnl_Drive.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLocalDevice)).EndInit();
            this.pnl_Pump.ResumeLayout(false);
            this.pnl_Pump.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pb_PumpAuxFollower)).EndInit();
            this.pnl_PumpInner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pb_PumpState)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip msTypeToolTip;

        private MSDeviceType _msDeviceType;

        private System.Windows.Forms.Panel pnl_PumpInner;
        private System.Windows.Forms.PictureBox pb_PumpState;
        private System.Windows.Forms.Label lbl_pumpNo;
        private System.Windows.Forms.PictureBox pb_PumpAuxFollower;
        protected System.Windows.Forms.Panel pnl_Drive;
        protected System.Windows.Forms.Panel pnl_Pump;
        protected System.Windows.Forms.TextBox textBox_OperatingTime;
        protected System.Windows.Forms.TextBox textBox_SrtCount;
        protected System.Windows.Forms.TextBox txtPumpSpeed;
        protected System.Windows.Forms.TextBox txtPumpFlow;
        protected System.Windows.Forms.TextBox textBox_DriveStatus;
        protected System.Windows.Forms.TextBox textBox_DriveActualSpeed;
        protected System.Windows.Forms.TextBox textBox_DriveSetpoint;
        protected System.Windows.Forms.Button buttonDrive;
        protected System.Windows.Forms.PictureBox pbLocalDevice;
        protected System.Windows.Forms.Label lbl_MasterSlave;
        protected System.Windows.Forms.Panel panel_DriveInner;


        private string _driveStatus = "";
        private string _driveSetpoint = "";
        private string _driveActualSpeed = "";
        private string _srtCount = "";
        private string _operatingTime = "";
        private string _pumpFlow = "";
        private string _pumpSpeed = "";
        private ushort _pumpNumber;
        private bool _isLocalDevice;

    }
}

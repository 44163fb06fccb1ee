/*
 * Displays one drive and its pump as a diagnostic tile. Callers push state through write-only
 * properties, and the control maps each value to label text, images, border colours and read-only
 * text boxes. The drive and pump texts and the local-device flag are first stored in fields and
 * written to controls only once the window handle exists. OnHandleCreated then replays the stored
 * values, so values set before that are kept. The role, pump state, pump type and pump number
 * properties update controls at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MimeRa.Properties;

namespace MimeRa.Diagnostic.LevelControlUC
{
    public partial class DrivePump : UserControl    
    {
        public enum MSDeviceType
        {
            SLAVE,
            MAST,
            MAST1,
            MAST2,
            NONE
        }
        public DrivePump()
        {
            InitializeComponent();
            
            // The local-device picture stays hidden until IsLocalDrive is set true. Until a
            // PumpState is set, the pump shows the not-configured image.
            pbLocalDevice.Visible = false;
            pb_PumpState.Image = Resources.Pump_NotConfigured;

            lbl_MasterSlave.Text = Properties.Resources.MultiPump_Slave;
            IsLeadPump = false;

            // InitializeComponent does not create this tooltip, so it must exist before
            // MasterSlaveType is set to MAST1, MAST2 or NONE, because those cases call SetToolTip
            // on it.
            msTypeToolTip = new ToolTip();
        }

        /// <summary>
        /// Replays values stored before the handle existed. The fields start as empty strings and
        /// false, so a property never set still writes an empty text box and hides the local-device
        /// picture.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            IsLocalDrive = _isLocalDevice;
          
            DriveStatus = _driveStatus;
            DriveSetpoint = _driveSetpoint;
            DriveActualSpeed = _driveActualSpeed;
            SrtCount = _srtCount;
            OperatingTime = _operatingTime;
            PumpFlow = _pumpFlow;
            PumpSpeed = _pumpSpeed;
        }

        /// <summary>
        /// Write-only. The value is kept in _isLocalDevice so that OnHandleCreated can apply it
        /// when the handle is not yet created.
        /// </summary>
        public bool IsLocalDrive
        {
            set
            {
                _isLocalDevice = value;

                if (IsHandleCreated)
                {
                    pbLocalDevice.Visible = value;
                }
            }
        }

        /// <summary>
        /// Write-only shortcut that sets only the label text and the button border: 0,149,48 for
        /// master, black otherwise. It leaves _msDeviceType and the tooltip unchanged, so
        /// MasterSlaveType still returns the last value assigned there.
        /// </summary>
        public bool IsMaster
        {
            set
            {
                lbl_MasterSlave.Text = (value) ? Properties.Resources.MultiPump_Master : Properties.Resources.MultiPump_Slave;
                if (value) buttonDrive.FlatAppearance.BorderColor = Color.FromArgb(0,149,48);
                else buttonDrive.FlatAppearance.BorderColor = Color.Black;

            }
        }

        public MSDeviceType MasterSlaveType
        {
            get
            {
                return _msDeviceType;
            }
            set
            {
                _msDeviceType = value;

                // MAST1 and MAST2 set both the text and a tooltip, and NONE clears both. SLAVE and
                // MAST leave any tooltip from an earlier MAST1 or MAST2 in place. Master kinds use
                // the 0,149,48 border; SLAVE and NONE use black.
                switch (value)
                {
                    case MSDeviceType.SLAVE:
                        lbl_MasterSlave.Text = Properties.Resources.MultiPump_Slave;
                        buttonDrive.FlatAppearance.BorderColor = Color.Black;
                        break;

                    case MSDeviceType.MAST:
                        lbl_MasterSlave.Text = Properties.Resources.MultiPump_Master;
                        buttonDrive.FlatAppearance.BorderColor = Color.FromArgb(0, 149, 48);
                        break;

                    case MSDeviceType.MAST1:
                        lbl_MasterSlave.Text = Properties.Resources.MultiPump_PrimaryMaster;
                        msTypeToolTip.SetToolTip(lbl_MasterSlave,Properties.Resources.MultiPump_PrimaryMaster_Tooltip);
                         buttonDrive.FlatAppearance.BorderColor = Color.FromArgb(0, 149, 48);
                        break;

                    case MSDeviceType.MAST2:
                        lbl_MasterSlave.Text = Properties.Resources.MultiPump_SecondaryMaster;
                        msTypeToolTip.SetToolTip(lbl_MasterSlave, Properties.Resources.MultiPump_SecondaryMaster_Tooltip);
                        buttonDrive.FlatAppearance.BorderColor = Color.FromArgb(0, 149, 48);
                        break;

                    case MSDeviceType.NONE:
                        lbl_MasterSlave.Text = string.Empty;
                        msTypeToolTip.SetToolTip(lbl_MasterSlave, string.Empty);
                        buttonDrive.FlatAppearance.BorderColor = Color.Black;
                        break;
                }
            }
        }
        
        /// <summary>
        /// Any string other than NAVL, NONE, RDY or RUN matches no case and leaves the pictures as
        /// they were.
        /// </summary>
        public string PumpState
        {
            set
            {
                switch (value)
                {
                    case "NAVL":

                        // For NAVL the state picture is hidden, but its image is still set and the
                        // background switches to the disabled image. The other cases restore the
                        // normal background.
                        pb_PumpState.Visible = false;
                        pb_PumpState.Image = Resources.Pump_NotAvailable;
                        this.pnl_PumpInner.BackgroundImage = Resources.SinglePumpDisabled;
                        break;

                    case "NONE":

                        pb_PumpState.Visible = true;
                        pb_PumpState.Image = Resources.Pump_NotConfigured;
                        this.pnl_PumpInner.BackgroundImage = Resources.SinglePumpSmall;
                        break;

                    case "RDY":

                        pb_PumpState.Visible = true;
                        pb_PumpState.Image = Resources.Pump_Ready;
                        this.pnl_PumpInner.BackgroundImage = Resources.SinglePumpSmall;
                        break;

                    case "RUN":

                        pb_PumpState.Visible = true;
                        pb_PumpState.Image = Resources.Pump_Running;
                        this.pnl_PumpInner.BackgroundImage = Resources.SinglePumpSmall;
                        break;
                }
            }
        }

        /// <summary>
        /// This is read only when PumpType is set, so it must be assigned before PumpType for the
        /// lead image to appear.
        /// </summary>
        public bool IsLeadPump { get; set; }
        public string PumpType
        {
            set
            {

                switch (value)
                {
                    case "AUXF":

                        pb_PumpAuxFollower.Visible = true;
                        pb_PumpAuxFollower.Image = Resources.AuxPump;                       
                        break;

                    case "AUXV":

                        pb_PumpAuxFollower.Visible = true;
                        pb_PumpAuxFollower.Image = Resources.FollowerPump;                        
                        break;                    

                    default:

                        pb_PumpAuxFollower.Visible = false;                        
                        break;
                }

                // Lead overrides the type picture. With IsLeadPump true and PumpType "AUXF", the
                // switch first sets AuxPump, then this replaces it with Pump_Lead. The picture is
                // made visible even for an unrecognised type.
                if (IsLeadPump)
                {
                    pb_PumpAuxFollower.Visible = true;
                    pb_PumpAuxFollower.Image = Resources.Pump_Lead;
                }
            }
        }

        /// <summary>
        /// Applied immediately rather than deferred. For example, 3 gives the Pump_String resource,
        /// a space, then 3.
        /// </summary>
        public ushort PumpNumber
        {
            set
            {
                _pumpNumber = value;
                lbl_pumpNo.Text = string.Format("{0} {1}", Resources.Pump_String,
                                                (_pumpNumber));
            }
        }

        /// <summary>
        /// Each text property from here on stores its value and writes the text box only when the
        /// handle exists, since OnHandleCreated copies the stored value across later.
        /// </summary>
        public string DriveStatus
        {
            set
            {
                _driveStatus = value;
                if (IsHandleCreated)
                {
                    textBox_DriveStatus.Text = value;
                }
            }
        }

        public string DriveSetpoint
        {
            set
            {
                _driveSetpoint = value;
                if (IsHandleCreated)
                {
                    textBox_DriveSetpoint.Text = value;
                }
            }
        }

        public string DriveActualSpeed
        {
            set
            {
                _driveActualSpeed = value;
                if (IsHandleCreated)
                {
                    textBox_DriveActualSpeed.Text = value;
                }
            }
        }

        public string SrtCount
        {
            set
            {
                _srtCount = value;
                if (IsHandleCreated)
                {
                    textBox_SrtCount.Text = value;
                }
            }
        }

        public string OperatingTime
        {
            set
            {
                _operatingTime = value;
                if (IsHandleCreated)
                {
                    textBox_OperatingTime.Text = value;
                }
            }
        }

        public string PumpFlow
        {
            set
            {
                _pumpFlow = value;
                if (IsHandleCreated)
                {
                    txtPumpFlow.Text = value;
                }
            }
        }

        /// <summary>
        /// Like the others, the stored pump speed is replayed by OnHandleCreated into txtPumpSpeed.
        /// </summary>
        public string PumpSpeed
        {
            set
            {
                _pumpSpeed = value;
                if (IsHandleCreated)
                {
                    txtPumpSpeed.Text = value;
                }
            }
        }
    }
}

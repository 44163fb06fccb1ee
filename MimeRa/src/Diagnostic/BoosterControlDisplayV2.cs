/*
 * Shows diagnostics for a group of up to six pump drives. SetControlValue runs on the UI thread
 * and lets the base class update the bound control. It then caches the value in a local-drive
 * field or in a six-slot per-pump array, chosen by the Name of the matched control. Every cached
 * change, and every online/offline change, calls SetDrivePumpInfo, which shows, fills or hides the
 * DrivePump controls in flowLayoutPanelDrivePump by index. That method ends in
 * SetVisibilityOnMPDTChange, where the local drive's master/slave type places the overview and
 * multi-pump boxes. Clicking the expand picture toggles the legend.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CommonDtmControls;
using CommonDtmPanels.Ethernet.Diag;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.Common.PropertyModel;
using MimeRa.Diagnostic.LevelControlUC;
using MimeRa.Properties;
using MSDeviceType = MimeRa.Diagnostic.LevelControlUC.DrivePump.MSDeviceType;

namespace MimeRa.Diagnostic
{
#pragma warning disable SPELL_CHECKER_ERROR // Spell Checker Errors  

    // This panel is used to show Diagnostics information of Booster Control Display.
    // This panel will display local drive information and Multi Pump(MS Monitor) information.
    public partial class BoosterControlDisplayV2 : DiagCommonPanel
    {
        private uint _alr5ParamValue = 0;
        private UserControl _userCtl = null;
        /// <summary>
        /// This and the string arrays below are per-pump caches of six slots, where slot index is
        /// pump number minus one. SetControlValue writes them and SetDrivePumpInfo reads them. A
        /// slot never written stays null and is handed to the pump control as null.
        /// </summary>
        private string[] PumpStatus = new string[6];
        private string[] PumpType = new string[6];
        /// <summary>
        /// Lead pump number parsed from PLID. Slots are numbered from 1, so 0 marks no pump as
        /// lead.
        /// </summary>
        private ushort _leadPumpNo = 0;
        private string[] PumpOperatingTime = new string[6];
        private string[] PumpNoOfStrs = new string[6];
        private string[] DriveStatus = new string[6];
        private string[] DriveSetPoint = new string[6];
        private string[] DriveSpeed = new string[6];
        private string[] PumpFlow = new string[6];
        private string[] PumpSpeed = new string[6];
        private string[] DriveMSState = new string[6];
        private ushort _noOfPumps = 1;
        private string isFillOrEmpty = "";
        /// <summary>
        /// The six pump controls the constructor adds to flowLayoutPanelDrivePump. SetDrivePumpInfo
        /// reaches pump controls only by index in that panel, never through these fields.
        /// </summary>
        private DrivePump _drivePump1 = new DrivePump();
        private DrivePump _drivePump2 = new DrivePump();
        private DrivePump _drivePump3 = new DrivePump();
        private DrivePump _drivePump4 = new DrivePump();
        private DrivePump _drivePump5 = new DrivePump();
        private DrivePump _drivePump6 = new DrivePump();
        /// <summary>
        /// Tag values for PanelExpandColapse. The toggle tests only for EXPANDED, so any other tag
        /// counts as collapsed.
        /// </summary>
        private const string EXPANDED = "Expanded";
        private const string COLLOPSED = "Collopsed";
        /// <summary>
        /// Values of the local drive, taken from its own FRH, RFR, HMIS, SPDM, FS2V and MPDT
        /// controls rather than from the per-pump arrays. They fill whichever slot is the local
        /// drive.
        /// </summary>
        private string _localDriveFrh = "";
        private string _localDriveRfr = "";
        private string _localDriveStatus = "";
        private string _localDriveSpdm = "";
        private string _localDriveFS2V = "";
        private string _localDriveMPDT = "";
        /// <summary>
        /// This drive's 1-based slot number from D2DDeviceId; 0 means not known yet.
        /// </summary>
        private uint _deviceId = 0;
        /// <summary>
        /// Compared with slot numbers to set IsMaster when the MPDT-based type source is off.
        /// </summary>
        private uint _masterId = 0;
        /// <summary>
        /// Number of pump slots to show, 0 to 6, counted from the registered-device mask.
        /// </summary>
        private uint _noOfVsd = 0;
        /// <summary>
        /// When true, remote and fallback slots take their master/slave type from DriveMSState
        /// names. Otherwise remote slots compare their number with _masterId, and fallback slots
        /// use _localDriveMPDT.
        /// </summary>
        private bool _msMonitorServiceSupportsMPDT = false;
        /// <summary>
        /// Read by SetVisibilityOnMPDTChange, where only SLAVE hides the overview box.
        /// </summary>
        private MSDeviceType _localMsDeviceType = MSDeviceType.SLAVE; //Initializing to slave for better experience

        /// <summary>
        /// Constructor
        /// </summary>
        public BoosterControlDisplayV2()
        {
            // Must run first, because every statement below uses controls it creates.
            InitializeComponent();

            //texts of the legend labels
            lblLegend1.Text = global::MimeRa.Properties.Resources.Legend_Lead;
            lblLegend2.Text = global::MimeRa.Properties.Resources.Legend_NotAvaillable;
            lblLegend3.Text = global::MimeRa.Properties.Resources.Legend_NotConfigured;
            lblLegend4.Text = global::MimeRa.Properties.Resources.Legend_Ready;
            lblLegend5.Text = global::MimeRa.Properties.Resources.Legend_Running;
            lblLegend6.Text = global::MimeRa.Properties.Resources.Legend_FollowerPump;
            lblLegend7.Text = global::MimeRa.Properties.Resources.Legend_AuxPump;

            // The designer already placed drivePump1 in this panel, so it holds index 0 and these
            // six land at indices 1 to 6. SetDrivePumpInfo addresses indices 0 to 5 only.
            flowLayoutPanelDrivePump.Controls.Add(_drivePump1);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump2);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump3);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump4);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump5);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump6);

            // Slots stay hidden until SetDrivePumpInfo has a pump count or device id. The legend
            // starts hidden, which matches the designer's initial tag.
            _drivePump1.Visible = false;
            _drivePump2.Visible = false;
            _drivePump3.Visible = false;
            _drivePump4.Visible = false;
            _drivePump5.Visible = false;
            _drivePump6.Visible = false;
            panelLegend.Visible = false;

            flowLayoutPanel1.PerformLayout();
        }

        /// <summary>
        /// Sets the synchronized state and populates the data with the recent status of device
        /// </summary>
        /// <param name="online"></param>
        public override void SetSynchronizedState(bool online)
        {
            // Calls from another thread are re-posted asynchronously to the control's thread, and
            // this invocation returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetSynchronizedState(online)));
                return;
            }
            base.SetSynchronizedState(online); ;

            // Repaints the slots because the local drive's status text depends on isOnline and
            // shows "---" while offline.
            SetDrivePumpInfo();
        }

        /// <summary>
        /// SetControlValue method sets the control values to the GUI
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="value"></param>
        public override void SetControlValue(string infoId, object value)
        {
            // Same marshalling as SetSynchronizedState, so the cached fields are only touched on
            // the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetControlValue(infoId, value)));
                return;
            }
            base.SetControlValue(infoId, value);

            // If the value isn't a DiagControlInfo, or the handle doesn't exist yet, nothing is
            // cached after the base update.
            DiagControlInfo info = value as DiagControlInfo;

            if (IsHandleCreated && info != null)
            {
                DtmTextControl _ucBase = null;
                // Maps infoId to the control it feeds. The branch taken depends on that control's
                // Name, not on infoId. An unmatched id leaves _ucBase null, so no branch runs.
                userControls.TryGetValue(infoId, out _ucBase);
                if (_ucBase != null && _ucBase.Name == "dtmCtrlD2DRegisteredDev")
                {
                    // A failed parse leaves 0, which gives a pump count of 0.
                    ushort registeredDevNumber = 0;
                    ushort.TryParse(info.Value, out registeredDevNumber);
                    _noOfVsd = 0;
                    // Counts the set bits 1 to 11 of the mask, skipping bit 0, and stops counting
                    // at six. Example: 14 (binary 1110) has bits 1, 2 and 3 set, so _noOfVsd
                    // becomes 3. 4094 sets bits 1 to 11 but still gives 6.
                    for (int i = 1; i < 12; i++)
                    {
                        int result = (registeredDevNumber >> i) & 1;
                        if (result == 1 && _noOfVsd < PumpStatus.Length)
                        {
                            _noOfVsd++;
                        }
                    }
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "dtmCtrlD2DDeviceId")
                {
                    // TryParse writes 0 when the text doesn't parse, and SetDrivePumpInfo treats 0
                    // as an unknown device id.
                    uint.TryParse(info.Value, out _deviceId);
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "dtmCtrlD2DMasterId")
                {
                    uint.TryParse(info.Value, out _masterId);
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "FRH")
                {
                    _localDriveFrh = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "RFR")
                {
                    _localDriveRfr = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "HMIS")
                {
                    // The stored status comes from GetCodeOfEnumeration on the parameter name, not
                    // from info.Value.
                    string drveStatus = GetCodeOfEnumeration(info.ParameterName);

                    _localDriveStatus = drveStatus;
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "SPDM")
                {
                    _localDriveSpdm = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "FS2V")
                {
                    _localDriveFS2V = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "MPDT")
                {
                    // Stored as text. SetDrivePumpInfo applies it only when it names an
                    // MSDeviceType member exactly.
                    var mpdt = GetCodeOfEnumeration(info.ParameterName);
                    _localDriveMPDT = mpdt;
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "P1S" || _ucBase.Name == "P2S" || _ucBase.Name == "P3S" || _ucBase.Name == "P4S" || _ucBase.Name == "P5S" || _ucBase.Name == "P6S")))
                {
                    int parameterNo = 0;
                    // Keeps only the digits and dots of the parameter name to get the pump number,
                    // so "P3S" gives 3 and slot index 2. The number must be 1 to 6 because it
                    // indexes the six-slot arrays. A name left with nothing parseable returns
                    // here.
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    // The state text is looked up by the control's Name, while the slot comes from
                    // info.ParameterName.
                    var pumpState = GetCodeOfEnumeration(_ucBase.Name);
                    PumpStatus[parameterNo - 1] = pumpState;
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "P1T" || _ucBase.Name == "P2T" || _ucBase.Name == "P3T" || _ucBase.Name == "P4T" || _ucBase.Name == "P5T" || _ucBase.Name == "P6T")))
                {
                    int parameterNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    var tempPumpState = GetCodeOfEnumeration(_ucBase.Name);
                    PumpType[parameterNo - 1] = tempPumpState;
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "P1OT" || _ucBase.Name == "P2OT" || _ucBase.Name == "P3OT" || _ucBase.Name == "P4OT" || _ucBase.Name == "P5OT" || _ucBase.Name == "P6OT")))
                {
                    int parameterNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    // Stored already formatted as hours, minutes and seconds.
                    PumpOperatingTime[parameterNo - 1] = ConvertToMinuteHours(info.Value);
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "P1NS" || _ucBase.Name == "P2NS" || _ucBase.Name == "P3NS" || _ucBase.Name == "P4NS" || _ucBase.Name == "P5NS" || _ucBase.Name == "P6NS")))
                {
                    int parameterNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    PumpNoOfStrs[parameterNo - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if (_ucBase != null && _ucBase.Name == "PLID")
                {
                    // A missing value keeps the previous lead pump.
                    if (info.Value == null)
                        return;

                    string pumpNumber = GetCodeOfEnumeration(info.ParameterName);
                    if (pumpNumber == null)
                    {
                        return;
                    }


                    // The digits of the enumeration text give the lead pump number. If none
                    // remain, or the ushort parse fails, the lead becomes 0 and no slot is marked
                    // as lead.
                    string pump = Regex.Replace(pumpNumber, "[^.0-9]", "");

                    if (pump == "")
                    {
                        _leadPumpNo = 0;
                    }
                    else
                    {
                        ushort.TryParse(pump, out _leadPumpNo);
                    }

                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "HMIS_1" || _ucBase.Name == "HMIS_2" || _ucBase.Name == "HMIS_3" || _ucBase.Name == "HMIS_4" || _ucBase.Name == "HMIS_5" || _ucBase.Name == "HMIS_6")))
                {
                    int parameterNo = 0;
                    // A name such as MS_DEVICE_PARAM_4 leaves "4", so the value goes to slot index
                    // 3.
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    // Remote drive status is stored raw from info.Value, unlike the local HMIS
                    // branch, which converts it through GetCodeOfEnumeration.
                    DriveStatus[parameterNo - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "FRH_1" || _ucBase.Name == "FRH_2" || _ucBase.Name == "FRH_3" || _ucBase.Name == "FRH_4" || _ucBase.Name == "FRH_5" || _ucBase.Name == "FRH_6")))
                {
                    int parameterNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    DriveSetPoint[parameterNo - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "RFR_1" || _ucBase.Name == "RFR_2" || _ucBase.Name == "RFR_3" || _ucBase.Name == "RFR_4" || _ucBase.Name == "RFR_5" || _ucBase.Name == "RFR_6")))
                {
                    int parameterNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    DriveSpeed[parameterNo - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "SPDM_1" || _ucBase.Name == "SPDM_2" || _ucBase.Name == "SPDM_3" || _ucBase.Name == "SPDM_4" || _ucBase.Name == "SPDM_5" || _ucBase.Name == "SPDM_6")))
                {
                    int parameterNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    PumpSpeed[parameterNo - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                else if ((_ucBase != null && (_ucBase.Name == "FS2V_1" || _ucBase.Name == "FS2V_2" || _ucBase.Name == "FS2V_3" || _ucBase.Name == "FS2V_4" || _ucBase.Name == "FS2V_5" || _ucBase.Name == "FS2V_6")))
                {
                    int parameterNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out parameterNo))
                    {
                        return;
                    }
                    PumpFlow[parameterNo - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
            }
        }

        /// <summary>
        /// Convert time to Hours
        /// </summary>
        /// <param name="timeInSeconds">Time in seconds</param>
        /// <returns>Time in Hours</returns>
        private string ConvertToMinuteHours(string timeInSeconds)
        {
            // Starts at zero, so input that can't be parsed shows "0h:0m:0s".
            int timeInSecs = 0;

            string[] strIntArray = timeInSeconds.Split(' ');
            // Only text containing a space, a number followed by a unit, is parsed. A bare "90"
            // stays 0.
            if (strIntArray.Length > 1)
            {
                int.TryParse(strIntArray[0], out timeInSecs);
            }

            TimeSpan time = new TimeSpan(0, 0, timeInSecs);
            // Hours come from TotalHours, so they don't wrap at 24. Example: "90061 s" is 25
            // hours, 1 minute and 1 second, giving "25h:1m:1s".
            string temp = $"{(int)time.TotalHours}h:{time.Minutes}m:{time.Seconds}s";
            return temp;
        }

        /// <summary>
        /// Repaints the pump slots from the cached values after every update. Data arrives
        /// piecemeal, so slots whose values have not arrived show nulls.
        /// </summary>
        private void SetDrivePumpInfo()
        {
            // Slots 1 to _noOfVsd map to panel indices 0 to _noOfVsd minus one. The slot whose
            // number equals _deviceId is filled from the local-drive fields, and the others from
            // the per-pump arrays.
            for (ushort i = 1; i <= _noOfVsd; i++)
            {
                if (flowLayoutPanelDrivePump.Controls[i - 1] is DrivePump pumpUC)
                {
                    pumpUC.Visible = true;
                    if (i == _deviceId)
                    {
                        pumpUC.IsLocalDrive = true;
                        pumpUC.DriveSetpoint = _localDriveFrh;
                        pumpUC.DriveActualSpeed = _localDriveRfr;
                        pumpUC.DriveStatus = isOnline ? _localDriveStatus : "---";
                        pumpUC.PumpFlow = _localDriveFS2V;
                        pumpUC.PumpSpeed = _localDriveSpdm;
                        // Enum.IsDefined needs an exact-case member name, even though Enum.Parse
                        // is told to ignore case. An unknown or empty MPDT leaves the control's
                        // previous type and _localMsDeviceType unchanged.
                        if (System.Enum.IsDefined(typeof(MSDeviceType), _localDriveMPDT))
                        {
                            pumpUC.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), _localDriveMPDT, true);
                            _localMsDeviceType = pumpUC.MasterSlaveType;
                        }
                    }
                    else
                    {
                        pumpUC.IsLocalDrive = false;
                        pumpUC.DriveStatus = DriveStatus[i - 1];
                        pumpUC.DriveSetpoint = DriveSetPoint[i - 1];
                        pumpUC.DriveActualSpeed = DriveSpeed[i - 1];
                        pumpUC.PumpFlow = PumpFlow[i - 1];
                        pumpUC.PumpSpeed = PumpSpeed[i - 1];

                        // Remote slots get a type from DriveMSState only when the flag is set.
                        // Otherwise they are only marked master when their number equals
                        // _masterId.
                        if (_msMonitorServiceSupportsMPDT)
                        {
                            if (DriveMSState[i - 1] != null && System.Enum.IsDefined(typeof(MSDeviceType), DriveMSState[i - 1]))
                            {
                                pumpUC.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), DriveMSState[i - 1], true);
                            }
                        }
                        else
                        {
                            pumpUC.IsMaster = (i == _masterId);
                        }
                    }

                    // Set for local and remote slots alike. Only the slot whose number equals
                    // _leadPumpNo is marked as lead.
                    pumpUC.PumpNumber = i;
                    pumpUC.IsLeadPump = i == _leadPumpNo;
                    pumpUC.PumpState = PumpStatus[i - 1];
                    pumpUC.PumpType = PumpType[i - 1];
                    pumpUC.OperatingTime = PumpOperatingTime[i - 1];
                    pumpUC.SrtCount = PumpNoOfStrs[i - 1];
                }
            }

            // Hides the slots above the count, from index 5 down. With _noOfVsd of 3 it hides
            // indices 5, 4 and 3. With 0 it hides all six before the fallbacks below re-show one.
            for (int i = 6; i > _noOfVsd; i--)
            {
                if (flowLayoutPanelDrivePump.Controls[i - 1] is DrivePump pumpUC1)
                {
                    pumpUC1.Visible = false;
                }
            }

            // With no count but a device id of 1 to 6, only the local drive shows, in its own
            // slot; device id 4 shows index 3. Ids above 6 show nothing.
            if (_noOfVsd == 0 && _deviceId > 0 && _deviceId <= PumpStatus.Length)// when VSD is not enabled update local drive information
            {
                uint pumpNumber = _deviceId;
                if (flowLayoutPanelDrivePump.Controls[(int)pumpNumber - 1] is DrivePump pumpUC)
                {
                    pumpUC.Visible = true;
                    pumpUC.IsLocalDrive = true;
                    pumpUC.DriveSetpoint = _localDriveFrh;
                    pumpUC.DriveActualSpeed = _localDriveRfr;
                    pumpUC.DriveStatus = isOnline ? _localDriveStatus : "---";
                    pumpUC.PumpFlow = _localDriveFS2V;
                    pumpUC.PumpSpeed = _localDriveSpdm;

                    if (_msMonitorServiceSupportsMPDT)
                    {
                        if (DriveMSState[pumpNumber - 1] != null && System.Enum.IsDefined(typeof(MSDeviceType), DriveMSState[pumpNumber - 1]))
                        {
                            pumpUC.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), DriveMSState[pumpNumber - 1], true);
                        }
                    }
                    else if (System.Enum.IsDefined(typeof(MSDeviceType), _localDriveMPDT))
                    {
                        pumpUC.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), _localDriveMPDT, true);
                    }

                    // This copies the control's type back even when no MPDT value was applied, so
                    // a type left from earlier updates can decide the overview visibility.
                    _localMsDeviceType = pumpUC.MasterSlaveType;
                    pumpUC.PumpNumber = (ushort)pumpNumber;
                    pumpUC.IsLeadPump = (pumpNumber == _leadPumpNo);
                    pumpUC.PumpState = PumpStatus[pumpNumber - 1];
                    pumpUC.PumpType = PumpType[pumpNumber - 1];
                    pumpUC.OperatingTime = PumpOperatingTime[pumpNumber - 1];
                    pumpUC.SrtCount = PumpNoOfStrs[pumpNumber - 1];
                }
            }

            // With no pumps counted and no device id yet, slot 1 shows this drive.
            if (_noOfVsd == 0 && _deviceId == 0)
            {
                // Filled the same way as the branch above, with slot 1 in place of the unknown
                // device id.
                uint pumpNumber = 1;
                if (flowLayoutPanelDrivePump.Controls[(int)pumpNumber - 1] is DrivePump pumpUC)
                {
                    pumpUC.Visible = true;
                    pumpUC.IsLocalDrive = true;
                    pumpUC.DriveSetpoint = _localDriveFrh;
                    pumpUC.DriveActualSpeed = _localDriveRfr;
                    pumpUC.DriveStatus = isOnline ? _localDriveStatus : "---";
                    pumpUC.PumpFlow = _localDriveFS2V;
                    pumpUC.PumpSpeed = _localDriveSpdm;

                    if (_msMonitorServiceSupportsMPDT)
                    {
                        if (DriveMSState[pumpNumber - 1] != null && System.Enum.IsDefined(typeof(MSDeviceType), DriveMSState[pumpNumber - 1]))
                        {
                            pumpUC.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), DriveMSState[pumpNumber - 1], true);
                        }
                    }
                    else if(System.Enum.IsDefined(typeof(MSDeviceType), _localDriveMPDT))
                    {
                        pumpUC.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), _localDriveMPDT, true);
                    }

                    _localMsDeviceType = pumpUC.MasterSlaveType;
                    pumpUC.PumpNumber = (ushort)pumpNumber;
                    pumpUC.IsLeadPump = (pumpNumber == _leadPumpNo);
                    pumpUC.PumpState = PumpStatus[pumpNumber - 1];
                    pumpUC.PumpType = PumpType[pumpNumber - 1];
                    pumpUC.OperatingTime = PumpOperatingTime[pumpNumber - 1];
                    pumpUC.SrtCount = PumpNoOfStrs[pumpNumber - 1];
                }
            }

            // Runs after every repaint, so the box layout follows the latest _localMsDeviceType.
            SetVisibilityOnMPDTChange();
        }

        //here , based on mpdt we set the visibility of MS Monitor and booster overview as part of mpdt dependent feature
        private void SetVisibilityOnMPDTChange()
        {
            // A slave hides the overview box and puts the multi-pump box at the monitoring box's
            // X. Any other type shows the overview and shifts the multi-pump box right by the
            // overview width plus 4 pixels; X 10 and width 300 give 314. Y never changes.
            bool isSlavedrive = _localMsDeviceType == MSDeviceType.SLAVE;
            grpBoxOverview.Visible = !isSlavedrive;
            groupBoxMultiPump.Location = isSlavedrive ? new Point(groupBoxMonitoring.Location.X, groupBoxMultiPump.Location.Y) : new Point(groupBoxMonitoring.Location.X + grpBoxOverview.Width + 4, groupBoxMultiPump.Location.Y);
        }

        /// <summary>
        /// This RefPnlExpColps_Click method will expand/collapse the
        /// legend as per selection
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefPnlExpColps_Click(object sender, EventArgs e)
        {
            // The Tag string holds the state, and only EXPANDED counts as open. The picture always
            // shows the opposite action: the expand image while collapsed, the collapse image
            // while expanded.
            if (PanelExpandColapse.Tag.ToString() == EXPANDED)
            {
                PanelExpandColapse.Image = Resources.ExpandLegend;
                PanelExpandColapse.Tag = COLLOPSED;
                panelLegend.Visible = false;

            }
            else
            {
                PanelExpandColapse.Image = Resources.CollapseLegend;
                PanelExpandColapse.Tag = EXPANDED;
                panelLegend.Visible = true;
            }
        }
    }
}

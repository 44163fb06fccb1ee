/*
 * Shows a live diagnostic view of a level-controlled pump group. Incoming parameter values arrive
 * through SetControlValue, which routes each one by control name or parameter name into per-pump
 * string arrays, local-drive fields, switch-bit flags or alarm state. Almost every pump-related
 * update ends in SetDrivePumpInfo. It redraws the six DrivePump rows from that shared state and
 * then repositions the overview and multi-pump group boxes through SetVisibilityOnMPDTChange.
 * Sensor values (LCNT, LCTL, LCWS, LCM) drive a single replaceable sensor display held in
 * _userCtl, and calls from other threads are re-posted to the UI thread before any state is
 * touched.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using GUILibraryInterfaces.Common.PropertyModel;
using CommonDtmShared.Ethernet;
using System.Globalization;
using MimeRa.Diagnostic.LevelControlUC;
using CommonDtmPanels.Ethernet.Diag;
using System.Text.RegularExpressions;

namespace MimeRa.Diagnostic
{
    public partial class LevelControlDisplayV2 : DiagCommonPanel
    {
        /// <summary>
        /// Per-pump values received so far, indexed by pump number minus one, so slot 0 holds pump
        /// 1. They keep the last value seen and are read back in full on every SetDrivePumpInfo
        /// pass.
        /// </summary>
        string[] PumpStatus = new string[6];
        string[] PumpType = new string[6];
        string[] PumpOperatingTime = new string[6];
        string[] PumpNoOfStrs = new string[6];
        string[] DriveStatus = new string[6];
        string[] DriveSetPoint = new string[6];
        string[] DriveSpeed = new string[6];
        string[] PumpFlow = new string[6];
        string[] PumpSpeed = new string[6];
        string[] DriveMSState = new string[6];
        /// <summary>
        /// Last LCM code, kept so a switch display created later can be given the fill/empty mode
        /// without waiting for a new LCM value.
        /// </summary>
        string isFillOrEmpty = "";

        /// <summary>
        /// Sensor type code from LCNT, which selects the display in ShowSensorTypeImages ("LEVEL",
        /// "PRES" or "SW").
        /// </summary>
        string _lcntParamValue;
        /// <summary>
        /// Last parsed LCTL height, reused as the starting height whenever LCNT rebuilds the sensor
        /// display.
        /// </summary>
        decimal _lctlParamValue;
        /// <summary>
        /// Raw switch bit word from LCWS, kept so a switch display created after the value arrived
        /// can still be decoded.
        /// </summary>
        ushort _lcwsParamValue;
        uint _alr5ParamValue;

        /// <summary>
        /// The sensor display currently hosted in pnlDisplaySensor, or null when LCNT has not
        /// arrived or held an unknown code; this class owns it and disposes it on replacement.
        /// </summary>
        UserControl _userCtl;
        /// <summary>
        /// Lead pump number parsed from PLID; 0 means no row is marked as lead, because rows are
        /// numbered from 1.
        /// </summary>
        ushort _leadPumpNo;

        /// <summary>
        /// Tag strings for PanelExpandColapse; the designer starts it at COLLOPSED, and the click
        /// handler compares Tag against EXPANDED to decide which way to toggle.
        /// </summary>
        const String EXPANDED = "Expanded";
        const String COLLOPSED = "Collopsed";

        /// <summary>
        /// Local device id; SetDrivePumpInfo compares it with the row number to pick the row that
        /// shows local drive values, and uses 0 for its own fallback case.
        /// </summary>
        uint _deviceId;
        uint _masterId;
        /// <summary>
        /// Count of registered drives, derived from the D2DRegisteredDev bit mask; it decides how
        /// many pump rows are shown.
        /// </summary>
        uint _noOfVsd;

        bool _swLowLevelConfigured;
        bool _swLowLevelActivated;
        bool _swHighLevelConfigured;
        bool _swHighLevelActivated;
        bool _sw1Configured;
        bool _sw1Activated;
        bool _sw2Configured;
        bool _sw2Activated;
        bool _sw3Configured;
        bool _sw3Activated;
        bool _sw4Configured;
        bool _sw4Activated;
        bool _sw5Configured;
        bool _sw5Activated;
        bool _sw6Configured;
        bool _sw6Activated;
        /// <summary>
        /// Becomes true on the first MPDT_n value and is never reset, switching remote rows from
        /// the master-id comparison to per-device master/slave states.
        /// </summary>
        bool _msMonitorServiceSupportsMPDT;

        /// <summary>
        /// Master/slave type of the local row as last applied; SetVisibilityOnMPDTChange reads it
        /// to choose the group box layout.
        /// </summary>
        DrivePump.MSDeviceType _localMsDeviceType;

        /// <summary>
        /// The six pump rows; the constructor adds them to flowLayoutPanelDrivePump in this order,
        /// so Controls[n - 1] is always pump n.
        /// </summary>
        DrivePump _drivePump1 = new DrivePump();
        DrivePump _drivePump2 = new DrivePump();
        DrivePump _drivePump3 = new DrivePump();
        DrivePump _drivePump4 = new DrivePump();
        DrivePump _drivePump5 = new DrivePump();
        DrivePump _drivePump6 = new DrivePump();

        /// <summary>
        /// Values for the local drive, which come from the plain RAM parameters instead of the
        /// per-device arrays.
        /// </summary>
        string _localDriveFrh = "";
        string _localDriveRfr = "";
        string _localDriveStatus = "";
        string _localDriveSpdm = "";
        string _localDriveFS2V = "";
        string _localDriveMPDT = "";

        public LevelControlDisplayV2()
        {
            InitializeComponent();

            lblLegend1.Text = Properties.Resources.Legend_Lead;
            lblLegend2.Text = Properties.Resources.Legend_NotAvaillable;
            lblLegend3.Text = Properties.Resources.Legend_NotConfigured;
            lblLegend4.Text = Properties.Resources.Legend_Ready;
            lblLegend5.Text = Properties.Resources.Legend_Running;
            lblLegend6.Text = Properties.Resources.Legend_FollowerPump;
            lblLegend7.Text = Properties.Resources.Legend_AuxPump;

            // Add order fixes the row index that SetDrivePumpInfo relies on.
            flowLayoutPanelDrivePump.Controls.Add(_drivePump1);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump2);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump3);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump4);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump5);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump6);

            // Rows stay hidden until drive count or device id information reveals them, and the
            // legend starts collapsed to match the designer's COLLOPSED tag.
            _drivePump1.Visible = false;
            _drivePump2.Visible = false;
            _drivePump3.Visible = false;
            _drivePump4.Visible = false;
            _drivePump5.Visible = false;
            _drivePump6.Visible = false;
            panelLegend.Visible = false;

            flowLayoutPanel1.PerformLayout();
        }

        #region Public functions

        public override void SetSynchronizedState(bool online)
        {
            // State changes may arrive off the UI thread; the call is re-posted asynchronously and
            // this invocation returns.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetSynchronizedState(online)));
                return;
            }

            base.SetSynchronizedState(online);

            // Before the handle exists the rows cannot be marshalled or laid out, so the refresh
            // is deferred until a later update.
            if (this.IsHandleCreated)
            {
                SetDrivePumpInfo();
            }
        }

        public override void SetControlValue(string infoId, object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetControlValue(infoId, value)));
                return;
            }
            base.SetControlValue(infoId, value);

            // Values that are not DiagControlInfo, or that arrive before the handle is created,
            // only reach the base class.
            DiagControlInfo info = value as DiagControlInfo;
            if (IsHandleCreated && info != null)
            {
                CommonDtmControls.DtmTextControl ctrl;
                // The control is looked up by infoId. Most branches dispatch on the control's
                // Name, while the sensor and alarm branches dispatch on info.ParameterName, so
                // both controls that carry parameter LCM reach the LCM branch.
                this.userControls.TryGetValue(infoId, out ctrl);
                if (ctrl != null && ctrl.Name == "dtmCtrlD2DRegisteredDev")
                {
                    ushort val;
                    // Bits 1 to 11 each mark one registered drive and bit 0 is not counted. For
                    // example, a value of 14 (bits 1, 2 and 3) gives three drives. An unparsable
                    // value gives 0.
                    ushort.TryParse(info.Value, out val);
                    _noOfVsd = 0;
                    for (int i = 1; i < 12; i++)
                    {
                        if ((val >> i & 0x01) == 1) { _noOfVsd++; }
                    }
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && ctrl.Name == "dtmCtrlD2DDeviceId")
                {
                    uint.TryParse(info.Value, out _deviceId);
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && ctrl.Name == "dtmCtrlD2DMasterId")
                {
                    uint.TryParse(info.Value, out _masterId);
                    SetDrivePumpInfo();
                }

                // Local Drive
                else if (ctrl != null && ctrl.Name == "FRH")
                {
                    _localDriveFrh = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && ctrl.Name == "RFR")
                {
                    _localDriveRfr = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && ctrl.Name == "HMIS")
                {
                    _localDriveStatus = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && ctrl.Name == "SPDM")
                {
                    _localDriveSpdm = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && ctrl.Name == "FS2V")
                {
                    _localDriveFS2V = info.Value;
                    SetDrivePumpInfo();
                }
                else if(ctrl != null && ctrl.Name == "MPDT")
                {
                    // The master/slave code is produced by GetCodeOfEnumeration; SetDrivePumpInfo
                    // applies it only when it names a DrivePump.MSDeviceType member.
                    var status = GetCodeOfEnumeration(info.ParameterName);
                    _localDriveMPDT = status;
                    SetDrivePumpInfo();

                }
                else if (ctrl != null && (ctrl.Name == "P1S" || ctrl.Name == "P2S" || ctrl.Name == "P3S" || ctrl.Name == "P4S" || ctrl.Name == "P5S" || ctrl.Name == "P6S"))
                {
                    int pmpNoS = 0;
                    // The pump number is read from the digits left in the parameter name once
                    // every other character except '.' is removed, so "P3S" gives 3 and slot 2. A
                    // name without usable digits drops the value silently. The same extraction is
                    // used by the per-pump branches below, where it must give 1 to 6.
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNoS)) { return; }
                    var status = GetCodeOfEnumeration(ctrl.Name);
                    PumpStatus[pmpNoS - 1] = status;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "P1T" || ctrl.Name == "P2T" || ctrl.Name == "P3T" || ctrl.Name == "P4T" || ctrl.Name == "P5T" || ctrl.Name == "P6T"))
                {
                    int pmpNoT = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNoT)) { return; }
                    var status = GetCodeOfEnumeration(ctrl.Name);
                    PumpType[pmpNoT - 1] = status;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "P1OT" || ctrl.Name == "P2OT" || ctrl.Name == "P3OT" || ctrl.Name == "P4OT" || ctrl.Name == "P5OT" || ctrl.Name == "P6OT"))
                {
                    int pmpNoOT = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNoOT)) { return; }
                    // The operating time is stored already formatted for display, not as seconds.
                    PumpOperatingTime[pmpNoOT - 1] = ConvertToMinuteHours(info.Value);
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "P1NS" || ctrl.Name == "P2NS" || ctrl.Name == "P3NS" || ctrl.Name == "P4NS" || ctrl.Name == "P5NS" || ctrl.Name == "P6NS"))
                {
                    int pmpNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNo)) { return; }
                    // The start count is stored as received, with no reformatting.
                    PumpNoOfStrs[pmpNo - 1] = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && ctrl.Name == "PLID")
                {
                    if (info.Value != null)
                    {
                        string val = GetCodeOfEnumeration(info.ParameterName);

                        // A null code leaves the previous lead pump unchanged.
                        if (val == null) { return; }

                        // Only the digits of the code are kept. For example, a code ending in "2"
                        // makes pump 2 the lead, while a code with no digits clears the lead.
                        string temp = Regex.Replace(val, "[^.0-9]", "");
                        if (temp == "")
                        {
                            _leadPumpNo = 0;
                        }
                        else
                        {
                            ushort.TryParse(temp, out _leadPumpNo);
                        }
                        SetDrivePumpInfo();
                    }
                }
                else if (info.ParameterName == "LCNT")
                {
                    // A new sensor type rebuilds the display with the last known LCTL height and
                    // then reapplies that height to the new display.
                    _lcntParamValue = GetCodeOfEnumeration(info.ParameterName);
                    ShowSensorTypeImages(_lctlParamValue);
                    DecodeAndApplyPumpHeight(_lctlParamValue);
                }
                else if (info.ParameterName == "LCTL")
                {
                    // The value may carry a unit after a space, so only the first token is parsed
                    // invariantly; for example, "12.5 m" becomes 12.5. A parse failure writes 0
                    // into the stored height, and the height is then not applied.
                    if (decimal.TryParse(info.Value.ToString(CultureInfo.InvariantCulture).Split(' ')[0], NumberStyles.Number, CultureInfo.InvariantCulture, out _lctlParamValue))
                        DecodeAndApplyPumpHeight(_lctlParamValue);
                }
                else if (info.ParameterName == "LCWS")
                {
                    ushort val;
                    if (info.Value != null && ushort.TryParse(info.Value.ToString(CultureInfo.InvariantCulture), out val))
                    {
                        _lcwsParamValue = val;
                        DecodeAndApplySwitchState(val);
                    }
                }
                else if (info.ParameterName == "LCM")
                {
                    if (info.Value != null)
                    {
                        var status = GetCodeOfEnumeration(info.ParameterName);
                        isFillOrEmpty = status;
                        if (IsHandleCreated)
                            DecodeAndApplyLevelMode();
                    }
                }
                else if (info.ParameterName == "ALR5")
                {
                    // The stored alarm word is overwritten even when the handle check fails, but
                    // the alarm display is refreshed only while the handle exists.
                    if (info.Value != null && uint.TryParse(info.Value.ToString(CultureInfo.InvariantCulture), out _alr5ParamValue) && IsHandleCreated)
                    {

                        DecodeAndApplyAlarm();
                    }
                }
                else if (ctrl != null && (ctrl.Name == "HMIS_1" || ctrl.Name == "HMIS_2" || ctrl.Name == "HMIS_3" || ctrl.Name == "HMIS_4" || ctrl.Name == "HMIS_5" || ctrl.Name == "HMIS_6"))
                {
                    int pmpNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNo)) { return; }
                    // The HMIS_n, FRH_n, RFR_n, SPDM_n and FS2V_n branches take the pump number
                    // from ParameterName "MS_DEVICE_PARAM_n", not from the control name, so FS2V_4
                    // maps to slot 3.
                    DriveStatus[pmpNo - 1] = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "FRH_1" || ctrl.Name == "FRH_2" || ctrl.Name == "FRH_3" || ctrl.Name == "FRH_4" || ctrl.Name == "FRH_5" || ctrl.Name == "FRH_6"))
                {
                    int pmpNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNo)) { return; }
                    DriveSetPoint[pmpNo - 1] = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "RFR_1" || ctrl.Name == "RFR_2" || ctrl.Name == "RFR_3" || ctrl.Name == "RFR_4" || ctrl.Name == "RFR_5" || ctrl.Name == "RFR_6"))
                {
                    int pmpNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNo)) { return; }
                    DriveSpeed[pmpNo - 1] = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "SPDM_1" || ctrl.Name == "SPDM_2" || ctrl.Name == "SPDM_3" || ctrl.Name == "SPDM_4" || ctrl.Name == "SPDM_5" || ctrl.Name == "SPDM_6"))
                {
                    int pmpNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNo)) { return; }
                    PumpSpeed[pmpNo - 1] = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "FS2V_1" || ctrl.Name == "FS2V_2" || ctrl.Name == "FS2V_3" || ctrl.Name == "FS2V_4" || ctrl.Name == "FS2V_5" || ctrl.Name == "FS2V_6"))
                {
                    int pmpNo = 0;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNo)) { return; }
                    PumpFlow[pmpNo - 1] = info.Value;
                    SetDrivePumpInfo();
                }
                else if (ctrl != null && (ctrl.Name == "MPDT_1" || ctrl.Name == "MPDT_2" || ctrl.Name == "MPDT_3" || ctrl.Name == "MPDT_4" || ctrl.Name == "MPDT_5" || ctrl.Name == "MPDT_6"))
                {
                    // Set before the parse, so even an unparsable MPDT value switches remote rows
                    // to per-device master/slave states.
                    _msMonitorServiceSupportsMPDT = true;
                    int pmpNo = 0;
                    if (int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pmpNo))
                    {
                        DriveMSState[pmpNo - 1] = info.Value;
                        SetDrivePumpInfo();
                    }
                }
            }
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The input must look like "&lt;seconds&gt; &lt;unit&gt;". For example, "3725 s" becomes
        /// "1h:2m:5s". Text with no space, or a first token that does not parse, gives "0h:0m:0s".
        /// Hours are total hours, so 90000 seconds shows as 25h.
        /// </summary>
        private string ConvertToMinuteHours(string TimeInSeconds)
        {
            int pumpOpTime = 0;
            var tokens = TimeInSeconds.Split(' ');
            if (tokens.Length > 1)
            {
                int.TryParse(tokens[0], out pumpOpTime);
            }
            var t = new TimeSpan(0, 0, pumpOpTime);
            return String.Format("{0}h:{1}m:{2}s", (int)t.TotalHours, t.Minutes, t.Seconds);
        }

        /// <summary>
        /// Decode and Set switch activated/inactivated state 
        /// of Switch Sensor display Usercontrol 
        /// according to _lcwsParamValue
        /// </summary>
        private void DecodeAndApplySwitchState(ushort val)
        {
            // Bits come in pairs with activated in the lower bit and configured in the higher bit.
            // Bits 0 and 1 are the low-level switch, bits 2 to 13 are switches 1 to 6, and bits 14
            // and 15 are the high-level switch. For example, 0x000C marks switch 1 as both
            // activated and configured.
            int output = (val & 0x01);
            _swLowLevelActivated = (output == 1);

            output = (val & 0x02);
            _swLowLevelConfigured = (output == 2);

            output = (val & 0x04);
            _sw1Activated = (output == 4);

            output = (val & 0x08);
            _sw1Configured = (output == 8);

            output = (val & 0x10);
            _sw2Activated = (output == 16);

            output = (val & 0x20);
            _sw2Configured = (output == 32);

            output = (val & 0x40);
            _sw3Activated = (output == 64);

            output = (val & 0x80);
            _sw3Configured = (output == 128);

            output = (val & 0x100);
            _sw4Activated = (output == 256);

            output = (val & 0x200);
            _sw4Configured = (output == 512);

            output = (val & 0x400);
            _sw5Activated = (output == 1024);

            output = (val & 0x800);
            _sw5Configured = (output == 2048);

            output = (val & 0x1000);
            _sw6Activated = (output == 4096);

            output = (val & 0x2000);
            _sw6Configured = (output == 8192);

            output = (val & 0x4000);
            _swHighLevelActivated = (output == 16384);

            output = (val & 0x8000);
            _swHighLevelConfigured = (output == 32768);

            // The flags are always stored, but they are pushed only when a switch display is
            // present, so ShowSensorTypeImages can apply them later.
            if (IsHandleCreated && _userCtl is LevelControlUC.SwitchSensorDisplay)
            {
                Diagnostic.LevelControlUC.SwitchSensorDisplay switchSensorDisplay = _userCtl as Diagnostic.LevelControlUC.SwitchSensorDisplay;
                switchSensorDisplay.Sw1Activated = _sw1Activated;
                switchSensorDisplay.Sw2Activated = _sw2Activated;
                switchSensorDisplay.Sw3Activated = _sw3Activated;
                switchSensorDisplay.Sw4Activated = _sw4Activated;
                switchSensorDisplay.Sw5Activated = _sw5Activated;
                switchSensorDisplay.Sw6Activated = _sw6Activated;
                switchSensorDisplay.SwLowActivated = _swLowLevelActivated;
                switchSensorDisplay.SwHighActivated = _swHighLevelActivated;
                switchSensorDisplay.Sw1Configured = _sw1Configured;
                switchSensorDisplay.Sw2Configured = _sw2Configured;
                switchSensorDisplay.Sw3Configured = _sw3Configured;
                switchSensorDisplay.Sw4Configured = _sw4Configured;
                switchSensorDisplay.Sw5Configured = _sw5Configured;
                switchSensorDisplay.Sw6Configured = _sw6Configured;
                switchSensorDisplay.SwLowConfigured = _swLowLevelConfigured;
                switchSensorDisplay.SwHighConfigured = _swHighLevelConfigured;
            }
        }

        /// <summary>
        /// Decide the sensor image by the ParamValue(LCNT)
        /// </summary>
        private void ShowSensorTypeImages(decimal heightValue)
        {
            // The previous display object is disposed, and an unrecognised LCNT code leaves the
            // panel empty.
            pnlDisplaySensor.Controls.Clear();
            if (_userCtl != null)
            {
                _userCtl.Dispose();
                _userCtl = null;
            }
            // The argument only sets the starting height of the new display. For "SW", the stored
            // switch bits and level mode are reapplied right away, because the new display starts
            // without them.
            switch (_lcntParamValue)
            {
                case "LEVEL":
                    _userCtl = new Diagnostic.LevelControlUC.LevelSensorDisplay(heightValue);
                    _userCtl.Dock = DockStyle.Fill;
                    pnlDisplaySensor.Controls.Add(_userCtl);
                    break;
                case "PRES":
                    _userCtl = new Diagnostic.LevelControlUC.PressureSensorDisplay(heightValue);
                    _userCtl.Dock = DockStyle.Fill;
                    pnlDisplaySensor.Controls.Add(_userCtl);
                    break;
                case "SW":
                    _userCtl = new Diagnostic.LevelControlUC.SwitchSensorDisplay(heightValue);
                    _userCtl.Dock = DockStyle.Fill;
                    pnlDisplaySensor.Controls.Add(_userCtl);
                    DecodeAndApplySwitchState(_lcwsParamValue);
                    DecodeAndApplyLevelMode();
                    break;
            }
        }

        /// <summary>
        /// Sets the level mode display on Switch sensor display
        /// according to isFillOrEmpty
        /// </summary>
        private void DecodeAndApplyLevelMode()
        {
            // The mode is applied only to a switch display; other display types ignore it and keep
            // no copy.
            if (_userCtl is Diagnostic.LevelControlUC.SwitchSensorDisplay)
            {
                (_userCtl as Diagnostic.LevelControlUC.SwitchSensorDisplay).IsFillOrEmpty = isFillOrEmpty;
            }
        }

        /// <summary>
        /// Decode and Set alarm visibility
        /// according to _alr5ParamValue
        /// </summary>
        private void DecodeAndApplyAlarm()
        {
            bool visible;
            // Only bit 14 of ALR5 is read, and only the MPCA warning pair is toggled here. For
            // example, 16384 (0x4000) shows it and 0 hides it.
            if ((_alr5ParamValue >> 14 & 0x01) != 1)
            {
                visible = false;
            }
            else
            {
                visible = true;
            }
            LblMpcaAlarm.Visible = pnlMpcaAlarm.Visible = visible;
        }

        /// <summary>
        /// The height is passed to whichever of the three display types is present; with no display
        /// it is dropped, and it is sent again after the next LCNT.
        /// </summary>
        private void DecodeAndApplyPumpHeight(decimal _lctlParamValues)
        {
            if (_userCtl is Diagnostic.LevelControlUC.LevelSensorDisplay)
            {
                (_userCtl as Diagnostic.LevelControlUC.LevelSensorDisplay).LevelHeight(_lctlParamValues);
            }
            else if (_userCtl is Diagnostic.LevelControlUC.SwitchSensorDisplay)
            {
                (_userCtl as Diagnostic.LevelControlUC.SwitchSensorDisplay).LevelHeight(_lctlParamValues);
            }
            else if (_userCtl is Diagnostic.LevelControlUC.PressureSensorDisplay)
            {
                (_userCtl as Diagnostic.LevelControlUC.PressureSensorDisplay).LevelHeight(_lctlParamValues);
            }
        }

        /// <summary>
        /// Builds every pump row from the stored state in three cases: registered drives shown in
        /// rows 1 to N (capped at 6), no drives with a device id of 1 to 6, and no drives with
        /// device id 0. Rows above N are hidden before the two fallback cases run, and the method
        /// finishes by relaying out the group boxes.
        /// </summary>
        private void SetDrivePumpInfo()
        {
            for (var i = 1; i <= _noOfVsd && i <= 6; i++)
            {
                var pump = flowLayoutPanelDrivePump.Controls[i - 1] as DrivePump;
                if (pump != null)
                {
                    pump.Visible = true;
                    // The row whose number equals the local device id takes the local-drive fields
                    // instead of the per-device arrays.
                    if (i == _deviceId) //local drive
                    {
                        pump.IsLocalDrive = true;
                        pump.DriveSetpoint = _localDriveFrh;
                        pump.DriveActualSpeed = _localDriveRfr;
                        pump.DriveStatus = _localDriveStatus;
                        pump.PumpFlow = _localDriveFS2V;
                        pump.PumpSpeed = _localDriveSpdm;

                        // An MPDT code that does not name an enum member leaves the row's previous
                        // master/slave type and the cached local type unchanged.
                        if (Enum.IsDefined(typeof(DrivePump.MSDeviceType), _localDriveMPDT))
                        {
                            pump.MasterSlaveType = (DrivePump.MSDeviceType)Enum.Parse(typeof(DrivePump.MSDeviceType), _localDriveMPDT, true);
                            _localMsDeviceType = pump.MasterSlaveType;
                        }
                    }
                    else
                    {
                        pump.IsLocalDrive = false;
                        pump.DriveStatus = DriveStatus[i - 1];
                        pump.DriveSetpoint = DriveSetPoint[i - 1];
                        pump.DriveActualSpeed = DriveSpeed[i - 1];
                        pump.PumpFlow = PumpFlow[i - 1];
                        pump.PumpSpeed = PumpSpeed[i - 1];
                        // Before any MPDT_n value is seen, the master is marked by comparing the
                        // row number with D2DMasterId.
                        if(_msMonitorServiceSupportsMPDT)
                        {
                         if(DriveMSState[i - 1] != null && Enum.IsDefined(typeof(DrivePump.MSDeviceType),DriveMSState[i - 1]))
                            pump.MasterSlaveType = (DrivePump.MSDeviceType)Enum.Parse(typeof(DrivePump.MSDeviceType), DriveMSState[i - 1], true);
                        }else
                        {
                            pump.IsMaster = i == _masterId;
                        }
                    }
                    pump.PumpNumber = (ushort)i;
                    pump.IsLeadPump = i == _leadPumpNo;
                    pump.PumpState = PumpStatus[i - 1];
                    pump.PumpType = PumpType[i - 1];
                    pump.OperatingTime = PumpOperatingTime[i - 1];
                    pump.SrtCount = PumpNoOfStrs[i - 1];
                }
            }
            // Hides rows from 6 down to N + 1. With N at 6 or more nothing is hidden, and with N
            // at 0 all six are hidden before a fallback case may reveal one.
            for (var i = 6; i > _noOfVsd; i--)
            {
                var pump = flowLayoutPanelDrivePump.Controls[i - 1] as DrivePump;
                if (pump != null)
                {
                    pump.Visible = false;
                }
            }

            // With no registered drives, the row at the local device id is filled in. The id is
            // used directly as the row index, so an id above 6 skips this branch.
            if (_noOfVsd == 0 && _deviceId > 0 && _deviceId <= 6) //MPDT emulation
            {
                uint i = _deviceId;
                var pump = flowLayoutPanelDrivePump.Controls[(int)i - 1] as DrivePump;
                if (pump != null)
                {
                    pump.Visible = true;
                    pump.IsLocalDrive = true;
                    pump.DriveSetpoint = _localDriveFrh;
                    pump.DriveActualSpeed = _localDriveRfr;
                    pump.DriveStatus = _localDriveStatus;
                    pump.PumpFlow = _localDriveFS2V;
                    pump.PumpSpeed = _localDriveSpdm;

                    // In the fallback cases the per-device MPDT state takes priority over the
                    // local MPDT code once MPDT_n values have been seen.
                    if (_msMonitorServiceSupportsMPDT)
                    {
                        if (DriveMSState[i - 1] != null && Enum.IsDefined(typeof(DrivePump.MSDeviceType), DriveMSState[i - 1]))
                        {
                            pump.MasterSlaveType = (DrivePump.MSDeviceType)Enum.Parse(typeof(DrivePump.MSDeviceType), DriveMSState[i - 1], true);
                        }
                    }
                    else
                    {
                        if (Enum.IsDefined(typeof(DrivePump.MSDeviceType), _localDriveMPDT))
                        {
                            pump.MasterSlaveType = (DrivePump.MSDeviceType)Enum.Parse(typeof(DrivePump.MSDeviceType), _localDriveMPDT, true);
                        }
                    }

                    // The cached type is refreshed from the row even when no new type was applied,
                    // so it keeps the row's current value.
                    _localMsDeviceType = pump.MasterSlaveType;

                    pump.PumpNumber = (ushort)i;
                    pump.IsLeadPump = i == _leadPumpNo;
                    pump.PumpState = PumpStatus[i - 1];
                    pump.PumpType = PumpType[i - 1];
                    pump.OperatingTime = PumpOperatingTime[i - 1];
                    pump.SrtCount = PumpNoOfStrs[i - 1];
                }
            }

            //Display local drive
            if (_noOfVsd == 0 && _deviceId == 0)
            {
                uint i = 1;
                var pump = flowLayoutPanelDrivePump.Controls[(int)i - 1] as DrivePump;
                if (pump != null)
                {
                    pump.Visible = true;
                    pump.IsLocalDrive = true;
                    pump.DriveSetpoint = _localDriveFrh;
                    pump.DriveActualSpeed = _localDriveRfr;
                    pump.DriveStatus = _localDriveStatus;
                    pump.PumpFlow = _localDriveFS2V;
                    pump.PumpSpeed = _localDriveSpdm;
                    if (_msMonitorServiceSupportsMPDT)
                    {
                        if (DriveMSState[i - 1] != null && Enum.IsDefined(typeof(DrivePump.MSDeviceType), DriveMSState[i - 1]))
                        {
                            pump.MasterSlaveType = (DrivePump.MSDeviceType)Enum.Parse(typeof(DrivePump.MSDeviceType), DriveMSState[i - 1], true);
                        }
                    }
                    else
                    {
                        if (Enum.IsDefined(typeof(DrivePump.MSDeviceType), _localDriveMPDT))
                        {
                            pump.MasterSlaveType = (DrivePump.MSDeviceType)Enum.Parse(typeof(DrivePump.MSDeviceType), _localDriveMPDT, true);
                        }
                    }

                    _localMsDeviceType = pump.MasterSlaveType;

                    pump.PumpNumber = (ushort)i;
                    pump.IsLeadPump = i == _leadPumpNo;
                    pump.PumpState = PumpStatus[i - 1];
                    pump.PumpType = PumpType[i - 1];
                    pump.OperatingTime = PumpOperatingTime[i - 1];
                    pump.SrtCount = PumpNoOfStrs[i - 1];
                }
            }

            // Runs on every pass, so the layout follows any change to the local master/slave type.
            SetVisibilityOnMPDTChange();
        }

        /// <summary>
        /// Controling GroupBox OverView and Drive Pump
        /// in MPDT Mode or Master Mode
        /// </summary>
        private void SetVisibilityOnMPDTChange()
        {
            // A SLAVE local drive hides the overview and moves the multi-pump box to the
            // monitoring box's left edge. Any other type places the overview there and shifts the
            // multi-pump box right by the overview width plus 7 pixels, keeping each box's current
            // Y position.
            bool TrueIfMpdtModeFalseMasterMode = _localMsDeviceType == DrivePump.MSDeviceType.SLAVE;
            grpBoxOverview.Visible = !TrueIfMpdtModeFalseMasterMode;
            if (!TrueIfMpdtModeFalseMasterMode)
            {
                grpBoxOverview.Location = new System.Drawing.Point(groupBoxMonitoring.Location.X, groupBoxMultiPump.Location.Y);
            }
            groupBoxMultiPump.Location = TrueIfMpdtModeFalseMasterMode ? new System.Drawing.Point(groupBoxMonitoring.Location.X, groupBoxMultiPump.Location.Y) : new System.Drawing.Point(groupBoxMonitoring.Location.X + grpBoxOverview.Width + 7, groupBoxMultiPump.Location.Y);
        }

        /// <summary>
        /// Any Tag other than EXPANDED is treated as collapsed, so the first click expands the
        /// legend; the icon shows the action the next click will perform.
        /// </summary>
        private void RefPnlExpColps_Click(System.Object sender, System.EventArgs e)
        {
            if (PanelExpandColapse.Tag.ToString() == EXPANDED)
            {
                PanelExpandColapse.Image = MimeRa.Properties.Resources.ExpandLegend;
                PanelExpandColapse.Tag = COLLOPSED;
                panelLegend.Visible = false;
            }
            else
            {
                PanelExpandColapse.Image = MimeRa.Properties.Resources.CollapseLegend;
                PanelExpandColapse.Tag = EXPANDED;
                panelLegend.Visible = true;
            }
        }
        #endregion

    }
}

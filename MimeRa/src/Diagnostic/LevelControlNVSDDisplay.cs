/*
 * Shows a diagnostic view of a multi-pump level controller. Device parameter updates arrive
 * through SetControlValue, are moved onto the UI thread, and are routed by the bound control's
 * name or parameter name into fields and per-slot arrays. Each pump-related update ends with
 * SetDrivePumpInfo, which refills up to six pump slots from the local drive's fields or the remote
 * drives' arrays, then refreshes the master LCS label and the sensor-panel visibility.
 * Level-sensor updates instead replace or refresh the hosted level, pressure or switch view. All
 * state lives in instance fields, so the view reflects whatever values have arrived so far, in any
 * order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmControls;
using CommonDtmPanels.Ethernet;
using CommonDtmPanels.Ethernet.Diag;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.Common;
using MimeRa.Diagnostic.LevelControlUC;
using static MimeRa.Diagnostic.LevelControlUC.DrivePump;
using MimeRa.Properties;
using System.Text.RegularExpressions;
using System.Globalization;

namespace MimeRa.Diagnostic
{
    /// <summary>
    /// Diagnostic panel that caches many device parameters between updates and redraws the views
    /// derived from them, because each update carries a single value.
    /// </summary>
    public class LevelControlNVSDDisplay : DiagCommonPanel
    {
        #region Private Contants.
        /// <summary>
        /// Expanded string is used to track the expanding status of the panel
        /// </summary>
        private const string EXPANDED = "Expanded";
        /// <summary>
        /// COLLPSED string is used to track the collapsed status of the panel
        /// </summary>
        private const string COLLOPSED = "Collopsed";
        #endregion

        #region local data
        /// <summary>
        /// Sensor-type code from LCNT; ShowSensorTypeImages switches on it to choose the view, and
        /// it stays null until LCNT arrives.
        /// </summary>
        private string _lcntParamValue;
        /// <summary>
        /// Last level parsed from LCTL, kept so that a view rebuilt on an LCNT change starts from
        /// the current level rather than zero.
        /// </summary>
        private decimal _lctlParamValue;
        /// <summary>
        /// Last raw switch word from LCWS, replayed into a newly built switch view.
        /// </summary>
        private ushort _lcwsParamValue;
        /// <summary>
        /// Stored from ALR5 updates; the branch that sets it does no redraw.
        /// </summary>
        private uint _alr5ParamValue;
        /// <summary>
        /// Slot number of the local drive taken from MGID; it is 0 when MGID is absent or not a
        /// number, so no slot in the count loop is treated as local.
        /// </summary>
        private uint _deviceId;
        /// <summary>
        /// Parsed from the control named dtmCtrlD2DMasterId; a failed parse leaves it 0.
        /// </summary>
        private uint _masterId;
        /// <summary>
        /// Number of pump slots SetDrivePumpInfo shows: the MPGN value, or 6 when the local device
        /// type code is SLAVE. A value of 0 switches to the single local-drive layout.
        /// </summary>
        private uint _noOfVsd;
        /// <summary>
        /// Copy of the last MPGN count, so a non-SLAVE MPDT update can restore it after a SLAVE
        /// value forced the count to 6.
        /// </summary>
        private uint _localMPGN;
        /// <summary>
        /// Lead pump slot number parsed from the PLID code; 0 marks no slot as lead because slots
        /// are numbered from 1.
        /// </summary>
        private ushort _leadPumpNo;

        /// <summary>
        /// Sensor view currently hosted in pnlDisplaySensor, or null. ShowSensorTypeImages replaces
        /// and disposes it, and the decode methods test its type before pushing values.
        /// </summary>
        private UserControl _userCtl;
        /// <summary>
        /// Configured and activated flags decoded from the LCWS word, two bits per switch. Only the
        /// flags for switches 1 to 6 are pushed to the switch view.
        /// </summary>
        private bool _swLowLevelConfigured;
        private bool _swLowLevelActivated;
        private bool _swHighLevelConfigured;
        private bool _swHighLevelActivated;
        private bool _sw1Configured;
        private bool _sw1Activated;
        private bool _sw2Configured;
        private bool _sw2Activated;
        private bool _sw3Configured;
        private bool _sw3Activated;
        private bool _sw4Configured;
        private bool _sw4Activated;
        private bool _sw5Configured;
        private bool _sw5Activated;
        private bool _sw6Configured;
        private bool _sw6Activated;
        /// <summary>
        /// LCS value of the last slot found with a master type during SetDrivePumpInfo;
        /// ShowMasterLCSState shows it when the master is remote.
        /// </summary>
        private string masterLCSState;
        /// <summary>
        /// Both master flags are cleared at the start of each SetDrivePumpInfo call and set again
        /// only if a visible slot has a master type.
        /// </summary>
        private bool isMasterAvailable;
        private bool isMasterLocalDevice;
        /// <summary>
        /// MPSN and MPAN halves are kept separately because they arrive in separate updates but
        /// share one label.
        /// </summary>
        private string mpsnValue;
        private string mpanValue;
        /// <summary>
        /// Per-slot caches for remote drives, indexed by slot number minus one and filled from
        /// updates whose parameter name ends in that digit. Entries stay null until their first
        /// update.
        /// </summary>
        private string[] PumpStatus = new string[6];
        private string[] PumpType = new string[6];
        private string[] PumpOperatingTime = new string[6];
        private string[] PumpNoOfStrs = new string[6];
        private string[] DriveStatus = new string[6];
        private string[] DriveSetPoint = new string[6];
        private string[] DriveSpeed = new string[6];
        private string[] PumpFlow = new string[6];
        private string[] PumpSpeed = new string[6];
        private string[] DriveMSState = new string[6];
        private string[] ApplicationState = new string[6];
        private string[] LCSState = new string[6];
        /// <summary>
        /// Fill-or-empty mode code from LCM, applied to the switch view when one is hosted.
        /// </summary>
        private string isFillOrEmpty = "";
        /// <summary>
        /// Alarm bits from ST08, pushed to every sensor view type on each level refresh.
        /// </summary>
        private bool _lowLevelAlarm;
        private bool _highLevelAlarm;
        /// <summary>
        /// Device type of the local drive. It is set only when the local MPDT code names an
        /// MSDeviceType member, and SetVisibilityOnMPDTChange reads it.
        /// </summary>
        private MSDeviceType _localMsDeviceType;

        /// <summary>
        /// Six slot controls created once. SetDrivePumpInfo only shows, hides and refills them; it
        /// never creates new ones.
        /// </summary>
        private readonly Drive_Pump_NVSD _drivePump1 = new Drive_Pump_NVSD();
        private readonly Drive_Pump_NVSD _drivePump2 = new Drive_Pump_NVSD();
        private readonly Drive_Pump_NVSD _drivePump3 = new Drive_Pump_NVSD();
        private readonly Drive_Pump_NVSD _drivePump4 = new Drive_Pump_NVSD();
        private readonly Drive_Pump_NVSD _drivePump5 = new Drive_Pump_NVSD();
        private readonly Drive_Pump_NVSD _drivePump6 = new Drive_Pump_NVSD();
        /// <summary>
        /// The local drive's own values, stored as they arrive and copied into whichever slot
        /// matches _deviceId.
        /// </summary>
        private string _localDriveFrh = "";
        private string _localDriveRfr = "";
        private string _localDriveStatus = "";
        private string _localDriveSpdm = "";
        private string _localDriveFS2V = "";
        private string _localDriveMPDT = "";
        private string _localDriveAPPS = "";
        private string _localDriveLCS = string.Empty;
        /// <summary>
        /// Analog level text from LCSV, or from the LCSV control's displayed value when LCNT
        /// changes.
        /// </summary>
        private string _analogLevelSensorValue = string.Empty;
        #endregion
        #region .ctor
        /// <summary>
        /// Constructor
        /// </summary>
        public LevelControlNVSDDisplay()
        {
            // The designer code must run first so that the labels and panels used below exist.
            InitializeComponent();
            lblLegend1.Text = Resources.Legend_Lead;
            lblLegend2.Text = Resources.Legend_NotAvaillable;
            lblLegend3.Text = Resources.Legend_NotConfigured;
            lblLegend4.Text = Resources.Legend_Ready;
            lblLegend5.Text = Resources.Legend_Running;
            lblLegend6.Text = Resources.Legend_FollowerPump;
            lblLegend7.Text = Resources.Legend_AuxPump;
            // The slots are appended after any child the designer already placed in this panel.
            // SetDrivePumpInfo addresses slots by child index, in this insertion order.
            flowLayoutPanelDrivePump.Controls.Add(_drivePump1);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump2);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump3);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump4);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump5);
            flowLayoutPanelDrivePump.Controls.Add(_drivePump6);
            // All slots start hidden until SetDrivePumpInfo learns a slot count or a device id.
            _drivePump1.Visible = false;
            _drivePump2.Visible = false;
            _drivePump3.Visible = false;
            _drivePump4.Visible = false;
            _drivePump5.Visible = false;
            _drivePump6.Visible = false;
            // The legend starts hidden to match the COLLOPSED tag the designer sets on its toggle.
            // The LCS label pair stays hidden until ShowMasterLCSState finds a master with a
            // value.
            panelLegend.Visible = false;
            lcsLabel.Visible = false; lcsParameterValue.Visible = false;
            flowLayoutPanel1.PerformLayout();
        }
        #endregion

        #region Base class methods
        /// <summary>
        /// Synchronize with the device, calls the Base class method. 
        /// </summary>
        /// <param name="online"></param>
        public override void SetSynchronizedState(bool online)
        {
            // Updates may come from a non-UI thread. The call is re-posted with BeginInvoke, so
            // the caller returns before the UI changes.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => SetSynchronizedState(online)));
                return;
            }
            base.SetSynchronizedState(online);
            // Slots are refilled only once the window handle exists.
            if (this.IsHandleCreated)
            {
                SetDrivePumpInfo();
            }
        }

        /// <summary>
        /// Set the value to the corresponding control.
        /// </summary>
        /// <param name="infoId"></param>
        /// <param name="value"></param>
        public override void SetControlValue(string infoId, object value)
        {
            // Re-posts to the UI thread like SetSynchronizedState; the caller does not wait for
            // the update.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => SetControlValue(infoId, value)));
                return;
            }
            // The base class sees the value first; it is then routed into this panel's fields.
            base.SetControlValue(infoId, value);
            // Only DiagControlInfo values are routed here. Any other value type is handled by the
            // base class alone.
            DiagControlInfo info = value as DiagControlInfo;
            if (this.IsHandleCreated && info != null)
            {
                // userControls maps the info id to its bound control. A missing id leaves
                // userControl null, so only the branches that test the parameter name can match.
                DtmTextControl userControl;
                userControls.TryGetValue(infoId, out userControl);
                // The branches below are checked in order and each match returns, so an update is
                // handled only by the first branch whose test it passes.
                if (userControl != null && userControl.Name == "MPGN")
                {
                    // A failed parse sets the count to 0, which selects the local-drive-only
                    // layout in SetDrivePumpInfo.
                    uint.TryParse(info.Value, out _noOfVsd);
                    _localMPGN = _noOfVsd;
                    SetDrivePumpInfo();
                    return;
                }
                if (userControl != null && userControl.Name == "MGID")
                {
                    if (!uint.TryParse(info.Value, out _deviceId))
                    {
                        _deviceId = 0;
                    }
                    SetDrivePumpInfo();
                    return;
                }
                // Only stored. SetDrivePumpInfo decides which slot is master from the slots'
                // device types, not from this id.
                if (userControl != null && userControl.Name == "dtmCtrlD2DMasterId")
                {
                    uint.TryParse(info.Value, out _masterId);
                    SetDrivePumpInfo();
                    return;
                }
                // FRH, RFR, HMIS, SPDM and FS2V here are the local drive's own values, kept apart
                // from the numbered per-slot copies further down.
                if (userControl != null && userControl.Name == "FRH")
                {
                    _localDriveFrh = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if (userControl != null && userControl.Name == "RFR")
                {
                    _localDriveRfr = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if (userControl != null && userControl.Name == "HMIS")
                {
                    _localDriveStatus = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if (userControl != null && userControl.Name == "SPDM")
                {
                    _localDriveSpdm = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if (userControl != null && userControl.Name == "FS2V")
                {
                    _localDriveFS2V = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                // Matched by parameter name, so the control bound to LCS is handled here.
                if (userControl != null && info.ParameterName == "LCS")
                {
                    _localDriveLCS = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                if (userControl != null && userControl.Name == "MPDT")
                {
                    // A SLAVE code shows all six slots. Any other code restores the last MPGN
                    // count, which is 0 until MPGN has arrived.
                    var swType = (GetCodeOfEnumeration(info.ParameterName));
                    _noOfVsd = swType == "SLAVE" ? 6 : _localMPGN;
                    _localDriveMPDT = swType;
                    SetDrivePumpInfo();
                    return;
                }
                // Stores the enumeration code of the local application state, not the raw value.
                if (userControl != null && userControl.Name == "APPS")
                {
                    string appselement = GetCodeOfEnumeration(info.ParameterName);
                    _localDriveAPPS = appselement;
                    SetDrivePumpInfo();
                    return;
                }
                // The slot index comes from the digits in the parameter name: P3S gives "3" and
                // writes PumpStatus[2]. A name with no digits fails the parse and the update is
                // dropped.
                if ((userControl != null && (userControl.Name == "P1S" || userControl.Name == "P2S" || userControl.Name == "P3S"
                    || userControl.Name == "P4S" || userControl.Name == "P5S" || userControl.Name == "P6S")))
                {
                    int pumpStateIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pumpStateIndex))
                    {
                        return;
                    }
                    // Status and type store the result of GetCodeOfEnumeration for the control's
                    // name, not info.Value.
                    var id = GetCodeOfEnumeration(userControl.Name);
                    PumpStatus[pumpStateIndex - 1] = id;
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "P1T" || userControl.Name == "P2T" || userControl.Name == "P3T" ||
                    userControl.Name == "P4T" || userControl.Name == "P5T" || userControl.Name == "P6T")))
                {
                    int pumpTypeIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pumpTypeIndex))
                    {
                        return;
                    }
                    var id = GetCodeOfEnumeration(userControl.Name);
                    PumpType[pumpTypeIndex - 1] = id;
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "P1OT" || userControl.Name == "P2OT" || userControl.Name == "P3OT" ||
                    userControl.Name == "P4OT" || userControl.Name == "P5OT" || userControl.Name == "P6OT")))
                {
                    int pumpOperTimeIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pumpOperTimeIndex))
                    {
                        return;
                    }
                    // The operating time is reformatted before it is cached; for example, "3725 s"
                    // is stored as 1h:2m:5s.
                    PumpOperatingTime[pumpOperTimeIndex - 1] = ConvertToMinuteHours(info.Value);
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "P1NS" || userControl.Name == "P2NS" || userControl.Name == "P3NS" ||
                    userControl.Name == "P4NS" || userControl.Name == "P5NS" || userControl.Name == "P6NS")))
                {
                    int pumpStrideIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pumpStrideIndex))
                    {
                        return;
                    }
                    PumpNoOfStrs[pumpStrideIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                // PLID is ignored when the value is null or no code is found. Digits are pulled
                // from the code, so a code without digits clears the lead pump.
                if (userControl != null && userControl.Name == "PLID")
                {
                    if (info.Value != null)
                    {
                        var id = GetCodeOfEnumeration(info.ParameterName);
                        if (id == null)
                        {
                            return;
                        }
                        var pumpId = Regex.Replace(id, "[^.0-9]", "");
                        if (pumpId == "")
                        {
                            _leadPumpNo = 0;
                        }
                        else
                        {
                            // A number that does not fit a ushort also leaves 0.
                            ushort.TryParse(pumpId, out _leadPumpNo);
                        }
                        SetDrivePumpInfo();
                    }
                    return;
                }
                // A sensor-type change rebuilds the view with the last known level and reloads the
                // analog value. It then applies the alarms and level to the new view.
                if (info.ParameterName == "LCNT")
                {
                    _lcntParamValue = GetCodeOfEnumeration(info.ParameterName);
                    _analogLevelSensorValue = GetDisplayedValue(LCSV.Name);
                    ShowSensorTypeImages(_lctlParamValue);
                    DecodeAndApplyPumpHeight(_lctlParamValue);
                    return;
                }
                if (info.ParameterName == "LCTL")
                {
                    // Only the first space-separated token is parsed, so text after a space is
                    // ignored. On a failed parse, execution falls through to the later branches,
                    // none of which match LCTL.
                    if (Decimal.TryParse(info.Value.ToString(CultureInfo.InvariantCulture).Split(new[] { ' ' })[0], out _lctlParamValue))
                    {
                        DecodeAndApplyPumpHeight(_lctlParamValue);
                        return;
                    }
                }
                // Bit 14 is the high-level alarm and bit 15 the low-level alarm. For example,
                // 49152 (0xC000) sets both, and 16384 sets only the high one.
                if (info.ParameterName == "ST08")
                {
                    UInt16 result = 0;
                    if (UInt16.TryParse(info.Value, out result))
                    {
                        _highLevelAlarm = ((result >> 14) & 1) == 1;
                        _lowLevelAlarm = ((result >> 15) & 1) == 1;
                        DecodeAndApplyPumpHeight(_lctlParamValue);
                        return;
                    }
                }                
                // A new analog reading only refreshes the existing view; it does not rebuild it.
                if (info.ParameterName == "LCSV")
                {
                    _analogLevelSensorValue = info.Value;
                    DecodeAndApplyPumpHeight(_lctlParamValue);
                    return;
                }
                // The raw word is stored before decoding so that a switch view built later can
                // replay it.
                if (info.ParameterName == "LCWS")
                {
                    UInt16 stateValue;
                    if (info.Value != null && UInt16.TryParse(info.Value.ToString(CultureInfo.InvariantCulture), out stateValue))
                    {
                        _lcwsParamValue = stateValue;
                        DecodeAndApplySwitchState(stateValue);
                        return;
                    }
                }
                // The mode is stored even when no switch view exists, so the next switch view
                // picks it up.
                if (info.ParameterName == "LCM")
                {
                    if (info.Value != null)
                    {
                        string stateValue = GetCodeOfEnumeration(info.ParameterName);
                        isFillOrEmpty = stateValue;
                        if (this.IsHandleCreated)
                        {
                            DecodeAndApplyLevelMode();
                        }
                        return;
                    }
                }
                // Stored only; no view is refreshed.
                if (info.ParameterName == "ALR5")
                {
                    if (info.Value != null && uint.TryParse(info.Value.ToString(CultureInfo.InvariantCulture), out _alr5ParamValue))
                    {
                        return;
                    }
                }
                // Per-slot values for remote drives. The bound parameter names are
                // MS_DEVICE_PARAM_1 to _6, so HMIS_4 yields index 4 and fills DriveStatus[3].
                if ((userControl != null && (userControl.Name == "HMIS_1" || userControl.Name == "HMIS_2" || userControl.Name == "HMIS_3"
                    || userControl.Name == "HMIS_4" || userControl.Name == "HMIS_5" || userControl.Name == "HMIS_6")))
                {
                    int hmisIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out hmisIndex))
                    {
                        return;
                    }
                    DriveStatus[hmisIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "FRH_1" || userControl.Name == "FRH_2" || userControl.Name == "FRH_3" ||
                    userControl.Name == "FRH_4" || userControl.Name == "FRH_5" || userControl.Name == "FRH_6")))
                {
                    int frhIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out frhIndex))
                    {
                        return;
                    }
                    // FRH_n fills DriveSetPoint and RFR_n fills DriveSpeed for the matching remote
                    // slot.
                    DriveSetPoint[frhIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "RFR_1" || userControl.Name == "RFR_2" || userControl.Name == "RFR_3" ||
                    userControl.Name == "RFR_4" || userControl.Name == "RFR_5" || userControl.Name == "RFR_6")))
                {
                    int drvSpeedIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out drvSpeedIndex))
                    {
                        return;
                    }
                    DriveSpeed[drvSpeedIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "SPDM_1" || userControl.Name == "SPDM_2" || userControl.Name == "SPDM_3" ||
                    userControl.Name == "SPDM_4" || userControl.Name == "SPDM_5" || userControl.Name == "SPDM_6")))
                {
                    int pumpSpeedIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out pumpSpeedIndex))
                    {
                        return;
                    }
                    PumpSpeed[pumpSpeedIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                if ((userControl != null && (userControl.Name == "FS2V_1" || userControl.Name == "FS2V_2" || userControl.Name == "FS2V_3" ||
                    userControl.Name == "FS2V_4" || userControl.Name == "FS2V_5" || userControl.Name == "FS2V_6")))
                {
                    int fs2vIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out fs2vIndex))
                    {
                        return;
                    }
                    PumpFlow[fs2vIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "MPDT_1" || userControl.Name == "MPDT_2" || userControl.Name == "MPDT_3" ||
                    userControl.Name == "MPDT_4" || userControl.Name == "MPDT_5" || userControl.Name == "MPDT_6")))
                {
                    int mspIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out mspIndex))
                    {
                        return;
                    }
                    // MPDT_n stores the raw value, which SetDrivePumpInfo later checks against
                    // MSDeviceType member names.
                    DriveMSState[mspIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                if ((userControl != null && (userControl.Name == "APPS_1" || userControl.Name == "APPS_2" || userControl.Name == "APPS_3" ||
                    userControl.Name == "APPS_4" || userControl.Name == "APPS_5" || userControl.Name == "APPS_6")))
                {
                    int appsIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out appsIndex))
                    {
                        return;
                    }
                    // Unlike the local APPS branch, the per-slot copy keeps the raw value, not an
                    // enumeration code.
                    ApplicationState[appsIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }
                
                if ((userControl != null && (userControl.Name == "LCS_1" || userControl.Name == "LCS_2" || userControl.Name == "LCS_3" ||
                    userControl.Name == "LCS_4" || userControl.Name == "LCS_5" || userControl.Name == "LCS_6")))
                {
                    int lcsIndex;
                    if (!int.TryParse(Regex.Replace(info.ParameterName, "[^.0-9]", ""), out lcsIndex))
                    {
                        return;
                    }
                    // LCS_n values are read only for the slot that SetDrivePumpInfo finds to be
                    // master.
                    LCSState[lcsIndex - 1] = info.Value;
                    SetDrivePumpInfo();
                    return;
                }

                // MPSN and MPAN share one label, so whichever arrives first shows the other half
                // empty; for example, MPSN "A" alone shows "A/".
                if (userControl != null && "mpanDtmTextControl".Equals(userControl.Name))
                {
                    mpanValue = info.Value;
                    mpsnParameterValue.Text = string.Format("{0}/{1}", mpsnValue, mpanValue);
                    return;
                }

                
                // MMID is mirrored into two labels, one in each group box.
                if (userControl != null && "mmidDtmTextControl".Equals(userControl.Name))
                {
                    mmidParameterValue.Text = info.Value; 
                    mmidParameterValue1.Text = info.Value;                   
                    return;
                }
                // The label shows the enumeration code and the tooltip shows the raw value.
                if (userControl != null && "apssDtmTextControl".Equals(userControl.Name))
                {
                    var apssVal = GetCodeOfEnumeration(userControl.Name);
                    apssParameterValue.Text = apssVal;
                    toolTip1.SetToolTip(apssParameterValue, info.Value);
                    return;
                }
                if (userControl != null && "lcsDtmTextControl".Equals(userControl.Name))
                {
                    GetCodeOfEnumeration(userControl.Name);
                    return;
                }
                // Matched by parameter name; it updates the same combined label as the MPAN
                // branch.
                if (info.ParameterName == "MPSN")
                {
                    mpsnValue = info.Value;
                    mpsnParameterValue.Text = string.Format("{0}/{1}", mpsnValue, mpanValue);
                    return;
                }

                // The remaining branches copy the value straight into a label.
                if (info.ParameterName == "EPRS")
                {
                    eprsParameterValue.Text = info.Value;
                    return;
                }
                if (info.ParameterName == "EFYS")
                {
                    EFYS.Text = info.Value;
                    return;
                }
                if (info.ParameterName == "ECIS")
                {
                    ecisParameterValue.Text = info.Value;
                    return;
                }
            }
        }

        /// <summary>
        /// Takes the number before the first space as seconds. A value with no space, such as
        /// "3725", is not parsed and shows 0h:0m:0s, and a non-numeric first token also gives 0.
        /// Hours come from TotalHours, so they run past 24: 90000 s gives 25h:0m:0s.
        /// </summary>
        private string ConvertToMinuteHours(string TimeInSeconds)
        {
            Int32 result = 0;
            var timesArray = TimeInSeconds.Split(new[] { ' ' });
            if (timesArray.Length > 1)
            {
                Int32.TryParse(timesArray[0], out result);
            }
            // TimeSpan normalises the seconds, so minutes and seconds stay below 60.
            TimeSpan ts = new TimeSpan(0, 0, result);
            string tsWithFormat = string.Format("{0}h:{1}m:{2}s", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
            return tsWithFormat;
        }

        /// <summary>
        /// A local master shows the stored local LCS value, a remote master shows the display text
        /// for its cached LCS code, and with no master the text is cleared. The label pair is
        /// visible only for a master with non-empty text. The method reads flags set by
        /// SetDrivePumpInfo, so it runs at the end of that method.
        /// </summary>
        private void ShowMasterLCSState()
        {
            lcsParameterValue.Text = (isMasterLocalDevice) ? _localDriveLCS :
                ((isMasterAvailable) ? GetDisplayedValueOfCode(lcsDtmTextControl.Name, masterLCSState) : String.Empty);
            lcsLabel.Visible = lcsParameterValue.Visible = (isMasterAvailable && !string.IsNullOrEmpty(lcsParameterValue.Text)) ? true : false;
        }
        #endregion   

        #region private methods
        /// <summary>
        /// Decodes and Applies the Switch State
        /// </summary>
        /// <param name="val"></param>
        private void DecodeAndApplySwitchState(UInt16 val)
        {
            // Two bits per switch, with activated in the lower bit and configured in the upper.
            // Bits 0–1 are the low-level switch, bits 2–13 are switches 1 to 6, and bits 14–15 are
            // the high-level switch. For example, 0x000C marks switch 1 as both activated and
            // configured.
            int result = val & 0x1;
            _swLowLevelActivated = (result == 0x01);
            result = val & 0x2;
            _swLowLevelConfigured = (result == 0x02);
            result = val & 0x4;
            _sw1Activated = (result == 0x04);
            result = val & 0x8;
            _sw1Configured = (result == 0x08);
            result = val & 0x10;
            _sw2Activated = (result == 0x10);
            result = val & 0x20;
            _sw2Configured = (result == 0x20);
            result = val & 0x40;
            _sw3Activated = (result == 0x40);
            result = val & 0x80;
            _sw3Configured = (result == 0x80);
            result = val & 0x100;
            _sw4Activated = (result == 0x100);
            result = val & 0x200;
            _sw4Configured = (result == 0x200);
            result = val & 0x400;
            _sw5Activated = (result == 0x400);
            result = val & 0x800;
            _sw5Configured = (result == 0x800);
            result = val & 0x1000;
            _sw6Activated = (result == 0x1000);
            result = val & 0x2000;
            _sw6Configured = (result == 0x2000);
            result = val & 0x4000;
            _swHighLevelActivated = (result == 0x4000);
            result = val & 0x8000;
            _swHighLevelConfigured = (result == 0x8000);

            // The view is updated only when a switch view is hosted; otherwise the decoded flags
            // just stay in the fields.
            if (this.IsHandleCreated && _userCtl is SwitchSensorDisplayNVSD)
            {
                SwitchSensorDisplayNVSD obj = _userCtl as SwitchSensorDisplayNVSD;
                obj.Sw1Activated = _sw1Activated;
                obj.Sw2Activated = _sw2Activated;
                obj.Sw3Activated = _sw3Activated;
                obj.Sw4Activated = _sw4Activated;
                obj.Sw5Activated = _sw5Activated;
                obj.Sw6Activated = _sw6Activated;
                obj.Sw1Configured = _sw1Configured;
                obj.Sw2Configured = _sw2Configured;
                obj.Sw3Configured = _sw3Configured;
                obj.Sw4Configured = _sw4Configured;
                obj.Sw5Configured = _sw5Configured;
                obj.Sw6Configured = _sw6Configured;
            }
        }

        /// <summary>
        /// Shows the sensor type images
        /// </summary>
        /// <param name="heightValue"></param>
        private void ShowSensorTypeImages(decimal heightValue)
        {
            // The old sensor view is removed before a new one is built, so at most one sensor view
            // is ever hosted, and the old one is disposed. An LCNT code other than LEVEL, PRES or SW
            // leaves the panel empty.
            pnlDisplaySensor.Controls.Clear();
            if (_userCtl != null)
            {
                _userCtl.Dispose();
                _userCtl = null;
            }
            switch (_lcntParamValue)
            {
                case "LEVEL":
                    _userCtl = new LevelSensorDisplayNVSD(heightValue);
                    _userCtl.Dock = DockStyle.Fill;
                    pnlDisplaySensor.Controls.Add(_userCtl);
                    break;
                case "PRES":
                    _userCtl = new PressureSensorDisplayNVSD(heightValue);
                    _userCtl.Dock = DockStyle.Fill;
                    pnlDisplaySensor.Controls.Add(_userCtl);
                    break;
                case "SW":
                    _userCtl = new SwitchSensorDisplayNVSD(heightValue);
                    _userCtl.Dock = DockStyle.Fill;
                    pnlDisplaySensor.Controls.Add(_userCtl);
                    // A new switch view gets the stored switch word and fill/empty mode now;
                    // otherwise they would reach it only on the next LCWS or LCM update.
                    DecodeAndApplySwitchState(_lcwsParamValue);
                    DecodeAndApplyLevelMode();
                    break;                                   
            }
        }

        /// <summary>
        /// Decodes and applies the Level Mode (Empty or Fill)
        /// </summary>
        private void DecodeAndApplyLevelMode()
        {
            // Does nothing unless the hosted view is a switch view.
            if (_userCtl is SwitchSensorDisplayNVSD)
            {
                (_userCtl as SwitchSensorDisplayNVSD).IsFillOrEmpty = isFillOrEmpty;
            }
        }

        /// <summary>
        /// Decodes the pump height and applies the same
        /// </summary>
        /// <param name="_lctlParamValues"></param>
        private void DecodeAndApplyPumpHeight(decimal _lctlParamValues)
        {
            // Each view type gets the current alarm flags before the level, and the switch view
            // takes no analog value. With no view, or a view of another type, nothing happens.
            // Callers pass the stored _lctlParamValue.
            if (_userCtl is LevelSensorDisplayNVSD)
            {
                LevelSensorDisplayNVSD control = _userCtl as LevelSensorDisplayNVSD;
                control.LowLevelAlarm = _lowLevelAlarm;
                control.HighLevelAlarm = _highLevelAlarm;
                control.AnalogSensorValue = _analogLevelSensorValue;
                control.LevelHeight(_lctlParamValues);
            }
            else if (_userCtl is SwitchSensorDisplayNVSD)
            {
                SwitchSensorDisplayNVSD control = _userCtl as SwitchSensorDisplayNVSD;
                control.LowLevelAlarm = _lowLevelAlarm;
                control.HighLevelAlarm = _highLevelAlarm;
                control.LevelHeight(_lctlParamValues);
            }
            else if (_userCtl is PressureSensorDisplayNVSD)
            {
                PressureSensorDisplayNVSD control = _userCtl as PressureSensorDisplayNVSD;
                control.LowLevelAlarm = _lowLevelAlarm;
                control.HighLevelAlarm = _highLevelAlarm;
                control.AnalogSensorValue = _analogLevelSensorValue;
                control.LevelHeight(_lctlParamValues);
            }
        }
        #endregion
        /// <summary>
        /// Hides the sensor panel while the local drive is SLAVE. It follows _localMsDeviceType,
        /// which changes only when a valid local MPDT code is parsed.
        /// </summary>
        private void SetVisibilityOnMPDTChange()
        {
            var slave = _localMsDeviceType == MSDeviceType.SLAVE;
            pnlDisplaySensor.Visible = !slave;
        }

        /// <summary>
        /// Sets all the required drive pump information
        /// </summary>
        private void SetDrivePumpInfo()
        {
            // The flags are reset so that a master found in an earlier call does not survive after
            // the slots change.
            isMasterLocalDevice = false;
            isMasterAvailable = false;
            // For example, a count of 3 with MGID 2 fills slot 2 from the local fields and slots 1
            // and 3 from the per-slot arrays; the loop below then hides slots 6 to 4.
            for (ushort i = 1; i <= _noOfVsd; i++)
            {
                Drive_Pump_NVSD drivePump = flowLayoutPanelDrivePump.Controls[i - 1] as Drive_Pump_NVSD;
                if (drivePump != null)
                {
                    drivePump.Visible = true;
                    // The local slot is found by device id, because the local drive's values come
                    // from unnumbered parameters rather than the arrays.
                    if (i == _deviceId)
                    {
                        drivePump.IsLocalDrive = true;
                        drivePump.DriveSetpoint = _localDriveFrh;
                        drivePump.DriveActualSpeed = _localDriveRfr;
                        drivePump.DriveStatus = _localDriveStatus;
                        drivePump.PumpFlow = _localDriveFS2V;
                        drivePump.PumpSpeed = _localDriveSpdm;
                        drivePump.ApplicationState = _localDriveAPPS;
                        // Enum.IsDefined with a string needs an exact, case-sensitive member name.
                        // When it fails, the slot keeps its previous master/slave type.
                        if (Enum.IsDefined(typeof(MSDeviceType), _localDriveMPDT))
                        {
                            drivePump.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), _localDriveMPDT, true);
                            _localMsDeviceType = drivePump.MasterSlaveType;
                        }
                    }
                    else
                    {
                        drivePump.IsLocalDrive = false;
                        drivePump.DriveStatus = DriveStatus[i - 1];
                        drivePump.DriveSetpoint = DriveSetPoint[i - 1];
                        drivePump.DriveActualSpeed = DriveSpeed[i - 1];
                        drivePump.PumpFlow = PumpFlow[i - 1];
                        drivePump.PumpSpeed = PumpSpeed[i - 1];
                        drivePump.ApplicationState = ApplicationState[i - 1];
                        // A remote slot with no type, or an unknown one, falls back to NONE.
                        if (DriveMSState[i - 1] != null && Enum.IsDefined(typeof(MSDeviceType), DriveMSState[i - 1]))
                        {
                            drivePump.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), DriveMSState[i - 1], true);
                        }
                        else
                        {
                            drivePump.MasterSlaveType = MSDeviceType.NONE;
                        }
                    }
                    // Status, type, operating time and start count come from the per-slot arrays
                    // for both local and remote slots.
                    drivePump.PumpNumber = i;
                    drivePump.IsLeadPump = i == _leadPumpNo;
                    drivePump.PumpState = PumpStatus[i - 1];
                    drivePump.PumpType = PumpType[i - 1];
                    drivePump.OperatingTime = PumpOperatingTime[i - 1];
                    drivePump.SrtCount = PumpNoOfStrs[i - 1];
                    // If several slots report a master type, the last one in slot order decides
                    // which LCS value is shown.
                    if (drivePump.MasterSlaveType == MSDeviceType.MAST || drivePump.MasterSlaveType == MSDeviceType.MAST1)
                    {
                        isMasterLocalDevice = i == _deviceId;
                        isMasterAvailable = true;
                        masterLCSState = LCSState[i - 1];
                    }
                }
            }
            // Hides slots above the count, from 6 downward. With a count of 0 this hides all six
            // before the single-drive branches below reveal one.
            for (int i = 6; i > _noOfVsd; i--)
            {
                Drive_Pump_NVSD drivePump = flowLayoutPanelDrivePump.Controls[i - 1] as Drive_Pump_NVSD;
                if (drivePump != null)
                {
                    drivePump.Visible = false;
                }
            }

            // With a group count of zero and a known device id, only the local drive is shown, in
            // the slot that matches its own id. For example, MGID 3 shows slot 3 with pump number
            // 3. An id above the slot count skips this branch.
            if (_noOfVsd == 0 && _deviceId > 0 && _deviceId <= 6)
            {
                uint deviceIndex = (uint)_deviceId;
                Drive_Pump_NVSD drivePump = flowLayoutPanelDrivePump.Controls[(int)deviceIndex - 1] as Drive_Pump_NVSD;
                if (drivePump != null)
                {
                    drivePump.Visible = true;                    
                    drivePump.IsLocalDrive = true;
                    drivePump.DriveSetpoint = _localDriveFrh;
                    drivePump.DriveActualSpeed = _localDriveRfr;
                    drivePump.DriveStatus = _localDriveStatus;
                    drivePump.PumpFlow = _localDriveFS2V;
                    drivePump.PumpSpeed = _localDriveSpdm;
                    drivePump.ApplicationState = _localDriveAPPS;
                    if (Enum.IsDefined(typeof(MSDeviceType), _localDriveMPDT))
                    {
                        drivePump.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), _localDriveMPDT, true);
                        _localMsDeviceType = drivePump.MasterSlaveType;
                    }
                    // The pump number and lead flag use the slot derived from the device id.
                    drivePump.PumpNumber = (ushort)deviceIndex;
                    drivePump.IsLeadPump = deviceIndex == _leadPumpNo;
                    drivePump.PumpState = PumpStatus[(int)deviceIndex - 1];
                    drivePump.PumpType = PumpType[(int)deviceIndex - 1];
                    drivePump.OperatingTime = PumpOperatingTime[(int)deviceIndex - 1];
                    drivePump.SrtCount = PumpNoOfStrs[(int)deviceIndex - 1];
                    if (drivePump.MasterSlaveType == MSDeviceType.MAST || drivePump.MasterSlaveType == MSDeviceType.MAST1)
                    {
                        isMasterLocalDevice = true;
                        isMasterAvailable = true;
                        masterLCSState = LCSState[(int)deviceIndex - 1];
                    }
                }
            }

            // With a count of zero, slot 1 is also filled with the local drive's data, after the
            // branch above. MGID 3 shows the local drive in both slot 3 and slot 1, while MGID 0
            // or above 6 shows it in slot 1 alone.
            if (_noOfVsd == 0)
            {
                uint duplicateDeviceIndex = 1;
                Drive_Pump_NVSD drivePump = flowLayoutPanelDrivePump.Controls[(int)duplicateDeviceIndex - 1] as Drive_Pump_NVSD;
                if (drivePump != null)
                {
                    drivePump.Visible = true;
                    drivePump.IsLocalDrive = true;
                    drivePump.DriveSetpoint = _localDriveFrh;
                    drivePump.DriveActualSpeed = _localDriveRfr;
                    drivePump.DriveStatus = _localDriveStatus;
                    drivePump.PumpFlow = _localDriveFS2V;
                    drivePump.PumpSpeed = _localDriveSpdm;
                    drivePump.ApplicationState = _localDriveAPPS;
                    if (Enum.IsDefined(typeof(MSDeviceType), _localDriveMPDT))
                    {
                        drivePump.MasterSlaveType = (MSDeviceType)Enum.Parse(typeof(MSDeviceType), _localDriveMPDT, true);
                        _localMsDeviceType = drivePump.MasterSlaveType;
                    }
                    drivePump.PumpNumber = (ushort)duplicateDeviceIndex;
                    drivePump.IsLeadPump = duplicateDeviceIndex == _leadPumpNo;
                    drivePump.PumpState = PumpStatus[(int)duplicateDeviceIndex - 1];
                    drivePump.PumpType = PumpType[(int)duplicateDeviceIndex - 1];
                    drivePump.OperatingTime = PumpOperatingTime[(int)duplicateDeviceIndex - 1];
                    drivePump.SrtCount = PumpNoOfStrs[(int)duplicateDeviceIndex - 1];
                    if (drivePump.MasterSlaveType == MSDeviceType.MAST || drivePump.MasterSlaveType == MSDeviceType.MAST1)
                    {
                        isMasterLocalDevice = true;
                        isMasterAvailable = true;
                        masterLCSState = LCSState[(int)duplicateDeviceIndex - 1];
                    }
                }
            }
            // These run last because both read state this method has just set: the master flags
            // and _localMsDeviceType.
            ShowMasterLCSState();
            SetVisibilityOnMPDTChange();
        }

        #region Reference Tag panel expand collapse
        /// <summary>
        /// Method to expand and collapse the panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RefPnlExpColps_Click(object sender, EventArgs e)
        {
            // The Tag holds the current state as EXPANDED or COLLOPSED. The designer starts it as
            // COLLOPSED, so the first click expands the legend.
            if (this.PanelExpandColapse.Tag.ToString() == EXPANDED)
            {
                this.PanelExpandColapse.Image = Resources.ExpandLegend;
                this.PanelExpandColapse.Tag = COLLOPSED;
                this.panelLegend.Visible = false;
            }
            else
            {
                this.PanelExpandColapse.Image = Resources.CollapseLegend;
                this.PanelExpandColapse.Tag = EXPANDED;
                this.panelLegend.Visible = true;
            }
        }
        #endregion
        
        /// <summary>
        /// Expand collapse the devices group box
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbExpandCollpaseDevices_Click(object sender, EventArgs e)
        {
            // A null Tag fails the Equals test and takes the expand path. The designer starts the
            // tag as EXPANDED, so the first click hides the devices group box.
            if (EXPANDED.Equals(pbExpandCollpaseDevices.Tag))
            {
                pbExpandCollpaseDevices.Image = Resources.Expand_green;
                pbExpandCollpaseDevices.Tag = COLLOPSED;
                gbDevices.Visible = false;
            }
            else
            {
                pbExpandCollpaseDevices.Image = Resources.Collapse_green;
                pbExpandCollpaseDevices.Tag = EXPANDED;
                gbDevices.Visible = true;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components such as toolTip1, which was constructed
            // with this container.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer-built layout. Each DtmTextControl's Name is what SetControlValue matches on.
        /// The per-slot copies use ConfigurationName MSMonitorConf with ParameterName
        /// MS_DEVICE_PARAM_1 to _6, and that trailing digit is the slot index SetControlValue
        /// extracts. drive_Pump_NVSD1 is added to flowLayoutPanelDrivePump here, before the
        /// constructor adds its six slots.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelControlNVSDDisplay));
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.APPS = new CommonDtmControls.DtmTextControl();
            this.mmidParameterValue1 = new System.Windows.Forms.Label();
            this.mmidLabel1 = new System.Windows.Forms.Label();
            this.MPDT = new CommonDtmControls.DtmTextControl();
            this.label3 = new System.Windows.Forms.Label();
            this.FS2V = new CommonDtmControls.DtmTextControl();
            this.EPIS = new CommonDtmControls.DtmTextControl();
            this.SPDM = new CommonDtmControls.DtmTextControl();
            this.ecisParameterValue = new System.Windows.Forms.Label();
            this.P1NS = new CommonDtmControls.DtmTextControl();
            this.P5OT = new CommonDtmControls.DtmTextControl();
            this.eprsParameterValue = new System.Windows.Forms.Label();
            this.P2NS = new CommonDtmControls.DtmTextControl();
            this.ecisLabel = new System.Windows.Forms.Label();
            this.P3NS = new CommonDtmControls.DtmTextControl();
            this.mpsnParameterValue = new System.Windows.Forms.Label();
            this.P4NS = new CommonDtmControls.DtmTextControl();
            this.mpsnLabel = new System.Windows.Forms.Label();
            this.eprsLabel = new System.Windows.Forms.Label();
            this.P5NS = new CommonDtmControls.DtmTextControl();
            this.ALR5 = new CommonDtmControls.DtmTextControl();
            this.P6NS = new CommonDtmControls.DtmTextControl();
            this.MPLAA = new CommonDtmControls.DtmTextControl();
            this.P6OT = new CommonDtmControls.DtmTextControl();
            this.MPCA = new CommonDtmControls.DtmTextControl();
            this.labelMPSN = new System.Windows.Forms.Label();
            this.P1OT = new CommonDtmControls.DtmTextControl();
            this.P2OT = new CommonDtmControls.DtmTextControl();
            this.EFYS = new CommonDtmControls.DtmTextControl();
            this.P3OT = new CommonDtmControls.DtmTextControl();
            this.labelMPAN = new System.Windows.Forms.Label();
            this.P4OT = new CommonDtmControls.DtmTextControl();
            this.PNTD = new CommonDtmControls.DtmTextControl();
            this.labelMPS = new System.Windows.Forms.Label();
            this.PNTS = new CommonDtmControls.DtmTextControl();
            this.HMIS = new CommonDtmControls.DtmTextControl();
            this.RFR = new CommonDtmControls.DtmTextControl();
            this.FRH = new CommonDtmControls.DtmTextControl();
            this.gbDevices = new System.Windows.Forms.GroupBox();
            this.drive_Pump_Header1 = new MimeRa.Diagnostic.LevelControlUC.Drive_Pump_HeaderNVSD();
            this.panelMainPump = new System.Windows.Forms.Panel();
            this.flowLayoutPanelDrivePump = new System.Windows.Forms.FlowLayoutPanel();
            this.drive_Pump_NVSD1 = new MimeRa.Diagnostic.LevelControlUC.Drive_Pump_NVSD();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.dtmCtrlD2DState = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DMasterId = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DBitFieldsValidity = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDeviceId = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDeviceRole = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDevStateSupported = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DAvailableDev = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DRegisteredDev = new CommonDtmControls.DtmTextControl();
            this.dtmCtrlD2DDevState = new CommonDtmControls.DtmTextControl();
            this.HMIS_1 = new CommonDtmControls.DtmTextControl();
            this.HMIS_2 = new CommonDtmControls.DtmTextControl();
            this.HMIS_3 = new CommonDtmControls.DtmTextControl();
            this.HMIS_4 = new CommonDtmControls.DtmTextControl();
            this.HMIS_5 = new CommonDtmControls.DtmTextControl();
            this.HMIS_6 = new CommonDtmControls.DtmTextControl();
            this.FRH_1 = new CommonDtmControls.DtmTextControl();
            this.FRH_2 = new CommonDtmControls.DtmTextControl();
            this.FRH_3 = new CommonDtmControls.DtmTextControl();
            this.FRH_4 = new CommonDtmControls.DtmTextControl();
            this.FRH_5 = new CommonDtmControls.DtmTextControl();
            this.FRH_6 = new CommonDtmControls.DtmTextControl();
            this.APPS_1 = new CommonDtmControls.DtmTextControl();
            this.APPS_2 = new CommonDtmControls.DtmTextControl();
            this.APPS_3 = new CommonDtmControls.DtmTextControl();
            this.APPS_4 = new CommonDtmControls.DtmTextControl();
            this.APPS_5 = new CommonDtmControls.DtmTextControl();
            this.APPS_6 = new CommonDtmControls.DtmTextControl();
            this.SPDM_1 = new CommonDtmControls.DtmTextControl();
            this.SPDM_2 = new CommonDtmControls.DtmTextControl();
            this.SPDM_3 = new CommonDtmControls.DtmTextControl();
            this.SPDM_4 = new CommonDtmControls.DtmTextControl();
            this.SPDM_5 = new CommonDtmControls.DtmTextControl();
            this.SPDM_6 = new CommonDtmControls.DtmTextControl();
            this.RFR_1 = new CommonDtmControls.DtmTextControl();
            this.RFR_2 = new CommonDtmControls.DtmTextControl();
            this.RFR_3 = new CommonDtmControls.DtmTextControl();
            this.RFR_4 = new CommonDtmControls.DtmTextControl();
            this.RFR_5 = new CommonDtmControls.DtmTextControl();
            this.RFR_6 = new CommonDtmControls.DtmTextControl();
            this.FS2V_1 = new CommonDtmControls.DtmTextControl();
            this.FS2V_2 = new CommonDtmControls.DtmTextControl();
            this.FS2V_3 = new CommonDtmControls.DtmTextControl();
            this.FS2V_4 = new CommonDtmControls.DtmTextControl();
            this.FS2V_5 = new CommonDtmControls.DtmTextControl();
            this.FS2V_6 = new CommonDtmControls.DtmTextControl();
            this.MPDT_1 = new CommonDtmControls.DtmTextControl();
            this.MPDT_2 = new CommonDtmControls.DtmTextControl();
            this.MPDT_3 = new CommonDtmControls.DtmTextControl();
            this.MPDT_4 = new CommonDtmControls.DtmTextControl();
            this.MPDT_5 = new CommonDtmControls.DtmTextControl();
            this.MPDT_6 = new CommonDtmControls.DtmTextControl();
            this.LCS_1 = new CommonDtmControls.DtmTextControl();
            this.LCS_2 = new CommonDtmControls.DtmTextControl();
            this.LCS_3 = new CommonDtmControls.DtmTextControl();
            this.LCS_4 = new CommonDtmControls.DtmTextControl();
            this.LCS_5 = new CommonDtmControls.DtmTextControl();
            this.LCS_6 = new CommonDtmControls.DtmTextControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLegend = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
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
            this.label11 = new System.Windows.Forms.Label();
            this.pbExpandCollpaseDevices = new System.Windows.Forms.PictureBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.grpBoxSensor = new System.Windows.Forms.GroupBox();
            this.MGID = new CommonDtmControls.DtmTextControl();
            this.MPGN = new CommonDtmControls.DtmTextControl();
            this.LCSV = new CommonDtmControls.DtmTextControl();
            this.ST08 = new CommonDtmControls.DtmTextControl();
            this.ecisDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.eprsDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.mpanDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.mpsnDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.mmidDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.lcsParameterValue = new System.Windows.Forms.Label();
            this.lcsLabel = new System.Windows.Forms.Label();
            this.mmidParameterValue = new System.Windows.Forms.Label();
            this.apssParameterValue = new System.Windows.Forms.Label();
            this.mmidLlabel = new System.Windows.Forms.Label();
            this.apssLabel = new System.Windows.Forms.Label();
            this.apssDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.LCTL = new CommonDtmControls.DtmTextControl();
            this.LCWS = new CommonDtmControls.DtmTextControl();
            this.LCM = new CommonDtmControls.DtmTextControl();
            this.LCNT = new CommonDtmControls.DtmTextControl();
            this.lcsDtmTextControl = new CommonDtmControls.DtmTextControl();
            this.pnlDisplaySensor = new System.Windows.Forms.Panel();
            this.P1T = new CommonDtmControls.DtmTextControl();
            this.P2T = new CommonDtmControls.DtmTextControl();
            this.P3T = new CommonDtmControls.DtmTextControl();
            this.P4T = new CommonDtmControls.DtmTextControl();
            this.P5T = new CommonDtmControls.DtmTextControl();
            this.P6T = new CommonDtmControls.DtmTextControl();
            this.P1S = new CommonDtmControls.DtmTextControl();
            this.P2S = new CommonDtmControls.DtmTextControl();
            this.P3S = new CommonDtmControls.DtmTextControl();
            this.P4S = new CommonDtmControls.DtmTextControl();
            this.P5S = new CommonDtmControls.DtmTextControl();
            this.P6S = new CommonDtmControls.DtmTextControl();
            this.PLID = new CommonDtmControls.DtmTextControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox10.SuspendLayout();
            this.gbDevices.SuspendLayout();
            this.panelMainPump.SuspendLayout();
            this.flowLayoutPanelDrivePump.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpandCollpaseDevices)).BeginInit();
            this.grpBoxSensor.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.APPS);
            this.groupBox10.Controls.Add(this.mmidParameterValue1);
            this.groupBox10.Controls.Add(this.mmidLabel1);
            this.groupBox10.Controls.Add(this.MPDT);
            this.groupBox10.Controls.Add(this.label3);
            this.groupBox10.Controls.Add(this.FS2V);
            this.groupBox10.Controls.Add(this.EPIS);
            this.groupBox10.Controls.Add(this.SPDM);
            this.groupBox10.Controls.Add(this.ecisParameterValue);
            this.groupBox10.Controls.Add(this.P1NS);
            this.groupBox10.Controls.Add(this.P5OT);
            this.groupBox10.Controls.Add(this.eprsParameterValue);
            this.groupBox10.Controls.Add(this.P2NS);
            this.groupBox10.Controls.Add(this.ecisLabel);
            this.groupBox10.Controls.Add(this.P3NS);
            this.groupBox10.Controls.Add(this.mpsnParameterValue);
            this.groupBox10.Controls.Add(this.P4NS);
            this.groupBox10.Controls.Add(this.mpsnLabel);
            this.groupBox10.Controls.Add(this.eprsLabel);
            this.groupBox10.Controls.Add(this.P5NS);
            this.groupBox10.Controls.Add(this.ALR5);
            this.groupBox10.Controls.Add(this.P6NS);
            this.groupBox10.Controls.Add(this.MPLAA);
            this.groupBox10.Controls.Add(this.P6OT);
            this.groupBox10.Controls.Add(this.MPCA);
            this.groupBox10.Controls.Add(this.labelMPSN);
            this.groupBox10.Controls.Add(this.P1OT);
            this.groupBox10.Controls.Add(this.P2OT);
            this.groupBox10.Controls.Add(this.EFYS);
            this.groupBox10.Controls.Add(this.P3OT);
            this.groupBox10.Controls.Add(this.labelMPAN);
            this.groupBox10.Controls.Add(this.P4OT);
            this.groupBox10.Controls.Add(this.PNTD);
            this.groupBox10.Controls.Add(this.labelMPS);
            this.groupBox10.Controls.Add(this.PNTS);
            this.groupBox10.Controls.Add(this.HMIS);
            this.groupBox10.Controls.Add(this.RFR);
            this.groupBox10.Controls.Add(this.FRH);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // APPS
            // 
            this.APPS.AttributeName = null;
            this.APPS.ConfigurationName = "RAM";
            this.APPS.FullPath = null;
            resources.ApplyResources(this.APPS, "APPS");
            this.APPS.Name = "APPS";
            this.APPS.ParameterName = "APPS";
            this.APPS.ReadOnly = true;
            // 
            // mmidParameterValue1
            // 
            resources.ApplyResources(this.mmidParameterValue1, "mmidParameterValue1");
            this.mmidParameterValue1.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.mmidParameterValue1.Name = "mmidParameterValue1";
            // 
            // mmidLabel1
            // 
            resources.ApplyResources(this.mmidLabel1, "mmidLabel1");
            this.mmidLabel1.BackColor = System.Drawing.Color.Transparent;
            this.mmidLabel1.ForeColor = System.Drawing.Color.Black;
            this.mmidLabel1.Name = "mmidLabel1";
            // 
            // MPDT
            // 
            this.MPDT.AttributeName = null;
            this.MPDT.ConfigurationName = "RAM";
            this.MPDT.FullPath = null;
            resources.ApplyResources(this.MPDT, "MPDT");
            this.MPDT.Name = "MPDT";
            this.MPDT.ParameterName = "MPDT";
            this.MPDT.ReadOnly = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // FS2V
            // 
            this.FS2V.AttributeName = null;
            this.FS2V.ConfigurationName = "RAM";
            this.FS2V.FullPath = null;
            resources.ApplyResources(this.FS2V, "FS2V");
            this.FS2V.Name = "FS2V";
            this.FS2V.ParameterName = "FS2V";
            this.FS2V.ReadOnly = true;
            // 
            // EPIS
            // 
            this.EPIS.AttributeName = null;
            this.EPIS.ConfigurationName = "RAM";
            this.EPIS.FullPath = null;
            resources.ApplyResources(this.EPIS, "EPIS");
            this.EPIS.Name = "EPIS";
            this.EPIS.ParameterName = "EPIS";
            this.EPIS.ReadOnly = true;
            // 
            // SPDM
            // 
            this.SPDM.AttributeName = null;
            this.SPDM.ConfigurationName = "RAM";
            this.SPDM.FullPath = null;
            resources.ApplyResources(this.SPDM, "SPDM");
            this.SPDM.Name = "SPDM";
            this.SPDM.ParameterName = "SPDM";
            this.SPDM.ReadOnly = true;
            // 
            // ecisParameterValue
            // 
            resources.ApplyResources(this.ecisParameterValue, "ecisParameterValue");
            this.ecisParameterValue.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.ecisParameterValue.Name = "ecisParameterValue";
            // 
            // P1NS
            // 
            this.P1NS.AttributeName = null;
            this.P1NS.ConfigurationName = "RAM";
            this.P1NS.FullPath = null;
            resources.ApplyResources(this.P1NS, "P1NS");
            this.P1NS.Name = "P1NS";
            this.P1NS.ParameterName = "P1NS";
            this.P1NS.ReadOnly = true;
            // 
            // P5OT
            // 
            this.P5OT.AttributeName = null;
            this.P5OT.ConfigurationName = "RAM";
            this.P5OT.FullPath = null;
            resources.ApplyResources(this.P5OT, "P5OT");
            this.P5OT.Name = "P5OT";
            this.P5OT.ParameterName = "P5OT";
            this.P5OT.ReadOnly = true;
            // 
            // eprsParameterValue
            // 
            resources.ApplyResources(this.eprsParameterValue, "eprsParameterValue");
            this.eprsParameterValue.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.eprsParameterValue.Name = "eprsParameterValue";
            // 
            // P2NS
            // 
            this.P2NS.AttributeName = null;
            this.P2NS.ConfigurationName = "RAM";
            this.P2NS.FullPath = null;
            resources.ApplyResources(this.P2NS, "P2NS");
            this.P2NS.Name = "P2NS";
            this.P2NS.ParameterName = "P2NS";
            this.P2NS.ReadOnly = true;
            // 
            // ecisLabel
            // 
            resources.ApplyResources(this.ecisLabel, "ecisLabel");
            this.ecisLabel.BackColor = System.Drawing.Color.Transparent;
            this.ecisLabel.ForeColor = System.Drawing.Color.Black;
            this.ecisLabel.Name = "ecisLabel";
            // 
            // P3NS
            // 
            this.P3NS.AttributeName = null;
            this.P3NS.ConfigurationName = "RAM";
            this.P3NS.FullPath = null;
            resources.ApplyResources(this.P3NS, "P3NS");
            this.P3NS.Name = "P3NS";
            this.P3NS.ParameterName = "P3NS";
            this.P3NS.ReadOnly = true;
            // 
            // mpsnParameterValue
            // 
            resources.ApplyResources(this.mpsnParameterValue, "mpsnParameterValue");
            this.mpsnParameterValue.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.mpsnParameterValue.Name = "mpsnParameterValue";
            // 
            // P4NS
            // 
            this.P4NS.AttributeName = null;
            this.P4NS.ConfigurationName = "RAM";
            this.P4NS.FullPath = null;
            resources.ApplyResources(this.P4NS, "P4NS");
            this.P4NS.Name = "P4NS";
            this.P4NS.ParameterName = "P4NS";
            this.P4NS.ReadOnly = true;
            // 
            // mpsnLabel
            // 
            resources.ApplyResources(this.mpsnLabel, "mpsnLabel");
            this.mpsnLabel.BackColor = System.Drawing.Color.Transparent;
            this.mpsnLabel.ForeColor = System.Drawing.Color.Black;
            this.mpsnLabel.Name = "mpsnLabel";
            // 
            // eprsLabel
            // 
            resources.ApplyResources(this.eprsLabel, "eprsLabel");
            this.eprsLabel.BackColor = System.Drawing.Color.Transparent;
            this.eprsLabel.ForeColor = System.Drawing.Color.Black;
            this.eprsLabel.Name = "eprsLabel";
            // 
            // P5NS
            // 
            this.P5NS.AttributeName = null;
            this.P5NS.ConfigurationName = "RAM";
            this.P5NS.FullPath = null;
            resources.ApplyResources(this.P5NS, "P5NS");
            this.P5NS.Name = "P5NS";
            this.P5NS.ParameterName = "P5NS";
            this.P5NS.ReadOnly = true;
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
            // P6NS
            // 
            this.P6NS.AttributeName = null;
            this.P6NS.ConfigurationName = "RAM";
            this.P6NS.FullPath = null;
            resources.ApplyResources(this.P6NS, "P6NS");
            this.P6NS.Name = "P6NS";
            this.P6NS.ParameterName = "P6NS";
            this.P6NS.ReadOnly = true;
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
            // P6OT
            // 
            this.P6OT.AttributeName = null;
            this.P6OT.ConfigurationName = "RAM";
            this.P6OT.FullPath = null;
            resources.ApplyResources(this.P6OT, "P6OT");
            this.P6OT.Name = "P6OT";
            this.P6OT.ParameterName = "P6OT";
            this.P6OT.ReadOnly = true;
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
            // labelMPSN
            // 
            resources.ApplyResources(this.labelMPSN, "labelMPSN");
            this.labelMPSN.BackColor = System.Drawing.Color.Transparent;
            this.labelMPSN.ForeColor = System.Drawing.Color.Black;
            this.labelMPSN.Name = "labelMPSN";
            // 
            // P1OT
            // 
            this.P1OT.AttributeName = null;
            this.P1OT.ConfigurationName = "RAM";
            this.P1OT.FullPath = null;
            resources.ApplyResources(this.P1OT, "P1OT");
            this.P1OT.Name = "P1OT";
            this.P1OT.ParameterName = "P1OT";
            this.P1OT.ReadOnly = true;
            // 
            // P2OT
            // 
            this.P2OT.AttributeName = null;
            this.P2OT.ConfigurationName = "RAM";
            this.P2OT.FullPath = null;
            resources.ApplyResources(this.P2OT, "P2OT");
            this.P2OT.Name = "P2OT";
            this.P2OT.ParameterName = "P2OT";
            this.P2OT.ReadOnly = true;
            // 
            // EFYS
            // 
            this.EFYS.AttributeName = null;
            this.EFYS.ConfigurationName = "RAM";
            this.EFYS.FullPath = null;
            resources.ApplyResources(this.EFYS, "EFYS");
            this.EFYS.Name = "EFYS";
            this.EFYS.ParameterName = "EFYS";
            this.EFYS.ReadOnly = true;
            // 
            // P3OT
            // 
            this.P3OT.AttributeName = null;
            this.P3OT.ConfigurationName = "RAM";
            this.P3OT.FullPath = null;
            resources.ApplyResources(this.P3OT, "P3OT");
            this.P3OT.Name = "P3OT";
            this.P3OT.ParameterName = "P3OT";
            this.P3OT.ReadOnly = true;
            // 
            // labelMPAN
            // 
            resources.ApplyResources(this.labelMPAN, "labelMPAN");
            this.labelMPAN.BackColor = System.Drawing.Color.Transparent;
            this.labelMPAN.ForeColor = System.Drawing.Color.Black;
            this.labelMPAN.Name = "labelMPAN";
            // 
            // P4OT
            // 
            this.P4OT.AttributeName = null;
            this.P4OT.ConfigurationName = "RAM";
            this.P4OT.FullPath = null;
            resources.ApplyResources(this.P4OT, "P4OT");
            this.P4OT.Name = "P4OT";
            this.P4OT.ParameterName = "P4OT";
            this.P4OT.ReadOnly = true;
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
            // labelMPS
            // 
            resources.ApplyResources(this.labelMPS, "labelMPS");
            this.labelMPS.BackColor = System.Drawing.Color.Transparent;
            this.labelMPS.ForeColor = System.Drawing.Color.Black;
            this.labelMPS.Name = "labelMPS";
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
            // HMIS
            // 
            this.HMIS.AttributeName = null;
            this.HMIS.ConfigurationName = "";
            this.HMIS.FullPath = "NERA#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel|MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#DriveStatus";
            resources.ApplyResources(this.HMIS, "HMIS");
            this.HMIS.Name = "HMIS";
            this.HMIS.ParameterName = "";
            this.HMIS.ReadOnly = true;
            // 
            // RFR
            // 
            this.RFR.AttributeName = null;
            this.RFR.ConfigurationName = "RAM";
            this.RFR.FullPath = null;
            resources.ApplyResources(this.RFR, "RFR");
            this.RFR.Name = "RFR";
            this.RFR.ParameterName = "RFR";
            this.RFR.ReadOnly = true;
            // 
            // FRH
            // 
            this.FRH.AttributeName = null;
            this.FRH.ConfigurationName = "RAM";
            this.FRH.FullPath = null;
            resources.ApplyResources(this.FRH, "FRH");
            this.FRH.Name = "FRH";
            this.FRH.ParameterName = "FRH";
            this.FRH.ReadOnly = true;
            // 
            // gbDevices
            // 
            this.gbDevices.BackColor = System.Drawing.Color.White;
            this.gbDevices.Controls.Add(this.drive_Pump_Header1);
            this.gbDevices.Controls.Add(this.panelMainPump);
            resources.ApplyResources(this.gbDevices, "gbDevices");
            this.gbDevices.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.gbDevices.Name = "gbDevices";
            this.gbDevices.TabStop = false;
            // 
            // drive_Pump_Header1
            // 
            this.drive_Pump_Header1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.drive_Pump_Header1, "drive_Pump_Header1");
            this.drive_Pump_Header1.Name = "drive_Pump_Header1";
            // 
            // panelMainPump
            // 
            this.panelMainPump.Controls.Add(this.flowLayoutPanelDrivePump);
            this.panelMainPump.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.panelMainPump, "panelMainPump");
            this.panelMainPump.Name = "panelMainPump";
            // 
            // flowLayoutPanelDrivePump
            // 
            this.flowLayoutPanelDrivePump.Controls.Add(this.drive_Pump_NVSD1);
            resources.ApplyResources(this.flowLayoutPanelDrivePump, "flowLayoutPanelDrivePump");
            this.flowLayoutPanelDrivePump.Name = "flowLayoutPanelDrivePump";
            // 
            // drive_Pump_NVSD1
            // 
            this.drive_Pump_NVSD1.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.drive_Pump_NVSD1, "drive_Pump_NVSD1");
            this.drive_Pump_NVSD1.IsLeadPump = false;
            this.drive_Pump_NVSD1.MasterSlaveType = MSDeviceType.SLAVE;
            this.drive_Pump_NVSD1.Name = "drive_Pump_NVSD1";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DState);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DMasterId);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DBitFieldsValidity);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DDeviceId);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DDeviceRole);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DDevStateSupported);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DAvailableDev);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DRegisteredDev);
            this.flowLayoutPanel2.Controls.Add(this.dtmCtrlD2DDevState);
            this.flowLayoutPanel2.Controls.Add(this.HMIS_1);
            this.flowLayoutPanel2.Controls.Add(this.HMIS_2);
            this.flowLayoutPanel2.Controls.Add(this.HMIS_3);
            this.flowLayoutPanel2.Controls.Add(this.HMIS_4);
            this.flowLayoutPanel2.Controls.Add(this.HMIS_5);
            this.flowLayoutPanel2.Controls.Add(this.HMIS_6);
            this.flowLayoutPanel2.Controls.Add(this.FRH_1);
            this.flowLayoutPanel2.Controls.Add(this.FRH_2);
            this.flowLayoutPanel2.Controls.Add(this.FRH_3);
            this.flowLayoutPanel2.Controls.Add(this.FRH_4);
            this.flowLayoutPanel2.Controls.Add(this.FRH_5);
            this.flowLayoutPanel2.Controls.Add(this.FRH_6);
            this.flowLayoutPanel2.Controls.Add(this.APPS_1);
            this.flowLayoutPanel2.Controls.Add(this.APPS_2);
            this.flowLayoutPanel2.Controls.Add(this.APPS_3);
            this.flowLayoutPanel2.Controls.Add(this.APPS_4);
            this.flowLayoutPanel2.Controls.Add(this.APPS_5);
            this.flowLayoutPanel2.Controls.Add(this.APPS_6);
            this.flowLayoutPanel2.Controls.Add(this.SPDM_1);
            this.flowLayoutPanel2.Controls.Add(this.SPDM_2);
            this.flowLayoutPanel2.Controls.Add(this.SPDM_3);
            this.flowLayoutPanel2.Controls.Add(this.SPDM_4);
            this.flowLayoutPanel2.Controls.Add(this.SPDM_5);
            this.flowLayoutPanel2.Controls.Add(this.SPDM_6);
            this.flowLayoutPanel2.Controls.Add(this.RFR_1);
            this.flowLayoutPanel2.Controls.Add(this.RFR_2);
            this.flowLayoutPanel2.Controls.Add(this.RFR_3);
            this.flowLayoutPanel2.Controls.Add(this.RFR_4);
            this.flowLayoutPanel2.Controls.Add(this.RFR_5);
            this.flowLayoutPanel2.Controls.Add(this.RFR_6);
            this.flowLayoutPanel2.Controls.Add(this.FS2V_1);
            this.flowLayoutPanel2.Controls.Add(this.FS2V_2);
            this.flowLayoutPanel2.Controls.Add(this.FS2V_3);
            this.flowLayoutPanel2.Controls.Add(this.FS2V_4);
            this.flowLayoutPanel2.Controls.Add(this.FS2V_5);
            this.flowLayoutPanel2.Controls.Add(this.FS2V_6);
            this.flowLayoutPanel2.Controls.Add(this.MPDT_1);
            this.flowLayoutPanel2.Controls.Add(this.MPDT_2);
            this.flowLayoutPanel2.Controls.Add(this.MPDT_3);
            this.flowLayoutPanel2.Controls.Add(this.MPDT_4);
            this.flowLayoutPanel2.Controls.Add(this.MPDT_5);
            this.flowLayoutPanel2.Controls.Add(this.MPDT_6);
            this.flowLayoutPanel2.Controls.Add(this.LCS_1);
            this.flowLayoutPanel2.Controls.Add(this.LCS_2);
            this.flowLayoutPanel2.Controls.Add(this.LCS_3);
            this.flowLayoutPanel2.Controls.Add(this.LCS_4);
            this.flowLayoutPanel2.Controls.Add(this.LCS_5);
            this.flowLayoutPanel2.Controls.Add(this.LCS_6);
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // dtmCtrlD2DState
            // 
            this.dtmCtrlD2DState.AttributeName = null;
            this.dtmCtrlD2DState.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DState.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DState, "dtmCtrlD2DState");
            this.dtmCtrlD2DState.Name = "dtmCtrlD2DState";
            this.dtmCtrlD2DState.ParameterName = "D2DState";
            this.dtmCtrlD2DState.ReadOnly = true;
            // 
            // dtmCtrlD2DMasterId
            // 
            this.dtmCtrlD2DMasterId.AttributeName = null;
            this.dtmCtrlD2DMasterId.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DMasterId.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DMasterId, "dtmCtrlD2DMasterId");
            this.dtmCtrlD2DMasterId.Name = "dtmCtrlD2DMasterId";
            this.dtmCtrlD2DMasterId.ParameterName = "D2DMasterId";
            this.dtmCtrlD2DMasterId.ReadOnly = true;
            // 
            // dtmCtrlD2DBitFieldsValidity
            // 
            this.dtmCtrlD2DBitFieldsValidity.AttributeName = null;
            this.dtmCtrlD2DBitFieldsValidity.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DBitFieldsValidity.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DBitFieldsValidity, "dtmCtrlD2DBitFieldsValidity");
            this.dtmCtrlD2DBitFieldsValidity.Name = "dtmCtrlD2DBitFieldsValidity";
            this.dtmCtrlD2DBitFieldsValidity.ParameterName = "D2DBitFieldsValidity";
            this.dtmCtrlD2DBitFieldsValidity.ReadOnly = true;
            // 
            // dtmCtrlD2DDeviceId
            // 
            this.dtmCtrlD2DDeviceId.AttributeName = null;
            this.dtmCtrlD2DDeviceId.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDeviceId.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDeviceId, "dtmCtrlD2DDeviceId");
            this.dtmCtrlD2DDeviceId.Name = "dtmCtrlD2DDeviceId";
            this.dtmCtrlD2DDeviceId.ParameterName = "D2DDeviceId";
            this.dtmCtrlD2DDeviceId.ReadOnly = true;
            // 
            // dtmCtrlD2DDeviceRole
            // 
            this.dtmCtrlD2DDeviceRole.AttributeName = null;
            this.dtmCtrlD2DDeviceRole.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDeviceRole.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDeviceRole, "dtmCtrlD2DDeviceRole");
            this.dtmCtrlD2DDeviceRole.Name = "dtmCtrlD2DDeviceRole";
            this.dtmCtrlD2DDeviceRole.ParameterName = "D2DDeviceRole";
            this.dtmCtrlD2DDeviceRole.ReadOnly = true;
            // 
            // dtmCtrlD2DDevStateSupported
            // 
            this.dtmCtrlD2DDevStateSupported.AttributeName = null;
            this.dtmCtrlD2DDevStateSupported.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDevStateSupported.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDevStateSupported, "dtmCtrlD2DDevStateSupported");
            this.dtmCtrlD2DDevStateSupported.Name = "dtmCtrlD2DDevStateSupported";
            this.dtmCtrlD2DDevStateSupported.ParameterName = "D2DDevStateSupported";
            this.dtmCtrlD2DDevStateSupported.ReadOnly = true;
            // 
            // dtmCtrlD2DAvailableDev
            // 
            this.dtmCtrlD2DAvailableDev.AttributeName = null;
            this.dtmCtrlD2DAvailableDev.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DAvailableDev.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DAvailableDev, "dtmCtrlD2DAvailableDev");
            this.dtmCtrlD2DAvailableDev.Name = "dtmCtrlD2DAvailableDev";
            this.dtmCtrlD2DAvailableDev.ParameterName = "D2DAvailableDev";
            this.dtmCtrlD2DAvailableDev.ReadOnly = true;
            // 
            // dtmCtrlD2DRegisteredDev
            // 
            this.dtmCtrlD2DRegisteredDev.AttributeName = null;
            this.dtmCtrlD2DRegisteredDev.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DRegisteredDev.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DRegisteredDev, "dtmCtrlD2DRegisteredDev");
            this.dtmCtrlD2DRegisteredDev.Name = "dtmCtrlD2DRegisteredDev";
            this.dtmCtrlD2DRegisteredDev.ParameterName = "D2DRegisteredDev";
            this.dtmCtrlD2DRegisteredDev.ReadOnly = true;
            // 
            // dtmCtrlD2DDevState
            // 
            this.dtmCtrlD2DDevState.AttributeName = null;
            this.dtmCtrlD2DDevState.ConfigurationName = "DiagD2D";
            this.dtmCtrlD2DDevState.FullPath = null;
            resources.ApplyResources(this.dtmCtrlD2DDevState, "dtmCtrlD2DDevState");
            this.dtmCtrlD2DDevState.Name = "dtmCtrlD2DDevState";
            this.dtmCtrlD2DDevState.ParameterName = "D2DDevState";
            this.dtmCtrlD2DDevState.ReadOnly = true;
            // 
            // HMIS_1
            // 
            this.HMIS_1.AttributeName = "MS_Device_HMIS";
            this.HMIS_1.ConfigurationName = "MSMonitorConf";
            this.HMIS_1.FullPath = null;
            resources.ApplyResources(this.HMIS_1, "HMIS_1");
            this.HMIS_1.Name = "HMIS_1";
            this.HMIS_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.HMIS_1.ReadOnly = true;
            // 
            // HMIS_2
            // 
            this.HMIS_2.AttributeName = "MS_Device_HMIS";
            this.HMIS_2.ConfigurationName = "MSMonitorConf";
            this.HMIS_2.FullPath = null;
            resources.ApplyResources(this.HMIS_2, "HMIS_2");
            this.HMIS_2.Name = "HMIS_2";
            this.HMIS_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.HMIS_2.ReadOnly = true;
            // 
            // HMIS_3
            // 
            this.HMIS_3.AttributeName = "MS_Device_HMIS";
            this.HMIS_3.ConfigurationName = "MSMonitorConf";
            this.HMIS_3.FullPath = null;
            resources.ApplyResources(this.HMIS_3, "HMIS_3");
            this.HMIS_3.Name = "HMIS_3";
            this.HMIS_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.HMIS_3.ReadOnly = true;
            // 
            // HMIS_4
            // 
            this.HMIS_4.AttributeName = "MS_Device_HMIS";
            this.HMIS_4.ConfigurationName = "MSMonitorConf";
            this.HMIS_4.FullPath = null;
            resources.ApplyResources(this.HMIS_4, "HMIS_4");
            this.HMIS_4.Name = "HMIS_4";
            this.HMIS_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.HMIS_4.ReadOnly = true;
            // 
            // HMIS_5
            // 
            this.HMIS_5.AttributeName = "MS_Device_HMIS";
            this.HMIS_5.ConfigurationName = "MSMonitorConf";
            this.HMIS_5.FullPath = null;
            resources.ApplyResources(this.HMIS_5, "HMIS_5");
            this.HMIS_5.Name = "HMIS_5";
            this.HMIS_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.HMIS_5.ReadOnly = true;
            // 
            // HMIS_6
            // 
            this.HMIS_6.AttributeName = "MS_Device_HMIS";
            this.HMIS_6.ConfigurationName = "MSMonitorConf";
            this.HMIS_6.FullPath = null;
            resources.ApplyResources(this.HMIS_6, "HMIS_6");
            this.HMIS_6.Name = "HMIS_6";
            this.HMIS_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.HMIS_6.ReadOnly = true;
            // 
            // FRH_1
            // 
            this.FRH_1.AttributeName = "MS_Device_FRH";
            this.FRH_1.ConfigurationName = "MSMonitorConf";
            this.FRH_1.FullPath = null;
            resources.ApplyResources(this.FRH_1, "FRH_1");
            this.FRH_1.Name = "FRH_1";
            this.FRH_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.FRH_1.ReadOnly = true;
            // 
            // FRH_2
            // 
            this.FRH_2.AttributeName = "MS_Device_FRH";
            this.FRH_2.ConfigurationName = "MSMonitorConf";
            this.FRH_2.FullPath = null;
            resources.ApplyResources(this.FRH_2, "FRH_2");
            this.FRH_2.Name = "FRH_2";
            this.FRH_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.FRH_2.ReadOnly = true;
            // 
            // FRH_3
            // 
            this.FRH_3.AttributeName = "MS_Device_FRH";
            this.FRH_3.ConfigurationName = "MSMonitorConf";
            this.FRH_3.FullPath = null;
            resources.ApplyResources(this.FRH_3, "FRH_3");
            this.FRH_3.Name = "FRH_3";
            this.FRH_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.FRH_3.ReadOnly = true;
            // 
            // FRH_4
            // 
            this.FRH_4.AttributeName = "MS_Device_FRH";
            this.FRH_4.ConfigurationName = "MSMonitorConf";
            this.FRH_4.FullPath = null;
            resources.ApplyResources(this.FRH_4, "FRH_4");
            this.FRH_4.Name = "FRH_4";
            this.FRH_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.FRH_4.ReadOnly = true;
            // 
            // FRH_5
            // 
            this.FRH_5.AttributeName = "MS_Device_FRH";
            this.FRH_5.ConfigurationName = "MSMonitorConf";
            this.FRH_5.FullPath = null;
            resources.ApplyResources(this.FRH_5, "FRH_5");
            this.FRH_5.Name = "FRH_5";
            this.FRH_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.FRH_5.ReadOnly = true;
            // 
            // FRH_6
            // 
            this.FRH_6.AttributeName = "MS_Device_FRH";
            this.FRH_6.ConfigurationName = "MSMonitorConf";
            this.FRH_6.FullPath = null;
            resources.ApplyResources(this.FRH_6, "FRH_6");
            this.FRH_6.Name = "FRH_6";
            this.FRH_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.FRH_6.ReadOnly = true;
            // 
            // APPS_1
            // 
            this.APPS_1.AttributeName = "MS_Device_APPS";
            this.APPS_1.ConfigurationName = "MSMonitorConf";
            this.APPS_1.FullPath = null;
            resources.ApplyResources(this.APPS_1, "APPS_1");
            this.APPS_1.Name = "APPS_1";
            this.APPS_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.APPS_1.ReadOnly = true;
            // 
            // APPS_2
            // 
            this.APPS_2.AttributeName = "MS_Device_APPS";
            this.APPS_2.ConfigurationName = "MSMonitorConf";
            this.APPS_2.FullPath = null;
            resources.ApplyResources(this.APPS_2, "APPS_2");
            this.APPS_2.Name = "APPS_2";
            this.APPS_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.APPS_2.ReadOnly = true;
            // 
            // APPS_3
            // 
            this.APPS_3.AttributeName = "MS_Device_APPS";
            this.APPS_3.ConfigurationName = "MSMonitorConf";
            this.APPS_3.FullPath = null;
            resources.ApplyResources(this.APPS_3, "APPS_3");
            this.APPS_3.Name = "APPS_3";
            this.APPS_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.APPS_3.ReadOnly = true;
            // 
            // APPS_4
            // 
            this.APPS_4.AttributeName = "MS_Device_APPS";
            this.APPS_4.ConfigurationName = "MSMonitorConf";
            this.APPS_4.FullPath = null;
            resources.ApplyResources(this.APPS_4, "APPS_4");
            this.APPS_4.Name = "APPS_4";
            this.APPS_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.APPS_4.ReadOnly = true;
            // 
            // APPS_5
            // 
            this.APPS_5.AttributeName = "MS_Device_APPS";
            this.APPS_5.ConfigurationName = "MSMonitorConf";
            this.APPS_5.FullPath = null;
            resources.ApplyResources(this.APPS_5, "APPS_5");
            this.APPS_5.Name = "APPS_5";
            this.APPS_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.APPS_5.ReadOnly = true;
            // 
            // APPS_6
            // 
            this.APPS_6.AttributeName = "MS_Device_APPS";
            this.APPS_6.ConfigurationName = "MSMonitorConf";
            this.APPS_6.FullPath = null;
            resources.ApplyResources(this.APPS_6, "APPS_6");
            this.APPS_6.Name = "APPS_6";
            this.APPS_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.APPS_6.ReadOnly = true;
            // 
            // SPDM_1
            // 
            this.SPDM_1.AttributeName = "MS_Device_SPDM";
            this.SPDM_1.ConfigurationName = "MSMonitorConf";
            this.SPDM_1.FullPath = null;
            resources.ApplyResources(this.SPDM_1, "SPDM_1");
            this.SPDM_1.Name = "SPDM_1";
            this.SPDM_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.SPDM_1.ReadOnly = true;
            // 
            // SPDM_2
            // 
            this.SPDM_2.AttributeName = "MS_Device_SPDM";
            this.SPDM_2.ConfigurationName = "MSMonitorConf";
            this.SPDM_2.FullPath = null;
            resources.ApplyResources(this.SPDM_2, "SPDM_2");
            this.SPDM_2.Name = "SPDM_2";
            this.SPDM_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.SPDM_2.ReadOnly = true;
            // 
            // SPDM_3
            // 
            this.SPDM_3.AttributeName = "MS_Device_SPDM";
            this.SPDM_3.ConfigurationName = "MSMonitorConf";
            this.SPDM_3.FullPath = null;
            resources.ApplyResources(this.SPDM_3, "SPDM_3");
            this.SPDM_3.Name = "SPDM_3";
            this.SPDM_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.SPDM_3.ReadOnly = true;
            // 
            // SPDM_4
            // 
            this.SPDM_4.AttributeName = "MS_Device_SPDM";
            this.SPDM_4.ConfigurationName = "MSMonitorConf";
            this.SPDM_4.FullPath = null;
            resources.ApplyResources(this.SPDM_4, "SPDM_4");
            this.SPDM_4.Name = "SPDM_4";
            this.SPDM_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.SPDM_4.ReadOnly = true;
            // 
            // SPDM_5
            // 
            this.SPDM_5.AttributeName = "MS_Device_SPDM";
            this.SPDM_5.ConfigurationName = "MSMonitorConf";
            this.SPDM_5.FullPath = null;
            resources.ApplyResources(this.SPDM_5, "SPDM_5");
            this.SPDM_5.Name = "SPDM_5";
            this.SPDM_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.SPDM_5.ReadOnly = true;
            // 
            // SPDM_6
            // 
            this.SPDM_6.AttributeName = "MS_Device_SPDM";
            this.SPDM_6.ConfigurationName = "MSMonitorConf";
            this.SPDM_6.FullPath = null;
            resources.ApplyResources(this.SPDM_6, "SPDM_6");
            this.SPDM_6.Name = "SPDM_6";
            this.SPDM_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.SPDM_6.ReadOnly = true;
            // 
            // RFR_1
            // 
            this.RFR_1.AttributeName = "MS_Device_RFR";
            this.RFR_1.ConfigurationName = "MSMonitorConf";
            this.RFR_1.FullPath = null;
            resources.ApplyResources(this.RFR_1, "RFR_1");
            this.RFR_1.Name = "RFR_1";
            this.RFR_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.RFR_1.ReadOnly = true;
            // 
            // RFR_2
            // 
            this.RFR_2.AttributeName = "MS_Device_RFR";
            this.RFR_2.ConfigurationName = "MSMonitorConf";
            this.RFR_2.FullPath = null;
            resources.ApplyResources(this.RFR_2, "RFR_2");
            this.RFR_2.Name = "RFR_2";
            this.RFR_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.RFR_2.ReadOnly = true;
            // 
            // RFR_3
            // 
            this.RFR_3.AttributeName = "MS_Device_RFR";
            this.RFR_3.ConfigurationName = "MSMonitorConf";
            this.RFR_3.FullPath = null;
            resources.ApplyResources(this.RFR_3, "RFR_3");
            this.RFR_3.Name = "RFR_3";
            this.RFR_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.RFR_3.ReadOnly = true;
            // 
            // RFR_4
            // 
            this.RFR_4.AttributeName = "MS_Device_RFR";
            this.RFR_4.ConfigurationName = "MSMonitorConf";
            this.RFR_4.FullPath = null;
            resources.ApplyResources(this.RFR_4, "RFR_4");
            this.RFR_4.Name = "RFR_4";
            this.RFR_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.RFR_4.ReadOnly = true;
            // 
            // RFR_5
            // 
            this.RFR_5.AttributeName = "MS_Device_RFR";
            this.RFR_5.ConfigurationName = "MSMonitorConf";
            this.RFR_5.FullPath = null;
            resources.ApplyResources(this.RFR_5, "RFR_5");
            this.RFR_5.Name = "RFR_5";
            this.RFR_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.RFR_5.ReadOnly = true;
            // 
            // RFR_6
            // 
            this.RFR_6.AttributeName = "MS_Device_RFR";
            this.RFR_6.ConfigurationName = "MSMonitorConf";
            this.RFR_6.FullPath = null;
            resources.ApplyResources(this.RFR_6, "RFR_6");
            this.RFR_6.Name = "RFR_6";
            this.RFR_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.RFR_6.ReadOnly = true;
            // 
            // FS2V_1
            // 
            this.FS2V_1.AttributeName = "MS_Device_FS2V";
            this.FS2V_1.ConfigurationName = "MSMonitorConf";
            this.FS2V_1.FullPath = null;
            resources.ApplyResources(this.FS2V_1, "FS2V_1");
            this.FS2V_1.Name = "FS2V_1";
            this.FS2V_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.FS2V_1.ReadOnly = true;
            // 
            // FS2V_2
            // 
            this.FS2V_2.AttributeName = "MS_Device_FS2V";
            this.FS2V_2.ConfigurationName = "MSMonitorConf";
            this.FS2V_2.FullPath = null;
            resources.ApplyResources(this.FS2V_2, "FS2V_2");
            this.FS2V_2.Name = "FS2V_2";
            this.FS2V_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.FS2V_2.ReadOnly = true;
            // 
            // FS2V_3
            // 
            this.FS2V_3.AttributeName = "MS_Device_FS2V";
            this.FS2V_3.ConfigurationName = "MSMonitorConf";
            this.FS2V_3.FullPath = null;
            resources.ApplyResources(this.FS2V_3, "FS2V_3");
            this.FS2V_3.Name = "FS2V_3";
            this.FS2V_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.FS2V_3.ReadOnly = true;
            // 
            // FS2V_4
            // 
            this.FS2V_4.AttributeName = "MS_Device_FS2V";
            this.FS2V_4.ConfigurationName = "MSMonitorConf";
            this.FS2V_4.FullPath = null;
            resources.ApplyResources(this.FS2V_4, "FS2V_4");
            this.FS2V_4.Name = "FS2V_4";
            this.FS2V_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.FS2V_4.ReadOnly = true;
            // 
            // FS2V_5
            // 
            this.FS2V_5.AttributeName = "MS_Device_FS2V";
            this.FS2V_5.ConfigurationName = "MSMonitorConf";
            this.FS2V_5.FullPath = null;
            resources.ApplyResources(this.FS2V_5, "FS2V_5");
            this.FS2V_5.Name = "FS2V_5";
            this.FS2V_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.FS2V_5.ReadOnly = true;
            // 
            // FS2V_6
            // 
            this.FS2V_6.AttributeName = "MS_Device_FS2V";
            this.FS2V_6.ConfigurationName = "MSMonitorConf";
            this.FS2V_6.FullPath = null;
            resources.ApplyResources(this.FS2V_6, "FS2V_6");
            this.FS2V_6.Name = "FS2V_6";
            this.FS2V_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.FS2V_6.ReadOnly = true;
            // 
            // MPDT_1
            // 
            this.MPDT_1.AttributeName = "MS_Device_MPDT";
            this.MPDT_1.ConfigurationName = "MSMonitorConf";
            this.MPDT_1.FullPath = null;
            resources.ApplyResources(this.MPDT_1, "MPDT_1");
            this.MPDT_1.Name = "MPDT_1";
            this.MPDT_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.MPDT_1.ReadOnly = true;
            // 
            // MPDT_2
            // 
            this.MPDT_2.AttributeName = "MS_Device_MPDT";
            this.MPDT_2.ConfigurationName = "MSMonitorConf";
            this.MPDT_2.FullPath = null;
            resources.ApplyResources(this.MPDT_2, "MPDT_2");
            this.MPDT_2.Name = "MPDT_2";
            this.MPDT_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.MPDT_2.ReadOnly = true;
            // 
            // MPDT_3
            // 
            this.MPDT_3.AttributeName = "MS_Device_MPDT";
            this.MPDT_3.ConfigurationName = "MSMonitorConf";
            this.MPDT_3.FullPath = null;
            resources.ApplyResources(this.MPDT_3, "MPDT_3");
            this.MPDT_3.Name = "MPDT_3";
            this.MPDT_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.MPDT_3.ReadOnly = true;
            // 
            // MPDT_4
            // 
            this.MPDT_4.AttributeName = "MS_Device_MPDT";
            this.MPDT_4.ConfigurationName = "MSMonitorConf";
            this.MPDT_4.FullPath = null;
            resources.ApplyResources(this.MPDT_4, "MPDT_4");
            this.MPDT_4.Name = "MPDT_4";
            this.MPDT_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.MPDT_4.ReadOnly = true;
            // 
            // MPDT_5
            // 
            this.MPDT_5.AttributeName = "MS_Device_MPDT";
            this.MPDT_5.ConfigurationName = "MSMonitorConf";
            this.MPDT_5.FullPath = null;
            resources.ApplyResources(this.MPDT_5, "MPDT_5");
            this.MPDT_5.Name = "MPDT_5";
            this.MPDT_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.MPDT_5.ReadOnly = true;
            // 
            // MPDT_6
            // 
            this.MPDT_6.AttributeName = "MS_Device_MPDT";
            this.MPDT_6.ConfigurationName = "MSMonitorConf";
            this.MPDT_6.FullPath = null;
            resources.ApplyResources(this.MPDT_6, "MPDT_6");
            this.MPDT_6.Name = "MPDT_6";
            this.MPDT_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.MPDT_6.ReadOnly = true;
            // 
            // LCS_1
            // 
            this.LCS_1.AttributeName = "MS_Device_LCS";
            this.LCS_1.ConfigurationName = "MSMonitorConf";
            this.LCS_1.FullPath = null;
            resources.ApplyResources(this.LCS_1, "LCS_1");
            this.LCS_1.Name = "LCS_1";
            this.LCS_1.ParameterName = "MS_DEVICE_PARAM_1";
            this.LCS_1.ReadOnly = true;
            // 
            // LCS_2
            // 
            this.LCS_2.AttributeName = "MS_Device_LCS";
            this.LCS_2.ConfigurationName = "MSMonitorConf";
            this.LCS_2.FullPath = null;
            resources.ApplyResources(this.LCS_2, "LCS_2");
            this.LCS_2.Name = "LCS_2";
            this.LCS_2.ParameterName = "MS_DEVICE_PARAM_2";
            this.LCS_2.ReadOnly = true;
            // 
            // LCS_3
            // 
            this.LCS_3.AttributeName = "MS_Device_LCS";
            this.LCS_3.ConfigurationName = "MSMonitorConf";
            this.LCS_3.FullPath = null;
            resources.ApplyResources(this.LCS_3, "LCS_3");
            this.LCS_3.Name = "LCS_3";
            this.LCS_3.ParameterName = "MS_DEVICE_PARAM_3";
            this.LCS_3.ReadOnly = true;
            // 
            // LCS_4
            // 
            this.LCS_4.AttributeName = "MS_Device_LCS";
            this.LCS_4.ConfigurationName = "MSMonitorConf";
            this.LCS_4.FullPath = null;
            resources.ApplyResources(this.LCS_4, "LCS_4");
            this.LCS_4.Name = "LCS_4";
            this.LCS_4.ParameterName = "MS_DEVICE_PARAM_4";
            this.LCS_4.ReadOnly = true;
            // 
            // LCS_5
            // 
            this.LCS_5.AttributeName = "MS_Device_LCS";
            this.LCS_5.ConfigurationName = "MSMonitorConf";
            this.LCS_5.FullPath = null;
            resources.ApplyResources(this.LCS_5, "LCS_5");
            this.LCS_5.Name = "LCS_5";
            this.LCS_5.ParameterName = "MS_DEVICE_PARAM_5";
            this.LCS_5.ReadOnly = true;
            // 
            // LCS_6
            // 
            this.LCS_6.AttributeName = "MS_Device_LCS";
            this.LCS_6.ConfigurationName = "MSMonitorConf";
            this.LCS_6.FullPath = null;
            resources.ApplyResources(this.LCS_6, "LCS_6");
            this.LCS_6.Name = "LCS_6";
            this.LCS_6.ParameterName = "MS_DEVICE_PARAM_6";
            this.LCS_6.ReadOnly = true;
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.pbExpandCollpaseDevices);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.grpBoxSensor);
            this.panel1.Controls.Add(this.groupBox10);
            this.panel1.Controls.Add(this.P1T);
            this.panel1.Controls.Add(this.P2T);
            this.panel1.Controls.Add(this.P3T);
            this.panel1.Controls.Add(this.P4T);
            this.panel1.Controls.Add(this.P5T);
            this.panel1.Controls.Add(this.P6T);
            this.panel1.Controls.Add(this.P1S);
            this.panel1.Controls.Add(this.P2S);
            this.panel1.Controls.Add(this.P3S);
            this.panel1.Controls.Add(this.P4S);
            this.panel1.Controls.Add(this.P5S);
            this.panel1.Controls.Add(this.P6S);
            this.panel1.Controls.Add(this.PLID);
            this.panel1.Controls.Add(this.gbDevices);
            this.panel1.Name = "panel1";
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
            this.panelLegend.Controls.Add(this.label5);
            this.panelLegend.Controls.Add(this.pictureBox3);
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
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Name = "label5";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Image = Resources.SE_facts_green_Laptop;
            resources.ApplyResources(this.pictureBox3, "pictureBox3");
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.TabStop = false;
            // 
            // lblLegend7
            // 
            resources.ApplyResources(this.lblLegend7, "lblLegend7");
            this.lblLegend7.ForeColor = System.Drawing.Color.Black;
            this.lblLegend7.Name = "lblLegend7";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = Resources.AuxPump;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            // 
            // lblLegend6
            // 
            resources.ApplyResources(this.lblLegend6, "lblLegend6");
            this.lblLegend6.ForeColor = System.Drawing.Color.Black;
            this.lblLegend6.Name = "lblLegend6";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Resources.FollowerPump;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // lblLegend1
            // 
            resources.ApplyResources(this.lblLegend1, "lblLegend1");
            this.lblLegend1.ForeColor = System.Drawing.Color.Black;
            this.lblLegend1.Name = "lblLegend1";
            // 
            // pBLegend1
            // 
            this.pBLegend1.Image = Resources.Pump_Lead;
            resources.ApplyResources(this.pBLegend1, "pBLegend1");
            this.pBLegend1.Name = "pBLegend1";
            this.pBLegend1.TabStop = false;
            // 
            // lblLegend5
            // 
            resources.ApplyResources(this.lblLegend5, "lblLegend5");
            this.lblLegend5.ForeColor = System.Drawing.Color.Black;
            this.lblLegend5.Name = "lblLegend5";
            // 
            // pBLegend5
            // 
            this.pBLegend5.Image = Resources.Pump_Running;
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
            this.pBLegend4.Image = Resources.Pump_Ready;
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
            this.pBLegend3.Image = Resources.Pump_NotConfigured;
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
            this.pBLegend2.Image = Resources.Pump_NotAvailable;
            resources.ApplyResources(this.pBLegend2, "pBLegend2");
            this.pBLegend2.Name = "pBLegend2";
            this.pBLegend2.TabStop = false;
            // 
            // PanelExpandColapse
            // 
            resources.ApplyResources(this.PanelExpandColapse, "PanelExpandColapse");
            this.PanelExpandColapse.Image = Resources.ExpandLegend;
            this.PanelExpandColapse.Name = "PanelExpandColapse";
            this.PanelExpandColapse.TabStop = false;
            this.PanelExpandColapse.Tag = COLLOPSED;
            this.PanelExpandColapse.Click += new System.EventHandler(this.RefPnlExpColps_Click);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.label11.Name = "label11";
            // 
            // pbExpandCollpaseDevices
            // 
            resources.ApplyResources(this.pbExpandCollpaseDevices, "pbExpandCollpaseDevices");
            this.pbExpandCollpaseDevices.Image = Resources.Collapse_green;
            this.pbExpandCollpaseDevices.Name = "pbExpandCollpaseDevices";
            this.pbExpandCollpaseDevices.TabStop = false;
            this.pbExpandCollpaseDevices.Tag = EXPANDED;
            this.pbExpandCollpaseDevices.Click += new System.EventHandler(this.pbExpandCollpaseDevices_Click);
            // 
            // panel7
            // 
            this.panel7.BackColor = System.Drawing.Color.Silver;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // grpBoxSensor
            // 
            this.grpBoxSensor.Controls.Add(this.MGID);
            this.grpBoxSensor.Controls.Add(this.MPGN);
            this.grpBoxSensor.Controls.Add(this.LCSV);
            this.grpBoxSensor.Controls.Add(this.ST08);
            this.grpBoxSensor.Controls.Add(this.ecisDtmTextControl);
            this.grpBoxSensor.Controls.Add(this.eprsDtmTextControl);
            this.grpBoxSensor.Controls.Add(this.mpanDtmTextControl);
            this.grpBoxSensor.Controls.Add(this.mpsnDtmTextControl);
            this.grpBoxSensor.Controls.Add(this.mmidDtmTextControl);
            this.grpBoxSensor.Controls.Add(this.lcsParameterValue);
            this.grpBoxSensor.Controls.Add(this.lcsLabel);
            this.grpBoxSensor.Controls.Add(this.mmidParameterValue);
            this.grpBoxSensor.Controls.Add(this.apssParameterValue);
            this.grpBoxSensor.Controls.Add(this.mmidLlabel);
            this.grpBoxSensor.Controls.Add(this.apssLabel);
            this.grpBoxSensor.Controls.Add(this.apssDtmTextControl);
            this.grpBoxSensor.Controls.Add(this.LCTL);
            this.grpBoxSensor.Controls.Add(this.LCWS);
            this.grpBoxSensor.Controls.Add(this.LCM);
            this.grpBoxSensor.Controls.Add(this.LCNT);
            this.grpBoxSensor.Controls.Add(this.lcsDtmTextControl);
            this.grpBoxSensor.Controls.Add(this.pnlDisplaySensor);
            resources.ApplyResources(this.grpBoxSensor, "grpBoxSensor");
            this.grpBoxSensor.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.grpBoxSensor.Name = "grpBoxSensor";
            this.grpBoxSensor.TabStop = false;
            // 
            // MGID
            // 
            this.MGID.AttributeName = null;
            this.MGID.ConfigurationName = "RAM";
            this.MGID.FullPath = null;
            resources.ApplyResources(this.MGID, "MGID");
            this.MGID.Name = "MGID";
            this.MGID.ParameterName = "MGID";
            this.MGID.ReadOnly = true;
            // 
            // MPGN
            // 
            this.MPGN.AttributeName = null;
            this.MPGN.ConfigurationName = "RAM";
            this.MPGN.FullPath = null;
            resources.ApplyResources(this.MPGN, "MPGN");
            this.MPGN.Name = "MPGN";
            this.MPGN.ParameterName = "MPGN";
            this.MPGN.ReadOnly = true;
            // 
            // LCSV
            // 
            this.LCSV.AttributeName = null;
            this.LCSV.ConfigurationName = "RAM";
            this.LCSV.FullPath = null;
            resources.ApplyResources(this.LCSV, "LCSV");
            this.LCSV.Name = "LCSV";
            this.LCSV.ParameterName = "LCSV";
            this.LCSV.ReadOnly = true;
            // 
            // ST08
            // 
            this.ST08.AttributeName = null;
            this.ST08.ConfigurationName = "RAM";
            this.ST08.FullPath = null;
            resources.ApplyResources(this.ST08, "ST08");
            this.ST08.Name = "ST08";
            this.ST08.ParameterName = "ST08";
            this.ST08.ReadOnly = true;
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
            // lcsParameterValue
            // 
            resources.ApplyResources(this.lcsParameterValue, "lcsParameterValue");
            this.lcsParameterValue.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lcsParameterValue.Name = "lcsParameterValue";
            // 
            // lcsLabel
            // 
            resources.ApplyResources(this.lcsLabel, "lcsLabel");
            this.lcsLabel.BackColor = System.Drawing.Color.Transparent;
            this.lcsLabel.ForeColor = System.Drawing.Color.Black;
            this.lcsLabel.Name = "lcsLabel";
            // 
            // mmidParameterValue
            // 
            resources.ApplyResources(this.mmidParameterValue, "mmidParameterValue");
            this.mmidParameterValue.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.mmidParameterValue.Name = "mmidParameterValue";
            // 
            // apssParameterValue
            // 
            resources.ApplyResources(this.apssParameterValue, "apssParameterValue");
            this.apssParameterValue.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.apssParameterValue.Name = "apssParameterValue";
            // 
            // mmidLlabel
            // 
            resources.ApplyResources(this.mmidLlabel, "mmidLlabel");
            this.mmidLlabel.BackColor = System.Drawing.Color.Transparent;
            this.mmidLlabel.ForeColor = System.Drawing.Color.Black;
            this.mmidLlabel.Name = "mmidLlabel";
            // 
            // apssLabel
            // 
            resources.ApplyResources(this.apssLabel, "apssLabel");
            this.apssLabel.BackColor = System.Drawing.Color.Transparent;
            this.apssLabel.ForeColor = System.Drawing.Color.Black;
            this.apssLabel.Name = "apssLabel";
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
            // LCTL
            // 
            this.LCTL.AttributeName = null;
            this.LCTL.ConfigurationName = "RAM";
            this.LCTL.FullPath = null;
            resources.ApplyResources(this.LCTL, "LCTL");
            this.LCTL.Name = "LCTL";
            this.LCTL.ParameterName = "LCTL";
            this.LCTL.ReadOnly = true;
            // 
            // LCWS
            // 
            this.LCWS.AttributeName = null;
            this.LCWS.ConfigurationName = "RAM";
            this.LCWS.FullPath = null;
            resources.ApplyResources(this.LCWS, "LCWS");
            this.LCWS.Name = "LCWS";
            this.LCWS.ParameterName = "LCWS";
            this.LCWS.ReadOnly = true;
            // 
            // LCM
            // 
            this.LCM.AttributeName = null;
            this.LCM.ConfigurationName = "RAM";
            this.LCM.FullPath = null;
            resources.ApplyResources(this.LCM, "LCM");
            this.LCM.Name = "LCM";
            this.LCM.ParameterName = "LCM";
            this.LCM.ReadOnly = true;
            // 
            // LCNT
            // 
            this.LCNT.AttributeName = null;
            this.LCNT.ConfigurationName = "RAM";
            this.LCNT.FullPath = null;
            resources.ApplyResources(this.LCNT, "LCNT");
            this.LCNT.Name = "LCNT";
            this.LCNT.ParameterName = "LCNT";
            this.LCNT.ReadOnly = true;
            // 
            // lcsDtmTextControl
            // 
            this.lcsDtmTextControl.AttributeName = null;
            this.lcsDtmTextControl.ConfigurationName = "RAM";
            this.lcsDtmTextControl.FullPath = null;
            resources.ApplyResources(this.lcsDtmTextControl, "lcsDtmTextControl");
            this.lcsDtmTextControl.Name = "lcsDtmTextControl";
            this.lcsDtmTextControl.ParameterName = "LCS";
            this.lcsDtmTextControl.ReadOnly = true;
            // 
            // pnlDisplaySensor
            // 
            resources.ApplyResources(this.pnlDisplaySensor, "pnlDisplaySensor");
            this.pnlDisplaySensor.Name = "pnlDisplaySensor";
            // 
            // P1T
            // 
            this.P1T.AttributeName = null;
            this.P1T.ConfigurationName = "RAM";
            this.P1T.FullPath = null;
            resources.ApplyResources(this.P1T, "P1T");
            this.P1T.Name = "P1T";
            this.P1T.ParameterName = "P1T";
            this.P1T.ReadOnly = true;
            // 
            // P2T
            // 
            this.P2T.AttributeName = null;
            this.P2T.ConfigurationName = "RAM";
            this.P2T.FullPath = null;
            resources.ApplyResources(this.P2T, "P2T");
            this.P2T.Name = "P2T";
            this.P2T.ParameterName = "P2T";
            this.P2T.ReadOnly = true;
            // 
            // P3T
            // 
            this.P3T.AttributeName = null;
            this.P3T.ConfigurationName = "RAM";
            this.P3T.FullPath = null;
            resources.ApplyResources(this.P3T, "P3T");
            this.P3T.Name = "P3T";
            this.P3T.ParameterName = "P3T";
            this.P3T.ReadOnly = true;
            // 
            // P4T
            // 
            this.P4T.AttributeName = null;
            this.P4T.ConfigurationName = "RAM";
            this.P4T.FullPath = null;
            resources.ApplyResources(this.P4T, "P4T");
            this.P4T.Name = "P4T";
            this.P4T.ParameterName = "P4T";
            this.P4T.ReadOnly = true;
            // 
            // P5T
            // 
            this.P5T.AttributeName = null;
            this.P5T.ConfigurationName = "RAM";
            this.P5T.FullPath = null;
            resources.ApplyResources(this.P5T, "P5T");
            this.P5T.Name = "P5T";
            this.P5T.ParameterName = "P5T";
            this.P5T.ReadOnly = true;
            // 
            // P6T
            // 
            this.P6T.AttributeName = null;
            this.P6T.ConfigurationName = "RAM";
            this.P6T.FullPath = null;
            resources.ApplyResources(this.P6T, "P6T");
            this.P6T.Name = "P6T";
            this.P6T.ParameterName = "P6T";
            this.P6T.ReadOnly = true;
            // 
            // P1S
            // 
            this.P1S.AttributeName = null;
            this.P1S.ConfigurationName = "RAM";
            this.P1S.FullPath = null;
            resources.ApplyResources(this.P1S, "P1S");
            this.P1S.Name = "P1S";
            this.P1S.ParameterName = "P1S";
            this.P1S.ReadOnly = true;
            // 
            // P2S
            // 
            this.P2S.AttributeName = null;
            this.P2S.ConfigurationName = "RAM";
            this.P2S.FullPath = null;
            resources.ApplyResources(this.P2S, "P2S");
            this.P2S.Name = "P2S";
            this.P2S.ParameterName = "P2S";
            this.P2S.ReadOnly = true;
            // 
            // P3S
            // 
            this.P3S.AttributeName = null;
            this.P3S.ConfigurationName = "RAM";
            this.P3S.FullPath = null;
            resources.ApplyResources(this.P3S, "P3S");
            this.P3S.Name = "P3S";
            this.P3S.ParameterName = "P3S";
            this.P3S.ReadOnly = true;
            // 
            // P4S
            // 
            this.P4S.AttributeName = null;
            this.P4S.ConfigurationName = "RAM";
            this.P4S.FullPath = null;
            resources.ApplyResources(this.P4S, "P4S");
            this.P4S.Name = "P4S";
            this.P4S.ParameterName = "P4S";
            this.P4S.ReadOnly = true;
            // 
            // P5S
            // 
            this.P5S.AttributeName = null;
            this.P5S.ConfigurationName = "RAM";
            this.P5S.FullPath = null;
            resources.ApplyResources(this.P5S, "P5S");
            this.P5S.Name = "P5S";
            this.P5S.ParameterName = "P5S";
            this.P5S.ReadOnly = true;
            // 
            // P6S
            // 
            this.P6S.AttributeName = null;
            this.P6S.ConfigurationName = "RAM";
            this.P6S.FullPath = null;
            resources.ApplyResources(this.P6S, "P6S");
            this.P6S.Name = "P6S";
            this.P6S.ParameterName = "P6S";
            this.P6S.ReadOnly = true;
            // 
            // PLID
            // 
            this.PLID.AttributeName = null;
            this.PLID.ConfigurationName = "RAM";
            this.PLID.FullPath = null;
            resources.ApplyResources(this.PLID, "PLID");
            this.PLID.Name = "PLID";
            this.PLID.ParameterName = "PLID";
            this.PLID.ReadOnly = true;
            // 
            // LevelControlNVSDDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Name = "LevelControlNVSDDisplay";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.gbDevices.ResumeLayout(false);
            this.panelMainPump.ResumeLayout(false);
            this.flowLayoutPanelDrivePump.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            this.panelLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbExpandCollpaseDevices)).EndInit();
            this.grpBoxSensor.ResumeLayout(false);
            this.grpBoxSensor.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Container disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.GroupBox gbDevices;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelMainPump;
        /// <summary>
        /// Hosts the pump slot controls, which SetDrivePumpInfo addresses by child index.
        /// </summary>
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
        private CommonDtmControls.DtmTextControl PNTS;
        private System.Windows.Forms.Label labelMPAN;
        private CommonDtmControls.DtmTextControl PNTD;
        private System.Windows.Forms.Label labelMPS;
        private System.Windows.Forms.Label labelMPSN;
        private CommonDtmControls.DtmTextControl EFYS;
        private CommonDtmControls.DtmTextControl ALR5;
        private CommonDtmControls.DtmTextControl MPLAA;
        private CommonDtmControls.DtmTextControl MPCA;
        private System.Windows.Forms.GroupBox grpBoxSensor;
        /// <summary>
        /// Holds at most one sensor view, swapped by ShowSensorTypeImages.
        /// </summary>
        private System.Windows.Forms.Panel pnlDisplaySensor;
        /// <summary>
        /// Its Name is passed to GetDisplayedValueOfCode to turn a remote master's LCS code into
        /// display text.
        /// </summary>
        private CommonDtmControls.DtmTextControl lcsDtmTextControl;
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
        private CommonDtmControls.DtmTextControl MPDT;
        private CommonDtmControls.DtmTextControl MPDT_6;
        private CommonDtmControls.DtmTextControl MPDT_5;
        private CommonDtmControls.DtmTextControl MPDT_4;
        private CommonDtmControls.DtmTextControl MPDT_3;
        private CommonDtmControls.DtmTextControl MPDT_2;
        private CommonDtmControls.DtmTextControl MPDT_1;
        private CommonDtmControls.DtmTextControl APPS;
        private CommonDtmControls.DtmTextControl APPS_3;
        private CommonDtmControls.DtmTextControl APPS_2;
        private CommonDtmControls.DtmTextControl APPS_1;
        private CommonDtmControls.DtmTextControl APPS_6;
        private CommonDtmControls.DtmTextControl APPS_5;
        private CommonDtmControls.DtmTextControl APPS_4;
        private CommonDtmControls.DtmTextControl LCS_1;
        private CommonDtmControls.DtmTextControl LCS_2;
        private CommonDtmControls.DtmTextControl LCS_3;
        private CommonDtmControls.DtmTextControl LCS_4;
        private CommonDtmControls.DtmTextControl LCS_5;
        private CommonDtmControls.DtmTextControl LCS_6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private CommonDtmControls.DtmTextControl apssDtmTextControl;
        private System.Windows.Forms.Label lcsParameterValue;
        private System.Windows.Forms.Label lcsLabel;
        private System.Windows.Forms.Label mmidParameterValue;
        private System.Windows.Forms.Label apssParameterValue;
        private System.Windows.Forms.Label mmidLlabel;
        private System.Windows.Forms.Label apssLabel;
        private CommonDtmControls.DtmTextControl mmidDtmTextControl;
        private CommonDtmControls.DtmTextControl mpanDtmTextControl;
        private CommonDtmControls.DtmTextControl mpsnDtmTextControl;
        private CommonDtmControls.DtmTextControl ecisDtmTextControl;
        private CommonDtmControls.DtmTextControl eprsDtmTextControl;
        private System.Windows.Forms.Label ecisParameterValue;
        private System.Windows.Forms.Label eprsParameterValue;
        private System.Windows.Forms.Label ecisLabel;
        private System.Windows.Forms.Label mpsnParameterValue;
        private System.Windows.Forms.Label mpsnLabel;
        private System.Windows.Forms.Label eprsLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.PictureBox pbExpandCollpaseDevices;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label3;
        private CommonDtmControls.DtmTextControl EPIS;
        private System.Windows.Forms.Label mmidParameterValue1;
        private System.Windows.Forms.Label mmidLabel1;
        /// <summary>
        /// Shows the raw APSS value over the label that displays its code.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private CommonDtmControls.DtmTextControl ST08;
        /// <summary>
        /// Its Name is used when LCNT changes, to read the current analog value through
        /// GetDisplayedValue.
        /// </summary>
        private CommonDtmControls.DtmTextControl LCSV;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Panel panelLegend;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Windows.Forms.Label lblLegend7;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label lblLegend6;
        private System.Windows.Forms.PictureBox pictureBox1;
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
        private MimeRa.Diagnostic.LevelControlUC.Drive_Pump_HeaderNVSD drive_Pump_Header1;
        /// <summary>
        /// Added to flowLayoutPanelDrivePump before the six slots made in the constructor, so it is
        /// the panel's first child.
        /// </summary>
        private MimeRa.Diagnostic.LevelControlUC.Drive_Pump_NVSD drive_Pump_NVSD1;
        /// <summary>
        /// MGID and MPGN feed _deviceId and the slot count, which together decide which slots
        /// SetDrivePumpInfo shows.
        /// </summary>
        private CommonDtmControls.DtmTextControl MGID;
        private CommonDtmControls.DtmTextControl MPGN;
    }
}

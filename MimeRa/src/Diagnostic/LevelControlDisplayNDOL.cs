/*
 * Shows a level-control diagnostic view. SetControlValue receives parameter updates, stores them
 * in fields and routes each by parameter name to a DecodeAndApply method that repaints one part of
 * the view: pump panels, lead pump, pump count, or a sensor sub-control. Calls from other threads
 * are re-posted to the UI thread with BeginInvoke. Most repaint methods return early while no
 * window handle exists, so LevelControlDisplay_Load replays the stored values once the control is
 * shown. The LCNT sensor type decides which sensor sub-control fills pnlDisplaySensor. Two picture
 * boxes show or hide the legend and the pump group, keeping their state in Tag.
 */
#region using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using CommonDtmControls;
using CommonDtmPanels.Ethernet.Diag;
using CommonDtmShared.Ethernet;
using MimeRa.Diagnostic.LevelControlUC;
using MimeRa.Properties;
using System.Text.RegularExpressions;
using CommonDtmShared.Common;

#endregion

namespace MimeRa.Diagnostic
{
    public partial class LevelControlDisplayNDOL : DiagCommonPanel
    {
        #region Private members

        /// <summary>
        /// Enumeration code of LCNT. ShowSensorTypeImages switches on it, and only "LEVEL", "PRES"
        /// and "SW" produce a sensor sub-control.
        /// </summary>
        string _lcntParamValue;
        /// <summary>
        /// Last level value parsed from LCTL. It is kept so that LCSV, ST08 and LCNT updates and
        /// the Load handler can redraw the level height without a new LCTL value.
        /// </summary>
        decimal _lctlParamValue;
        /// <summary>
        /// Raw LCWS switch word. It is cached so a newly created switch sub-control can be given
        /// the current switch states at once.
        /// </summary>
        ushort _lcwsParamValue;
        /// <summary>
        /// Status code per pump, indexed by pump number minus one, so "P3S" is stored at index 2.
        /// Entries stay null until their parameter arrives, and DecodeAndApplyPumpStatus then
        /// matches none of its cases.
        /// </summary>
        private string[] PumpStatus = new string[6];
        uint _alr5ParamValue;
        uint _alr6ParamValue;

        /// <summary>
        /// Starts at 1, so only pump 1's panel is shown until an MPPN value arrives.
        /// </summary>
        ushort _noOfPumps = 1;
        bool _showSensorCtls;

        /// <summary>
        /// Current sensor sub-control inside pnlDisplaySensor. It is null until LCNT gives a known
        /// type, and it is replaced and disposed on each LCNT update.
        /// </summary>
        System.Windows.Forms.UserControl _userCtl;
        /// <summary>
        /// All six outer pump panels. DecodeAndApplyNumberOfPumps hides every one of them before
        /// showing the first N.
        /// </summary>
        List<Control> _InitialctrlCollection = new List<Control>();

        bool _swLowLevelConfigured;
        bool _swLowLevelActivated;
        bool _swHighLevelActivated;

        bool _sw1Configured, _sw1Activated;
        bool _sw2Configured, _sw2Activated;
        bool _sw3Configured, _sw3Activated;
        bool _sw4Configured, _sw4Activated;
        bool _sw5Configured, _sw5Activated;
        bool _sw6Configured, _sw6Activated;
        /// <summary>
        /// Pump number taken from PLID. 0 means no lead pump is marked.
        /// </summary>
        ushort _leadPumpNo;
        /// <summary>
        /// The lead pump before the latest PLID update. It is repainted so it loses the lead
        /// background.
        /// </summary>
        ushort _LastLeadPump;
        int Counter = 0;
        /// <summary>
        /// Fill/empty mode code from LCM. It is passed on to a switch sensor sub-control.
        /// </summary>
        string isFillOrEmpty = "";
        /// <summary>
        /// Tag values for the two expand/collapse picture boxes. The designer starts the legend
        /// collapsed and the pump group expanded.
        /// </summary>
        private const string EXPANDED = "Expanded";
        private const string COLLOPSED = "Collopsed";

        #endregion

        #region constructor

        public LevelControlDisplayNDOL()
        {
            InitializeComponent();
            // Width is set in code after InitializeComponent, so it overrides the size loaded from
            // resources.
            rectangleShape1.Width = 255;

            //Localised
            lblLegend1.Text = Properties.Resources.Legend_Lead;
            lblLegend2.Text = Properties.Resources.Legend_NotAvaillable;
            lblLegend3.Text = Properties.Resources.Legend_NotConfigured;
            lblLegend4.Text = Properties.Resources.Legend_Ready;
            lblLegend5.Text = Properties.Resources.Legend_Running;

            // Order here is pump 1 to 6. It only matters as the set of panels to hide.
            _InitialctrlCollection.Add(panelOuterPump1);
            _InitialctrlCollection.Add(panelOuterPump2);
            _InitialctrlCollection.Add(panelOuterPump3);
            _InitialctrlCollection.Add(panelOuterPump4);
            _InitialctrlCollection.Add(panelOuterPump5);
            _InitialctrlCollection.Add(panelOuterPump6);
        }
        /// <summary>
        /// Set on the first online synchronization and never cleared. Until then HMIS shows "---"
        /// instead of a value.
        /// </summary>
        private bool dtmSynchronizedAtleastOnce;
        public override void SetSynchronizedState(bool online)
        {
            if (this.InvokeRequired)
            {
                // Re-posts to the UI thread because the body touches controls, and returns so the
                // body does not run on the calling thread.
                BeginInvoke((MethodInvoker)(() => { SetSynchronizedState(online); }));
                return;
            }

            if (online)
            {
                dtmSynchronizedAtleastOnce = true;
            }

            base.SetSynchronizedState(online);

            if (IsHandleCreated)
            {
                // Shows the last HMIS code stored by SetControlValue. This lets a value that
                // arrived before synchronization appear once the control is online.
                hmisSketchViewUserControl.Text = dtmSynchronizedAtleastOnce ? _hmisValue : "---";
            }
        }

        #endregion

        /// <summary>
        /// Expects text such as "3725 s". The number before the first space becomes seconds, giving
        /// 3725 s = 1h:2m:5s. With no space, or a number that fails to parse, val stays 0 and the
        /// result is "0h:0m:0s". Hours are total hours, so 90000 s gives "25h:0m:0s".
        /// </summary>
        string ConvertToMinuteHours(string TimeInSeconds)
        {
            int val = 0;
            string[] s = TimeInSeconds.Split(' ');
            if (s.Length > 1)
                Int32.TryParse(s[0],out val);
                
            TimeSpan t = new TimeSpan(0, 0, val);
            
            return string.Format("{0}h:{1}m:{2}s", (int)t.TotalHours, t.Minutes, t.Seconds);
        }
        #region overriding methods
        /// <summary>
        /// Last MPSN and MPAN values. Each update rewrites mpsnParameterValue from both. Before the
        /// other one arrives its slot formats as empty, giving for example "2/".
        /// </summary>
        string mpsnValue;
        string mpanValue;

        public override void SetControlValue(string infoId, object value)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => { SetControlValue(infoId, value); }));
                return;
            }

            // The base class handles the update first. The branches below add the display-specific
            // handling on top of it.
            base.SetControlValue(infoId, value);

            DiagControlInfo diagControlInfo = value as DiagControlInfo;
            if (IsHandleCreated)
            {
                if (diagControlInfo != null)
                {
                    DtmTextControl ctl = null;
                    // Looks up the text control registered for this id. ctl may stay null, so the
                    // name checks test it first.
                    userControls.TryGetValue(infoId, out ctl);
                    // LCS and MPAN are matched by the control name from the lookup. The other
                    // branches match on ParameterName.
                    if (ctl != null && "lcsDtmTextControl".Equals(ctl.Name))
                    {
                        string lcs = diagControlInfo.Value;
                        lcsParameterValue.Text =( lcs);
                        return;
                    }
                    else if (diagControlInfo.ParameterName == "MPSN")
                    {
                        mpsnValue = diagControlInfo.Value;
                        mpsnParameterValue.Text = string.Format("{0}/{1}", mpsnValue,mpanValue);
                        return;
                    }
                    else if (ctl != null && "mpanDtmTextControl".Equals(ctl.Name))
                    {
                        mpanValue = diagControlInfo.Value;
                        mpsnParameterValue.Text = string.Format("{0}/{1}", mpsnValue,mpanValue);
                        return;
                    }
                    else if (diagControlInfo.ParameterName == "EPRS")
                    {
                        eprsParameterValue.Text = diagControlInfo.Value;
                        return;
                    }
                    else if (diagControlInfo.ParameterName == "EFYS")
                    {
                        EFYS.Text = diagControlInfo.Value;
                        return;
                    }
                    else if (diagControlInfo.ParameterName == "ECIS")
                    {
                        ecisParameterValue.Text = diagControlInfo.Value;
                        return;
                    }
                    else if (diagControlInfo.ParameterName == "LCM")
                    {
                        if (diagControlInfo.Value != null)
                        {
                            // The enumeration code, not the shown text, is stored as the
                            // fill/empty mode and applied to a switch sensor sub-control if one
                            // exists.
                            string s =GetCodeOfEnumeration(diagControlInfo.Id);
                            isFillOrEmpty = s;
                            DecodeAndApplyLevelMode();
                        }
                    }
                    else if (diagControlInfo.ParameterName == "LCWS")
                    {
                        ushort val;
                        // A value that is not a valid ushort is ignored, so the previous switch
                        // word and switch states stay in place.
                        if (diagControlInfo.Value != null && ushort.TryParse(diagControlInfo.Value.ToString(CultureInfo.InvariantCulture), out val))
                        {
                            _lcwsParamValue = val;
                            DecodeAndApplySwitchState(val);
                        }
                    }
                    else if (diagControlInfo.ParameterName=="LCSV")
                    {
                        // The analog reading is stored as text and handed to the level or pressure
                        // sub-control on the height redraw.
                        _analogLevelSensorValue = (diagControlInfo.Value);
                        DecodeAndApplyPumpHeight(_lctlParamValue);
                    }
                    else if (diagControlInfo.ParameterName == "ST08")
                    {
                        ushort val = 0;
                        if (ushort.TryParse(diagControlInfo.Value,out val))
                        {
                            // Bit 14 of ST08 is the high-level alarm and bit 15 is the low-level
                            // alarm. For example, 0x4000 (16384) sets high true and low false.
                            // Both flags reach the sub-control through the height redraw.
                            _highLevelAlarm = ((val >> 14) & 1) == 1;
                            _lowLevelAlarm =((val >> 15 )& 1) == 1;
                            DecodeAndApplyPumpHeight(_lctlParamValue);
                        }
                    }
                    else if (diagControlInfo.ParameterName == "LCTL")
                    {
                        // Only the number before the first space is parsed, with invariant
                        // culture, so "1.25 m" gives 1.25. On failure TryParse writes 0 into the
                        // field but the redraw is skipped.
                        if (decimal.TryParse(diagControlInfo.Value.ToString(CultureInfo.InvariantCulture).Split(' ')[0], NumberStyles.Number, CultureInfo.InvariantCulture, out _lctlParamValue))
                        {
                            DecodeAndApplyPumpHeight(_lctlParamValue);
                        }
                    }
                    else if (diagControlInfo.ParameterName == "LCNT")
                    {
                        // A new sensor type rebuilds the sub-control. The stored analog value is
                        // refreshed from LCSV's displayed text first, so the new control gets the
                        // current reading through the height redraw that follows.
                        _lcntParamValue = GetCodeOfEnumeration(diagControlInfo.Id);
                        _analogLevelSensorValue = GetDisplayedValue(LCSV.Name);
                        ShowSensorTypeImages(_lctlParamValue);
                        DecodeAndApplyPumpHeight(_lctlParamValue);
                    }
                    else if (diagControlInfo.ParameterName == "MPPN")
                    {
                        // Parses straight into the cached pump count. A failed parse leaves 0 in
                        // the field without changing which panels are visible.
                        if (diagControlInfo.Value != null && ushort.TryParse(diagControlInfo.Value.ToString(), out _noOfPumps))
                        {
                            DecodeAndApplyNumberOfPumps(_noOfPumps);
                        }
                    }
                    else if (diagControlInfo.ParameterName == "P1S" || diagControlInfo.ParameterName == "P2S" || diagControlInfo.ParameterName=="P3S"
                        ||diagControlInfo.ParameterName=="P4S"||diagControlInfo.ParameterName=="P5S"||diagControlInfo.ParameterName=="P6S")
                    {
                        string pumpStatus = GetCodeOfEnumeration(diagControlInfo.Id);
                        int PumpNo;
                        // Removing everything but digits and dots turns "P4S" into "4", giving
                        // index 3 for PumpStatus.
                        if (int.TryParse(Regex.Replace(diagControlInfo.ParameterName, "[^.0-9]", ""), out PumpNo))
                        {
                            PumpStatus[PumpNo - 1] = pumpStatus;
                            DecodeAndApplyPumpStatus(PumpNo - 1);
                        }
                    }
                    else if (diagControlInfo.ParameterName == "P1OT" || diagControlInfo.ParameterName == "P2OT" || diagControlInfo.ParameterName == "P3OT"
                    || diagControlInfo.ParameterName == "P4OT" || diagControlInfo.ParameterName == "P5OT" || diagControlInfo.ParameterName == "P6OT")
                    {
                        // The pump run-time controls are found by the info id, searching nested
                        // panels, and their text is replaced with the h:m:s form.
                        var controls = Controls.Find(diagControlInfo.Id, true);
                        
                        if ( controls.Length > 0&&controls[0] is DtmTextControl)
                        {
                            (controls[0] as DtmTextControl).Text = ConvertToMinuteHours( diagControlInfo.Value.ToString());
                        }
                    }
                    else if (diagControlInfo.ParameterName == "PLID")
                    {                        
                        if (diagControlInfo.Value != null)
                        {
                            string LeadPumpNo = GetCodeOfEnumeration(diagControlInfo.Id);
                            if (LeadPumpNo == null)
                                return;
                            // The previous lead is remembered before it is overwritten, so both
                            // the new and the old lead pump get repainted.
                            _LastLeadPump = _leadPumpNo;
                            string PumpNo =Regex.Replace(LeadPumpNo, "[^.0-9]", "");
                            // A code with no digits means no lead pump. 0 makes
                            // DecodeAndApplyPumpStatus mark no pump as lead.
                            if (PumpNo=="")
                            {
                                _leadPumpNo = 0;
                            }
                            else
                            {
                                ushort.TryParse(PumpNo, out _leadPumpNo);
                            }
                            // The new lead is painted first. The old lead is then repainted, and
                            // since it no longer equals _leadPumpNo it gets the background for its
                            // status.
                            if (_leadPumpNo != 0)
                                DecodeAndApplyPumpStatus((_leadPumpNo - 1));
                            if (_LastLeadPump != 0)
                            {
                               
                                DecodeAndApplyPumpStatus((_LastLeadPump - 1));
                               
                            }
                        }
                    }
                    else if (diagControlInfo.ParameterName == "HMIS")
                    {
                        string val = GetCodeOfEnumeration(diagControlInfo.Id);
                        if (val == null)
                            return;
                        // The code is cached even before synchronization, so SetSynchronizedState
                        // can show it later.
                        hmisSketchViewUserControl.Text = dtmSynchronizedAtleastOnce ? val : "---";
                        _hmisValue = val;
                    }
                }
            }
        }

        /// <summary>
        /// Only a switch sensor sub-control uses the fill/empty mode. With any other sub-control,
        /// or none, this does nothing.
        /// </summary>
        private void DecodeAndApplyLevelMode()
        {
            if (_userCtl is SwitchSensorDisplayNVSD)
            {
                (_userCtl as SwitchSensorDisplayNVSD).IsFillOrEmpty = isFillOrEmpty;
            }
        }

        private bool _lowLevelAlarm;
        private bool _highLevelAlarm;

        /// <summary>
        /// Pushes the stored alarm flags, and for level and pressure sensors the analog value, into
        /// the current sub-control, then asks it to draw the given level. With no sub-control
        /// nothing happens.
        /// </summary>
        private void DecodeAndApplyPumpHeight(decimal _lctlParamValues)
        {
            if (!IsHandleCreated)
                return;

            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => { DecodeAndApplyPumpHeight(_lctlParamValues); }));
                return;
            }

            if (_userCtl is LevelSensorDisplayNVSD)
            {
                LevelSensorDisplayNVSD lv = _userCtl as LevelSensorDisplayNVSD;
                lv.LowLevelAlarm = _lowLevelAlarm;
                lv.HighLevelAlarm = _highLevelAlarm;
                lv.AnalogSensorValue = _analogLevelSensorValue;
                lv.LevelHeight(_lctlParamValues);
            }
            else if (_userCtl is SwitchSensorDisplayNVSD)
            {
                SwitchSensorDisplayNVSD sw = _userCtl as SwitchSensorDisplayNVSD;
                sw.LowLevelAlarm = _lowLevelAlarm;
                sw.HighLevelAlarm = _highLevelAlarm;
                sw.LevelHeight(_lctlParamValues);
            }
            else if (_userCtl is PressureSensorDisplayNVSD)
            {
                PressureSensorDisplayNVSD pr = _userCtl as PressureSensorDisplayNVSD;
                pr.LowLevelAlarm = _lowLevelAlarm;
                pr.HighLevelAlarm = _highLevelAlarm;
                pr.AnalogSensorValue = _analogLevelSensorValue;
                pr.LevelHeight(_lctlParamValues);
            }
        }

        string _analogLevelSensorValue = string.Empty;
        string _hmisValue = string.Empty;
        string _selectedNode = string.Empty;
        /// <summary>
        /// Pos is zero-based, so Pos 0 is pump 1. Controls are found by name ("pbPumpRunning1",
        /// "panelPump1"), so the designer names must keep that pattern.
        /// </summary>
        private void DecodeAndApplyPumpStatus(int Pos)
        {
            if (!IsHandleCreated)
                return;
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => { DecodeAndApplyPumpStatus(Pos); }));
                return;
            }

            bool isLead = false;

            int pumpNo = Pos + 1;

            if (_leadPumpNo==pumpNo)
            {
                isLead = true;
            }

            // RDY and RUN make the status icon visible and use the normal pump background. NAVL
            // and NONE only change the icon, and NAVL also uses the disabled background.
            if (PumpStatus[Pos] == "RDY")
            {
                var controls = Controls.Find("pbPumpRunning" + pumpNo.ToString(), true);
                if (controls.Length > 0 && controls[0] != null)
                {
                    (controls[0] as PictureBox).Visible = true;
                    (controls[0] as PictureBox).Image = Resources.Pump_Ready;
                }
                var controlss = Controls.Find("panelPump" + pumpNo.ToString(), true);
                if (controlss.Length > 0 && controlss[0] != null)
                {
                    controlss[0].BackgroundImage = Resources.SinglePumpSmall;
                }
            }
            else if (PumpStatus[Pos] == "RUN")
            {
                var controls = Controls.Find("pbPumpRunning" + pumpNo.ToString(), true);
                if (controls.Length > 0 && controls[0] != null)
                {
                    (controls[0] as PictureBox).Visible = true;
                    (controls[0] as PictureBox).Image = Resources.Pump_Running;
                }
                var controlss = Controls.Find("panelPump" + pumpNo.ToString(), true);
                if (controlss.Length > 0 && controlss[0] != null)
                {
                    controlss[0].BackgroundImage = Resources.SinglePumpSmall;
                }
            }
            else if (PumpStatus[Pos] == "NAVL")
            {
                var controls = Controls.Find("pbPumpRunning" + pumpNo.ToString(), true);
                if (controls.Length > 0 && controls[0] != null)
                {
                    (controls[0] as PictureBox).Image = Resources.Pump_NotAvailable;
                }
                var controlss = Controls.Find("panelPump" + pumpNo.ToString(), true);
                if (controlss.Length > 0 && controlss[0] != null)
                {
                    controlss[0].BackgroundImage = Resources.SinglePumpDisabled;
                }
            }
            else if (PumpStatus[Pos] == "NONE")
            {
                var controls = Controls.Find("pbPumpRunning" + pumpNo.ToString(), true);
                if (controls.Length > 0 && controls[0] != null)
                {
                    (controls[0] as PictureBox).Image = Resources.Pump_NotConfigured;
                }
                var controlss = Controls.Find("panelPump" + pumpNo.ToString(), true);
                if (controlss.Length > 0 && controlss[0] != null)
                {
                    controlss[0].BackgroundImage = Resources.SinglePumpSmall;
                }
            }
            
            // Runs after the status branch on purpose: the lead background replaces whatever
            // background the status chose.
            if (isLead)
            {
                var controlss = Controls.Find("panelPump" + pumpNo.ToString(), true);
                if (controlss.Length > 0 && controlss[0] != null)
                {
                    controlss[0].BackgroundImage = Resources.SinglePumpLead;
                }
            }

        }

        /// <summary>
        /// Shows panels 1 to N and hides the rest. For example, 3 shows pumps 1–3. Values of 6 or
        /// more show all six, and 0 hides every panel.
        /// </summary>
        private void DecodeAndApplyNumberOfPumps(ushort noOfPumps)
        {
            if (!IsHandleCreated)
                return;

            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => { DecodeAndApplyNumberOfPumps(noOfPumps); }));
                return;
            }

            List<Control> _ctrlCollection = new List<Control>();
            if (noOfPumps >=6)
            {
                _ctrlCollection.Add(panelOuterPump6);
            }
            if (noOfPumps >= 5)
            {
                _ctrlCollection.Add(panelOuterPump5);
            }
            if (noOfPumps >= 4)
            {
                _ctrlCollection.Add(panelOuterPump4);
            }
            if (noOfPumps >= 3)
            {
                _ctrlCollection.Add(panelOuterPump3);
            }
            if (noOfPumps >= 2)
            {
                _ctrlCollection.Add(panelOuterPump2);
            }
            if (noOfPumps >= 1)
            {
                _ctrlCollection.Add(panelOuterPump1);
            }


            // All panels are hidden first, so a smaller count than before also hides the panels
            // that are no longer needed.
            foreach (Control c in _InitialctrlCollection)
            {
                (c as Panel).Visible = false;
            }


            foreach (Control c in _ctrlCollection)
            {
                (c as Panel).Visible = true;
            }
        }

        /// <summary>
        /// LCWS packs one bit pair per level switch. Bit 0 is low-level activated and bit 1 is
        /// low-level configured. Bits 2–13 hold switches 1–6, the lower bit of each pair being
        /// activated and the upper configured. Bit 14 is high-level activated. For example, 0x000C
        /// sets switch 1 activated and configured.
        /// </summary>
        private void DecodeAndApplySwitchState(ushort val)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => { DecodeAndApplySwitchState(val); }));
                return;
            }

            int lowLevelActivated = (val & 0x0001);
            _swLowLevelActivated = (lowLevelActivated == 1) ? true : false;

            int lowLevelConfigured = (val & 0x0002);
            _swLowLevelConfigured = (lowLevelConfigured == 2) ? true : false;

            int sw1ConfiguredAndAct = (val & 0x0004);
            _sw1Activated = (sw1ConfiguredAndAct == 4) ? true : false;

            int sw1Configured = (val & 0x0008);
            _sw1Configured = (sw1Configured == 8) ? true : false;

            int sw2ConfiguredAndAct = (val & 0x0010);
            _sw2Activated = (sw2ConfiguredAndAct == 16) ? true : false;

            int sw2Configured = (val & 0x0020);
            _sw2Configured = (sw2Configured == 32) ? true : false;

            int sw3ConfiguredAndAct = (val & 0x0040);
            _sw3Activated = (sw3ConfiguredAndAct == 64) ? true : false;

            int sw3Configured = (val & 0x0080);
            _sw3Configured = (sw3Configured == 128) ? true : false;

            int sw4ConfiguredAndAct = (val & 0x0100);
            _sw4Activated = (sw4ConfiguredAndAct == 256) ? true : false;

            int sw4Configured = (val & 0x0200);
            _sw4Configured = (sw4Configured == 512) ? true : false;

            int sw5ConfiguredAndAct = (val & 0x0400);
            _sw5Activated = (sw5ConfiguredAndAct == 1024) ? true : false;

            int sw5Configured = (val & 0x0800);
            _sw5Configured = (sw5Configured == 2048) ? true : false;

            int sw6ConfiguredAndAct = (val & 0x1000);
            _sw6Activated = (sw6ConfiguredAndAct == 4096) ? true : false;

            int sw6Configured = (val & 0x2000);
            _sw6Configured = (sw6Configured == 8192) ? true : false;

            int highLevelActivated = (val & 0x4000);
            _swHighLevelActivated = (highLevelActivated == 16384) ? true : false;

            int highLevelConifgured = (val & 0x8000);

            // Only a switch sensor sub-control receives the six switch states. The values are
            // decoded in any case, so they are current when such a control is created.
            if (IsHandleCreated)
            {
                if (_userCtl is SwitchSensorDisplayNVSD)
                {
                    SwitchSensorDisplayNVSD sw = _userCtl as SwitchSensorDisplayNVSD;
                    sw.Sw1Activated = _sw1Activated;
                    sw.Sw2Activated = _sw2Activated;
                    sw.Sw3Activated = _sw3Activated;
                    sw.Sw4Activated = _sw4Activated;
                    sw.Sw5Activated = _sw5Activated;
                    sw.Sw6Activated = _sw6Activated;

                    sw.Sw1Configured = _sw1Configured;
                    sw.Sw2Configured = _sw2Configured;
                    sw.Sw3Configured = _sw3Configured;
                    sw.Sw4Configured = _sw4Configured;
                    sw.Sw5Configured = _sw5Configured;
                    sw.Sw6Configured = _sw6Configured;
                }
            }
        }

        /// <summary>
        /// Rebuilds the sensor area from the LCNT code. Any old sub-control is removed and
        /// disposed, and a new one is created with the given height.
        /// </summary>
        private void ShowSensorTypeImages(decimal heightValue)
        {
            if (!IsHandleCreated)
                return;

            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => { ShowSensorTypeImages(heightValue); }));
                return;
            }
            // Clearing before disposing detaches the old sub-control from the panel first.
            pnlDisplaySensor.Controls.Clear();
            if (_userCtl != null)
            {
                _userCtl.Dispose();
                _userCtl = null;
            }
            switch (_lcntParamValue)
            {
                case "LEVEL":
                {
                    _userCtl = new LevelSensorDisplayNVSD(heightValue);
                    break;
                }
                case "PRES":
                {
                    _userCtl = new PressureSensorDisplayNVSD(heightValue);
                    break;
                }
                case "SW":
                {
                    _userCtl = new SwitchSensorDisplayNVSD(heightValue);
                }
                    break;
                default:
                    // An unknown or missing sensor type leaves the panel empty with _userCtl null,
                    // and the switch state and mode are not reapplied.
                    return;
            }
            if (_userCtl != null)
            {
                _userCtl.Dock = DockStyle.Fill;
                pnlDisplaySensor.Controls.Add(_userCtl);
            }
            // A freshly created sub-control has no switch or mode state yet, so the cached values
            // are applied right away.
            DecodeAndApplySwitchState(_lcwsParamValue);
            DecodeAndApplyLevelMode();
        }

        /// <summary>
        /// Replays all cached values that may have arrived before the handle existed. The sensor
        /// sub-control is built first so the switch, height and mode calls that follow have a
        /// target.
        /// </summary>
        private void LevelControlDisplay_Load(object sender, EventArgs e)
        {
            if (!IsHandleCreated)
                return;

            ShowSensorTypeImages(_lctlParamValue);
            DecodeAndApplySwitchState(_lcwsParamValue);
            // Repaints all six pumps, including hidden ones, so their icons are ready if the pump
            // count later grows.
            DecodeAndApplyPumpStatus(0);
            DecodeAndApplyPumpStatus(1);
            DecodeAndApplyPumpStatus(2);
            DecodeAndApplyPumpStatus(3);
            DecodeAndApplyPumpStatus(4);
            DecodeAndApplyPumpStatus(5);

            DecodeAndApplyNumberOfPumps(_noOfPumps);
            DecodeAndApplyPumpHeight(_lctlParamValue);
            DecodeAndApplyLevelMode();
        }

        #endregion

        private void RefPnlExpColps_Click(object sender, EventArgs e)
        {
            // The state is read from Tag. Collapsed shows the expand icon and hides the legend;
            // expanded shows the collapse icon and the legend.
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

        private void pbExpandCollpaseDevices_Click(object sender, EventArgs e)
        {
            // Equals against the constant also handles a null Tag, which falls into the expand
            // branch.
            if (EXPANDED.Equals(pbExpandCollpaseDevices.Tag))
            {
                pbExpandCollpaseDevices.Image = Properties.Resources.Expand_green;
                pbExpandCollpaseDevices.Tag = COLLOPSED;
                groupBoxMonitoring.Visible = false;
            }
            else
            {
                pbExpandCollpaseDevices.Image = Properties.Resources.Collapse_green;
                pbExpandCollpaseDevices.Tag = EXPANDED;
                groupBoxMonitoring.Visible = true;
            }
        }
    }
}

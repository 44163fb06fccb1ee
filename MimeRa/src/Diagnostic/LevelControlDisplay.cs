/*
 * Shows a level controller's sensor, switch, alarm and multi-pump state in a WinForms sketch
 * panel. SetControlValue receives parameter values keyed by code. It parses each one into a field
 * and calls a DecodeAndApply method, which updates pump pictures, panel visibility, warning icons
 * or a hosted sensor control. ShowSensorTypeImages rebuilds the hosted control in pnlDisplaySensor
 * whenever LCNT arrives, choosing one of three display types. The decode methods return early
 * while no window handle exists, so the Load handler replays every stored field through the same
 * methods. Calls made off the UI thread are re-posted with BeginInvoke and run later.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Common = CommonDtmShared.Common;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces.UIPresenter;
using MimeRa.Diagnostic.LevelControlUC;
using UIMessagesLibrary;
using MimeRa.Properties;
using Panels = CommonDtmPanels.Common;
using System.Text.RegularExpressions;
using DeviceView.TabsPanel;

namespace MimeRa.Diagnostic
{
    public class LevelControlDisplay : CommonDtmPanels.Common.SketchViewCommonPanel
    {
        /// <summary>
        /// Enumeration code of LCNT; ShowSensorTypeImages switches on it to pick the hosted
        /// display, and an empty or unknown code leaves the panel empty.
        /// </summary>
        private string _lcntParamValue = string.Empty;
        /// <summary>
        /// Last LCTL number, used as the height handed to the hosted sensor display. A failed parse
        /// in SetControlValue sets it to 0 because TryParse writes its out argument.
        /// </summary>
        private decimal _lctlParamValue = 0;
        /// <summary>
        /// Raw LCWS word, kept so a switch display created later can be given the current switch
        /// flags.
        /// </summary>
        private ushort _lcwsParamValue = 0;
        private bool _showSensorCtls = false;
        /// <summary>
        /// The sensor display currently hosted in pnlDisplaySensor, one of three types, or null. It
        /// is disposed and replaced on every rebuild.
        /// </summary>
        private UserControl _userCtl = null;
        /// <summary>
        /// These sixteen flags are filled from one bit each of the LCWS word by
        /// DecodeAndApplySwitchState, one activated and one configured bit per switch.
        /// </summary>
        private bool _swLowLevelConfigured = false;
        private bool _swLowLevelActivated = false;        
        private bool _swHighLevelConfigured = false;
        private bool _swHighLevelActivated = false;
        private bool _sw1Configured = false;
        private bool _sw1Activated = false;
        private bool _sw2Configured = false;
        private bool _sw2Activated = false;
        private bool _sw3Configured = false;
        private bool _sw3Activated = false;
        private bool _sw4Configured = false;
        private bool _sw4Activated = false;
        private bool _sw5Configured = false;
        private bool _sw5Activated = false;
        private bool _sw6Configured = false;
        private bool _sw6Activated = false;
        /// <summary>
        /// Alarm words from ALR5 and ALR6. DecodeAndApplyAlarm reads only bits 14 and 15 of the
        /// first and bit 0 of the second.
        /// </summary>
        private uint _alr5ParamValue = 0;
        private uint _alr6ParamValue = 0;
        /// <summary>
        /// Enumeration code per pump, where index 0..5 is pump 1..6. An entry stays null until its
        /// P#S value arrives, and null matches none of the status branches.
        /// </summary>
        string[] PumpStatus = new string[6];
        /// <summary>
        /// Number of pump panels to show. It starts at 1, so Load shows pump 1 before MPPN has been
        /// received.
        /// </summary>
        private ushort _noOfPumps = 1;
        /// <summary>
        /// Lead pump as a 1-based number, where 0 means none. The previous value is kept below so
        /// the old lead's panel can be redrawn when the lead changes.
        /// </summary>
        private ushort _leadPumpNo = 0;        
        private ushort _LastLeadPump = 0;     
        int Counter = 0;
        /// <summary>
        /// The six outer pump panels in order 1..6, recorded once in BuildLayout. Until then the
        /// list is empty, and DecodeAndApplyNumberOfPumps hides nothing.
        /// </summary>
        private List<Control> _InitialctrlCollection = new List<Control>();
        /// <summary>
        /// Passed to the switch display's IsFillOrEmpty by DecodeAndApplyLevelMode.
        /// </summary>
        private string isFillOrEmpty = "";
        /// <summary>
        /// Last HMIS code. It is displayed only after the device has been online once; before that
        /// the control shows "---".
        /// </summary>
        private string _hmisValue = string.Empty;
        /// <summary>
        /// Tag values that record the legend state on PanelExpandColapse. COLLOPSED must equal the
        /// "Collopsed" tag set in InitializeComponent, or the first click toggles the wrong way.
        /// </summary>
        private const string EXPANDED = "Expanded";
        private const string COLLOPSED = "Collopsed";
        private string _selectedNode = string.Empty;

        /// <summary>
        /// The legend label texts are set from the Resources strings after the designer layout, so
        /// they replace whatever the layout resources applied.
        /// </summary>
        public LevelControlDisplay()
        {
            InitializeComponent();
            lblLegend1.Text = MimeRa.Properties.Resources.Legend_Lead;
            lblLegend2.Text = MimeRa.Properties.Resources.Legend_NotAvaillable;
            lblLegend3.Text = MimeRa.Properties.Resources.Legend_NotConfigured;
            lblLegend4.Text = MimeRa.Properties.Resources.Legend_Ready;
            lblLegend5.Text = MimeRa.Properties.Resources.Legend_Running;

        }

        /// <summary>
        /// Latch set on the first online report and never cleared here. It decides whether HMIS
        /// shows the stored code or "---".
        /// </summary>
        private bool dtmSynchronizedAtleastOnce = false;

        /// <summary>
        /// Connection status Changes
        /// </summary>
        /// <param name="online"></param>
        public override void SynchronizedStateChanged(bool online)
        {
            // Re-posts to the UI thread and returns at once; the update happens later on the UI
            // thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { SynchronizedStateChanged(online); }));
            }
            else
            {
                // No Invoking required
                if (online)
                {
                    dtmSynchronizedAtleastOnce = true;
                }

                // The base handler runs before the HMIS refresh. The refresh needs a created
                // handle because it touches a child control.
                base.SynchronizedStateChanged(online);

                if (IsHandleCreated)
                {
                    hmisSketchViewUserControl.Value = dtmSynchronizedAtleastOnce ? _hmisValue : "---";
                    // Both modified flags are cleared right after the value is written, the same
                    // as in the HMIS branch of SetControlValue.
                    hmisSketchViewUserControl.ModifiedFs = false;
                    hmisSketchViewUserControl.ModifiedCv = false;
                }

            }

        }

        #region Overrides

        /// <summary>
        /// Generated Method Summary
        /// </summary>
        /// <param name="context">context</param>
        public override void BuildLayout(string context)
        {
            // Marshalled like the other entry points. A call from another thread returns before
            // the layout work runs.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { BuildLayout(context); }));
            }
            else // No Invoking required
            {
                //Behaviour Setting
                if (!layoutBuilt)
                {
                    // One-time setup while the base layoutBuilt flag is false: bind controls to
                    // parameter names, attach handlers and record the pump panels in order 1..6.
                    BindLinkedParameterNames(Controls);
                    BindEventHanders(Controls);

                    _InitialctrlCollection.Add(panelOuterPump1);
                    _InitialctrlCollection.Add(panelOuterPump2);
                    _InitialctrlCollection.Add(panelOuterPump3);
                    _InitialctrlCollection.Add(panelOuterPump4);
                    _InitialctrlCollection.Add(panelOuterPump5);
                    _InitialctrlCollection.Add(panelOuterPump6);
                }

                ////
                //// Refreshes values retrieved from DTM
                ////
                PopulateSketchViewControlsList(Controls);
                // Runs on every call. It refreshes the bound controls and fetches the LCM
                // monitoring text, and Convert.ToString turns a null reply into an empty string,
                // so SetLCM_MonitorControl never gets null from here.
                SetLCM_MonitorControl(Convert.ToString(hmiPresenter.SendGetInfoRequest("LCM_Monitoring_CustomParam")));

                if (!layoutBuilt)
                {
                    // The base build and the tooltip switch happen only on the first call, after
                    // the values above have been filled.
                    base.BuildLayout(context);
                    isTooltipNeeded = true;
                }

            }


        }


        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            if (hmiPresenter == null)
            {
                // Created lazily once. Later calls with any id return the same presenter.
                hmiPresenter = new LevelControlDisplayHmiPresenter(id, this);
            }
            return hmiPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            // The id is not used; the base class's SketchViewPresenter is returned.
            return SketchViewPresenter;
        }
        /// <summary>
        /// Destroying the UI Controls and Helper instances used
        /// </summary>
        public override void DestroyLayout()
        {
            // Only the reference is dropped here; the next ShowSensorTypeImages starts from null
            // and builds a fresh display.
            _userCtl = null;
            base.DestroyLayout();
        }

        /// <summary>
        /// Unload.
        /// </summary>
        public override void Unload()
        {
            _userCtl = null;
            base.Unload();
        }

        /// <summary>
        /// Takes text of the form "&lt;seconds&gt; &lt;unit&gt;" and keeps only the first token.
        /// Text without a space, or a first token that does not parse, gives 0 seconds.
        /// </summary>
        string ConvertToMinuteHours(string TimeInSeconds)
        {
            int var_data = 0;
            string[] StrArray = TimeInSeconds.Split(' ');
            if (StrArray.Length > 1)
            {
                Int32.TryParse(StrArray[0], out var_data); ;
            }

            // Hours are taken from TotalHours, so days fold into the hour field. For example,
            // "93784 s" is 1 day 2 h 3 m 4 s, TotalHours 26.05, and the result is "26h:3m:4s".
            TimeSpan t = TimeSpan.FromSeconds(var_data);
            return string.Format("{0}h:{1}m:{2}s", (int)t.TotalHours, t.Minutes, t.Seconds);
        }

        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { SetControlValue(controlInfo); }));
            }
            else // No Invoking required
            {
                // The base handling runs first for every value. The branches below add the derived
                // display work for specific parameter codes, which are matched exactly and
                // case-sensitively.
                base.SetControlValue(controlInfo);
                if (IsHandleCreated)
                {
                    // The null check comes after the base call, so the base receives null as well.
                    if (controlInfo == null) return;

                    if (controlInfo.ParameterCode == "LCNT")
                    {
                        // A new sensor type rebuilds the hosted display at once, using the last
                        // known LCTL height.
                        _lcntParamValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        ShowSensorTypeImages(_lctlParamValue);
                    }
                    else if (controlInfo.ParameterCode == "LCTL")
                    {
                        // Only the text before the first space is parsed, in invariant culture, so
                        // "12.5 m" gives 12.5 whatever the UI culture. On failure the height is
                        // not applied.
                        if (decimal.TryParse(controlInfo.Value.ToString().Split(' ')[0], NumberStyles.Number, CultureInfo.InvariantCulture, out _lctlParamValue))
                        {
                            DecodeAndApplyPumpHeight(_lctlParamValue);
                        }
                    }
                    else if (controlInfo.ParameterCode == "LCWS")
                    {
                        ushort _swValue;;
                        // A value that is not an integer in 0..65535 is ignored, and the previous
                        // switch word stays in effect.
                        if (controlInfo.Value != null && ushort.TryParse(controlInfo.Value.ToString(), out _swValue))
                        {
                            _lcwsParamValue = _swValue;
                            DecodeAndApplySwitchState(_swValue);
                        }
                    }
                    else if (controlInfo.ParameterCode == "MPPN")
                    {
                        // Parses straight into _noOfPumps. A failed parse sets it to 0 without
                        // refreshing the panels, so the next Load hides every pump.
                        if (controlInfo.Value != null && ushort.TryParse(controlInfo.Value.ToString(), out _noOfPumps))
                        {
                            DecodeAndApplyNumberOfPumps(_noOfPumps);
                        }
                    }
                    else if (controlInfo.ParameterCode == "P1S" || controlInfo.ParameterCode == "P2S" || controlInfo.ParameterCode == "P3S" ||
                        controlInfo.ParameterCode == "P4S" || controlInfo.ParameterCode == "P5S" || controlInfo.ParameterCode == "P6S")
                    {
                        string Value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        int Pos; ;
                        // The pump number is the digits of the code, so "P3S" gives "3", Pos 3 and
                        // array index 2. The six accepted codes keep the index within 0..5.
                        if (Int32.TryParse(Regex.Replace(controlInfo.ParameterCode, "[^.0-9]", ""), out Pos))
                        {
                            PumpStatus[Pos - 1] = Value;
                            DecodeAndApplyPumpStatus(Pos - 1);
                        }

                    }
                    else if (controlInfo.ParameterCode == "P1OT" || controlInfo.ParameterCode == "P2OT" || controlInfo.ParameterCode == "P3OT" ||
                        controlInfo.ParameterCode == "P4OT" || controlInfo.ParameterCode == "P5OT" || controlInfo.ParameterCode == "P6OT")
                    {
                        // Searches the whole control tree for the control whose name equals the
                        // value's Id, then replaces its value with the h:m:s text from
                        // ConvertToMinuteHours.
                        Control[] ctl = this.Controls.Find(controlInfo.Id, true);
                        if (ctl.Length > 0 && ctl[0] is SketchviewUserControl)
                        {
                            (ctl[0] as SketchviewUserControl).Value = ConvertToMinuteHours(controlInfo.Value.ToString());
                        }

                    }
                    else if (controlInfo.ParameterCode == "PLID")
                    {
                        if (controlInfo.Value == null) return;

                        string value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        if (value == null) return;
                        // The previous lead is saved before parsing so that both the new and the
                        // old lead panels are redrawn below.
                        _LastLeadPump = _leadPumpNo;
                        // Everything except digits and dots is stripped. No digits means no lead
                        // (0), and a parse failure such as "1.2" also leaves 0 through TryParse.
                        var newValue = Regex.Replace(value, "[^.0-9]", "");
                        if (newValue == "")
                        {
                            _leadPumpNo = 0;

                        }
                        else
                        {
                            UInt16.TryParse(newValue, out _leadPumpNo);
                        }


                        // The new lead is drawn first. The old lead's redraw recomputes the lead
                        // test against the new number, so its panel falls back to its status
                        // image; when both numbers are equal, the same panel is drawn twice.
                        if (_leadPumpNo != 0)
                        {
                            DecodeAndApplyPumpStatus(_leadPumpNo - 1);
                        }
                        if (_LastLeadPump != 0)
                        {
                            DecodeAndApplyPumpStatus(_LastLeadPump - 1);
                        }

                    }
                    else if (controlInfo.ParameterCode == "ALR5")
                    {
                        // A non-numeric alarm value sets the field to 0 through TryParse, but the
                        // icons are refreshed only on success.
                        if (controlInfo.Value != null && uint.TryParse(controlInfo.Value.ToString(), out _alr5ParamValue))
                        {
                            DecodeAndApplyAlarm();
                        }
                    }
                    else if (controlInfo.ParameterCode == "ALR6")
                    {
                        if (controlInfo.Value != null && uint.TryParse(controlInfo.Value.ToString(), out _alr6ParamValue))
                        {
                            DecodeAndApplyAlarm();
                        }
                    }
                     else if (controlInfo.ParameterCode == "HMIS")
                    {

                        // A null code is ignored, and the previously shown HMIS value stays.
                        string Value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                        if (Value == null) return;

                        _hmisValue = Value;

                        // Before the first online report the code is stored but masked as "---";
                        // SynchronizedStateChanged reveals it later.
                        hmisSketchViewUserControl.Value = dtmSynchronizedAtleastOnce ? Value : "---";
                        if (IsHandleCreated)
                        {
                            hmisSketchViewUserControl.ModifiedFs = false;
                            hmisSketchViewUserControl.ModifiedCv = false;
                        }
                    }
                }
            }
        }

        #endregion

        #region Local Functions

        private void DecodeAndApplyLevelMode()
        {
            // Has an effect only when the hosted display is the switch type.
            if (_userCtl is SwitchSensorDisplay)
            {
                (_userCtl as SwitchSensorDisplay).IsFillOrEmpty = isFillOrEmpty;
            }
        }

        /// <summary>
        /// It does no handle check or marshalling itself, and every shown caller is already on the
        /// UI thread. It reads three single bits into three icon pairs.
        /// </summary>
        private void DecodeAndApplyAlarm()
        {
            bool _IsAlarmActive = false;             
            // Bit 14 of ALR5 drives the MPCA warning. For example, ALR5 = 49152 (0xC000) sets bits
            // 14 and 15, so both MPCA and LCHA show.
            if (((_alr5ParamValue >> 14) & 1) != 1)
            {
                _IsAlarmActive = false;
            }
            else
            {
                _IsAlarmActive = true;
            }
            LblMpcaAlarm.Visible = pnlMpcaAlarm.Visible = _IsAlarmActive;
            if (((_alr5ParamValue >> 15) & 1) != 1)
            {
                _IsAlarmActive = false;
            }
            else
            {
                _IsAlarmActive = true;
            }
            LblLchaAlarm.Visible = pnlLchaAlarm.Visible = _IsAlarmActive;
            // Bit 0 of ALR6 drives the LCLA warning; any odd ALR6 shows it.
            if (((_alr6ParamValue) & 1) != 1)
            {
                _IsAlarmActive = false;
            }
            else
            {
                _IsAlarmActive = true;
            }
            LblLclaAlarm.Visible = pnlLclaAlarm.Visible = _IsAlarmActive;
        }

        private void DecodeAndApplyPumpHeight(decimal _lctlParamValues)
        {
            // Without a handle nothing happens; Load calls this again with the stored height once
            // the handle exists.
            if (!IsHandleCreated) { return; }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { DecodeAndApplyPumpHeight(_lctlParamValues); }));
            }
            else // No Invoking required
            {
                // The height goes to whichever of the three display types is hosted. With no
                // display, the call is a no-op.
                if (_userCtl is LevelSensorDisplay)
                {
                    (_userCtl as LevelSensorDisplay).LevelHeight(_lctlParamValues);
                }
                else if (_userCtl is SwitchSensorDisplay)
                {
                    (_userCtl as SwitchSensorDisplay).LevelHeight(_lctlParamValues);
                }
                else if (_userCtl is PressureSensorDisplay)
                {
                    (_userCtl as PressureSensorDisplay).LevelHeight(_lctlParamValues);
                }
            }
        }

        /// <summary>
        /// Pos is the 0-based pump index. The controls are found by name as "pbPumpRunning" and
        /// "panelPump" plus Pos + 1, so renaming them in the designer silently stops updates.
        /// </summary>
        private void DecodeAndApplyPumpStatus(int Pos)
        {
            if (!IsHandleCreated) { return; }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { DecodeAndApplyPumpStatus(Pos); }));
            }
            else // No Invoking required
            {
                bool isLeadPump = false;
                int _PositionOrder = Pos + 1;
                // The lead test compares with the 1-based number, so pump index 2 is the lead when
                // _leadPumpNo is 3.
                if (_leadPumpNo == _PositionOrder)
                {
                    isLeadPump = true;
                }
                // Known codes are RDY, RUN, NAVL and NONE. Only RDY and RUN make the picture
                // visible, and a null or other code leaves both images unchanged.
                if (PumpStatus[Pos] == "RDY")
                {
                    Control[] ctrlname = this.Controls.Find("pbPumpRunning" + _PositionOrder, true);
                    if (ctrlname.Length > 0 && ctrlname[0] != null)
                    {
                        (ctrlname[0] as PictureBox).Visible = true;
                        (ctrlname[0] as PictureBox).Image = Properties.Resources.Pump_Ready;
                    }

                    Control[] ctrlname1 = this.Controls.Find("panelPump" + _PositionOrder, true);
                    if (ctrlname1.Length > 0 && ctrlname1[0] != null)
                    { ctrlname1[0].BackgroundImage = Properties.Resources.SinglePumpSmall; }
                }
                else if (PumpStatus[Pos] == "RUN")
                {
                    Control[] ctrlname = this.Controls.Find("pbPumpRunning" + _PositionOrder, true);
                    if (ctrlname.Length > 0 && ctrlname[0] != null)
                    {
                        (ctrlname[0] as PictureBox).Visible = true;
                        (ctrlname[0] as PictureBox).Image = Properties.Resources.Pump_Running;
                    }

                    Control[] ctrlname1 = this.Controls.Find("panelPump" + _PositionOrder, true);
                    if (ctrlname1.Length > 0 && ctrlname1[0] != null)
                    { ctrlname1[0].BackgroundImage = Properties.Resources.SinglePumpSmall; }
                }
                else if (PumpStatus[Pos] == "NAVL")
                {
                    Control[] ctrlname = this.Controls.Find("pbPumpRunning" + _PositionOrder, true);
                    if (ctrlname.Length > 0 && ctrlname[0] != null)
                    {
                        (ctrlname[0] as PictureBox).Image = Properties.Resources.Pump_NotAvailable;
                    }

                    Control[] ctrlname1 = this.Controls.Find("panelPump" + _PositionOrder, true);
                    // An unavailable pump gets the disabled background. The other three states use
                    // the normal small pump image.
                    if (ctrlname1.Length > 0 && ctrlname1[0] != null)
                    { ctrlname1[0].BackgroundImage = Properties.Resources.SinglePumpDisabled; }
                }
                else if (PumpStatus[Pos] == "NONE")
                {
                    Control[] ctrlname = this.Controls.Find("pbPumpRunning" + _PositionOrder, true);
                    if (ctrlname.Length > 0 && ctrlname[0] != null)
                    {
                        (ctrlname[0] as PictureBox).Image = Properties.Resources.Pump_NotConfigured;
                    }

                    Control[] ctrlname1 = this.Controls.Find("panelPump" + _PositionOrder, true);
                    if (ctrlname1.Length > 0 && ctrlname1[0] != null)
                    { ctrlname1[0].BackgroundImage = Properties.Resources.SinglePumpSmall; }
                }
                // The lead check runs last, so the lead background overrides the status background
                // while the status picture stays.
                if (isLeadPump)
                {
                    Control[] ctrlname1 = this.Controls.Find("panelPump" + _PositionOrder, true);
                    if (ctrlname1.Length > 0 && ctrlname1[0] != null)
                    { ctrlname1[0].BackgroundImage = Properties.Resources.SinglePumpLead; }
                }
            }
        }

        /// <summary>
        /// Returns without effect before the handle exists; Load reapplies the stored count.
        /// </summary>
        private void DecodeAndApplyNumberOfPumps(ushort noOfPumps)
        {
            if (!IsHandleCreated) { return; }
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { DecodeAndApplyNumberOfPumps(noOfPumps); }));
            }
            else // No Invoking required
            {                
                List<Control> _FinalCtlCollection = new List<Control>();              

                // The list collects the first N panels: 6 or more shows all, and 0 shows none. For
                // example, 3 shows pumps 1 to 3.
                if (noOfPumps >= 6)
                    _FinalCtlCollection.Add(panelOuterPump6);
                if (noOfPumps >= 5)
                    _FinalCtlCollection.Add(panelOuterPump5);
                if (noOfPumps >= 4)
                    _FinalCtlCollection.Add(panelOuterPump4);
                if (noOfPumps >= 3)
                    _FinalCtlCollection.Add(panelOuterPump3);
                if (noOfPumps >= 2)
                    _FinalCtlCollection.Add(panelOuterPump2);
                if (noOfPumps >= 1)
                    _FinalCtlCollection.Add(panelOuterPump1);

                // Hiding all the recorded panels first turns off the ones above N that an earlier,
                // larger count had shown.
                foreach (Control ctl in _InitialctrlCollection)
                {
                    (ctl as Panel).Visible = false;
                }
                foreach (Control ctl in _FinalCtlCollection)
                {
                    (ctl as Panel).Visible = true;
                }
            }
        }

        /// <summary>
        /// Unlike the other decode methods, it has no handle guard, so the flags are always decoded
        /// and stored even when no switch display exists yet.
        /// </summary>
        private void DecodeAndApplySwitchState(ushort val)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { DecodeAndApplySwitchState(val); }));
            }
            else // No Invoking required
            {
                // Bits run in pairs, activated then configured: bits 0 and 1 are the low level,
                // bits 2 to 13 are switches 1 to 6, and bits 14 and 15 are the high level. For
                // example, 12 (0x000C) sets only switch 1 activated and configured.
                int maskedBit = val & 0x01;
                _swLowLevelActivated = (maskedBit == 1) ? true : false;
                maskedBit = val & 0x02;
                _swLowLevelConfigured = (maskedBit == 2) ? true : false;
                maskedBit = val & 0x04;
                _sw1Activated = (maskedBit == 4) ? true : false;
                maskedBit = val & 0x08;
                _sw1Configured = (maskedBit == 8) ? true : false;
                maskedBit = val & 0x10;
                _sw2Activated = (maskedBit == 0x10) ? true : false;
                maskedBit = val & 0x20;
                _sw2Configured = (maskedBit == 0x20) ? true : false;
                maskedBit = val & 0x40;
                _sw3Activated = (maskedBit == 0x40) ? true : false;
                maskedBit = val & 0x80;
                _sw3Configured = (maskedBit == 0x80) ? true : false;
                maskedBit = val & 0x100;
                _sw4Activated = (maskedBit == 0x100) ? true : false;
                maskedBit = val & 0x200;
                _sw4Configured = (maskedBit == 0x200) ? true : false;
                maskedBit = val & 0x400;
                _sw5Activated = (maskedBit == 0x400) ? true : false;
                maskedBit = val & 0x800;
                _sw5Configured = (maskedBit == 0x800) ? true : false;
                maskedBit = val & 0x1000;
                _sw6Activated = (maskedBit == 0x1000) ? true : false;
                maskedBit = val & 0x2000;
                _sw6Configured = (maskedBit == 0x2000) ? true : false;
                maskedBit = val & 0x4000;
                _swHighLevelActivated = (maskedBit == 0x4000) ? true : false;
                maskedBit = val & 0x8000;
                _swHighLevelConfigured = (maskedBit == 0x8000) ? true : false;

                // The flags are pushed only when the hosted display is the switch type; other
                // types ignore switch state.
                if (IsHandleCreated && (_userCtl is SwitchSensorDisplay))
                {
                    (_userCtl as SwitchSensorDisplay).Sw1Activated = _sw1Activated;
                    (_userCtl as SwitchSensorDisplay).Sw2Activated = _sw2Activated;
                    (_userCtl as SwitchSensorDisplay).Sw3Activated = _sw3Activated;
                    (_userCtl as SwitchSensorDisplay).Sw4Activated = _sw4Activated;
                    (_userCtl as SwitchSensorDisplay).Sw5Activated = _sw5Activated;
                    (_userCtl as SwitchSensorDisplay).Sw6Activated = _sw6Activated;
                    (_userCtl as SwitchSensorDisplay).SwLowActivated= _swLowLevelActivated;
                    (_userCtl as SwitchSensorDisplay).SwHighActivated= _swHighLevelActivated;

                    (_userCtl as SwitchSensorDisplay).Sw1Configured = _sw1Configured;
                    (_userCtl as SwitchSensorDisplay).Sw2Configured = _sw2Configured;
                    (_userCtl as SwitchSensorDisplay).Sw3Configured = _sw3Configured;
                    (_userCtl as SwitchSensorDisplay).Sw4Configured = _sw4Configured;
                    (_userCtl as SwitchSensorDisplay).Sw5Configured = _sw5Configured;
                    (_userCtl as SwitchSensorDisplay).Sw6Configured = _sw6Configured;
                    (_userCtl as SwitchSensorDisplay).SwLowConfigured = _swLowLevelConfigured;
                    (_userCtl as SwitchSensorDisplay).SwHighConfigured = _swHighLevelConfigured;
                }
            }
        }

        /// <summary>
        /// Every call clears the panel and disposes the old display, even when the sensor type has
        /// not changed, and builds a new one with the given height.
        /// </summary>
        private void ShowSensorTypeImages(decimal heightValue)
        {
            if (IsHandleCreated)
            {
                if (InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(delegate { ShowSensorTypeImages(heightValue); }));
                }
                else // No Invoking required
                {
                    pnlDisplaySensor.Controls.Clear();
                    if (_userCtl != null)
                    {
                        _userCtl.Dispose();
                        _userCtl = null;
                    }
                    _showSensorCtls = false;


                    // An empty or unrecognised LCNT code leaves the panel empty and _userCtl null,
                    // so the height, switch and mode updates do nothing.
                    switch (_lcntParamValue)
                    {
                        case "LEVEL":
                            _userCtl = new LevelSensorDisplay(heightValue);
                            _userCtl.Dock = DockStyle.Fill;
                            pnlDisplaySensor.Controls.Add(_userCtl);

                            break;
                        case "PRES":
                            _userCtl = new PressureSensorDisplay(heightValue);
                            _userCtl.Dock = DockStyle.Fill;
                            pnlDisplaySensor.Controls.Add(_userCtl);
                            break;

                        case "SW":
                            _userCtl = new SwitchSensorDisplay(heightValue);
                            _userCtl.Dock = DockStyle.Fill;
                            pnlDisplaySensor.Controls.Add(_userCtl);
                            // A new switch display is given the stored switch word and fill mode
                            // right away, because LCWS may have arrived before LCNT.
                            DecodeAndApplySwitchState(_lcwsParamValue);
                            DecodeAndApplyLevelMode();
                            break;

                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Replays all stored state once the handle exists. The sensor display is built first so
        /// the later height and switch calls have a target.
        /// </summary>
        private void LevelControlDisplay_Load(object sender, EventArgs e)
        {
            if (!IsHandleCreated) { return; }
            ShowSensorTypeImages(_lctlParamValue);
            DecodeAndApplySwitchState(_lcwsParamValue);            
            // All six indices are redrawn, whatever the pump count; entries still null change
            // nothing.
            DecodeAndApplyPumpStatus(0);
            DecodeAndApplyPumpStatus(1);
            DecodeAndApplyPumpStatus(2);
            DecodeAndApplyPumpStatus(3);
            DecodeAndApplyPumpStatus(4);
            DecodeAndApplyPumpStatus(5);
            DecodeAndApplyNumberOfPumps(_noOfPumps);
            DecodeAndApplyPumpHeight(_lctlParamValue);
            DecodeAndApplyAlarm();
            DecodeAndApplyLevelMode();
        }
        

        private void RefPnlExpColps_Click(object sender, EventArgs e)
        {
            // The Tag holds the state: collapsed shows the expand icon and hides the legend, and
            // the first click after start expands it.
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

        internal void SetLCM_MonitorControl(object value)
        {
            // The value must not be null, since ToString is called on it. The caller in
            // BuildLayout passes a string from Convert.ToString.
            txtLcm_Monitoring.Text = value.ToString();
        }        

        /// <summary>
        /// Override Form Dispose to prepare the form to close.
        /// </summary>
        /// <param name="disposing"> </param>
        protected override void Dispose(bool disposing)
        {
            // The hosted sensor display is a child of pnlDisplaySensor, so base disposal of the
            // control tree covers it as well.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

/// <summary>
/// Designer layout. It creates every control, applies sizes and texts from the resource file and
/// sets each SketchviewUserControl's LinkedParameterName, which ties it to a device parameter. It
/// also wires the legend Click and the Load handlers, and the control names set here are the ones
/// DecodeAndApplyPumpStatus looks up by string.
/// </summary>
private void InitializeComponent()
{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LevelControlDisplay));
            this.grpBoxSensor = new System.Windows.Forms.GroupBox();
            this.txtLcm_Monitoring = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lcmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label12 = new System.Windows.Forms.Label();
            this.lcwsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lctlSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcntSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.lcsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pnlDisplaySensor = new System.Windows.Forms.Panel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.pnlLchaAlarm = new System.Windows.Forms.Panel();
            this.LblLchaAlarm = new System.Windows.Forms.Label();
            this.pnlLclaAlarm = new System.Windows.Forms.Panel();
            this.LblLclaAlarm = new System.Windows.Forms.Label();
            this.alr6SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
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
            this.alr5SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mplaaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpcaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpsnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpanSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pnlMplaaAlarm = new System.Windows.Forms.Panel();
            this.LblMplaAlarm = new System.Windows.Forms.Label();
            this.pnlMpcaAlarm = new System.Windows.Forms.Panel();
            this.LblMpcaAlarm = new System.Windows.Forms.Label();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.panelMainPump = new System.Windows.Forms.Panel();
            this.panelOuterPump5 = new System.Windows.Forms.Panel();
            this.sketchviewUserControl1 = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p50tSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p5nsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.panelPump5 = new System.Windows.Forms.Panel();
            this.pbPumpRunning5 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump6 = new System.Windows.Forms.Panel();
            this.p6nsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p60tSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.panelPump6 = new System.Windows.Forms.Panel();
            this.pbPumpRunning6 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump4 = new System.Windows.Forms.Panel();
            this.p40tSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p4nsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panelPump4 = new System.Windows.Forms.Panel();
            this.pbPumpRunning4 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump3 = new System.Windows.Forms.Panel();
            this.p3nsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p30tSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.panelPump3 = new System.Windows.Forms.Panel();
            this.pbPumpRunning3 = new System.Windows.Forms.PictureBox();
            this.panelOuterPump1 = new System.Windows.Forms.Panel();
            this.p1nsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p10tSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panelPump1 = new System.Windows.Forms.Panel();
            this.pbPumpRunning1 = new System.Windows.Forms.PictureBox();
            this.label30 = new System.Windows.Forms.Label();
            this.lblPumpNumber = new System.Windows.Forms.Label();
            this.panelOuterPump2 = new System.Windows.Forms.Panel();
            this.p2nsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p20tSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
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
            this.frhSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.rfrSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.hmisSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.plidSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p2sSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p3sSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mppnSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p5sSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.pan0SketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p6sSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p4sSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.p1sSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grpBoxSensor.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelLegend.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).BeginInit();
            this.groupBox11.SuspendLayout();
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
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxSensor
            // 
            this.grpBoxSensor.Controls.Add(this.txtLcm_Monitoring);
            this.grpBoxSensor.Controls.Add(this.label11);
            this.grpBoxSensor.Controls.Add(this.lcmSketchViewUserControl);
            this.grpBoxSensor.Controls.Add(this.label12);
            this.grpBoxSensor.Controls.Add(this.lcwsSketchViewUserControl);
            this.grpBoxSensor.Controls.Add(this.lctlSketchViewUserControl);
            this.grpBoxSensor.Controls.Add(this.lcntSketchViewUserControl);
            this.grpBoxSensor.Controls.Add(this.lcsSketchViewUserControl);
            this.grpBoxSensor.Controls.Add(this.pnlDisplaySensor);
            resources.ApplyResources(this.grpBoxSensor, "grpBoxSensor");
            this.grpBoxSensor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.grpBoxSensor.Name = "grpBoxSensor";
            this.grpBoxSensor.TabStop = false;
            // 
            // txtLcm_Monitoring
            // 
            this.txtLcm_Monitoring.BackColor = System.Drawing.Color.WhiteSmoke;
            this.txtLcm_Monitoring.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.txtLcm_Monitoring, "txtLcm_Monitoring");
            this.txtLcm_Monitoring.Name = "txtLcm_Monitoring";
            this.txtLcm_Monitoring.ReadOnly = true;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // lcmSketchViewUserControl
            // 
            this.lcmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcmSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.lcmSketchViewUserControl, "lcmSketchViewUserControl");
            this.lcmSketchViewUserControl.GroupName = null;
            this.lcmSketchViewUserControl.HideLongLabel = true;
            this.lcmSketchViewUserControl.HideModifySymbol = false;
            this.lcmSketchViewUserControl.IsAcceptDiscard = false;
            this.lcmSketchViewUserControl.LabelText = "LCM";
            this.lcmSketchViewUserControl.LabelWidth = 40F;
            this.lcmSketchViewUserControl.LinkedParameterName = "LCM";
            this.lcmSketchViewUserControl.MaxValue = "";
            this.lcmSketchViewUserControl.MinValue = "";
            this.lcmSketchViewUserControl.Name = "lcmSketchViewUserControl";
            this.lcmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.lcmSketchViewUserControl.Value = "";
            this.lcmSketchViewUserControl.ValueControlEnabled = true;
            this.lcmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.lcmSketchViewUserControl.ValueControlWidth = 0F;
            this.lcmSketchViewUserControl.WTooltipText = "";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // lcwsSketchViewUserControl
            // 
            this.lcwsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcwsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.lcwsSketchViewUserControl, "lcwsSketchViewUserControl");
            this.lcwsSketchViewUserControl.GroupName = null;
            this.lcwsSketchViewUserControl.HideLongLabel = true;
            this.lcwsSketchViewUserControl.HideModifySymbol = false;
            this.lcwsSketchViewUserControl.IsAcceptDiscard = false;
            this.lcwsSketchViewUserControl.LabelText = "LCWS";
            this.lcwsSketchViewUserControl.LabelWidth = 60F;
            this.lcwsSketchViewUserControl.LinkedParameterName = "LCWS";
            this.lcwsSketchViewUserControl.MaxValue = null;
            this.lcwsSketchViewUserControl.MinValue = null;
            this.lcwsSketchViewUserControl.Name = "lcwsSketchViewUserControl";
            this.lcwsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.lcwsSketchViewUserControl.Value = "";
            this.lcwsSketchViewUserControl.ValueControlEnabled = true;
            this.lcwsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.lcwsSketchViewUserControl.ValueControlWidth = 0F;
            this.lcwsSketchViewUserControl.WTooltipText = "";
            // 
            // lctlSketchViewUserControl
            // 
            this.lctlSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lctlSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.lctlSketchViewUserControl, "lctlSketchViewUserControl");
            this.lctlSketchViewUserControl.GroupName = null;
            this.lctlSketchViewUserControl.HideLongLabel = true;
            this.lctlSketchViewUserControl.HideModifySymbol = false;
            this.lctlSketchViewUserControl.IsAcceptDiscard = false;
            this.lctlSketchViewUserControl.LabelText = "LCTL";
            this.lctlSketchViewUserControl.LabelWidth = 40F;
            this.lctlSketchViewUserControl.LinkedParameterName = "LCTL";
            this.lctlSketchViewUserControl.MaxValue = null;
            this.lctlSketchViewUserControl.MinValue = null;
            this.lctlSketchViewUserControl.Name = "lctlSketchViewUserControl";
            this.lctlSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.lctlSketchViewUserControl.Value = "";
            this.lctlSketchViewUserControl.ValueControlEnabled = true;
            this.lctlSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.lctlSketchViewUserControl.ValueControlWidth = 0F;
            this.lctlSketchViewUserControl.WTooltipText = "";
            // 
            // lcntSketchViewUserControl
            // 
            this.lcntSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcntSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.lcntSketchViewUserControl, "lcntSketchViewUserControl");
            this.lcntSketchViewUserControl.GroupName = null;
            this.lcntSketchViewUserControl.HideLongLabel = true;
            this.lcntSketchViewUserControl.HideModifySymbol = false;
            this.lcntSketchViewUserControl.IsAcceptDiscard = false;
            this.lcntSketchViewUserControl.LabelText = "LCNT";
            this.lcntSketchViewUserControl.LabelWidth = 40F;
            this.lcntSketchViewUserControl.LinkedParameterName = "LCNT";
            this.lcntSketchViewUserControl.MaxValue = "";
            this.lcntSketchViewUserControl.MinValue = "";
            this.lcntSketchViewUserControl.Name = "lcntSketchViewUserControl";
            this.lcntSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.lcntSketchViewUserControl.Value = "";
            this.lcntSketchViewUserControl.ValueControlEnabled = true;
            this.lcntSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.lcntSketchViewUserControl.ValueControlWidth = 0F;
            this.lcntSketchViewUserControl.WTooltipText = "";
            // 
            // lcsSketchViewUserControl
            // 
            this.lcsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("lcsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.lcsSketchViewUserControl, "lcsSketchViewUserControl");
            this.lcsSketchViewUserControl.GroupName = null;
            this.lcsSketchViewUserControl.HideModifySymbol = false;
            this.lcsSketchViewUserControl.IsAcceptDiscard = false;
            this.lcsSketchViewUserControl.LabelText = "LCS";
            this.lcsSketchViewUserControl.LabelWidth = 0F;
            this.lcsSketchViewUserControl.LinkedParameterName = "LCS";
            this.lcsSketchViewUserControl.MaxValue = "";
            this.lcsSketchViewUserControl.MinValue = "";
            this.lcsSketchViewUserControl.Name = "lcsSketchViewUserControl";
            this.lcsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.lcsSketchViewUserControl.Value = "";
            this.lcsSketchViewUserControl.ValueControlEnabled = true;
            this.lcsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.lcsSketchViewUserControl.ValueControlWidth = 200F;
            this.lcsSketchViewUserControl.WTooltipText = "";
            // 
            // pnlDisplaySensor
            // 
            resources.ApplyResources(this.pnlDisplaySensor, "pnlDisplaySensor");
            this.pnlDisplaySensor.Name = "pnlDisplaySensor";
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.pnlLchaAlarm);
            this.groupBox10.Controls.Add(this.LblLchaAlarm);
            this.groupBox10.Controls.Add(this.pnlLclaAlarm);
            this.groupBox10.Controls.Add(this.LblLclaAlarm);
            this.groupBox10.Controls.Add(this.alr6SketchViewUserControl);
            this.groupBox10.Controls.Add(this.flowLayoutPanel1);
            this.groupBox10.Controls.Add(this.alr5SketchViewUserControl);
            this.groupBox10.Controls.Add(this.mplaaSketchViewUserControl);
            this.groupBox10.Controls.Add(this.mpcaSketchViewUserControl);
            this.groupBox10.Controls.Add(this.mpsnSketchViewUserControl);
            this.groupBox10.Controls.Add(this.mpanSketchViewUserControl);
            this.groupBox10.Controls.Add(this.mpsSketchViewUserControl);
            this.groupBox10.Controls.Add(this.pnlMplaaAlarm);
            this.groupBox10.Controls.Add(this.LblMplaAlarm);
            this.groupBox10.Controls.Add(this.pnlMpcaAlarm);
            this.groupBox10.Controls.Add(this.LblMpcaAlarm);
            resources.ApplyResources(this.groupBox10, "groupBox10");
            this.groupBox10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.TabStop = false;
            // 
            // pnlLchaAlarm
            // 
            this.pnlLchaAlarm.BackgroundImage = global::MimeRa.Properties.Resources.Warning;
            resources.ApplyResources(this.pnlLchaAlarm, "pnlLchaAlarm");
            this.pnlLchaAlarm.Name = "pnlLchaAlarm";
            // 
            // LblLchaAlarm
            // 
            resources.ApplyResources(this.LblLchaAlarm, "LblLchaAlarm");
            this.LblLchaAlarm.BackColor = System.Drawing.Color.Transparent;
            this.LblLchaAlarm.ForeColor = System.Drawing.Color.Black;
            this.LblLchaAlarm.Name = "LblLchaAlarm";
            // 
            // pnlLclaAlarm
            // 
            this.pnlLclaAlarm.BackgroundImage = global::MimeRa.Properties.Resources.Warning;
            resources.ApplyResources(this.pnlLclaAlarm, "pnlLclaAlarm");
            this.pnlLclaAlarm.Name = "pnlLclaAlarm";
            // 
            // LblLclaAlarm
            // 
            resources.ApplyResources(this.LblLclaAlarm, "LblLclaAlarm");
            this.LblLclaAlarm.BackColor = System.Drawing.Color.Transparent;
            this.LblLclaAlarm.ForeColor = System.Drawing.Color.Black;
            this.LblLclaAlarm.Name = "LblLclaAlarm";
            // 
            // alr6SketchViewUserControl
            // 
            this.alr6SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("alr6SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.alr6SketchViewUserControl, "alr6SketchViewUserControl");
            this.alr6SketchViewUserControl.GroupName = null;
            this.alr6SketchViewUserControl.HideLongLabel = true;
            this.alr6SketchViewUserControl.HideModifySymbol = false;
            this.alr6SketchViewUserControl.IsAcceptDiscard = false;
            this.alr6SketchViewUserControl.LabelText = "ALR6";
            this.alr6SketchViewUserControl.LabelWidth = 50F;
            this.alr6SketchViewUserControl.LinkedParameterName = "ALR6";
            this.alr6SketchViewUserControl.MaxValue = null;
            this.alr6SketchViewUserControl.MinValue = null;
            this.alr6SketchViewUserControl.Name = "alr6SketchViewUserControl";
            this.alr6SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.alr6SketchViewUserControl.Value = "";
            this.alr6SketchViewUserControl.ValueControlEnabled = true;
            this.alr6SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.alr6SketchViewUserControl.ValueControlWidth = 0F;
            this.alr6SketchViewUserControl.WTooltipText = "";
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
            // alr5SketchViewUserControl
            // 
            this.alr5SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("alr5SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.alr5SketchViewUserControl, "alr5SketchViewUserControl");
            this.alr5SketchViewUserControl.GroupName = null;
            this.alr5SketchViewUserControl.HideLongLabel = true;
            this.alr5SketchViewUserControl.HideModifySymbol = false;
            this.alr5SketchViewUserControl.IsAcceptDiscard = false;
            this.alr5SketchViewUserControl.LabelText = "ALR5";
            this.alr5SketchViewUserControl.LabelWidth = 50F;
            this.alr5SketchViewUserControl.LinkedParameterName = "ALR5";
            this.alr5SketchViewUserControl.MaxValue = null;
            this.alr5SketchViewUserControl.MinValue = null;
            this.alr5SketchViewUserControl.Name = "alr5SketchViewUserControl";
            this.alr5SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.alr5SketchViewUserControl.Value = "";
            this.alr5SketchViewUserControl.ValueControlEnabled = true;
            this.alr5SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.alr5SketchViewUserControl.ValueControlWidth = 0F;
            this.alr5SketchViewUserControl.WTooltipText = "";
            // 
            // mplaaSketchViewUserControl
            // 
            this.mplaaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mplaaSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mplaaSketchViewUserControl, "mplaaSketchViewUserControl");
            this.mplaaSketchViewUserControl.GroupName = null;
            this.mplaaSketchViewUserControl.HideLongLabel = true;
            this.mplaaSketchViewUserControl.HideModifySymbol = false;
            this.mplaaSketchViewUserControl.IsAcceptDiscard = false;
            this.mplaaSketchViewUserControl.LabelText = "MPLAA";
            this.mplaaSketchViewUserControl.LabelWidth = 50F;
            this.mplaaSketchViewUserControl.LinkedParameterName = "MPLAA";
            this.mplaaSketchViewUserControl.MaxValue = null;
            this.mplaaSketchViewUserControl.MinValue = null;
            this.mplaaSketchViewUserControl.Name = "mplaaSketchViewUserControl";
            this.mplaaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.mplaaSketchViewUserControl.Value = "";
            this.mplaaSketchViewUserControl.ValueControlEnabled = true;
            this.mplaaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.mplaaSketchViewUserControl.ValueControlWidth = 0F;
            this.mplaaSketchViewUserControl.WTooltipText = "";
            // 
            // mpcaSketchViewUserControl
            // 
            this.mpcaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpcaSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpcaSketchViewUserControl, "mpcaSketchViewUserControl");
            this.mpcaSketchViewUserControl.GroupName = null;
            this.mpcaSketchViewUserControl.HideLongLabel = true;
            this.mpcaSketchViewUserControl.HideModifySymbol = false;
            this.mpcaSketchViewUserControl.IsAcceptDiscard = false;
            this.mpcaSketchViewUserControl.LabelText = "MPCA";
            this.mpcaSketchViewUserControl.LabelWidth = 50F;
            this.mpcaSketchViewUserControl.LinkedParameterName = "MPCA";
            this.mpcaSketchViewUserControl.MaxValue = null;
            this.mpcaSketchViewUserControl.MinValue = null;
            this.mpcaSketchViewUserControl.Name = "mpcaSketchViewUserControl";
            this.mpcaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.mpcaSketchViewUserControl.Value = "";
            this.mpcaSketchViewUserControl.ValueControlEnabled = true;
            this.mpcaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.mpcaSketchViewUserControl.ValueControlWidth = 0F;
            this.mpcaSketchViewUserControl.WTooltipText = "";
            // 
            // mpsnSketchViewUserControl
            // 
            this.mpsnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpsnSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpsnSketchViewUserControl, "mpsnSketchViewUserControl");
            this.mpsnSketchViewUserControl.GroupName = null;
            this.mpsnSketchViewUserControl.HideLongLabel = true;
            this.mpsnSketchViewUserControl.HideModifySymbol = false;
            this.mpsnSketchViewUserControl.IsAcceptDiscard = false;
            this.mpsnSketchViewUserControl.LabelText = "MPSN";
            this.mpsnSketchViewUserControl.LabelWidth = 300F;
            this.mpsnSketchViewUserControl.LinkedParameterName = "MPSN";
            this.mpsnSketchViewUserControl.MaxValue = "";
            this.mpsnSketchViewUserControl.MinValue = "";
            this.mpsnSketchViewUserControl.Name = "mpsnSketchViewUserControl";
            this.mpsnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.mpsnSketchViewUserControl.Value = "";
            this.mpsnSketchViewUserControl.ValueControlEnabled = true;
            this.mpsnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.mpsnSketchViewUserControl.ValueControlWidth = 150F;
            this.mpsnSketchViewUserControl.WTooltipText = "";
            // 
            // mpanSketchViewUserControl
            // 
            this.mpanSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpanSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpanSketchViewUserControl, "mpanSketchViewUserControl");
            this.mpanSketchViewUserControl.GroupName = null;
            this.mpanSketchViewUserControl.HideLongLabel = true;
            this.mpanSketchViewUserControl.HideModifySymbol = false;
            this.mpanSketchViewUserControl.IsAcceptDiscard = false;
            this.mpanSketchViewUserControl.LabelText = "MPAN";
            this.mpanSketchViewUserControl.LabelWidth = 300F;
            this.mpanSketchViewUserControl.LinkedParameterName = "MPAN";
            this.mpanSketchViewUserControl.MaxValue = "";
            this.mpanSketchViewUserControl.MinValue = "";
            this.mpanSketchViewUserControl.Name = "mpanSketchViewUserControl";
            this.mpanSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.mpanSketchViewUserControl.Value = "";
            this.mpanSketchViewUserControl.ValueControlEnabled = true;
            this.mpanSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.mpanSketchViewUserControl.ValueControlWidth = 150F;
            this.mpanSketchViewUserControl.WTooltipText = "";
            // 
            // mpsSketchViewUserControl
            // 
            this.mpsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpsSketchViewUserControl, "mpsSketchViewUserControl");
            this.mpsSketchViewUserControl.GroupName = null;
            this.mpsSketchViewUserControl.HideLongLabel = true;
            this.mpsSketchViewUserControl.HideModifySymbol = false;
            this.mpsSketchViewUserControl.IsAcceptDiscard = false;
            this.mpsSketchViewUserControl.LabelText = "MPS";
            this.mpsSketchViewUserControl.LabelWidth = 300F;
            this.mpsSketchViewUserControl.LinkedParameterName = "MPS";
            this.mpsSketchViewUserControl.MaxValue = "";
            this.mpsSketchViewUserControl.MinValue = "";
            this.mpsSketchViewUserControl.Name = "mpsSketchViewUserControl";
            this.mpsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.mpsSketchViewUserControl.Value = "";
            this.mpsSketchViewUserControl.ValueControlEnabled = true;
            this.mpsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.mpsSketchViewUserControl.ValueControlWidth = 150F;
            this.mpsSketchViewUserControl.WTooltipText = "";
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
            // groupBox11
            // 
            this.groupBox11.BackColor = System.Drawing.Color.White;
            this.groupBox11.Controls.Add(this.panelMainPump);
            resources.ApplyResources(this.groupBox11, "groupBox11");
            this.groupBox11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.TabStop = false;
            // 
            // panelMainPump
            // 
            resources.ApplyResources(this.panelMainPump, "panelMainPump");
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
            this.panelMainPump.Controls.Add(this.pan0SketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p6sSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p4sSketchViewUserControl);
            this.panelMainPump.Controls.Add(this.p1sSketchViewUserControl);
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
            this.sketchviewUserControl1.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.sketchviewUserControl1.Value = "";
            this.sketchviewUserControl1.ValueControlEnabled = true;
            this.sketchviewUserControl1.ValueControlReadOly = true;
            this.sketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.sketchviewUserControl1.ValueControlWidth = 90F;
            this.sketchviewUserControl1.WTooltipText = "";
            // 
            // p50tSketchViewUserControl
            // 
            this.p50tSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p50tSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p50tSketchViewUserControl, "p50tSketchViewUserControl");
            this.p50tSketchViewUserControl.GroupName = null;
            this.p50tSketchViewUserControl.HideModifySymbol = false;
            this.p50tSketchViewUserControl.IsAcceptDiscard = false;
            this.p50tSketchViewUserControl.LabelText = "";
            this.p50tSketchViewUserControl.LabelWidth = 0F;
            this.p50tSketchViewUserControl.LinkedParameterName = "P5OT";
            this.p50tSketchViewUserControl.MaxValue = "";
            this.p50tSketchViewUserControl.MinValue = "";
            this.p50tSketchViewUserControl.Name = "p50tSketchViewUserControl";
            this.p50tSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p50tSketchViewUserControl.Value = "";
            this.p50tSketchViewUserControl.ValueControlEnabled = true;
            this.p50tSketchViewUserControl.ValueControlReadOly = true;
            this.p50tSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p50tSketchViewUserControl.ValueControlWidth = 90F;
            this.p50tSketchViewUserControl.WTooltipText = "";
            // 
            // p5nsSketchViewUserControl
            // 
            this.p5nsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p5nsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p5nsSketchViewUserControl, "p5nsSketchViewUserControl");
            this.p5nsSketchViewUserControl.GroupName = null;
            this.p5nsSketchViewUserControl.HideModifySymbol = false;
            this.p5nsSketchViewUserControl.IsAcceptDiscard = false;
            this.p5nsSketchViewUserControl.LabelText = "";
            this.p5nsSketchViewUserControl.LabelWidth = 0F;
            this.p5nsSketchViewUserControl.LinkedParameterName = "P5NS";
            this.p5nsSketchViewUserControl.MaxValue = "";
            this.p5nsSketchViewUserControl.MinValue = "";
            this.p5nsSketchViewUserControl.Name = "p5nsSketchViewUserControl";
            this.p5nsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p5nsSketchViewUserControl.Value = "";
            this.p5nsSketchViewUserControl.ValueControlEnabled = true;
            this.p5nsSketchViewUserControl.ValueControlReadOly = true;
            this.p5nsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p5nsSketchViewUserControl.ValueControlWidth = 90F;
            this.p5nsSketchViewUserControl.WTooltipText = "";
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
            this.p6nsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p6nsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p6nsSketchViewUserControl, "p6nsSketchViewUserControl");
            this.p6nsSketchViewUserControl.GroupName = null;
            this.p6nsSketchViewUserControl.HideModifySymbol = false;
            this.p6nsSketchViewUserControl.IsAcceptDiscard = false;
            this.p6nsSketchViewUserControl.LabelText = "";
            this.p6nsSketchViewUserControl.LabelWidth = 0F;
            this.p6nsSketchViewUserControl.LinkedParameterName = "P6NS";
            this.p6nsSketchViewUserControl.MaxValue = "";
            this.p6nsSketchViewUserControl.MinValue = "";
            this.p6nsSketchViewUserControl.Name = "p6nsSketchViewUserControl";
            this.p6nsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p6nsSketchViewUserControl.Value = "";
            this.p6nsSketchViewUserControl.ValueControlEnabled = true;
            this.p6nsSketchViewUserControl.ValueControlReadOly = true;
            this.p6nsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p6nsSketchViewUserControl.ValueControlWidth = 90F;
            this.p6nsSketchViewUserControl.WTooltipText = "";
            // 
            // p60tSketchViewUserControl
            // 
            this.p60tSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p60tSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p60tSketchViewUserControl, "p60tSketchViewUserControl");
            this.p60tSketchViewUserControl.GroupName = null;
            this.p60tSketchViewUserControl.HideModifySymbol = false;
            this.p60tSketchViewUserControl.IsAcceptDiscard = false;
            this.p60tSketchViewUserControl.LabelText = "";
            this.p60tSketchViewUserControl.LabelWidth = 0F;
            this.p60tSketchViewUserControl.LinkedParameterName = "P6OT";
            this.p60tSketchViewUserControl.MaxValue = "";
            this.p60tSketchViewUserControl.MinValue = "";
            this.p60tSketchViewUserControl.Name = "p60tSketchViewUserControl";
            this.p60tSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p60tSketchViewUserControl.Value = "";
            this.p60tSketchViewUserControl.ValueControlEnabled = true;
            this.p60tSketchViewUserControl.ValueControlReadOly = true;
            this.p60tSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p60tSketchViewUserControl.ValueControlWidth = 90F;
            this.p60tSketchViewUserControl.WTooltipText = "";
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
            this.p40tSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p40tSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p40tSketchViewUserControl, "p40tSketchViewUserControl");
            this.p40tSketchViewUserControl.GroupName = null;
            this.p40tSketchViewUserControl.HideModifySymbol = false;
            this.p40tSketchViewUserControl.IsAcceptDiscard = false;
            this.p40tSketchViewUserControl.LabelText = "";
            this.p40tSketchViewUserControl.LabelWidth = 0F;
            this.p40tSketchViewUserControl.LinkedParameterName = "P4OT";
            this.p40tSketchViewUserControl.MaxValue = "";
            this.p40tSketchViewUserControl.MinValue = "";
            this.p40tSketchViewUserControl.Name = "p40tSketchViewUserControl";
            this.p40tSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p40tSketchViewUserControl.Value = "";
            this.p40tSketchViewUserControl.ValueControlEnabled = true;
            this.p40tSketchViewUserControl.ValueControlReadOly = true;
            this.p40tSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p40tSketchViewUserControl.ValueControlWidth = 90F;
            this.p40tSketchViewUserControl.WTooltipText = "";
            // 
            // p4nsSketchViewUserControl
            // 
            this.p4nsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p4nsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p4nsSketchViewUserControl, "p4nsSketchViewUserControl");
            this.p4nsSketchViewUserControl.GroupName = null;
            this.p4nsSketchViewUserControl.HideModifySymbol = false;
            this.p4nsSketchViewUserControl.IsAcceptDiscard = false;
            this.p4nsSketchViewUserControl.LabelText = "";
            this.p4nsSketchViewUserControl.LabelWidth = 0F;
            this.p4nsSketchViewUserControl.LinkedParameterName = "P4NS";
            this.p4nsSketchViewUserControl.MaxValue = "";
            this.p4nsSketchViewUserControl.MinValue = "";
            this.p4nsSketchViewUserControl.Name = "p4nsSketchViewUserControl";
            this.p4nsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p4nsSketchViewUserControl.Value = "";
            this.p4nsSketchViewUserControl.ValueControlEnabled = true;
            this.p4nsSketchViewUserControl.ValueControlReadOly = true;
            this.p4nsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p4nsSketchViewUserControl.ValueControlWidth = 90F;
            this.p4nsSketchViewUserControl.WTooltipText = "";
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
            this.p3nsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p3nsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p3nsSketchViewUserControl, "p3nsSketchViewUserControl");
            this.p3nsSketchViewUserControl.GroupName = null;
            this.p3nsSketchViewUserControl.HideModifySymbol = false;
            this.p3nsSketchViewUserControl.IsAcceptDiscard = false;
            this.p3nsSketchViewUserControl.LabelText = "";
            this.p3nsSketchViewUserControl.LabelWidth = 0F;
            this.p3nsSketchViewUserControl.LinkedParameterName = "P3NS";
            this.p3nsSketchViewUserControl.MaxValue = "";
            this.p3nsSketchViewUserControl.MinValue = "";
            this.p3nsSketchViewUserControl.Name = "p3nsSketchViewUserControl";
            this.p3nsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p3nsSketchViewUserControl.Value = "";
            this.p3nsSketchViewUserControl.ValueControlEnabled = true;
            this.p3nsSketchViewUserControl.ValueControlReadOly = true;
            this.p3nsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p3nsSketchViewUserControl.ValueControlWidth = 90F;
            this.p3nsSketchViewUserControl.WTooltipText = "";
            // 
            // p30tSketchViewUserControl
            // 
            this.p30tSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p30tSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p30tSketchViewUserControl, "p30tSketchViewUserControl");
            this.p30tSketchViewUserControl.GroupName = null;
            this.p30tSketchViewUserControl.HideModifySymbol = false;
            this.p30tSketchViewUserControl.IsAcceptDiscard = false;
            this.p30tSketchViewUserControl.LabelText = "";
            this.p30tSketchViewUserControl.LabelWidth = 0F;
            this.p30tSketchViewUserControl.LinkedParameterName = "P3OT";
            this.p30tSketchViewUserControl.MaxValue = "";
            this.p30tSketchViewUserControl.MinValue = "";
            this.p30tSketchViewUserControl.Name = "p30tSketchViewUserControl";
            this.p30tSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p30tSketchViewUserControl.Value = "";
            this.p30tSketchViewUserControl.ValueControlEnabled = true;
            this.p30tSketchViewUserControl.ValueControlReadOly = true;
            this.p30tSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p30tSketchViewUserControl.ValueControlWidth = 90F;
            this.p30tSketchViewUserControl.WTooltipText = "";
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
            this.p1nsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p1nsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p1nsSketchViewUserControl, "p1nsSketchViewUserControl");
            this.p1nsSketchViewUserControl.GroupName = null;
            this.p1nsSketchViewUserControl.HideModifySymbol = false;
            this.p1nsSketchViewUserControl.IsAcceptDiscard = false;
            this.p1nsSketchViewUserControl.LabelText = "";
            this.p1nsSketchViewUserControl.LabelWidth = 0F;
            this.p1nsSketchViewUserControl.LinkedParameterName = "P1NS";
            this.p1nsSketchViewUserControl.MaxValue = "";
            this.p1nsSketchViewUserControl.MinValue = "";
            this.p1nsSketchViewUserControl.Name = "p1nsSketchViewUserControl";
            this.p1nsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p1nsSketchViewUserControl.Value = "";
            this.p1nsSketchViewUserControl.ValueControlEnabled = true;
            this.p1nsSketchViewUserControl.ValueControlReadOly = true;
            this.p1nsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p1nsSketchViewUserControl.ValueControlWidth = 90F;
            this.p1nsSketchViewUserControl.WTooltipText = "";
            // 
            // p10tSketchViewUserControl
            // 
            this.p10tSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p10tSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p10tSketchViewUserControl, "p10tSketchViewUserControl");
            this.p10tSketchViewUserControl.GroupName = null;
            this.p10tSketchViewUserControl.HideModifySymbol = false;
            this.p10tSketchViewUserControl.IsAcceptDiscard = false;
            this.p10tSketchViewUserControl.LabelText = "";
            this.p10tSketchViewUserControl.LabelWidth = 0F;
            this.p10tSketchViewUserControl.LinkedParameterName = "P1OT";
            this.p10tSketchViewUserControl.MaxValue = "";
            this.p10tSketchViewUserControl.MinValue = "";
            this.p10tSketchViewUserControl.Name = "p10tSketchViewUserControl";
            this.p10tSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p10tSketchViewUserControl.Value = "";
            this.p10tSketchViewUserControl.ValueControlEnabled = true;
            this.p10tSketchViewUserControl.ValueControlReadOly = true;
            this.p10tSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p10tSketchViewUserControl.ValueControlWidth = 90F;
            this.p10tSketchViewUserControl.WTooltipText = "";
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
            this.p2nsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p2nsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p2nsSketchViewUserControl, "p2nsSketchViewUserControl");
            this.p2nsSketchViewUserControl.GroupName = null;
            this.p2nsSketchViewUserControl.HideModifySymbol = false;
            this.p2nsSketchViewUserControl.IsAcceptDiscard = false;
            this.p2nsSketchViewUserControl.LabelText = "";
            this.p2nsSketchViewUserControl.LabelWidth = 0F;
            this.p2nsSketchViewUserControl.LinkedParameterName = "P2NS";
            this.p2nsSketchViewUserControl.MaxValue = "";
            this.p2nsSketchViewUserControl.MinValue = "";
            this.p2nsSketchViewUserControl.Name = "p2nsSketchViewUserControl";
            this.p2nsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p2nsSketchViewUserControl.Value = "";
            this.p2nsSketchViewUserControl.ValueControlEnabled = true;
            this.p2nsSketchViewUserControl.ValueControlReadOly = true;
            this.p2nsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p2nsSketchViewUserControl.ValueControlWidth = 90F;
            this.p2nsSketchViewUserControl.WTooltipText = "";
            // 
            // p20tSketchViewUserControl
            // 
            this.p20tSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p20tSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p20tSketchViewUserControl, "p20tSketchViewUserControl");
            this.p20tSketchViewUserControl.GroupName = null;
            this.p20tSketchViewUserControl.HideModifySymbol = false;
            this.p20tSketchViewUserControl.IsAcceptDiscard = false;
            this.p20tSketchViewUserControl.LabelText = "";
            this.p20tSketchViewUserControl.LabelWidth = 0F;
            this.p20tSketchViewUserControl.LinkedParameterName = "P2OT";
            this.p20tSketchViewUserControl.MaxValue = "";
            this.p20tSketchViewUserControl.MinValue = "";
            this.p20tSketchViewUserControl.Name = "p20tSketchViewUserControl";
            this.p20tSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p20tSketchViewUserControl.Value = "";
            this.p20tSketchViewUserControl.ValueControlEnabled = true;
            this.p20tSketchViewUserControl.ValueControlReadOly = true;
            this.p20tSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TimerHourMinute;
            this.p20tSketchViewUserControl.ValueControlWidth = 90F;
            this.p20tSketchViewUserControl.WTooltipText = "";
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
            this.frhSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("frhSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.frhSketchViewUserControl, "frhSketchViewUserControl");
            this.frhSketchViewUserControl.GroupName = null;
            this.frhSketchViewUserControl.HideModifySymbol = false;
            this.frhSketchViewUserControl.IsAcceptDiscard = false;
            this.frhSketchViewUserControl.LabelText = "Name";
            this.frhSketchViewUserControl.LabelWidth = 0F;
            this.frhSketchViewUserControl.LinkedParameterName = "FRH";
            this.frhSketchViewUserControl.MaxValue = "";
            this.frhSketchViewUserControl.MinValue = "";
            this.frhSketchViewUserControl.Name = "frhSketchViewUserControl";
            this.frhSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.frhSketchViewUserControl.UseWaitCursor = true;
            this.frhSketchViewUserControl.Value = "";
            this.frhSketchViewUserControl.ValueControlEnabled = true;
            this.frhSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.frhSketchViewUserControl.ValueControlWidth = 60F;
            this.frhSketchViewUserControl.WTooltipText = "";
            // 
            // rfrSketchViewUserControl
            // 
            this.rfrSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("rfrSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.rfrSketchViewUserControl, "rfrSketchViewUserControl");
            this.rfrSketchViewUserControl.GroupName = null;
            this.rfrSketchViewUserControl.HideModifySymbol = false;
            this.rfrSketchViewUserControl.IsAcceptDiscard = false;
            this.rfrSketchViewUserControl.LabelText = "Name";
            this.rfrSketchViewUserControl.LabelWidth = 0F;
            this.rfrSketchViewUserControl.LinkedParameterName = "RFR";
            this.rfrSketchViewUserControl.MaxValue = "";
            this.rfrSketchViewUserControl.MinValue = "";
            this.rfrSketchViewUserControl.Name = "rfrSketchViewUserControl";
            this.rfrSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.rfrSketchViewUserControl.UseWaitCursor = true;
            this.rfrSketchViewUserControl.Value = "";
            this.rfrSketchViewUserControl.ValueControlEnabled = true;
            this.rfrSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.rfrSketchViewUserControl.ValueControlWidth = 60F;
            this.rfrSketchViewUserControl.WTooltipText = "";
            // 
            // hmisSketchViewUserControl
            // 
            this.hmisSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("hmisSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.hmisSketchViewUserControl, "hmisSketchViewUserControl");
            this.hmisSketchViewUserControl.GroupName = null;
            this.hmisSketchViewUserControl.HideModifySymbol = false;
            this.hmisSketchViewUserControl.IsAcceptDiscard = false;
            this.hmisSketchViewUserControl.LabelText = "Name";
            this.hmisSketchViewUserControl.LabelWidth = 0F;
            this.hmisSketchViewUserControl.LinkedParameterName = "HMIS";
            this.hmisSketchViewUserControl.MaxValue = "";
            this.hmisSketchViewUserControl.MinValue = "";
            this.hmisSketchViewUserControl.Name = "hmisSketchViewUserControl";
            this.hmisSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.hmisSketchViewUserControl.UseWaitCursor = true;
            this.hmisSketchViewUserControl.Value = "";
            this.hmisSketchViewUserControl.ValueControlEnabled = true;
            this.hmisSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.hmisSketchViewUserControl.ValueControlWidth = 60F;
            this.hmisSketchViewUserControl.WTooltipText = "";
            // 
            // plidSketchViewUserControl
            // 
            this.plidSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("plidSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.plidSketchViewUserControl, "plidSketchViewUserControl");
            this.plidSketchViewUserControl.GroupName = null;
            this.plidSketchViewUserControl.HideLongLabel = true;
            this.plidSketchViewUserControl.HideModifySymbol = false;
            this.plidSketchViewUserControl.IsAcceptDiscard = false;
            this.plidSketchViewUserControl.LabelText = "PLID";
            this.plidSketchViewUserControl.LabelWidth = 40F;
            this.plidSketchViewUserControl.LinkedParameterName = "PLID";
            this.plidSketchViewUserControl.MaxValue = null;
            this.plidSketchViewUserControl.MinValue = null;
            this.plidSketchViewUserControl.Name = "plidSketchViewUserControl";
            this.plidSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.plidSketchViewUserControl.Value = "";
            this.plidSketchViewUserControl.ValueControlEnabled = true;
            this.plidSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.plidSketchViewUserControl.ValueControlWidth = 0F;
            this.plidSketchViewUserControl.WTooltipText = "";
            // 
            // p2sSketchViewUserControl
            // 
            this.p2sSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p2sSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p2sSketchViewUserControl, "p2sSketchViewUserControl");
            this.p2sSketchViewUserControl.GroupName = null;
            this.p2sSketchViewUserControl.HideLongLabel = true;
            this.p2sSketchViewUserControl.HideModifySymbol = false;
            this.p2sSketchViewUserControl.IsAcceptDiscard = false;
            this.p2sSketchViewUserControl.LabelText = "P2S";
            this.p2sSketchViewUserControl.LabelWidth = 40F;
            this.p2sSketchViewUserControl.LinkedParameterName = "P2S";
            this.p2sSketchViewUserControl.MaxValue = "";
            this.p2sSketchViewUserControl.MinValue = "";
            this.p2sSketchViewUserControl.Name = "p2sSketchViewUserControl";
            this.p2sSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p2sSketchViewUserControl.Value = "";
            this.p2sSketchViewUserControl.ValueControlEnabled = true;
            this.p2sSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.p2sSketchViewUserControl.ValueControlWidth = 0F;
            this.p2sSketchViewUserControl.WTooltipText = "";
            // 
            // p3sSketchViewUserControl
            // 
            this.p3sSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p3sSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p3sSketchViewUserControl, "p3sSketchViewUserControl");
            this.p3sSketchViewUserControl.GroupName = null;
            this.p3sSketchViewUserControl.HideLongLabel = true;
            this.p3sSketchViewUserControl.HideModifySymbol = false;
            this.p3sSketchViewUserControl.IsAcceptDiscard = false;
            this.p3sSketchViewUserControl.LabelText = "P3S";
            this.p3sSketchViewUserControl.LabelWidth = 40F;
            this.p3sSketchViewUserControl.LinkedParameterName = "P3S";
            this.p3sSketchViewUserControl.MaxValue = "";
            this.p3sSketchViewUserControl.MinValue = "";
            this.p3sSketchViewUserControl.Name = "p3sSketchViewUserControl";
            this.p3sSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p3sSketchViewUserControl.Value = "";
            this.p3sSketchViewUserControl.ValueControlEnabled = true;
            this.p3sSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.p3sSketchViewUserControl.ValueControlWidth = 0F;
            this.p3sSketchViewUserControl.WTooltipText = "";
            // 
            // mppnSketchViewUserControl
            // 
            this.mppnSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mppnSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mppnSketchViewUserControl, "mppnSketchViewUserControl");
            this.mppnSketchViewUserControl.GroupName = null;
            this.mppnSketchViewUserControl.HideLongLabel = true;
            this.mppnSketchViewUserControl.HideModifySymbol = false;
            this.mppnSketchViewUserControl.IsAcceptDiscard = false;
            this.mppnSketchViewUserControl.LabelText = "MPPN";
            this.mppnSketchViewUserControl.LabelWidth = 60F;
            this.mppnSketchViewUserControl.LinkedParameterName = "MPPN";
            this.mppnSketchViewUserControl.MaxValue = null;
            this.mppnSketchViewUserControl.MinValue = null;
            this.mppnSketchViewUserControl.Name = "mppnSketchViewUserControl";
            this.mppnSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.mppnSketchViewUserControl.Value = "";
            this.mppnSketchViewUserControl.ValueControlEnabled = true;
            this.mppnSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.mppnSketchViewUserControl.ValueControlWidth = 0F;
            this.mppnSketchViewUserControl.WTooltipText = "";
            // 
            // p5sSketchViewUserControl
            // 
            this.p5sSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p5sSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p5sSketchViewUserControl, "p5sSketchViewUserControl");
            this.p5sSketchViewUserControl.GroupName = null;
            this.p5sSketchViewUserControl.HideLongLabel = true;
            this.p5sSketchViewUserControl.HideModifySymbol = false;
            this.p5sSketchViewUserControl.IsAcceptDiscard = false;
            this.p5sSketchViewUserControl.LabelText = "P5S";
            this.p5sSketchViewUserControl.LabelWidth = 40F;
            this.p5sSketchViewUserControl.LinkedParameterName = "P5S";
            this.p5sSketchViewUserControl.MaxValue = "";
            this.p5sSketchViewUserControl.MinValue = "";
            this.p5sSketchViewUserControl.Name = "p5sSketchViewUserControl";
            this.p5sSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p5sSketchViewUserControl.Value = "";
            this.p5sSketchViewUserControl.ValueControlEnabled = true;
            this.p5sSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.p5sSketchViewUserControl.ValueControlWidth = 0F;
            this.p5sSketchViewUserControl.WTooltipText = "";
            // 
            // pan0SketchViewUserControl
            // 
            this.pan0SketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("pan0SketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.pan0SketchViewUserControl, "pan0SketchViewUserControl");
            this.pan0SketchViewUserControl.GroupName = null;
            this.pan0SketchViewUserControl.HideLongLabel = true;
            this.pan0SketchViewUserControl.HideModifySymbol = false;
            this.pan0SketchViewUserControl.IsAcceptDiscard = false;
            this.pan0SketchViewUserControl.LabelText = "pan0";
            this.pan0SketchViewUserControl.LabelWidth = 40F;
            this.pan0SketchViewUserControl.LinkedParameterName = "pan0";
            this.pan0SketchViewUserControl.MaxValue = "";
            this.pan0SketchViewUserControl.MinValue = "";
            this.pan0SketchViewUserControl.Name = "pan0SketchViewUserControl";
            this.pan0SketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.pan0SketchViewUserControl.Value = "";
            this.pan0SketchViewUserControl.ValueControlEnabled = true;
            this.pan0SketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.Image;
            this.pan0SketchViewUserControl.ValueControlWidth = 10F;
            this.pan0SketchViewUserControl.WTooltipText = "";
            // 
            // p6sSketchViewUserControl
            // 
            this.p6sSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p6sSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p6sSketchViewUserControl, "p6sSketchViewUserControl");
            this.p6sSketchViewUserControl.GroupName = null;
            this.p6sSketchViewUserControl.HideLongLabel = true;
            this.p6sSketchViewUserControl.HideModifySymbol = false;
            this.p6sSketchViewUserControl.IsAcceptDiscard = false;
            this.p6sSketchViewUserControl.LabelText = "P6S";
            this.p6sSketchViewUserControl.LabelWidth = 40F;
            this.p6sSketchViewUserControl.LinkedParameterName = "P6S";
            this.p6sSketchViewUserControl.MaxValue = "";
            this.p6sSketchViewUserControl.MinValue = "";
            this.p6sSketchViewUserControl.Name = "p6sSketchViewUserControl";
            this.p6sSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p6sSketchViewUserControl.Value = "";
            this.p6sSketchViewUserControl.ValueControlEnabled = true;
            this.p6sSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.p6sSketchViewUserControl.ValueControlWidth = 0F;
            this.p6sSketchViewUserControl.WTooltipText = "";
            // 
            // p4sSketchViewUserControl
            // 
            this.p4sSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p4sSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p4sSketchViewUserControl, "p4sSketchViewUserControl");
            this.p4sSketchViewUserControl.GroupName = null;
            this.p4sSketchViewUserControl.HideLongLabel = true;
            this.p4sSketchViewUserControl.HideModifySymbol = false;
            this.p4sSketchViewUserControl.IsAcceptDiscard = false;
            this.p4sSketchViewUserControl.LabelText = "P4S";
            this.p4sSketchViewUserControl.LabelWidth = 40F;
            this.p4sSketchViewUserControl.LinkedParameterName = "P4S";
            this.p4sSketchViewUserControl.MaxValue = "";
            this.p4sSketchViewUserControl.MinValue = "";
            this.p4sSketchViewUserControl.Name = "p4sSketchViewUserControl";
            this.p4sSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p4sSketchViewUserControl.Value = "";
            this.p4sSketchViewUserControl.ValueControlEnabled = true;
            this.p4sSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.p4sSketchViewUserControl.ValueControlWidth = 0F;
            this.p4sSketchViewUserControl.WTooltipText = "";
            // 
            // p1sSketchViewUserControl
            // 
            this.p1sSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("p1sSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.p1sSketchViewUserControl, "p1sSketchViewUserControl");
            this.p1sSketchViewUserControl.GroupName = null;
            this.p1sSketchViewUserControl.HideLongLabel = true;
            this.p1sSketchViewUserControl.HideModifySymbol = false;
            this.p1sSketchViewUserControl.IsAcceptDiscard = false;
            this.p1sSketchViewUserControl.LabelText = "P1S";
            this.p1sSketchViewUserControl.LabelWidth = 40F;
            this.p1sSketchViewUserControl.LinkedParameterName = "P1S";
            this.p1sSketchViewUserControl.MaxValue = "";
            this.p1sSketchViewUserControl.MinValue = "";
            this.p1sSketchViewUserControl.Name = "p1sSketchViewUserControl";
            this.p1sSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Hardware;
            this.p1sSketchViewUserControl.Value = "";
            this.p1sSketchViewUserControl.ValueControlEnabled = true;
            this.p1sSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.p1sSketchViewUserControl.ValueControlWidth = 0F;
            this.p1sSketchViewUserControl.WTooltipText = "";
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Controls.Add(this.grpBoxSensor);
            this.panel1.Controls.Add(this.groupBox10);
            this.panel1.Controls.Add(this.groupBox11);
            this.panel1.Name = "panel1";
            // 
            // LevelControlDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Name = "LevelControlDisplay";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.set;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.set;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.set;
            this.Load += new System.EventHandler(this.LevelControlDisplay_Load);
            this.grpBoxSensor.ResumeLayout(false);
            this.grpBoxSensor.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelLegend.ResumeLayout(false);
            this.panelLegend.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pBLegend1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PanelExpandColapse)).EndInit();
            this.groupBox11.ResumeLayout(false);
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
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Not assigned in InitializeComponent, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpBoxSensor;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Panel pnlMplaaAlarm;
        private System.Windows.Forms.Label LblMplaAlarm;
        private System.Windows.Forms.Panel pnlMpcaAlarm;
        private System.Windows.Forms.Label LblMpcaAlarm;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel1;
        private CommonDtmPanels.Common.SketchviewUserControl pan0SketchViewUserControl;
        private System.Windows.Forms.Panel panel10;
        private CommonDtmPanels.Common.SketchviewUserControl mpsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpanSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mpsnSketchViewUserControl;
        private System.Windows.Forms.Panel panelMainPump;
        private CommonDtmPanels.Common.SketchviewUserControl p1nsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p2nsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p40tSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p50tSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p6nsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p5nsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p30tSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p10tSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p20tSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p3nsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p4nsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p60tSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl hmisSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl rfrSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl frhSketchViewUserControl;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label lblDeviceName;
        private System.Windows.Forms.Label lblPumpNumber;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panelPump1;
        private System.Windows.Forms.PictureBox pbPumpRunning1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panelPump3;
        private System.Windows.Forms.PictureBox pbPumpRunning3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panelPump2;
        private System.Windows.Forms.PictureBox pbPumpRunning2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panelPump6;
        private System.Windows.Forms.PictureBox pbPumpRunning6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panelPump5;
        private System.Windows.Forms.PictureBox pbPumpRunning5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panelPump4;
        private System.Windows.Forms.PictureBox pbPumpRunning4;
        /// <summary>
        /// Host panel for the sensor display that ShowSensorTypeImages swaps in and out.
        /// </summary>
        private System.Windows.Forms.Panel pnlDisplaySensor;
        /// <summary>
        /// These six outer panels are the ones recorded in _InitialctrlCollection and shown or
        /// hidden by pump count.
        /// </summary>
        private System.Windows.Forms.Panel panelOuterPump1;
        private System.Windows.Forms.Panel panelOuterPump2;
        private System.Windows.Forms.Panel panelOuterPump5;
        private System.Windows.Forms.Panel panelOuterPump6;
        private System.Windows.Forms.Panel panelOuterPump4;
        private System.Windows.Forms.Panel panelOuterPump3;
        private CommonDtmPanels.Common.SketchviewUserControl lcwsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl lctlSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl lcntSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl lcsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mppnSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p1sSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p2sSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p5sSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p3sSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p6sSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl p4sSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl plidSketchViewUserControl;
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
        private System.Windows.Forms.Label label12;
        private CommonDtmPanels.Common.SketchviewUserControl mpcaSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl mplaaSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl alr5SketchViewUserControl;
        private System.Windows.Forms.PictureBox PanelExpandColapse;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private CommonDtmPanels.Common.SketchviewUserControl lcmSketchViewUserControl;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtLcm_Monitoring;
        private CommonDtmPanels.Common.SketchviewUserControl alr6SketchViewUserControl;
        private System.Windows.Forms.Panel pnlLchaAlarm;
        private System.Windows.Forms.Label LblLchaAlarm;
        private System.Windows.Forms.Panel pnlLclaAlarm;
        private System.Windows.Forms.Label LblLclaAlarm;
        private CommonDtmPanels.Common.SketchviewUserControl sketchviewUserControl1;
    }
}

/*
 * Drives a diagnostic panel for a booster pump set. It shows up to six pump tiles, two alarm
 * indicators and two live trend charts. Values arrive through SetControlValue, are moved onto the
 * UI thread, and are routed by parameter name or control name. They update labels, pump images,
 * tile visibility and alarm icons. Samples with the id "UpdateTrace" are plotted into chart series
 * that BuildLayout creates and that DestroyLayout and Unload clear. Tracing is asked of the
 * presenter only while the panel is online and PIF is configured. Pump status codes, the lead pump
 * number, the pump count and the alarm word are kept in fields so that the Load handler can replay
 * them once the handle exists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmPanels.Ethernet.Diag;
using CommonDtmShared.Ethernet;
using CommonDtmControls;
using Syncfusion.Drawing;
using Syncfusion.Windows.Forms.Chart;
using NeraSketchViewCommon;
using System.Text.RegularExpressions;

namespace MimeRa.Diagnostic
{
    public partial class BoosterControlDisplayNDOL : DiagCommonPanel
    {
        /// <summary>
        /// One status code per pump, where index 0 is pump 1. P1S..P6S write it and
        /// DecodeAndApplyPumpStatus reads it. An entry stays null until its status arrives, and a
        /// null matches no status branch.
        /// </summary>
        string[] PumpStatus = new string[6];
        /// <summary>
        /// Starts at 1, so the Load handler shows only the first tile until MPPN arrives. It is
        /// also the out target of ushort.TryParse, so an unparsable MPPN leaves it at 0.
        /// </summary>
        ushort _noOfPumps = 1;

        /// <summary>
        /// Holds all six outer tiles in order, so DecodeAndApplyNumberOfPumps can hide every tile
        /// before it shows the wanted ones.
        /// </summary>
        List<Control> _InitialctrlCollection = new List<Control>();
        /// <summary>
        /// Alarm word from ALR5. Only bits 14 and 15 are read, by DecodeAndApplyAlarm.
        /// </summary>
        private uint _alr5ParamValue;
        /// <summary>
        /// Lead pump number, counted from 1. A value of 0 means no lead pump is known.
        /// </summary>
        private ushort _leadPumpNo;
        /// <summary>
        /// Previous lead pump, kept so its tile can be redrawn without the lead background after
        /// the lead changes.
        /// </summary>
        private ushort _LastLeadPump;
        string isFillOrEmpty = "";
        /// <summary>
        /// These tag strings must match the Tag values set by the designer ("Expanded" and
        /// "Collopsed"), or the toggle handlers take the wrong branch.
        /// </summary>
        const string EXPANDED = "Expanded";
        const string COLLOPSED = "Collopsed";

        private int Counter;
        /// <summary>
        /// A latch that never goes back to false. Until the first online sync, HMIS is shown as
        /// "---".
        /// </summary>
        private bool dtmSynchronizedAtleastOnce;
        /// <summary>
        /// Time window of both chart X axes. While it is null, the next trace sample opens a new
        /// window.
        /// </summary>
        private DateTime? xMin;
        private DateTime? xMax;
        /// <summary>
        /// Y bounds of the current trace sample, taken from its first two values. They are reset to
        /// 0 after each sample.
        /// </summary>
        private double xcMin;
        private double xcMax;
        /// <summary>
        /// Last HMIS code received, kept so SetSynchronizedState can show it once sync happens.
        /// </summary>
        private string _hmisValue = string.Empty;
        /// <summary>
        /// Width in minutes of the chart time window.
        /// </summary>
        private const int VISIBLE_RANGE = 10;
        /// <summary>
        /// Maps trace keys ("RPC", "RPF", "MPSN", "MPAN") to their series. A trace key that is not
        /// in the map is not plotted, but its label is still updated.
        /// </summary>
        private Dictionary<string, ChartSeries> chartSeries = new Dictionary<string, ChartSeries>();

        /// <summary>
        /// The two halves of the combined "MPSN/MPAN" label. Each half is stored so that an update
        /// to either one redraws the whole text.
        /// </summary>
        private string mpsnValue = null;
        private string mpanValue = null;

        private string chart1YAxisLabel;
        private string chart2YAxisLabel;
        /// <summary>
        /// Set from the PIF enumeration. Together with isOnline it decides whether tracing runs.
        /// </summary>
        private bool pifConfigured;

        public BoosterControlDisplayNDOL()
        {
            // The legend labels and tile list below use designer-created controls, so they must
            // come after InitializeComponent.
            InitializeComponent();

            lblLegend1.Text = Properties.Resources.Legend_Lead;
            lblLegend2.Text = Properties.Resources.Legend_NotAvaillable;
            lblLegend3.Text = Properties.Resources.Legend_NotConfigured;
            lblLegend4.Text = Properties.Resources.Legend_Ready;
            lblLegend5.Text = Properties.Resources.Legend_Running;
            _InitialctrlCollection.Add(panelOuterPump1);
            _InitialctrlCollection.Add(panelOuterPump2);
            _InitialctrlCollection.Add(panelOuterPump3);
            _InitialctrlCollection.Add(panelOuterPump4);
            _InitialctrlCollection.Add(panelOuterPump5);
            _InitialctrlCollection.Add(panelOuterPump6);
        }

        /// <summary>
        /// Calls from other threads are posted to the UI thread with BeginInvoke, so the caller
        /// returns before the update is applied.
        /// </summary>
        public override void SetSynchronizedState(bool online)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { SetSynchronizedState( online ); }));
                return;
            }

            if (online)
            {
                dtmSynchronizedAtleastOnce = true;
            }
            // Refreshes the HMIS text and the trace state after the base call has handled the new
            // online state.
            base.SetSynchronizedState(online);
            if (IsHandleCreated)
            {
                // HMIS stays "---" until the first online sync, even if a value has already
                // arrived.
                this.hmisSketchViewUserControl.Text = dtmSynchronizedAtleastOnce ? _hmisValue : "---";
            }
            this.StartOrStopTrace();
        }

        /// <summary>
        /// Routes one incoming value. Trace data is handled first. Everything else must be a
        /// DiagControlInfo with a non-null Value and an existing handle. It then goes through one
        /// else-if chain where the first matching branch wins.
        /// </summary>
        public override void SetControlValue(string infoId, object value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { SetControlValue( infoId, value ); }));
                return;
            }

            base.SetControlValue(infoId, value);
            if (IsHandleCreated && "UpdateTrace"
                    .Equals(infoId))
            {
                // The value is cast with "as", so a value of another type arrives as null, and
                // UpdateTraceData ignores null.
                UpdateTraceData(value as NvsdTraceData);
            }
            DiagControlInfo diagControlInfo = value as DiagControlInfo;
            if (IsHandleCreated
                && diagControlInfo != null && diagControlInfo.Value != null)
            {
                DtmTextControl sketchViewUserControl;
                // The sketch control is null when infoId is not registered. The BCS and MPAN
                // branches then cannot match.
                userControls.TryGetValue(infoId, out sketchViewUserControl);
                // This check is separate from the chain below, so a PIF value also falls through
                // to it. Any code other than "NO", including null, counts as configured.
                if(infoId.Equals(pifDtmTextControl.Name))
                {
                    string value1 = this.GetCodeOfEnumeration( pifDtmTextControl.Name );
                    pifConfigured = !"NO".Equals(value1);
                    StartOrStopTrace();
                }
                if (infoId.Equals(rpcDtmTextControl.Name)
                    && diagControlInfo.Value!= null)
                {
                    // Expects "number unit". For example, "12.5 kPa" splits into two parts, and
                    // "kPa" becomes the Y-axis title of chart1. Any other number of parts leaves
                    // the title unchanged.
                    string[] splitvalues = diagControlInfo.Value.Split(' ');
                    if (splitvalues != null && splitvalues.Length==2)
                    {
                        Chart1YAxisLabel = splitvalues[1];
                    }
                }
                // BCS and MPAN are matched by control name, while the other branches are matched
                // by ParameterName.
                if (sketchViewUserControl != null && "bcsDtmTextControl"
                                                .Equals(sketchViewUserControl.Name))
                {
                    string BCSValue = diagControlInfo.Value;
                    this.bcsParameterValue.Text = BCSValue;
                }
                else if (diagControlInfo.ParameterName == "MPSN")
                {
                    mpsnValue = diagControlInfo.Value;
                    // A side that has not arrived yet formats as empty. For example, MPSN "3"
                    // arriving before MPAN gives "3/".
                    mpsnParameterValue.Text = string.Format( "{0}/{1}", mpsnValue, mpanValue );
                }
                else if (sketchViewUserControl != null && "mpanDtmTextControl"
                                                .Equals( sketchViewUserControl.Name ))
                {
                   
                    mpanValue = diagControlInfo.Value;
                    mpsnParameterValue.Text = string.Format( "{0}/{1}", mpsnValue, mpanValue );
                }
                else if (diagControlInfo.ParameterName == "EPRS")
                {
                    this.eprsParameterValue.Text = diagControlInfo.Value;
                }
                else if (diagControlInfo.ParameterName == "EFYS")
                {
                    this.efysTextbox.Text = diagControlInfo.Value;
                }
                else if (diagControlInfo.ParameterName == "ECIS")
                {
                    this.ecisParameterValue.Text = diagControlInfo.Value;
                }
                else if (diagControlInfo.ParameterName == "MPPN")
                {
                    // On a failed parse the tiles are not redrawn, even though _noOfPumps has been
                    // set to 0.
                    if (diagControlInfo.Value != null
                        && ushort.TryParse((diagControlInfo.Value.ToString()), out _noOfPumps))
                    {
                        DecodeAndApplyNumberOfPumps(_noOfPumps);
                    }

                }
                else if (diagControlInfo.ParameterName == "P1S" || diagControlInfo.ParameterName == "P2S"
                    || diagControlInfo.ParameterName == "P3S" || diagControlInfo.ParameterName == "P4S"
                    || diagControlInfo.ParameterName == "P5S" || diagControlInfo.ParameterName == "P6S")
                {
                    // Gets the status code for this pump, then takes the pump number from the
                    // digits in the parameter name. For example, "P4S" keeps "4", so the code is
                    // stored in slot 3.
                    string PumpStatusValue = GetCodeOfEnumeration(diagControlInfo.Id);
                    int loopindex;
                    if (int.TryParse(Regex.Replace(diagControlInfo.ParameterName, "[^.0-9]", ""), out loopindex))
                    {
                        PumpStatus[loopindex - 1] = PumpStatusValue;
                        DecodeAndApplyPumpStatus(loopindex - 1);
                    }
                }
                else if (diagControlInfo.ParameterName == "P1OT" || diagControlInfo.ParameterName == "P2OT"
                    || diagControlInfo.ParameterName == "P3OT" || diagControlInfo.ParameterName == "P4OT"
                    || diagControlInfo.ParameterName == "P5OT" || diagControlInfo.ParameterName == "P6OT")
                {
                    // Controls.Find searches by Name, so the time is only shown when the Id equals
                    // a control's Name. The search includes nested panels.
                    Control[] controlFound = Controls.Find(diagControlInfo.Id, true);
                    if (controlFound.Length > 0
                        && controlFound[0] is DtmTextControl)
                    {
                        ((DtmTextControl)controlFound[0]).Text = ConvertToMinuteHours(diagControlInfo.Value.ToString());
                    }
                }
                else if (diagControlInfo.ParameterName == "PLID")
                {
                    if( diagControlInfo.Value != null )
                    {
                        string PumpLeadValue = this.GetCodeOfEnumeration( diagControlInfo.Id );
                        // A null code leaves the whole method at once, and the lead numbers are
                        // not changed.
                        if( PumpLeadValue == null ) return;

                        // The old lead is saved before the parse overwrites it, so both tiles can
                        // be redrawn.
                        _LastLeadPump = _leadPumpNo;
                        // On a failed parse _leadPumpNo becomes 0, so no tile is treated as the
                        // lead.
                        ushort.TryParse( Regex.Replace( PumpLeadValue, "[^.0-9]", "" ), out _leadPumpNo );

                        if( _leadPumpNo != 0 )
                        {
                            // Draws the lead background on the new lead tile first, then redraws
                            // the previous lead tile by its own status.
                            DecodeAndApplyPumpStatus( _leadPumpNo - 1 );
                        }

                        if( _LastLeadPump != 0 )
                        {
                            DecodeAndApplyPumpStatus( _LastLeadPump - 1 );
                        }
                    }
                }
                else if (diagControlInfo.ParameterName == "ALR5")
                {
                    // The alarm is drawn only when the value parses. Before the handle exists, the
                    // Load handler applies the stored word.
                    if (diagControlInfo.Value != null && uint.TryParse((diagControlInfo.Value.ToString()), out _alr5ParamValue))
                    {
                        if (this.IsHandleCreated)
                        {
                            DecodeAndApplyAlarm();
                        }
                    }
                }
                else if (diagControlInfo.ParameterName == "HMIS")
                {
                    var newHmisValue = GetCodeOfEnumeration(diagControlInfo.Id);
                    // The value is stored even before sync, so SetSynchronizedState can show it
                    // later.
                    if( newHmisValue == null ) return;

                    hmisSketchViewUserControl.Text = dtmSynchronizedAtleastOnce ? newHmisValue : "---";
                    _hmisValue = newHmisValue;
                }
            }

        }

        /// <summary>
        /// Expects "seconds unit" and formats it as total hours, minutes and seconds. For example,
        /// "3725 s" gives "1h:2m:5s", and "90000 s" gives "25h:0m:0s". A value with no space, or
        /// with an unparsable number, gives "0h:0m:0s".
        /// </summary>
        private string ConvertToMinuteHours(string TimeInSeconds)
        {
            int SecondtoInt = 0;
            string[] strs = TimeInSeconds.Split(' ');
            if (strs.Length > 1)
            {
                Int32.TryParse(strs[0], out SecondtoInt);
            }
            TimeSpan ts = new TimeSpan(0, 0, SecondtoInt);
            string finalString = string.Format("{0}h:{1}m:{2}s", (int)ts.TotalHours, ts.Minutes, ts.Seconds);
            return finalString;
        }

        private void DecodeAndApplyAlarm()
        {
            // Bit 14 toggles the MPCA icon and label, and bit 15 toggles the MPLAA pair. For
            // example, 0xC000 shows both, 0x4000 shows only MPCA, and 0 hides both.
            if (((_alr5ParamValue >> 14) & 0x1) == 0x1)
            {
                pnlMpcaAlarm.Visible = LblMpcaAlarm.Visible = true;
            }
            else
            {
                pnlMpcaAlarm.Visible = LblMpcaAlarm.Visible =false;
            }
            if (((_alr5ParamValue >> 15) & 0x1) == 0x1)
            {
                pnlMplaaAlarm.Visible = LblMplaAlarm.Visible = true;
            }
            else
            {
                pnlMplaaAlarm.Visible = LblMplaAlarm.Visible = false;
            }
        }

        /// <summary>
        /// Pos is counted from 0. Controls are found by the names "pbPumpRunning" and "panelPump"
        /// followed by Pos + 1, so renaming those designer controls breaks this method. The handle
        /// check comes first because BeginInvoke needs a handle, and without a handle the call is
        /// dropped until the Load handler replays it.
        /// </summary>
        private void DecodeAndApplyPumpStatus(int Pos)
        {
            if (!this.IsHandleCreated) return;

            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { DecodeAndApplyPumpStatus(Pos); }));
                return;
            }

            bool isLeadPump = false;
            int PositionValue = Pos + 1;
            if (_leadPumpNo == PositionValue)
            {
                isLeadPump = true;
            }
            
            // Only RDY and RUN make the status image visible. NAVL and NONE change only the image,
            // and any other code leaves the tile as it is.
            if (PumpStatus[Pos] == "RDY")
            {
                var pumpRunning = Controls.Find("pbPumpRunning" + PositionValue.ToString(), true);
                if (pumpRunning.Length > 0 && pumpRunning[0] != null)
                {
                    (pumpRunning[0] as PictureBox).Visible = true;
                    (pumpRunning[0] as PictureBox).Image = Properties.Resources.Pump_Ready;
                }
                var panelPumpn = Controls.Find("panelPump" + PositionValue.ToString(), true);
                if (panelPumpn.Length > 0 && panelPumpn[0] != null)
                {
                    (panelPumpn[0]).BackgroundImage = Properties.Resources.SinglePumpSmall;
                }
            }
            else if (PumpStatus[Pos] == "RUN")
            {
                var pumpRunning = Controls.Find("pbPumpRunning" + PositionValue.ToString(), true);
                if (pumpRunning.Length > 0 && pumpRunning[0] != null)
                {
                    (pumpRunning[0] as PictureBox).Visible = true;
                    (pumpRunning[0] as PictureBox).Image = Properties.Resources.Pump_Running;
                }
                var panelPumpn = Controls.Find("panelPump" + PositionValue.ToString(), true);
                if (panelPumpn.Length > 0 && panelPumpn[0] != null)
                {
                    (panelPumpn[0]).BackgroundImage = Properties.Resources.SinglePumpSmall;
                }
            }
            else if (PumpStatus[Pos] == "NAVL")
            {
                var pumpRunning = Controls.Find("pbPumpRunning" + PositionValue.ToString(), true);
                if (pumpRunning.Length > 0 && pumpRunning[0] != null)
                {
                    (pumpRunning[0] as PictureBox).Image = Properties.Resources.Pump_NotAvailable;
                }
                var panelPumpn = Controls.Find("panelPump" + PositionValue.ToString(), true);
                if (panelPumpn.Length > 0 && panelPumpn[0] != null)
                {
                    (panelPumpn[0]).BackgroundImage = Properties.Resources.SinglePumpDisabled;
                }

            }
            else if (PumpStatus[Pos] == "NONE")
            {
                var pumpRunning = Controls.Find("pbPumpRunning" + PositionValue.ToString(), true);
                if (pumpRunning.Length > 0 && pumpRunning[0] != null)
                {
                    (pumpRunning[0] as PictureBox).Image = Properties.Resources.Pump_NotConfigured;
                }
                var panelPumpn = Controls.Find("panelPump" + PositionValue.ToString(), true);
                if (panelPumpn.Length > 0 && panelPumpn[0] != null)
                {
                    (panelPumpn[0]).BackgroundImage = Properties.Resources.SinglePumpSmall;
                }
            }
            // This runs after the status branches, so the lead background overrides any background
            // chosen by status.
            if (isLeadPump)
            {
                var panelPumpn = Controls.Find("panelPump" + PositionValue.ToString(), true);
                if (panelPumpn.Length > 0 && panelPumpn[0] != null)
                {
                    (panelPumpn[0]).BackgroundImage = Properties.Resources.SinglePumpLead;
                }
            }

        }


        /// <summary>
        /// Shows the tiles for pumps 1 to n. For example, 3 shows tiles 1, 2 and 3. A count of 0
        /// hides all tiles, and any count above 6 shows all six.
        /// </summary>
        private void DecodeAndApplyNumberOfPumps(ushort noOfPumps)
        {
            if (!this.IsHandleCreated) return;

            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { DecodeAndApplyNumberOfPumps(noOfPumps);}));
                return;
            }

            List<Control> ctrlCollection = new List<Control>();
            if (noOfPumps >= 6)
            {
                ctrlCollection.Add(panelOuterPump6);
            }
            if (noOfPumps >= 5)
            {
                ctrlCollection.Add(panelOuterPump5);
            }
            if (noOfPumps >= 4)
            {
                ctrlCollection.Add(panelOuterPump4);
            }
            if (noOfPumps >= 3)
            {
                ctrlCollection.Add(panelOuterPump3);
            }
            if (noOfPumps >= 2)
            {
                ctrlCollection.Add(panelOuterPump2);
            }
            if (noOfPumps >= 1)
            {
                ctrlCollection.Add(panelOuterPump1);
            }
            // Every tile is hidden first, so a drop in the count also hides the tiles above the
            // new count.
            foreach (Control ctrl in _InitialctrlCollection)
            {
                (ctrl as Panel).Visible = false;
            }
            foreach (Control ctrl in ctrlCollection)
            {
                (ctrl as Panel).Visible = true;
            }
        }
      

        /// <summary>
        /// Replays the stored pump states, the pump count and the alarm word. The decode methods
        /// skip their work while no handle exists.
        /// </summary>
        private void BoosterControlDisplay_Load(object sender, EventArgs e)
        {
            DecodeAndApplyPumpStatus(0);
            DecodeAndApplyPumpStatus(1);
            DecodeAndApplyPumpStatus(2);
            DecodeAndApplyPumpStatus(3);
            DecodeAndApplyPumpStatus(4);
            DecodeAndApplyPumpStatus(5);
            DecodeAndApplyNumberOfPumps(_noOfPumps);
            DecodeAndApplyAlarm();
        }

        /// <summary>
        /// The designer sets the tag to "Collopsed", so the first click shows the legend and
        /// switches the icon to the collapse image.
        /// </summary>
        private void RefPnlExpColps_Click(object sender, EventArgs e)
        {
            if (PanelExpandColapse.Tag.ToString() == EXPANDED)
            {
                PanelExpandColapse.Image = Properties.Resources.ExpandLegend;
                PanelExpandColapse.Tag = COLLOPSED;
                panelLegend.Visible = false;
            }
            else
            {
                PanelExpandColapse.Image = Properties.Resources.CollapseLegend;
                PanelExpandColapse.Tag = EXPANDED;
                panelLegend.Visible = true;
            }
        }

        /// <summary>
        /// The series are built before the base layout. BuildChartSeries does nothing when
        /// layoutBuilt is already set.
        /// </summary>
        public override void BuildLayout(string context)
        {
            BuildChartSeries();
            base.BuildLayout(context);
        }

        /// <summary>
        /// Clears the charts and asks the presenter to stop tracing before the base teardown.
        /// </summary>
        public override void DestroyLayout()
        {
            UnloadChartSeries();
            base.DestroyLayout();
        }

        public override void Unload()
        {
            UnloadChartSeries();
            base.Unload();
        }
        
        private void pbExpandCollpaseDevices_Click( object sender, EventArgs e )
        {
            // EXPANDED.Equals(Tag) returns false for a null tag, so a missing tag leads to the
            // expand branch.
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

        /// <summary>
        /// YAxis title in chart1
        /// </summary>
        public string Chart1YAxisLabel
        {
            get { return chart1YAxisLabel; }
            set
            {
                // The chart title is written only when the text actually changes, so repeated RPC
                // values do not touch chart1.
                if( !string.Equals( chart1YAxisLabel, value ))
                {
                    chart1YAxisLabel = value;
                    chart1.YAxisTitle = chart1YAxisLabel;
                }
            }
        }

        /// <summary>
        /// YAxis title in chart2
        /// </summary>
        public string Chart2YAxisLabel
        {
            get { return chart2YAxisLabel; }
            set
            {
                if( !string.Equals( chart2YAxisLabel, value ) )
                {
                    chart2YAxisLabel = value;
                    chart2.YAxisTitle = chart2YAxisLabel;
                }
            }
        }

        private void BuildChartSeries()
        {
            if (!layoutBuilt)
            {

                // Clearing the window makes the next trace sample open a fresh 10-minute range.
                xMin = null;
                xMax = null;

                chart1.Clear();

                chart1.XAxisValueType = ChartValueType.DateTime;

                // The series names must equal the trace keys used by UpdateTraceData. The colours
                // match the back colours of the lblRpc, lblRpf, lblMpsn and lblMpan labels.
                ChartSeries series1 = new ChartSeries( "RPC", ChartSeriesType.Line );
                series1.Style.Interior = new BrushInfo( Color.FromArgb( 0, 149, 48 ) );
                chart1.AddSeries( series1 );

                chartSeries[ "RPC" ] = series1;

                ChartSeries series2 = new ChartSeries( "RPF", ChartSeriesType.Line );
                series2.Style.Interior = new BrushInfo( Color.FromArgb( 66, 180, 230 ) );
                chart1.AddSeries( series2 );

                chartSeries[ "RPF" ] = series2;

                chart2.Clear();

                ChartSeries series3 = new ChartSeries( "MPSN", ChartSeriesType.Line );
                series3.Style.Interior = new BrushInfo( Color.FromArgb( 0, 149, 48 ) );
                chart2.AddSeries( series3 );
                chartSeries[ "MPSN" ] = series3;

                ChartSeries series4 = new ChartSeries( "MPAN", ChartSeriesType.Line );
                series4.Style.Interior = new BrushInfo( Color.FromArgb( 66, 180, 230 ) );
                chart2.AddSeries( series4 );
                chartSeries[ "MPAN" ] = series4;
            }
        }

        private void UnloadChartSeries()
        {
            if (presenter != null)
            {
                // Tracing is stopped before the charts are cleared, so no new points are requested
                // for series that are being removed.
                presenter.PerformAction("StartOrStopTrace", false);
            }

            if (chart1 != null)
            {
                chart1.Clear();
            }

            if (chart2 != null)
            {
                chart2.Clear();
            }

            if (chartSeries != null)
            {
                chartSeries.Clear();
            }
        }

        private void StartOrStopTrace()
        {
            if (presenter != null)
            {
                // Tracing runs only while the panel is online and PIF is not "NO". Otherwise false
                // is sent and the presenter is asked to stop.
                presenter.PerformAction( "StartOrStopTrace", isOnline && pifConfigured );
            }
        }

        /// <summary>
        /// Plots one sample, moves the time window on when the sample passes its end, and updates
        /// the value labels.
        /// </summary>
        private void UpdateTraceData(NvsdTraceData traceData)
        {
            bool clearSeria=false;
            if (traceData != null && chartSeries != null)
            {
                DateTime x = traceData.X;
                // Example: the first sample at 10:00 sets the window to 10:00–10:10. A later
                // sample at 10:10:30 is past xMax, so the window becomes 10:09:30–10:20:30.
                if(!xMin.HasValue || !xMax.HasValue)
                {
                    xMin = x;
                    xMax = x.AddMinutes( VISIBLE_RANGE );
                    clearSeria = true;
                }
                else  if(xMax < x )
                {
                    xMin = x.AddMinutes( -1 );
                    xMax = x.AddMinutes( VISIBLE_RANGE );
                    clearSeria = true;
                }
                // Per sample, the lower of the first two values is taken as the low bound and the
                // higher as the high bound, before any point is plotted.
                int boundCount = 0;
                foreach ( KeyValuePair<string, double> pair in traceData.Y )
                {
                    if( boundCount == 0 )
                    {
                        xcMin = pair.Value;
                        xcMax = pair.Value;
                    }
                    else if( boundCount == 1 )
                    {
                        xcMin = Math.Min( xcMin, pair.Value );
                        xcMax = Math.Max( xcMax, pair.Value );
                    }
                    boundCount++;
                }
                foreach ( KeyValuePair<string, double> pair in traceData.Y )
                {
                    string key = pair.Key;
                    double y = pair.Value;

                    if(chartSeries.ContainsKey(key))
                    {

                        
                        // Example with bounds 40 and 100: toAdd is 10, so yMax is ceil(120/10)*10
                        // = 120. yMin is ceil(20/10)*10 = 20, and ystep is ceil(16.67/10)*10 = 20.
                        // The range comes from the first two values whatever their keys are.
                        double yMinActual = xcMin;
                        double toAdd = (xcMax - yMinActual) / 6;
                        double yMax = Math.Ceiling((Convert.ToDouble(xcMax + Math.Round(Convert.ToDouble(toAdd * 2)))) / 10) * 10;
                        double yMin = Math.Ceiling((Convert.ToDouble(xcMin - Math.Round(Convert.ToDouble(toAdd * 2)))) / 10) * 10;

                        double ystep = (yMax - yMin) / 6;
                        ystep = Math.Ceiling(ystep / 10) * 10;
                        if (key == "RPC" || key == "RPF")
                        {
                            // A negative or zero lower bound is raised to 0, and only on the RPC
                            // and RPF axes.
                            if (yMin <= 0)
                            {
                                yMin = 0;
                            }

                            chartSeries[key].YAxis.Range = new MinMaxInfo(yMin, yMax, ystep);
                            chartSeries[ key ].Points.Add( x, y );
                        }
                        else
                        {
                            chartSeries[ key ].Points.Add( x, y );
                        }
                    }
                    switch(key)
                    {
                        case "RPC":
                            lblRpc.Text = string.Format( "RPC: {0} {1}", y, chart1YAxisLabel );
                            break;
                        case "RPF":
                            lblRpf.Text = string.Format( "RPF: {0} {1}", y, chart1YAxisLabel );
                            break;
                        case "MPSN":
                            lblMpsn.Text = string.Format( "MPSN : {0}", y );
                            break;
                        case "MPAN":
                            lblMpan.Text = string.Format( "MPAN : {0}", y );
                            break;
                    }
                }
                // Reset so the next sample computes its own bounds.
                xcMax = 0;
                xcMin = 0;
                if (clearSeria)
                {
                    // Axis limits use OLE automation dates. A tenth of the window gives 1-minute
                    // ticks for the first 10-minute window and 1.1-minute ticks for later
                    // 11-minute windows.
                    double lMin = xMin.Value.ToOADate();
                    double lMax = xMax.Value.ToOADate();
                    double lStep = (lMax - lMin) / 10;
                    chart1.XAxisRange = new MinMaxInfo( lMin, lMax, lStep );
                    chart2.XAxisRange = new MinMaxInfo( lMin, lMax, lStep );
                    foreach (KeyValuePair<string, ChartSeries> container in chartSeries )
                    {
                        int count = container.Value.Points.Count;
                        // Pruning happens only when the window moves on. With more than 600
                        // points, indices count-120 down to 0 are removed, which keeps the newest
                        // 119 points. For example, 650 points go down to 119.
                        if( count > 600 )
                        {
                            for( int i = count -120; i >= 0; i--)
                            {
                                container.Value.Points.RemoveAt( i );
                            }
                        }
                    } 
                }
            }
        }
    }
}

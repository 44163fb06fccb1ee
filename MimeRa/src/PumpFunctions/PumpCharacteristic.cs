/*
 * Shows the pump characteristic settings and four curve charts, and talks to a
 * PumpCharacteristicPresenter through string-named requests. BuildLayout runs once per load. It
 * fetches a three-entry list of setting infos: index 0 is the activation mode (PCM), 1 is the
 * activate flag (PCA) and 2 is the status (PCS). UpdateUi and SetControlState push these into the
 * controls. A status raw value of "ACTIVE" starts an asynchronous static-curve upload.
 * DisplayStaticCurve then rebuilds the chart series and enables a 5-second timer, whose ticks ask
 * for dynamic curves. DisplayDynamicCurve refills those series, and two upload flags keep the
 * timer from sending a request while another is still outstanding.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.UIPresenter;
using NeraSketchViewCommon;
using Syncfusion.Windows.Forms.Chart;
using System.Drawing;
using MimeRa.Properties;
using System.Drawing.Drawing2D;
using ChartSymbolShape = Syncfusion.Windows.Forms.Chart.ChartSymbolShape;
using System.ComponentModel;
using static NeraSketchViewCommon.MessageIds.Actions;
using Timer = System.Timers.Timer;
using NeraSketchViewCommon.Json;

namespace MimeRa.PumpFunctions
{
    public partial class PumpCharacteristic : SketchViewBase, IPumpFunction
    {
        /// <summary>
        /// Setting infos from the presenter's "InitData" request, read by position (0 = PCM, 1 =
        /// PCA, 2 = status). SetAllowModificationValue, the Active setter and the radio handlers
        /// index it directly, so they need it loaded by BuildLayout first.
        /// </summary>
        private IList<SettingParamControlInfo> controlInfos;
        /// <summary>
        /// Guards BuildLayout so it initializes only once. Unload and DestroyLayout reset it, so
        /// the next BuildLayout runs the full setup again.
        /// </summary>
        private bool layoutBuilt;
        /// <summary>
        /// Read from the presenter at build time and updated by SetOnlineState. It feeds the enable
        /// rules and the timer-tick check.
        /// </summary>
        private bool online;
        /// <summary>
        /// Only used in BuildLayout: commit and discard are shown when this and online are both
        /// true.
        /// </summary>
        private bool isPS3FDT;
        private PumpCharacteristicPresenter presenter;
        /// <summary>
        /// Last static curve set received. DisplayDynamicCurve ignores dynamic data while this is
        /// still null.
        /// </summary>
        private List<StaticCurves> staticCurves;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread by default, so OnTimerTick
        /// runs off the UI thread.
        /// </summary>
        private readonly Timer timer;
        /// <summary>
        /// True from the moment a static upload is requested until DisplayStaticCurve runs. Timer
        /// ticks skip while it is set.
        /// </summary>
        private bool uploadingStaticCurve;
        /// <summary>
        /// Set by OnTimerTick before it requests dynamic curves and cleared by DisplayDynamicCurve.
        /// This keeps at most one dynamic request outstanding.
        /// </summary>
        private bool uploadingDynCurve;

        /// <summary>
        /// Backing field for Active. It is also read directly by the enable rules that block edits
        /// while active and online.
        /// </summary>
        private bool _active;
        /// <summary>
        /// Tooltip format given to every chart series. It is assigned in BuildLayout, before any
        /// curve can be displayed.
        /// </summary>
        private string seriesFormat;

        /// <summary>
        /// Event used by sketch panel to initialize status of home , discard and commit buttons
        /// </summary>
        public event EventHandler<EventArgs> ButtonStatusUpdateEvent;

        /// <summary>
        /// These six flags are read by the sketch panel after ButtonStatusUpdateEvent; setting them
        /// alone does not refresh the panel.
        /// </summary>
        public bool HomeEnabled { get; set; }
        public bool DiscardEnabled { get; set; }
        public bool CommitEnabled { get; set; }
        public bool DiscardVisible { get; set; }
        public bool CommitVisible { get; set; }
        public bool HomeVisible { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        public PumpCharacteristic()
        {
            // Must run first because the next lines write into labels it creates.
            InitializeComponent();

            // The interval is 5000 ms. The timer stays stopped until Enabled is set, and its
            // Elapsed handler is attached only in BuildLayout.
            timer = new Timer(5000);

            lblHeading2.Text = Resources.Pump_Character_Description1;
            lblPcmDesc.Text = Resources.Pump_Character_Description2;
        }

        /// <summary>
        /// Build Ui using child elements
        /// </summary>
        /// <param name="context"></param>
        public override void BuildLayout(string context)
        {

            if (!layoutBuilt)
            {
                // Defaults; the initial action states and AllowModification below may overwrite
                // some of them.
                DiscardEnabled = true;
                CommitEnabled = true;
                HomeVisible = true;
                DiscardVisible = true;
                CommitVisible = true;
                HomeEnabled = true;

                layoutBuilt = true;
                base.BuildLayout(context);
                IntiChart();
                // The "as" cast yields null for any other type, and UpdateUi then leaves the
                // controls untouched.
                controlInfos = presenter.GetInfo("InitData") as IList<SettingParamControlInfo>;
                // The unboxing cast throws if the presenter returns null or a non-bool. It must
                // precede UpdateUi, which reads online in its enable rules.
                online = (bool)SketchViewPresenter.GetInfo("IsOnline");
                UpdateUi();
                isPS3FDT = (bool)SketchViewPresenter.GetInfo("IsPS3FDT");
                // For example, offline or not PS3FDT hides commit and discard.
                ShowButtons(isPS3FDT && online);

                // Missing keys or a null dictionary leave the defaults set above.
                var listToActions = presenter.SendGetInfoRequest("GetInitialStateOfActions") as Dictionary<GlobalActions, bool>;
                if (listToActions != null && listToActions.ContainsKey(GlobalActions.ManagCommit))
                {
                    CommitEnabled = listToActions[GlobalActions.ManagCommit];
                }

                if (listToActions != null && listToActions.ContainsKey(GlobalActions.ManagDiscard))
                {
                    DiscardEnabled = listToActions[GlobalActions.ManagDiscard];
                }

                // ManagSave also writes CommitEnabled and is checked last, so it wins when both
                // ManagCommit and ManagSave are present.
                if (listToActions != null && listToActions.ContainsKey(GlobalActions.ManagSave))
                {
                    CommitEnabled = listToActions[GlobalActions.ManagSave];
                }

                seriesFormat = "Series {0}: {3},{4}";

                toolTip.SetToolTip(pictureBox1, Resources.Pump_Character_ToolTip);
                // The home button follows the modification right at build time.
                HomeEnabled = AllowModification;
                // Subscribed once per build because of the layoutBuilt guard. Unload and
                // DestroyLayout unsubscribe, so a rebuild does not attach the handler twice.
                timer.Elapsed += OnTimerTick;
            }
        }

        /// <summary>
        /// Chart order here (head, power, efficiency over flow, power over speed) must match curve
        /// indexes 0–3 used by DisplayStaticCurve and DisplayDynamicCurve.
        /// </summary>
        private void IntiChart()
        {
            chart1.Title = Resources.Title_Pump_Head_Flow;
            chart2.Title = Resources.Title_Pump_Power_Flow;
            chart3.Title = Resources.Title_Pump_Efficiency_Flow;
            chart4.Title = Resources.Title_Pump_Power_Speed;
        }

        /// <summary>
        /// Commit and discard share one visibility. The event tells the sketch panel to re-read the
        /// flags.
        /// </summary>
        private void ShowButtons(bool show)
        {
            CommitVisible = show;
            DiscardVisible = show;
            RaiseButtonStatusChangedEvent();
        }

        private void UpdateUi()
        {
            // Runs only for exactly three entries; any other count leaves every control as it was.
            if (controlInfos != null && controlInfos.Count == 3)
            {
                // Activation mode
                cbActivationMode.Items.Clear();
                foreach (var item in controlInfos[0].EnumItems)
                {
                    // Null enum items are skipped so they never appear as choices.
                    if (item != null) cbActivationMode.Items.Add(item);
                }

                // The stored value must equal one of the added items to show as selected.
                cbActivationMode.SelectedItem = controlInfos[0].Value;

                // Two independent pencil icons, one driven by ModifiedCv and one by Modified.
                pcmPicPencil.Visible = controlInfos[0].ModifiedCv;
                pcmPicPencil_.Visible = controlInfos[0].Modified;

                // Editable only with modification rights, when the info allows it, and not while
                // active and online. For example, _active true with online false still allows
                // editing.
                cbActivationMode.Enabled = AllowModification && (!_active || !online) && controlInfos[0].ValueControlEnabled;

                // Activate
                cbActivate.Items.Clear();
                foreach (var item in controlInfos[1].EnumItems)
                {
                    if (item != null) cbActivate.Items.Add(item);
                }

                cbActivate.SelectedItem = controlInfos[1].Value;

                pcaPicPencil.Visible = controlInfos[1].ModifiedCv;
                pcaPicPencil_.Visible = controlInfos[1].Modified;

                // The chained assignment gives the combo box and both radio buttons the same
                // enabled state.
                cbActivate.Enabled = rBYes.Enabled = rBNo.Enabled = AllowModification && controlInfos[1].ValueControlEnabled;

                //Radio Buttons
                if (controlInfos[1].RawValue == rBYes.Tag.ToString())
                {
                    // Checking a radio raises its CheckedChanged handler. That handler writes back
                    // only when RawValue differs from the button's tag, which is not the case
                    // here, so nothing is sent. A RawValue matching neither tag leaves both radios
                    // unchanged.
                    UpdateControlChecked(rBYes, true);
                }
                else if (controlInfos[1].RawValue == rBNo.Tag.ToString())
                {
                    UpdateControlChecked(rBNo, true);
                }

                //status
                SetControlState(controlInfos[2]);
            }
        }

        /// <summary>
        /// Stops the timer before detaching its handler, then resets layoutBuilt so the next
        /// BuildLayout rebuilds everything.
        /// </summary>
        public override void Unload()
        {
            if (timer != null)
            {
                timer.Enabled = false;
            }

            if (timer != null)
            {
                timer.Elapsed -= OnTimerTick;
            }

            layoutBuilt = false;
            base.Unload();
        }

        /// <summary>
        /// Same teardown as Unload, followed by the base layout destruction.
        /// </summary>
        public override  void DestroyLayout()
        {
            if (timer != null)
            {
                timer.Enabled = false;
            }

            if (timer != null)
            {
                timer.Elapsed -= OnTimerTick;
            }

            layoutBuilt = false;
            base.DestroyLayout();
        }

        /// <summary>
        /// Keeps the concrete presenter for the typed requests made by this control, and also hands
        /// it to the base class as SketchViewPresenter.
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            presenter = new PumpCharacteristicPresenter(id, this);
            return SketchViewPresenter = presenter;
        }

        /// <summary>
        /// The id is ignored; this returns the presenter made by CreateHMIPresenter.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        /// <summary>
        /// Re-applies every enable rule after a rights change. It indexes controlInfos, so it
        /// expects BuildLayout to have loaded the list.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            base.SetAllowModificationValue(allowModification);
            HomeEnabled = allowModification;
            btnEditCurves.Enabled = AllowModification && (!_active || !online);
            // Overwrites any commit state taken from the initial action states in BuildLayout.
            CommitEnabled = allowModification;
            // Activate
            cbActivate.Enabled = rBYes.Enabled = rBNo.Enabled = AllowModification && controlInfos[1].ValueControlEnabled;

            cbActivationMode.Enabled = AllowModification && (!_active || !online) && controlInfos[0].ValueControlEnabled;
            RaiseButtonStatusChangedEvent();
        }

        /// <summary>
        /// It will raise close panel event to Editing panel to close the panel on home button click.
        /// </summary>
        public event EventHandler<CancelEventArgs> ClosePanel;

        /// <summary>
        /// Does nothing when no handler is attached.
        /// </summary>
        private void RaiseButtonStatusChangedEvent()
        {
            if (ButtonStatusUpdateEvent != null)
            {
                ButtonStatusUpdateEvent.Invoke(this, EventArgs.Empty);
            }
        }

        private void btnEditCurves_Click(object sender, EventArgs e)
        {
            // Sends no arguments; the presenter handles the dialog.
            presenter.SendPerformActionRequest("ShowPumpCharPointsDialog", null);
        }

        /// <summary>
        /// Action on "Commit" Button
        /// </summary>
        public void OnCommitClick()
        {
            presenter.SendPerformActionRequest("ApplyChanges", null);
        }

        /// <summary>
        /// Action on "Discard" Button
        /// </summary>
        public void OnDiscardClick()
        {
            // Changes are cancelled before the close request goes out. The CancelEventArgs is not
            // inspected afterwards, so a handler setting Cancel changes nothing here.
            presenter.SendPerformActionRequest("CancelChanges", null);
            if (ClosePanel != null)
            {
                ClosePanel(this, new CancelEventArgs());
            }
        }

        /// <summary>
        /// Action on "Home" Button
        /// </summary>
        public void OnHomeClick()
        {
            // Only asks the editing panel to close; pending edits are neither applied nor
            // cancelled.
            if (ClosePanel != null)
            {
                ClosePanel(this, new CancelEventArgs());
            }
        }

        private void cbActivationMode_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Builds a PCM write from the selected item's text. SelectedItem is dereferenced, so a
            // selection is required.
            SettingParamControlInfo paramControlInfo = new SettingParamControlInfo()
            {
                Code = "PCM",
                Value = cbActivationMode.SelectedItem.ToString()
            };
            // The presenter's return value becomes the selection, so the presenter decides what
            // the combo box finally shows.
            cbActivationMode.SelectedItem = presenter.SendPerformActionRequest("WriteEditModeValue", new object[] { paramControlInfo, true });
        }

        private void cbActivate_SelectionChangeCommitted(object sender, EventArgs e)
        {
            SettingParamControlInfo paramControlInfo = new SettingParamControlInfo()
            {
                Code = "PCA",
                Value = cbActivate.SelectedItem.ToString()
            };
            // Same write-back pattern for PCA. The radio handlers also call this method after
            // setting SelectedIndex themselves.
            cbActivate.SelectedItem = presenter.SendPerformActionRequest("WriteEditModeValue", new object[] { paramControlInfo, true });
        }

        /// <summary>
        /// Called with the new connection state. The timer follows online here regardless of
        /// Active, and edit-curves is re-evaluated under the active/online rule.
        /// </summary>
        internal void SetOnlineState(bool isOnline)
        {
            online = isOnline;
            btnEditCurves.Enabled = AllowModification && (!_active || !online);
            timer.Enabled = online;
        }

        /// <summary>
        /// Presenter callbacks may arrive off the UI thread, so the call is re-posted with
        /// BeginInvoke. Codes other than PCM, PCA and PCS are ignored.
        /// </summary>
        internal void SetControlValue(SettingParamControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { SetControlValue(controlInfo); }));
                return;
            }

            if (controlInfo != null)
            {
                switch (controlInfo.Code)
                {
                    case "PCM":
                        // Only the combo box changes; controlInfos[0] keeps its old entry.
                        cbActivationMode.SelectedItem = controlInfo.Value;
                        break;
                    case "PCA":
                        cbActivate.SelectedItem = controlInfo.Value;
                        // Replacing the stored PCA info first means the radio handlers see the new
                        // RawValue and do not write the value back.
                        controlInfos[1] = controlInfo;

                        // Radio Buttons
                        if (controlInfos[1].RawValue == rBYes.Tag.ToString())
                        {
                            UpdateControlChecked(rBYes, true);
                        }
                        else if (controlInfos[1].RawValue == rBNo.Tag.ToString())
                        {
                            UpdateControlChecked(rBNo, true);
                        }
                        break;
                    case "PCS":
                        // Handing the status to SetControlState may change Active and start a
                        // static-curve upload.
                        SetControlState(controlInfo);
                        break;
                }
            }
        }

        /// <summary>
        /// Matches on Id, unlike SetControlValue, which matches on Code. The argument is
        /// dereferenced without a check, so it must be non-null.
        /// </summary>
        public void SetControlReadOnlyModifiedFs(SettingParamControlInfo paramControlInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { SetControlReadOnlyModifiedFs(paramControlInfo); }));
                return;
            }

            if (paramControlInfo.Id == "PCM")
            {
                pcmPicPencil.Visible = paramControlInfo.ModifiedCv;
                pcmPicPencil_.Visible = paramControlInfo.Modified;
                // Same enable rule as UpdateUi, but driven by the incoming info instead of the
                // stored list.
                cbActivationMode.Enabled = AllowModification && (!_active || !online) && paramControlInfo.ValueControlEnabled;
            }
            else if (paramControlInfo.Id == "PCA")
            {
                pcaPicPencil.Visible = paramControlInfo.ModifiedCv;
                pcaPicPencil_.Visible = paramControlInfo.Modified;
                //set edit control as read only
                cbActivate.Enabled = rBYes.Enabled = rBNo.Enabled = AllowModification && paramControlInfo.ValueControlEnabled;
            }
        }

        /// <summary>
        /// Stores the curves and hides the uploading message even when nothing can be drawn.
        /// Drawing needs a created handle and exactly four curves.
        /// </summary>
        internal void DisplayStaticCurve(List<StaticCurves> curves)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { DisplayStaticCurve(curves); }));
                return;
            }

            staticCurves = curves;
            label2.Text = string.Empty;
            pbRefresh.Visible = false;

            if (IsHandleCreated && curves != null && curves.Count == 4)
            {
                chart1.Clear();
                // Each chart is cleared and rebuilt from scratch. Series ids are kept as names so
                // DisplayDynamicCurve can find them later.
                var curve = curves[0];
                chart1.XAxisTitle = curve.XUnit;
                chart1.YAxisTitle = curve.YUnit;

                foreach (var series in curve.series)
                {
                    var chartSeries = new ChartSeries(series.id, ChartSeriesType.Line);
                    // An empty color falls back to black in GetColor. For example, "#FF0000" gives
                    // red.
                    chartSeries.Style.Interior = new Syncfusion.Drawing.BrushInfo(GetColor(series.color));
                    chartSeries.Style.Border.DashStyle = GetDashStyle(series.dashStyle);
                    chartSeries.Style.Border.Width = GetWidth(series.width);

                    // Unknown or empty markers return null, leaving the chart's default symbol.
                    var symbolInfo = GetSymbol(series.marker);
                    if (symbolInfo != null)
                    {
                        chartSeries.Style.Symbol = symbolInfo;
                    }

                    foreach (var xydata in series.data)
                    {
                        // Each data entry is read as x at index 0 and y at index 1.
                        chartSeries.Points.Add(xydata[0], xydata[1]);
                    }
                    chartSeries.PointsToolTipFormat = seriesFormat;
                    chart1.AddSeries(chartSeries);
                }

                chart2.Clear();
                curve = curves[1];
                chart2.XAxisTitle = curve.XUnit;
                chart2.YAxisTitle = curve.YUnit;

                foreach (var series in curve.series)
                {
                    var chartSeries = new ChartSeries(series.id, ChartSeriesType.Line);
                    chartSeries.Style.Interior = new Syncfusion.Drawing.BrushInfo(GetColor(series.color));
                    chartSeries.Style.Border.DashStyle = GetDashStyle(series.dashStyle);
                    chartSeries.Style.Border.Width = GetWidth(series.width);

                    var symbolInfo = GetSymbol(series.marker);
                    if (symbolInfo != null)
                    {
                        chartSeries.Style.Symbol = symbolInfo;
                    }

                    foreach (var xydata in series.data)
                    {
                        chartSeries.Points.Add(xydata[0], xydata[1]);
                    }
                    chartSeries.PointsToolTipFormat = seriesFormat;
                    chart2.AddSeries(chartSeries);
                }

                chart3.Clear();
                curve = curves[2];
                chart3.XAxisTitle = curve.XUnit;
                chart3.YAxisTitle = curve.YUnit;
 
                foreach (var series in curve.series)
                {
                    var chartSeries = new ChartSeries(series.id, ChartSeriesType.Line);
                    chartSeries.Style.Interior = new Syncfusion.Drawing.BrushInfo(GetColor(series.color));
                    chartSeries.Style.Border.DashStyle = GetDashStyle(series.dashStyle);
                    chartSeries.Style.Border.Width = GetWidth(series.width);

                    var symbolInfo = GetSymbol(series.marker);
                    if (symbolInfo != null)
                    {
                        chartSeries.Style.Symbol = symbolInfo;
                    }

                    foreach (var xydata in series.data)
                    {
                        chartSeries.Points.Add(xydata[0], xydata[1]);
                    }

                    chartSeries.PointsToolTipFormat = seriesFormat;
                    chart3.AddSeries(chartSeries);
                }

                chart4.Clear();
                curve = curves[3];
                chart4.XAxisTitle = curve.XUnit;
                chart4.YAxisTitle = curve.YUnit;

                foreach (var series in curve.series)
                {
                    var chartSeries = new ChartSeries(series.id, ChartSeriesType.Line);
                    chartSeries.Style.Interior = new Syncfusion.Drawing.BrushInfo(GetColor(series.color));
                    chartSeries.Style.Border.DashStyle = GetDashStyle(series.dashStyle);
                    chartSeries.Style.Border.Width = GetWidth(series.width);

                    var symbolInfo = GetSymbol(series.marker);
                    if (symbolInfo != null)
                    {
                        chartSeries.Style.Symbol = symbolInfo;
                    }

                    foreach (var xydata in series.data)
                    {
                        chartSeries.Points.Add(xydata[0], xydata[1]);
                    }
                    chartSeries.PointsToolTipFormat = seriesFormat;
                    chart4.AddSeries(chartSeries);
                }

                // A curve with no series gets a grey title bar (159,160,164); others get blue
                // (66,180,230).
                chart1.CustomTitleBackColor = curves[0].series.Count == 0 ? Color.FromArgb(159, 160, 164) : Color.FromArgb(66, 180, 230);
                chart2.CustomTitleBackColor = curves[1].series.Count == 0 ? Color.FromArgb(159, 160, 164) : Color.FromArgb(66, 180, 230);
                chart3.CustomTitleBackColor = curves[2].series.Count == 0 ? Color.FromArgb(159, 160, 164) : Color.FromArgb(66, 180, 230);
                chart4.CustomTitleBackColor = curves[3].series.Count == 0 ? Color.FromArgb(159, 160, 164) : Color.FromArgb(66, 180, 230);
            }

            // Runs even when nothing was drawn. It restarts the timer and clears the static flag
            // so ticks can request dynamic curves again.
            timer.Enabled = true;
            uploadingStaticCurve = false;
        }

        /// <summary>
        /// Marshals to the UI thread and then tells the sketch panel to re-read CommitEnabled.
        /// </summary>
        public void SetActionState(bool newValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { SetActionState(newValue);}));
                return;
            }

            CommitEnabled = newValue;
            RaiseButtonStatusChangedEvent();
        }

        /// <summary>
        /// Marshals to the UI thread; commit and discard visibility change together.
        /// </summary>
        public void SetActionButtonsVisiblity(bool isVisible)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { SetActionButtonsVisiblity(isVisible); }));
                return;
            }

            ShowButtons(isVisible);
        }

        /// <summary>
        /// Only refreshes series that already exist from the last static display. Dynamic data for
        /// unknown ids is dropped.
        /// </summary>
        internal void DisplayDynamicCurve(List<DynamicCurve> curves)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { DisplayDynamicCurve(curves); }));
                return;
            }

            if (IsHandleCreated && staticCurves != null && curves != null && curves.Count == 4)
            {
                foreach (var series in curves[0].series)
                {
                    var chartSeries = chart1.GetSeries(series.id);
                    if (chartSeries != null)
                    {
                        // Points are replaced, not appended, so each tick shows only the latest
                        // data.
                        chartSeries.Points.Clear();
                        foreach (var xydata in series.data)
                        {
                            chartSeries.Points.Add(xydata[0], xydata[1]);
                        }
                    }
                }

                foreach (var series in curves[1].series)
                {
                    var chartSeries = chart2.GetSeries(series.id);
                    if (chartSeries != null)
                    {
                        chartSeries.Points.Clear();
                        foreach (var xydata in series.data)
                        {
                            chartSeries.Points.Add(xydata[0], xydata[1]);
                        }
                    }
                }

                foreach (var series in curves[2].series)
                {
                    var chartSeries = chart3.GetSeries(series.id);
                    if (chartSeries != null)
                    {
                        chartSeries.Points.Clear();
                        foreach (var xydata in series.data)
                        {
                            chartSeries.Points.Add(xydata[0], xydata[1]);
                        }
                    }
                }

                foreach (var series in curves[3].series)
                {
                    var chartSeries = chart4.GetSeries(series.id);
                    if (chartSeries != null)
                    {
                        chartSeries.Points.Clear();
                        foreach (var xydata in series.data)
                        {
                            chartSeries.Points.Add(xydata[0], xydata[1]);
                        }
                    }
                }
            }

            // Cleared even when the update was skipped, so the next tick can ask again.
            uploadingDynCurve = false;
        }

        /// <summary>
        /// Setting Active starts or stops the timer and re-applies the enable rules. It reads
        /// controlInfos[0] and [1], so the list must be loaded.
        /// </summary>
        public bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                timer.Enabled = _active;
                cbActivate.Enabled = rBYes.Enabled = rBNo.Enabled = AllowModification && controlInfos[1].ValueControlEnabled;
                cbActivationMode.Enabled = AllowModification && (!_active || !online) && controlInfos[0].ValueControlEnabled;
                btnEditCurves.Enabled = AllowModification && (!_active || !online);
            }
        }

        /// <summary>
        /// Radio buttons and check boxes are handled; any other control type is ignored.
        /// </summary>
        private void UpdateControlChecked(Control control, bool checkedState)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { UpdateControlChecked(control, checkedState); }));
                return;
            }

            var rbutton = control as RadioButton;
            if (rbutton != null)
            {
                rbutton.Checked = checkedState;
                return;
            }

            var cbox = control as CheckBox;
            if (cbox != null)
            {
                cbox.Checked = checkedState;
            }
        }

        /// <summary>
        /// Only a PCS info updates the status text; anything else, including null, blanks it
        /// without touching Active.
        /// </summary>
        private void SetControlState(SettingParamControlInfo controlInfo)
        {
            if (controlInfo != null && "PCS".Equals(controlInfo.Code))
            {
                lblStatus.Text = controlInfo.Value;

                if ("ACTIVE".Equals(controlInfo.RawValue))
                {
                    // Active = true enables the timer. The uploading flag is set right after, so
                    // ticks skip until DisplayStaticCurve clears it.
                    Active = true;
                    uploadingStaticCurve = true;
                    // Asynchronous, so the spinner and message shown next stay up until
                    // DisplayStaticCurve hides them.
                    presenter.SendPerformActionRequestAsync("UploadStaticCurveFile", null);
                    label2.Text = Resources.PumpCharacteristic_Message_Uploading_Curves;
                    pbRefresh.Visible = true;
                }
                else
                {
                    Active = false;
                }
            }
            else
            {
                lblStatus.Text = string.Empty;
            }
        }

        private void OnTimerTick(object sender, EventArgs e)
        {
            // All four conditions must hold. For example, if the static upload is still pending, a
            // tick does nothing even when online.
            if (!uploadingStaticCurve && !uploadingDynCurve && online && timer.Enabled)
            {
                // Set before sending so an overlapping tick does not issue a second request. It
                // stays set until DisplayDynamicCurve runs.
                uploadingDynCurve = true;
                presenter.SendPerformActionRequestAsync("UploadDynamicCurveFile", null);
            }
        }

        /// <summary>
        /// Maps a marker name to a symbol; any other name returns null.
        /// </summary>
        private ChartSymbolInfo GetSymbol(string marker)
        {
            ChartSymbolInfo symbolInfo = null;

            if (!String.IsNullOrEmpty(marker))
            {
                switch (marker)
                {
                    case "circle":
                        symbolInfo = new ChartSymbolInfo()
                                   {
                                       Shape = ChartSymbolShape.Circle,
                                       Size = new Size(8, 8),
                                       Color = Color.FromArgb(66, 180, 230),
                                       Border = {Color = Color.FromArgb(66, 180, 230)},
                                   };
                        break;
                    case "CustomIcon1":
                        symbolInfo = new ChartSymbolInfo()
                                     {
                                         Shape = ChartSymbolShape.RoundedRectangle,
                                         Size = new Size(12,12),
                                         Color = Color.Gold,
                                     };
                        break;
                    case "CustomIcon2":
                        symbolInfo = new ChartSymbolInfo()
                                   {
                                       Shape =
                                           ChartSymbolShape.
                                           RoundedRectangle,
                                       Size = new Size(12, 12),
                                   };
                        break;

                }
            }

            return symbolInfo;
        }

        /// <summary>
        /// Only "longdash" gives a dashed line; every other value, including null, is solid.
        /// </summary>
        private DashStyle GetDashStyle(string dashStyle)
        {
            DashStyle style = DashStyle.Solid;

            if (!string.IsNullOrEmpty(dashStyle))
            {
                if (dashStyle == "longdash")
                {
                    style = DashStyle.Dash;
                }
                else
                {
                    style = DashStyle.Solid;
                }
            }

            return style;
        }

        /// <summary>
        /// ColorTranslator.FromHtml accepts "#RRGGBB" and named colors, and throws on text it
        /// cannot parse.
        /// </summary>
        private Color GetColor(string color)
        {
            Color col = Color.Black;
            if (!string.IsNullOrEmpty(color))
            {
                col = ColorTranslator.FromHtml(color);
            }

            return col;
        }

        /// <summary>
        /// float.TryParse uses the current culture. A width that fails to parse, or is empty, falls
        /// back to 1.
        /// </summary>
        private float GetWidth(string width)
        {
            float w;
            if (!string.IsNullOrEmpty(width) && float.TryParse(width, out w))
            {
                return w;
            }

            return 1;
        }


        /// <summary>
        /// Runs only when the button becomes checked and differs from the stored PCA raw value. It
        /// selects list index 1 and writes it as if the user had chosen it.
        /// </summary>
        private void OnPcaYesRadioCheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked && !string.Equals(controlInfos[1].RawValue, rBYes.Tag.ToString()))
            {
                cbActivate.SelectedIndex = 1;
                cbActivate_SelectionChangeCommitted(this, e);
            }
        }

        /// <summary>
        /// Mirror of the yes handler: it selects list index 0 and writes it when the stored raw
        /// value is not the "NO" tag.
        /// </summary>
        private void OnPcaNoRadioCheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked && !string.Equals(controlInfos[1].RawValue, rBNo.Tag.ToString()))
            {
                cbActivate.SelectedIndex = 0;
                cbActivate_SelectionChangeCommitted(this, e);
            }
        }
    }
}

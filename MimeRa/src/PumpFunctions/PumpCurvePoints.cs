/*
 * Shows and edits a pump curve made of five flow points, each paired with a head or power point,
 * plus a point labelled BEP and a reference speed, and plots them on a chart. DisplayData takes
 * the parameter list and stores each entry in controlsInfo by its Code. It then fills the
 * spin-edits and builds chart points, and only then wires the controls' events and draws the
 * chart. Edits in the spin-edits go to the Presenter as named action requests. The Presenter's
 * answers come back through SetControlValue, SetControlReadOnlyModifiedFs, SetControlState and
 * SetControlSpeed, which refresh the controls, the stored entries and the chart. CurveType decides
 * whether the second column and the BEP box carry head (HQ) or power (PQ) codes, and ValidateData
 * checks the stored values and reports problems in the status label.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using NeraSketchViewCommon;
using MimeRa.Properties;

using CommonDtmShared.Common;
using CommonDtmPanels.Common;

using MimeRaControls;

namespace MimeRa.PumpFunctions
{
    public partial class PumpCurvePoints : UserControl
    {
        #region Properties

        /// <summary>
        /// Receives every action request from the event handlers. The handlers call it without a
        /// null check, so it must be set before any spin-edit raises an event.
        /// </summary>
        internal PumpCharPointsDialogPresenter Presenter { get; set; }

        /// <summary>
        /// Chooses which codes txtP1 to txtP5 and txtPCBHP show: PCH codes for HQ, PCP codes for
        /// PQ. For any other curve type SetControlInitValue ignores both families, but ValidateData
        /// still checks PHQ.
        /// </summary>
        internal CurveType CurveType { get; set; }
        /// <summary>
        /// Setting it re-applies the enable state of the containers at once. A single spin-edit
        /// only takes this value into account the next time SetValue or
        /// SetControlReadOnlyModifiedFs runs for it.
        /// </summary>
        internal bool AllowModification
        {
            get { return allowModification; }
            set
            {
                allowModification = value;
                this.SetControlState();
            }
        }

        /// <summary>
        /// True when the last PCS entry had RawValue "ACTIVE". While it is true, the reference
        /// speed and both group boxes stay disabled whatever AllowModification says.
        /// </summary>
        private bool Active
        {
            get { return _active; }
            set
            {
                _active = value;
                SetControlState();
            }
        }
        #endregion

        #region Fields

        private bool allowModification = false;

        private bool _active = false;

        /// <summary>
        /// Spin-edits keyed by their ParameterName, which SetValue sets to the entry Code. This map
        /// is therefore only filled after DisplayData has loaded the controls, and it is also the
        /// list Unload detaches handlers from.
        /// </summary>
        readonly Dictionary<string, SpinEditControlEx> controls = new Dictionary<string, SpinEditControlEx>();

        /// <summary>
        /// Latest parameter entries keyed by Code. Chart building, unit lookup and validation read
        /// EditValue from here, and the indexer throws KeyNotFoundException for a code that never
        /// arrived, so DisplayData must have supplied those codes first.
        /// </summary>
        readonly Dictionary<string, SettingParamControlInfo> controlsInfo = new Dictionary<string, SettingParamControlInfo>();

        /// <summary>
        /// Chart points keyed P1 to P5. X comes from the PCQ entry and Y from the matching head or
        /// power entry, and the two may arrive in either order.
        /// </summary>
        readonly SortedDictionary<string, PointData> chartPoints = new SortedDictionary<string, PointData>();

        /// <summary>
        /// Series data shared between the chart and the AddChartPoint methods, which push points
        /// into it as values arrive.
        /// </summary>
        readonly ChartModel dataModel = new ChartModel();

        #endregion

        #region Constructors

        /// <summary>
        /// Docks to fill its parent so the designer layout stretches with the host.
        /// </summary>
        public PumpCurvePoints()
        {
            InitializeComponent();

            Dock = DockStyle.Fill;
        }

        #endregion

        #region Events

        /// <summary>
        /// Asks the Presenter for the value one step above the current text and shows the answer;
        /// the step itself is computed by the Presenter. A control whose ParameterName has no
        /// stored entry is ignored.
        /// </summary>
        protected void OnControl_NumericIncremented(object sender, EventArgs<string> e)
        {
            SpinEditControlEx spinEditControlEx = sender as SpinEditControlEx;
            if (spinEditControlEx != null && controlsInfo != null)
            {
                SettingParamControlInfo paramControlInfo;
                if (controlsInfo.TryGetValue(spinEditControlEx.ParameterName, out paramControlInfo))
                {
                    // The shown text is copied into the entry first, so the Presenter steps from
                    // what the user currently sees.
                    paramControlInfo.Value = spinEditControlEx.Value.ToString();
                    spinEditControlEx.Value = Presenter.SendPerformActionRequest("GetIncrementedEditModeValue", paramControlInfo);
                }
            }
        }

        /// <summary>
        /// Same round trip as the increment handler, using the GetDecrementedEditModeValue action.
        /// </summary>
        protected void OnControl_NumericDecremented(object sender, EventArgs<string> e)
        {
            SpinEditControlEx spinEditControlEx = sender as SpinEditControlEx;
            if (spinEditControlEx != null && controlsInfo != null)
            {
                SettingParamControlInfo paramControlInfo;
                if (controlsInfo.TryGetValue(spinEditControlEx.ParameterName, out paramControlInfo))
                {
                    paramControlInfo.Value = spinEditControlEx.Value.ToString();
                    spinEditControlEx.Value = Presenter.SendPerformActionRequest("GetDecrementedEditModeValue", paramControlInfo);
                }
            }
        }

        /// <summary>
        /// On focus, only TextSpinBox entries are swapped to their edit-mode text; other value
        /// control types keep what they show.
        /// </summary>
        protected void OnControl_GotFocus(object sender, EventArgs e)
        {
            SpinEditControlEx spinEditControlEx = sender as SpinEditControlEx;
            if (spinEditControlEx != null && controlsInfo != null)
            {
                SettingParamControlInfo paramControlInfo;

                if (controlsInfo.TryGetValue(spinEditControlEx.ParameterName, out paramControlInfo) && paramControlInfo.ValueControlType == ValueControlType.TextSpinBox)
                {
                    paramControlInfo.Value = spinEditControlEx.Value.ToString();
                    spinEditControlEx.Value = Presenter.SendPerformActionRequest("GetEditModeValue", paramControlInfo);
                }
            }
        }

        /// <summary>
        /// Writes the edited value back through the Presenter, or asks for the last validated value
        /// to be restored when the event carries the Escape key.
        /// </summary>
        protected void OnControl_Validated(object sender, EventArgs e)
        {
            SpinEditControlEx spinEditControlEx = sender as SpinEditControlEx;
            if (spinEditControlEx != null && controlsInfo != null)
            {
                SettingParamControlInfo paramControlInfo;
                if (controlsInfo.TryGetValue(spinEditControlEx.ParameterName, out paramControlInfo))
                {
                    paramControlInfo.Value = spinEditControlEx.Value.ToString();

                    // Key information is only present when the control raises Validated with
                    // KeyEventArgs; a plain focus loss leaves both flags false.
                    bool escapePressed = false;
                    bool escapeOrEnterPressed = false;

                    KeyEventArgs ke = e as KeyEventArgs;
                    if (ke != null)
                    {
                        switch (ke.KeyCode)
                        {
                            case Keys.Return:
                                escapeOrEnterPressed = true;
                                break;
                            case Keys.Escape:
                                escapePressed = true;
                                escapeOrEnterPressed = true;
                                break;
                        }
                    }

                    // The control's Value is not reassigned on this path, unlike the write path
                    // below.
                    if (escapePressed)
                    {
                        // restore previous value (without any action, but restoring previous state )
                        Presenter.SendPerformActionRequest("RestorePreviouslyValidatedNumericValue", paramControlInfo);
                    }
                    else
                    { 
                        // The flag tells the Presenter whether a key ended the edit. Escape never
                        // reaches this branch, so true here means Enter. The Presenter's reply
                        // replaces the shown value and is copied into the entry, so the next event
                        // starts from it.
                        spinEditControlEx.Value = Presenter.SendPerformActionRequest("WriteEditModeValue", new object []{paramControlInfo, escapeOrEnterPressed});
                        paramControlInfo.Value = spinEditControlEx.Value.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Passes the control's ControlNotValidated flag together with its entry to the Presenter
        /// whenever that flag changes.
        /// </summary>
        protected void OnControl_ControlNotValidatedChanged(object sender, EventArgs e)
        {
            SpinEditControlEx spinEditControlEx = sender as SpinEditControlEx;
            if (spinEditControlEx != null && controlsInfo != null)
            {
                SettingParamControlInfo paramControlInfo;

                if (controlsInfo.TryGetValue(spinEditControlEx.ParameterName, out paramControlInfo))
                {
                    Presenter.SendPerformActionRequest("MarkParameterValidatedStatusChanged", new object[]{paramControlInfo, spinEditControlEx.ControlNotValidated});
                }
            }
        }

        /// <summary>
        /// cbPoints is usable only while this radio button is checked.
        /// </summary>
        private void rdSelectPointsForBEP_CheckedChanged(object sender, EventArgs e)
        {
            cbPoints.Enabled = rdSelectPointsForBEP.Checked;
        }

        /// <summary>
        /// The two BEP value boxes are editable only while this radio button is checked. Radio
        /// buttons in the same group box uncheck each other, so the two handlers switch between
        /// typed BEP values and the combo box.
        /// </summary>
        private void rdUserProvided_CheckedChanged(object sender, EventArgs e)
        {
            txtPCBHP.Enabled = rdUserProvided.Checked;
            txtPCBQ.Enabled = rdUserProvided.Checked;
        }

        /// <summary>
        /// Copies one of the five curve points into the BEP entries through WriteEditModeValue. The
        /// selected item text is parsed as the point number. For example, item "3" gives PCQ3,
        /// whose EditValue is written as PCBQ; then PCH3 is written as PCBH for HQ, or PCP3 as
        /// PCBP. Text that is not a number leaves points at 0, so the key becomes PCQ0 and the flow
        /// write is skipped.
        /// </summary>
        private void cbPoints_SelectionChangeCommitted(object sender, EventArgs e)
        {
            int points = 0;
            int.TryParse(cbPoints?.SelectedItem?.ToString(), out points);

            string key = "PCQ" + points;
            // The PCQ key is checked in controls, so the flow point is copied only after
            // PopulateControlsList has mapped that spin-edit. A PCBQ entry that is not enabled is
            // left alone.
            if (controls.ContainsKey(key) && controlsInfo.ContainsKey("PCBQ") && controlsInfo["PCBQ"].ValueControlEnabled)
            {
                SettingParamControlInfo paramControlInfo = new SettingParamControlInfo { Code = "PCBQ", Value = controlsInfo[key].EditValue };
                // true is the same flag the Validated handler sends when Enter finishes an edit.
                Presenter.SendPerformActionRequest("WriteEditModeValue", new object[] { paramControlInfo, true });
            }

            if (CurveType == CurveType.HQ && controlsInfo.ContainsKey("PCBH") && controlsInfo["PCBH"].ValueControlEnabled)
            {
                key = "PCH" + points;
                SettingParamControlInfo paramControlInfo = new SettingParamControlInfo { Code = "PCBH", Value = controlsInfo[key].EditValue };
                Presenter.SendPerformActionRequest("WriteEditModeValue", new object[] { paramControlInfo, true });
            }
            else if(controlsInfo.ContainsKey("PCBP") && controlsInfo["PCBP"].ValueControlEnabled)
            {
                key = "PCP" + points;
                SettingParamControlInfo paramControlInfo = new SettingParamControlInfo { Code = "PCBP", Value = controlsInfo[key].EditValue };
                Presenter.SendPerformActionRequest("WriteEditModeValue", new object[] { paramControlInfo, true });
            }
        }

        /// <summary>
        /// Loads one entry into a spin-edit. Setting ParameterName to the Code is what later lets
        /// PopulateControlsList key the control and lets every event handler find its entry.
        /// Enabled requires both AllowModification and the entry's own ValueControlEnabled.
        /// </summary>
        private void SetValue(SpinEditControlEx spinEditControlEx, SettingParamControlInfo settingParamControlInfo)
        {
            spinEditControlEx.Value = settingParamControlInfo.Value;
            spinEditControlEx.ParameterName = settingParamControlInfo.Code;
            spinEditControlEx.ModifiedCv = settingParamControlInfo.ModifiedCv;
            spinEditControlEx.Modified = settingParamControlInfo.Modified;
            spinEditControlEx.Enabled = AllowModification && settingParamControlInfo.ValueControlEnabled;
        }
        #endregion

        #region Methods

        /// <summary>
        /// Active wins over AllowModification. While the control is active, the reference speed and
        /// both group boxes are disabled; otherwise all three follow AllowModification. A disabled
        /// group box also disables the spin-edits inside it.
        /// </summary>
        private void SetControlState()
        {
            if (_active)
            {
                this.txtRefSpeed.Enabled = false;
                this.groupBox1.Enabled = false;
                this.groupBox2.Enabled = false;
                return;
            }

            this.txtRefSpeed.Enabled = AllowModification;
            this.groupBox1.Enabled = AllowModification;
            this.groupBox2.Enabled = AllowModification;
        }

        /// <summary>
        /// Places the BEP marker at (PCBQ, PCBH) for HQ and at (PCBQ, PCBP) for any other curve
        /// type, then attaches the data series and titles the axes with the entry units. It needs
        /// those entries in controlsInfo, which is why it runs at the end of DisplayData.
        /// </summary>
        private void PopulateChart()
        {
            myChart.AddCustomPoint("BEP", GetDouble(controlsInfo["PCBQ"].EditValue), (CurveType == CurveType.HQ ? GetDouble(controlsInfo["PCBH"].EditValue) : GetDouble(controlsInfo["PCBP"].EditValue)));
            
            if (chartPoints != null)
            {
                myChart.AddSeries("Data", dataModel);
                // Adds the collected P1 to P5 points to the model once the series is attached to
                // the chart.
                dataModel.AddPoints(chartPoints);

            }
            myChart.XAxisTitle = GetXUnit();
            myChart.YAxisTitle = GetYUnit();
        }

        /// <summary>
        /// The flow axis unit comes from the PCQ1 entry; "m³/h" is used only when that entry is
        /// missing.
        /// </summary>
        private string GetXUnit()
        {
            string unit = "m³/h";
            if (controlsInfo.ContainsKey("PCQ1"))
            {
                unit = controlsInfo["PCQ1"].Unit;
            }
            return unit;
        }

        /// <summary>
        /// HQ takes the PCH1 unit and PQ the PCP1 unit. When that entry is missing, or for any
        /// other curve type, the fallback is "bar" for HQ and "kW" otherwise.
        /// </summary>
        private string GetYUnit()
        {
            string unit = CurveType == CurveType.HQ ? "bar" : "kW";
            if (CurveType == CurveType.HQ && controlsInfo.ContainsKey("PCH1"))
            {
                unit = controlsInfo["PCH1"].Unit;
            }
            else if (CurveType == CurveType.PQ && controlsInfo.ContainsKey("PCP1"))
            {
                unit = controlsInfo["PCP1"].Unit;
            }
            return unit;
        }

        /// <summary>
        /// Sets the flow coordinate of a named point and inserts the point into dataModel at the
        /// slot of its PCQ code, from PCQ1 at 0 up to PCQ5 at 4. Y is whatever the point already
        /// holds, so a flow value that arrives before its head or power value is inserted with the
        /// point's initial Y. Finally the stored entry takes the new EditValue.
        /// </summary>
        private void AddChartPointX(string pointName, SettingParamControlInfo settingParamControlInfo)
        {
            if (!chartPoints.ContainsKey(pointName))
            {
                chartPoints[pointName] = new PointData();
            }

            chartPoints[pointName].X = GetDouble(settingParamControlInfo.EditValue);

            // Any code outside PCQ1 to PCQ5 falls through with index 0.
            int index = 0;

            switch (settingParamControlInfo.Code)
            {
                case "PCQ1":
                    index = 0;
                    break;
                case "PCQ2":
                    index = 1;
                    break;
                case "PCQ3":
                    index = 2;
                    break;
                case "PCQ4":
                    index = 3;
                    break;
                case "PCQ5":
                    index = 4;
                    break;
            }

            dataModel.InsertPoint(index, chartPoints[pointName].X, chartPoints[pointName].Y);
            // In DisplayData the stored entry is the same object as the argument, so this copy
            // only changes something when SetControlValue passes a fresh entry.
            controlsInfo[settingParamControlInfo.Code].EditValue = settingParamControlInfo.EditValue;
        }

        /// <summary>
        /// Sets the head or power coordinate of a named point, using the X already stored for that
        /// point. It hands the pair to dataModel by coordinates rather than by slot, then copies
        /// EditValue into the stored entry as the X method does.
        /// </summary>
        private void AddChartPointY(string pointName, SettingParamControlInfo settingParamControlInfo)
        {
            if (!chartPoints.ContainsKey(pointName))
            {
                chartPoints[pointName] = new PointData();
            }

            chartPoints[pointName].Y = GetDouble(settingParamControlInfo.EditValue);
            dataModel.AddPointAt(chartPoints[pointName].X, chartPoints[pointName].Y);
            controlsInfo[settingParamControlInfo.Code].EditValue = settingParamControlInfo.EditValue;
        }

        /// <summary>
        /// Routes a head, power or BEP entry to its spin-edit according to CurveType. PCP codes are
        /// used under PQ and PCH codes under HQ, and both share txtP1 to txtP5 and txtPCBHP. Codes
        /// of the other family, and every code when CurveType is neither PQ nor HQ, are dropped
        /// without touching a control or the chart. A null entry is ignored.
        /// </summary>
        private void SetControlInitValue(SettingParamControlInfo controlInfo)
        {
            if (controlInfo == null)
            {
                return;
            }

            if (CurveType == CurveType.PQ)
            {
                switch (controlInfo.Code)
                {
                    case "PCS":
                        SetControlState(controlInfo);
                        break;
                    case "PCP1":
                        SetValue(this.txtP1, controlInfo);
                        AddChartPointY("P1", controlInfo);
                        break;
                    case "PCP2":
                        SetValue(this.txtP2, controlInfo);
                        AddChartPointY("P2", controlInfo);
                        break;
                    case "PCP3":
                        SetValue(this.txtP3, controlInfo);
                        AddChartPointY("P3", controlInfo);
                        break;
                    case "PCP4":
                        SetValue(this.txtP4, controlInfo);
                        AddChartPointY("P4", controlInfo);
                        break;
                    case "PCP5":
                        SetValue(this.txtP5, controlInfo);
                        AddChartPointY("P5", controlInfo);
                        break;
                    case "PCBP":
                        SetValue(this.txtPCBHP, controlInfo);
                        break;
                }
            }
            else if (CurveType == CurveType.HQ)
            {
                switch (controlInfo.Code)
                {
                    case "PCS":
                        SetControlState(controlInfo);
                        break;
                    case "PCH1":
                        SetValue(this.txtP1, controlInfo);
                        AddChartPointY("P1", controlInfo);
                        break;
                    case "PCH2":
                        SetValue(this.txtP2, controlInfo);
                        AddChartPointY("P2", controlInfo);
                        break;
                    case "PCH3":
                        SetValue(this.txtP3, controlInfo);
                        AddChartPointY("P3", controlInfo);
                        break;
                    case "PCH4":
                        SetValue(this.txtP4, controlInfo);
                        AddChartPointY("P4", controlInfo);
                        break;
                    case "PCH5":
                        SetValue(this.txtP5, controlInfo);
                        AddChartPointY("P5", controlInfo);
                        break;
                    case "PCBH":
                        SetValue(this.txtPCBHP, controlInfo);
                        break;
                }
            }
        }
        /// <summary>
        /// Walks the control tree recursively, keying every spin-edit by its ParameterName and
        /// attaching the five event handlers. It only descends into GroupBox, TableLayoutPanel,
        /// FlowLayoutPanel and Panel, compared by exact type, so subclasses of these are not
        /// searched.
        /// </summary>
        private void PopulateControlsList(Control.ControlCollection controlCollection)
        {
            foreach (Control control in controlCollection)
            {
                SpinEditControlEx spinEditControlEx = control as SpinEditControlEx;
                if (spinEditControlEx != null)
                {
                    // Because this is an indexer assignment, a later control with the same
                    // ParameterName replaces the earlier one in the map, while both keep their
                    // handlers.
                    controls[spinEditControlEx.ParameterName] = spinEditControlEx;
                    spinEditControlEx.GotFocus += OnControl_GotFocus;
                    spinEditControlEx.Validated += OnControl_Validated;
                    spinEditControlEx.NumericIncremented += OnControl_NumericIncremented;
                    spinEditControlEx.NumericDecremented += OnControl_NumericDecremented;
                    spinEditControlEx.ControlNotValidatedChanged += OnControl_ControlNotValidatedChanged;
                }
                else
                {
                    Type controlType = control.GetType();
                    if (controlType == typeof(GroupBox) || controlType == typeof(TableLayoutPanel) ||
                        controlType == typeof(FlowLayoutPanel) || controlType == typeof(Panel))
                    {
                        PopulateControlsList(control.Controls);
                    }
                }
            }
        }

        /// <summary>
        /// True only when all five PCH values are non-zero. Text that does not parse counts as 0
        /// through GetDouble, and negative values pass.
        /// </summary>
        private bool ValidateHeadValues()
        {
            double h1 = GetDouble(controlsInfo["PCH1"].EditValue);
            double h2 = GetDouble(controlsInfo["PCH2"].EditValue);
            double h3 = GetDouble(controlsInfo["PCH3"].EditValue);
            double h4 = GetDouble(controlsInfo["PCH4"].EditValue);
            double h5 = GetDouble(controlsInfo["PCH5"].EditValue);

            return !h1.Equals(0) && !h2.Equals(0) && !h3.Equals(0) &&
                   !h4.Equals(0) && !h5.Equals(0);
        }

        /// <summary>
        /// Applies the same rule as ValidateHeadValues to PCP1 to PCP5.
        /// </summary>
        private bool ValidatePowerValues()
        {
            double p1 = GetDouble(controlsInfo["PCP1"].EditValue);
            double p2 = GetDouble(controlsInfo["PCP2"].EditValue);
            double p3 = GetDouble(controlsInfo["PCP3"].EditValue);
            double p4 = GetDouble(controlsInfo["PCP4"].EditValue);
            double p5 = GetDouble(controlsInfo["PCP5"].EditValue);

            return !p1.Equals(0) && !p2.Equals(0) && !p3.Equals(0) &&
                   !p4.Equals(0) && !p5.Equals(0);
        }

        /// <summary>
        /// Parses with the invariant culture and NumberStyles.Number, so "1,234.5" gives 1234.5.
        /// Null or unparsable text leaves number at 0, which the validation methods treat as a
        /// missing value.
        /// </summary>
        private double GetDouble(string value)
        {
            double number;
            double.TryParse(value, NumberStyles.Number, CultureInfo.InvariantCulture, out number);

            return number;
        }

        /// <summary>
        /// Entry point for a full load. Every entry is stored before it is routed, so later lookups
        /// by Code find it. Spin-edits get their values inside the loop, and only after the loop
        /// does PopulateControlsList key them, because their ParameterName is set inside SetValue.
        /// The chart is drawn last because it reads the BEP and unit entries.
        /// </summary>
        public void DisplayData(IList<SettingParamControlInfo> data)
        {
            foreach (SettingParamControlInfo settingParamControlInfo in data)
            {
                controlsInfo[settingParamControlInfo.Code] = settingParamControlInfo;
                switch (settingParamControlInfo.Code)
                {
                    // PCS carries the active state and a status text rather than a number.
                    case "PCS":
                    {
                        SetControlState(settingParamControlInfo);
                        break;
                    }
                    case "PCSP":
                    {
                        SetValue(this.txtRefSpeed, settingParamControlInfo);
                        break;
                    }

                    case "PCQ1":
                    {
                        SetValue(this.txtQ1, settingParamControlInfo);
                        AddChartPointX("P1", settingParamControlInfo);
                        break;
                    }
                    case "PCQ2":
                    {
                        SetValue(this.txtQ2, settingParamControlInfo);
                        AddChartPointX("P2", settingParamControlInfo);
                        break;
                    }
                    case "PCQ3":
                    {
                        SetValue(this.txtQ3, settingParamControlInfo);
                        AddChartPointX("P3", settingParamControlInfo);
                        break;
                    }
                    case "PCQ4":
                    {
                        SetValue(this.txtQ4, settingParamControlInfo);
                        AddChartPointX("P4", settingParamControlInfo);
                        break;
                    }
                    case "PCQ5":
                    {
                        SetValue(this.txtQ5, settingParamControlInfo);
                        AddChartPointX("P5", settingParamControlInfo);
                        break;
                    }

                    // Head, power and BEP head or power codes go through SetControlInitValue,
                    // which keeps only those of the current CurveType.
                    case "PCP1":
                    case "PCP2":
                    case "PCP3":
                    case "PCP4":
                    case "PCP5":
                    {
                        SetControlInitValue(settingParamControlInfo);

                        break;
                    }

                    case "PCH1":
                    case "PCH2":
                    case "PCH3":
                    case "PCH4":
                    case "PCH5":
                    {
                        SetControlInitValue(settingParamControlInfo);

                        break;
                    }
                    case "PCBQ":
                    {
                        SetValue(this.txtPCBQ, settingParamControlInfo);
                        break;
                    }
                    case "PCBH":
                    case "PCBP":
                    {
                        SetControlInitValue(settingParamControlInfo);
                        break;
                    }
                }
            }

            // The chained assignment gives the BEP label and label8 the same text.
            lblPCBP.Text = 
            label8.Text = CurveType == CurveType.HQ ? Properties.Resources.PumpCurvePoints_H_Head : Properties.Resources.PumpCurvePoints_P_Power;
            groupBox2.Text = CurveType == CurveType.HQ ? Resources.PumpCurvePoints_HQ_Points : Resources.PumpCurvePoints_PQ_Points;
            PopulateControlsList(this.Controls);
            PopulateChart();
        }

        /// <summary>
        /// Applies a PCS entry: Active becomes true only for RawValue "ACTIVE", and label9 shows
        /// the entry's Value. Called from another thread, the work is queued with BeginInvoke and
        /// the call returns before anything changes.
        /// </summary>
        public void SetControlState(SettingParamControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => SetControlState(controlInfo)));
            }
            else if (controlInfo != null && "PCS".Equals(controlInfo.Code))
            {
                Active = "ACTIVE".Equals(controlInfo.RawValue);
                this.label9.Text = controlInfo.Value;
            }
        }

        /// <summary>
        /// Uses the same marshalling as SetControlState. For a PCSP entry it updates the stored
        /// EditValue and the reference speed text; the stored PCSP entry must already exist, or the
        /// indexer throws.
        /// </summary>
        public void SetControlSpeed(SettingParamControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (() => SetControlSpeed(controlInfo)));
            }
            else if (controlInfo != null && "PCSP".Equals(controlInfo.Code))
            {
                controlsInfo[controlInfo.Code].EditValue = controlInfo.EditValue;
                this.txtRefSpeed.Text = controlInfo.Value;
            }
        }

        /// <summary>
        /// Applies one value reply from the Presenter, without marshalling to the UI thread. The
        /// control is looked up by Code, so a code without a mapped spin-edit, including any that
        /// arrives before DisplayData has run, is ignored entirely. Flow codes move X, PCBQ moves
        /// the BEP marker, and every other code falls through to the head or power handling for the
        /// current curve type.
        /// </summary>
        public void SetControlValue(SettingParamControlInfo paramControlInfo)
        {
            SpinEditControlEx control;
            controls.TryGetValue(paramControlInfo.Code, out control);

            if (control != null)
            {
                control.Value = paramControlInfo.Value;

                bool shouldSetNewValue = false;

                switch (paramControlInfo.Code)
                {
                    case "PCQ1":
                        AddChartPointX("P1", paramControlInfo);
                        break;
                    case "PCQ2":
                        AddChartPointX("P2", paramControlInfo);
                        break;
                    case "PCQ3":
                        AddChartPointX("P3", paramControlInfo);
                        break;
                    case "PCQ4":
                        AddChartPointX("P4", paramControlInfo);
                        break;
                    case "PCQ5":
                        AddChartPointX("P5", paramControlInfo);
                        break;
                    // The marker's Y is read from PCBH for HQ or from PCBP otherwise, so that
                    // entry must already be stored. groupBox1 is enabled only when modification is
                    // allowed, the control is not active and the entry itself is editable.
                    case "PCBQ":
                    {
                        if (controlsInfo.ContainsKey(paramControlInfo.Code))
                        {
                            controlsInfo[paramControlInfo.Code].EditValue = paramControlInfo.EditValue;
                            myChart.UpdateCustomPoint("BEP", GetDouble(controlsInfo[paramControlInfo.Code].EditValue), (CurveType == CurveType.HQ ? GetDouble(controlsInfo["PCBH"].EditValue) : GetDouble(controlsInfo["PCBP"].EditValue)));
                            this.groupBox1.Enabled = AllowModification && !Active && paramControlInfo.ValueControlEnabled;
                        }

                        break;
                    }
                    // Head, power, BEP head or power and unknown codes land here. A code that
                    // matches neither curve family changes nothing beyond the control value set
                    // above.
                    default:
                        shouldSetNewValue = true;
                        break;
                }

                if (shouldSetNewValue)
                {
                    if (CurveType == CurveType.PQ)
                    {
                        switch (paramControlInfo.Code)
                        {
                            case "PCP1":
                                AddChartPointY("P1", paramControlInfo);
                                break;
                            case "PCP2":
                                AddChartPointY("P2", paramControlInfo);
                                break;
                            case "PCP3":
                                AddChartPointY("P3", paramControlInfo);
                                break;
                            case "PCP4":
                                AddChartPointY("P4", paramControlInfo);
                                break;
                            case "PCP5":
                                AddChartPointY("P5", paramControlInfo);
                                break;
                            // Moves only the marker's Y; X is read from the stored PCBQ entry.
                            case "PCBP":
                            {
                                if (controlsInfo.ContainsKey(paramControlInfo.Code))
                                {
                                    controlsInfo[paramControlInfo.Code].EditValue = paramControlInfo.EditValue;
                                    myChart.UpdateCustomPoint("BEP", GetDouble(controlsInfo["PCBQ"].EditValue), GetDouble(controlsInfo[paramControlInfo.Code].EditValue));
                                    this.groupBox1.Enabled = AllowModification && !Active && paramControlInfo.ValueControlEnabled;
                                }

                                break;
                            }
                        }
                    }
                    else if (CurveType == CurveType.HQ)
                    {
                        switch (paramControlInfo.Code)
                        {
                            case "PCH1":
                                AddChartPointY("P1", paramControlInfo);
                                break;
                            case "PCH2":
                                AddChartPointY("P2", paramControlInfo);
                                break;
                            case "PCH3":
                                AddChartPointY("P3", paramControlInfo);
                                break;
                            case "PCH4":
                                AddChartPointY("P4", paramControlInfo);
                                break;
                            case "PCH5":
                                AddChartPointY("P5", paramControlInfo);
                                break;
                            // Moves only the marker's Y; X is read from the stored PCBQ entry.
                            case "PCBH":
                            {
                                if (controlsInfo.ContainsKey(paramControlInfo.Code))
                                {
                                    controlsInfo[paramControlInfo.Code].EditValue = paramControlInfo.EditValue;
                                    myChart.UpdateCustomPoint("BEP", GetDouble(controlsInfo["PCBQ"].EditValue), GetDouble(controlsInfo[paramControlInfo.Code].EditValue));
                                    this.groupBox1.Enabled = AllowModification && !Active && paramControlInfo.ValueControlEnabled;
                                }

                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes editability and the two modified flags on a control and in its stored entry.
        /// The stored entry keeps the raw ValueControlEnabled, while the control gets that value
        /// ANDed with AllowModification. A code without a mapped spin-edit is ignored.
        /// </summary>
        public void SetControlReadOnlyModifiedFs(SettingParamControlInfo paramControlInfo)
        {
            SpinEditControlEx control;
            controls.TryGetValue(paramControlInfo.Code, out control);

            if (control != null)
            {
                control.ValueControlEnabled = AllowModification && paramControlInfo.ValueControlEnabled;
                control.ModifiedCv = paramControlInfo.ModifiedCv;
                control.Modified = paramControlInfo.Modified;
                controlsInfo[paramControlInfo.Code].Modified = paramControlInfo.Modified;
                controlsInfo[paramControlInfo.Code].ModifiedCv = paramControlInfo.ModifiedCv;
                controlsInfo[paramControlInfo.Code].ValueControlEnabled = paramControlInfo.ValueControlEnabled;
            }
        }

        /// <summary>
        /// Detaches the five handlers from every mapped spin-edit. The maps keep their contents,
        /// and the handlers only run again after PopulateControlsList attaches them, which
        /// DisplayData does.
        /// </summary>
        public void Unload()
        {
            if (controls != null)
            {
                foreach (KeyValuePair<string, SpinEditControlEx> kvp in controls)
                {
                    SpinEditControlEx control = kvp.Value;
                    control.GotFocus -= OnControl_GotFocus;
                    control.Validated -= OnControl_Validated;
                    control.NumericIncremented -= OnControl_NumericIncremented;
                    control.NumericDecremented -= OnControl_NumericDecremented;
                    control.ControlNotValidatedChanged -= OnControl_ControlNotValidatedChanged;
                }
            }
        }

        /// <summary>
        /// Checks the stored values, writes every failure message to the status label in red, and
        /// returns whether all checks passed. Flow points, head or power values depending on
        /// CurveType, and the reference speed are all checked, so the PCQ1 to PCQ5 and PCSP entries
        /// must already be stored.
        /// </summary>
        public bool ValidateData()
        {
            StringBuilder errorMessage = new StringBuilder();

            double q1 = GetDouble(controlsInfo["PCQ1"].EditValue);
            double q2 = GetDouble(controlsInfo["PCQ2"].EditValue);
            double q3 = GetDouble(controlsInfo["PCQ3"].EditValue);
            double q4 = GetDouble(controlsInfo["PCQ4"].EditValue);
            double q5 = GetDouble(controlsInfo["PCQ5"].EditValue);

            // Flows must rise strictly: 10, 20, 20, 40, 50 fails at q2 < q3 and adds the flow
            // message.
            bool isValid = q1 < q2 && q2 < q3 && q3 < q4 && q4 < q5;
            if (!isValid)
            {
                errorMessage.AppendLine (Properties.Resources.PumpCurvePoints_Message_PCQx_data);
            }

            if (CurveType == CurveType.HQ)
            {
                if (!ValidateHeadValues())
                {
                    errorMessage.AppendLine(Properties.Resources.PumpCurvePoints_Message_PCHx_data);
                    isValid = false;
                }
            }
            else if (CurveType == CurveType.PQ)
            {
                if (!ValidatePowerValues())
                {
                    errorMessage.AppendLine(Properties.Resources.PumpCurvePoints_Message_PCPx_data);
                    isValid = false;
                }
            }
            else if (CurveType == CurveType.PHQ)
            { 
                bool isValidH = ValidateHeadValues();
                bool isValidP = ValidatePowerValues();

                if (!isValidH && isValidP)
                {
                    errorMessage.AppendLine(Properties.Resources.PumpCurvePoints_Message_PCPx_data);
                    isValid = false;
                }

                if (!isValidH)
                {
                    errorMessage.AppendLine(Properties.Resources.PumpCurvePoints_Message_PCHx_data);
                    isValid = false;
                }

                if (!isValidP)
                {
                    errorMessage.AppendLine(Properties.Resources.PumpCurvePoints_Message_PCPx_data);
                    isValid = false;
                }
            }

            // The double negation reduces to a test for zero, so a missing or unparsable reference
            // speed fails.
            double refGreed = GetDouble(controlsInfo["PCSP"].EditValue);
            if (!(!refGreed.Equals(0)))
            {
                errorMessage.AppendLine(Properties.Resources.PumpCurvePoints_Message_Reference_speed);
                isValid = false;
            }
            // PHQ is not part of this else-if, so a PHQ curve that passes leaves the status label
            // unchanged.
            if (!isValid)
            {
                SetStatus(errorMessage.ToString(), Color.Red);
            }
            else if (CurveType == CurveType.PQ || CurveType == CurveType.HQ)
            {
                SetStatus(Properties.Resources.PumpCurvePoints_Message_Please_wait, Color.Green);
            }

            return isValid;
        }

        /// <summary>
        /// Replaces any earlier text in the status label and sets its colour.
        /// </summary>
        internal void SetStatus(string message, Color color)
        {
            this.lblStatus.Text = message;
            this.lblStatus.ForeColor = color;
        }

        #endregion

        #region IDispose implementation

        /// <summary>
        /// Disposes the designer components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}

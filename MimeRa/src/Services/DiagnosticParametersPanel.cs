/*
 * Shows diagnostic readings for thermal sensors, drive state, fan and warranty, and writes a
 * chosen warranty date back, all through string-named action requests sent to a
 * DiagnosticParametersPresenter. CreateHMIPresenter must run before BuildLayout, since BuildLayout
 * uses the presenter without a null check. BuildLayout fetches data only once per built state:
 * isBuilt guards the fetch and DestroyLayout clears it. Readings arrive as a dictionary keyed by
 * group name and go through LoadParameterValues, whether they come from BuildLayout, the refresh
 * button or UpdateParameterValues. Public updaters that may be called off the UI thread re-run
 * themselves on the UI thread first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.UIPresenter;
using System.Globalization;

namespace MimeRa.Services
{
    public partial class DiagnosticParametersPanel : HMIDeviceLibrary.SketchView.SketchViewBase
    {
        #region FIELDS

        /// <summary>
        /// Set only in CreateHMIPresenter; BuildLayout and btnApply_Click use it without checking
        /// for null.
        /// </summary>
        protected DiagnosticParametersPresenter hmiPresenter;
        /// <summary>
        /// True after the first BuildLayout has fetched data; DestroyLayout resets it so the next
        /// BuildLayout fetches again.
        /// </summary>
        private bool isBuilt;
        /// <summary>
        /// Chooses which help topic btnHelp_Click opens; read once per fetching BuildLayout.
        /// </summary>
        private bool isExpertlevel;
        private Dictionary<string, IList<String>> paramDatas;
        /// <summary>
        /// When true, BuildLayout skips showing the progress bar but still hides it and resets this
        /// flag at the end.
        /// </summary>
        protected bool ProgressbarShown;

        #endregion

        public DiagnosticParametersPanel()
        {
            // Required for Windows Form Designer support
            InitializeComponent();
        }

        #region IDevicePanel Members

        public override void BuildLayout(string context)
        {
            // Replaced with an empty dictionary on every call, even when the fetch below is
            // skipped.
            paramDatas = new Dictionary<string, IList<String>>();

            if (!isBuilt)
            {
                if (!ProgressbarShown)
                {
                    hmiPresenter.SendPerformActionRequest("ShowProgressBar", true);
                }

                // Set before the fetches, so a failure partway leaves the panel marked built and
                // it is not retried until DestroyLayout.
                isBuilt = true;

                // A null or non-bool reply counts as false, so the panel falls back to the
                // standard level.
                isExpertlevel = (hmiPresenter.SendPerformActionRequest("IsExpertLevel", "") as bool?) ?? false;

                bool status = (hmiPresenter.SendPerformActionRequest("GetOnlineStatus", "") as bool?) ?? false;

                // Offline skips only the data fetch; the fan caption and sensor visibility are
                // still queried, and the warranty controls are disabled below.
                if (status)
                {
                    paramDatas = hmiPresenter.SendPerformActionRequest("GetData", "") as Dictionary<string, IList<string>>;
                    if (paramDatas != null)
                    {
                        LoadParameterValues(paramDatas);
                    }
                }

                String FanOpTimeText = hmiPresenter.SendPerformActionRequest("GetFanOpTimeLbl", "") as String;
                // An empty reply keeps the caption loaded from resources.
                if (FanOpTimeText != String.Empty)
                {
                    lbFCPT.Text = FanOpTimeText;
                }

                bool thermalSensorStatus = (hmiPresenter.SendPerformActionRequest("ThermalSensor", "") as bool?) ?? false;
                UpdateSensorControls(thermalSensorStatus);

                EnableWarrantDatePicker(status);

                ProgressbarShown = false;
                hmiPresenter.SendPerformActionRequest("ShowProgressBar", false);
            }

            // Runs on every call, whether or not data was fetched, and the panel's enabled state
            // is then synced to AllowModification.
            base.BuildLayout(context);
            this.Enabled = AllowModification;
        }

        /// <summary>
        /// Only the V and W sensor rows are toggled; the U row stays visible. BeginInvoke lets a
        /// worker-thread caller return without waiting for the UI thread.
        /// </summary>
        public void UpdateSensorControls(bool sizeStatus)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate { UpdateSensorControls(sizeStatus); });
                return;
            }
            lbTSV1.Visible = sizeStatus;
            lblTSV1LL.Visible = sizeStatus;
            lblTSV1.Visible = sizeStatus;

            lbTSW1.Visible = sizeStatus;
            lblTSW1LL.Visible = sizeStatus;
            lblTSW1.Visible = sizeStatus;

        }

        public override void DestroyLayout()
        {
            this.isBuilt = false;
            base.DestroyLayout();
        }

        public virtual void UpdateBrickControl(object value)
        {
        }

        public virtual void UpdateBrickControlState(object value)
        {
        }

        public virtual void UpdateControlFaultState(object[] value)
        {
        }


        public virtual void RefreshBrickData()
        {
        }

        #endregion

        #region IHMIPanelContainer Members

        public override void SetAllowModificationValue(bool allowModification)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the caller until the UI thread has applied the new value.
                this.Invoke((MethodInvoker)delegate { SetAllowModificationValue(allowModification); });
                return;
            }

            base.SetAllowModificationValue(allowModification);
            this.Enabled = AllowModification;
        }

        #endregion

        #region IHMIWindow Members

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // The presenter is created once; later calls with a different id still return the
            // first one.
            if (this.SketchViewPresenter == null)
            {
                this.SketchViewPresenter = new DiagnosticParametersPresenter(id, this);
                hmiPresenter = SketchViewPresenter as DiagnosticParametersPresenter;
            }
            return SketchViewPresenter;
        }

        /// <summary>
        /// The id is ignored; this returns null until CreateHMIPresenter has run.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return this.SketchViewPresenter;
        }
        #endregion

        /// <summary>
        /// Each key picks a group of labels and each group needs an exact value count, otherwise
        /// its labels keep their old text; for example "DriveState" with 9 values changes nothing.
        /// Unknown keys are ignored. Touches controls directly, so it must run on the UI thread,
        /// and a null dictionary is not accepted.
        /// </summary>
        public virtual void LoadParameterValues(Dictionary<string, IList<string>> paramsDataValue)
        {
            foreach (KeyValuePair<string, IList<string>> entry in paramsDataValue)
            {
                string valueKey = (string)entry.Key;
                IList<string> paramvalues = (IList<string>)entry.Value;

                switch (valueKey)
                {
                    case "ThermalSensor":
                        if (paramvalues.Count == 3)
                        {
                            // Values are taken in U, V, W order.
                            lblTSU1.Text = GetDisplayValueForSensorRawVal(paramvalues[0]);
                            lblTSV1.Text = GetDisplayValueForSensorRawVal(paramvalues[1]);
                            lblTSW1.Text = GetDisplayValueForSensorRawVal(paramvalues[2]);

                        }
                        break;
                    case "DriveState":
                        if (paramvalues.Count == 10)
                        {
                            // Indexes 0 to 4 feed SUP1 to SUP5, 5 feeds ULN, 6 to 8 feed UL1 to
                            // UL3, and 9 feeds VBUS.
                            SUP1Lbl.Text = paramvalues[0];
                            SUP2Lbl.Text = paramvalues[1];
                            SUP3Lbl.Text = paramvalues[2];
                            SUP4Lbl.Text = paramvalues[3];
                            SUP5Lbl.Text = paramvalues[4];
                            ULNLbl.Text = paramvalues[5];
                            UL1Lbl.Text = paramvalues[6];
                            UL2Lbl.Text = paramvalues[7];
                            UL3Lbl.Text = paramvalues[8];
                            VBUSLbl.Text = paramvalues[9];
                        }
                        break;
                    case "FanManagement":
                        if (paramvalues.Count == 2)
                        {
                            label20.Text = paramvalues[0];
                            label24.Text = paramvalues[1];
                        }
                        break;
                    case "WarrantyManagement":
                        if (paramvalues.Count == 1)
                        {
                            DateTime warrantyDate1;
                            // An unparseable date leaves the picker at its current value; parsing
                            // uses the current culture.
                            if (DateTime.TryParse(paramvalues[0], out warrantyDate1))
                            {
                                dateTimePickerWarrantyDate.Value = warrantyDate1;
                            }


                        }
                        break;

                    default:
                        break;
                }

            }
        }

        /// <summary>
        /// To get the display value for the passed raw value.
        /// </summary>
        private string GetDisplayValueForSensorRawVal(string rawValue)
        {
            // Examples: "-2" gives "Sensor Short Circuit", "57" gives "57%", "-5" gives "-5%", and
            // "abc" or "" keeps "NA".
            string displayValue = "NA";
            int sensorRawValue;

            if (int.TryParse(rawValue, out sensorRawValue))
            {
                switch (sensorRawValue)
                {
                    case -1:
                        displayValue = "Sensor Not Applicable";
                        break;
                    case -2:
                        displayValue = "Sensor Short Circuit";
                        break;
                    case -3:
                        displayValue = "Sensor Open Circuit";
                        break;
                    default:
                        displayValue = sensorRawValue.ToString(CultureInfo.InvariantCulture) + "%";
                        break;
                }
            }

            return displayValue;
        }

        /// <summary>
        /// BeginInvoke re-enters this method on the UI thread; a null dictionary is ignored there.
        /// </summary>
        internal void UpdateParameterValues(Dictionary<string, IList<string>> parameterDictionary)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke((MethodInvoker)delegate { UpdateParameterValues(parameterDictionary); });
                return;
            }
            if (parameterDictionary != null)
            {
                this.LoadParameterValues(parameterDictionary);
            }

        }

        public virtual void RearrangeBrick(string BrickPos)
        {
        }

        public void EnableWarrantDatePicker(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { EnableWarrantDatePicker(enable); });
                return;
            }

            // The refresh button is tied to the same flag, so while offline neither the date nor
            // the data can be changed or reloaded.
            dateTimePickerWarrantyDate.Enabled = enable;
            btnApply.Enabled = enable;
            btnRefreshData.Enabled = enable;
        }
        public void ChangeFanOperationTimeLblText(string lblText)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { ChangeFanOperationTimeLblText(lblText); });
                return;
            }

            lbFCPT.Text = lblText;
        }
        /// <summary>
        /// Sends the picker's value as it stands, whether or not it was loaded from the device.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            DateTime value = dateTimePickerWarrantyDate.Value;
            hmiPresenter.SendPerformActionRequest("WriteWarrantyDate", value);
        }

        /// <summary>
        /// Showing the progress bar, fetching and hiding it all run synchronously on the UI thread;
        /// RefreshBrickData is called after the reload even when no data came back.
        /// </summary>
        private void btnRefreshData_Click(object sender, EventArgs e)
        {
            if (hmiPresenter != null)
                hmiPresenter.SendPerformActionRequest("ShowProgressBar", true);
            if (hmiPresenter != null)
            {
                paramDatas = hmiPresenter.SendPerformActionRequest("GetData", "") as Dictionary<string, IList<string>>;
                if (paramDatas != null)
                {
                    this.LoadParameterValues(paramDatas);
                }

                RefreshBrickData();
            }

            if (hmiPresenter != null)
                hmiPresenter.SendPerformActionRequest("ShowProgressBar", false);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The topic depends on the expert level read at the last fetching BuildLayout.
            if (this.isExpertlevel)
                ShowHelp("HHID=SERVICE:EXPERT::IDH_DIAG_PARAM");
            else
                ShowHelp("HHID=SERVICE:STANDARD::IDH_DIAG_PARAM");
        }
    }
}

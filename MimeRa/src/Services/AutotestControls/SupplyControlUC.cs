/*
 * A supply-voltage diagnostic panel. Clicking Test puts the result labels into an in-progress
 * state and runs the presenter's "SupplyPowerControl" action on a BackgroundWorker. When the
 * worker finishes, the UI thread fills the status and voltage labels, colouring each status green
 * for "OK" and red otherwise. CreateHMIPresenter must run before BuildLayout or any button or
 * checkbox handler, because those handlers use supplyControlUCPresenter without a null check.
 * Updates that arrive from other threads are marshalled onto the UI thread before they touch
 * controls.
 */
using System;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using MimeRa.Services.AutotestControls;
using HMIDeviceLibrary.SketchView;
using System.ComponentModel;
using NeraSketchViewCommon;
namespace MimeRa.Services.AutotestControls
{
    public partial class SupplyControlUC : SketchViewBase
    {
        /// <summary>
        /// Set only by CreateHMIPresenter. It is the same instance as SketchViewPresenter, held
        /// with its concrete type.
        /// </summary>
        SupplyControlUCPresenter supplyControlUCPresenter;
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Written by the worker thread and read on the UI thread when the run completes. It is not
        /// cleared between runs, so a run that yields no DiagnosticsInfo leaves the previous run's
        /// values in place for display.
        /// </summary>
        private DiagnosticsInfo diagnosticsInfo;
        /// <summary>
        /// Set in BuildLayout, and false when the presenter does not answer with a bool. It chooses
        /// which help topic btnHelp opens.
        /// </summary>
        bool isExpertLevel;
        public SupplyControlUC()
        {
            InitializeComponent();
            // Progress reporting and cancellation are off, so a run can only end by DoWork
            // returning or throwing.
            backgroundWorker = new BackgroundWorker
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = false
            };
            backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_RunWorkerCompleted);
        }

        void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Re-enables the checkbox after a run. If the worker threw an exception, its message
            // is shown in the result labels instead of any previous diagnosticsInfo.
            cbFanReport.Enabled = true;
            if (e.Error != null)
            {
                lbl24VResult.Text = lbl13VResult.Text = lbl5VResult.Text = lblPowerSupplyTestResult.Text = lblCustomerSupplyTestResult.Text = e.Error.Message;
                lbl24VResult.ForeColor = lbl13VResult.ForeColor = lbl5VResult.ForeColor = lblPowerSupplyTestResult.ForeColor = lblCustomerSupplyTestResult.ForeColor = System.Drawing.Color.FromArgb(177, 0, 67);
            }
            else if (diagnosticsInfo != null)
            {
                // Each status is turned into text and compared with the exact string "OK". Any
                // other text, including a differently cased "ok", is shown in red.
                lbl24VResult.Text = diagnosticsInfo.Status24V.ToString();
                lbl24VResult.ForeColor = (lbl24VResult.Text.Equals("OK")) ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);
                lbl13VResult.Text = diagnosticsInfo.Status13V.ToString();
                lbl13VResult.ForeColor = (lbl13VResult.Text.Equals("OK")) ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);
                lbl5VResult.Text = diagnosticsInfo.Status5V.ToString();
                lbl5VResult.ForeColor = (lbl5VResult.Text.Equals("OK")) ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);
                lblPowerSupplyTestResult.Text = diagnosticsInfo.Status24VPower.ToString();
                lblPowerSupplyTestResult.ForeColor = (lblPowerSupplyTestResult.Text.Equals("OK")) ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);
                lblCustomerSupplyTestResult.Text = diagnosticsInfo.Status24VCustPower.ToString();
                lblCustomerSupplyTestResult.ForeColor = (lblCustomerSupplyTestResult.Text.Equals("OK")) ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);
                // The raw values are joined to the localised VOLT suffix with no formatting, so
                // they appear as the value's default string form.
                lbl24VPowerSupplyVal.Text = diagnosticsInfo.Value24VPower + Properties.Resources.VOLT;
                lblCustomr24V.Text = diagnosticsInfo.Value24VCustomer + Properties.Resources.VOLT;
                lbl24value.Text = diagnosticsInfo.Value24V + Properties.Resources.VOLT;
                lbl13value.Text = diagnosticsInfo.Value13V + Properties.Resources.VOLT;
                lbl5value.Text = diagnosticsInfo.Value5V + Properties.Resources.VOLT;
            }
            // These lines run on every outcome (error, result, or no result) and reset the button
            // and progress icon that btnTest_Click changed.
            pbProgressIcon.Visible = false;
            btnTest.Text = Properties.Resources.TEST_NOW;
            btnTest.Image = null;
            btnTest.Enabled = true;
        }

        /// <summary>
        /// Runs on a worker thread. A result counts only when it is an array of exactly two
        /// elements whose second element is a DiagnosticsInfo. Any other shape leaves
        /// diagnosticsInfo unchanged, and an exception thrown here reaches the completion handler
        /// as e.Error.
        /// </summary>
        void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            if (supplyControlUCPresenter != null)
            {
                object[] result = supplyControlUCPresenter.ExecuteAction("SupplyPowerControl");
                if ((result != null) && (result.Length == 2))
                {
                    diagnosticsInfo = result[1] as DiagnosticsInfo;
                }
            }
        }

        /// <summary>
        /// Creates the presenter once and caches it. Later calls return the same instance and
        /// ignore the id they are given.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new SupplyControlUCPresenter(id, this);
                supplyControlUCPresenter = SketchViewPresenter as SupplyControlUCPresenter;
            }
            return SketchViewPresenter;
        }

        /// <summary>
        /// Invoke blocks the calling thread until the UI thread has run this method again, and the
        /// whole control is then enabled or disabled to match AllowModification.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (InvokeRequired)
            {
                Invoke(new MethodInvoker(() =>
                {
                    SetAllowModificationValue(allowModification);
                }));
                return;
            }
            base.SetAllowModificationValue(allowModification);
            Enabled = AllowModification;
        }

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return this.SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            // Both queries accept only a boxed bool. A null or any other type yields false, so the
            // Test button stays disabled unless the presenter reports the test as available.
            object expertLevel = supplyControlUCPresenter.SendGetInfoRequest("IsExpertLevel");
            if (expertLevel != null && expertLevel is bool)
            {
                bool tempExpertLevel = (bool)expertLevel;
                isExpertLevel = tempExpertLevel;
            }
            else
            {
                isExpertLevel = false;
            }
            object testStatus = supplyControlUCPresenter.SendGetInfoRequest("GetTestStatus");
            if (testStatus != null && testStatus is bool)
            {
                bool tempTestStatus = (bool)testStatus;
                btnTest.Enabled = tempTestStatus;
            }
            else
            {
                btnTest.Enabled = false;
            }
            base.BuildLayout(context);
            this.Enabled = AllowModification;
        }


        private void btnTest_Click(object sender, EventArgs e)
        {
            pbProgressIcon.Visible = true;
            btnTest.Text = Properties.Resources.TEST_IN_PROGRESS;
            btnTest.Image = Properties.Resources.ButtonSelected;
            // Disabling the button stops a second click from calling RunWorkerAsync while a run is
            // busy, since BackgroundWorker throws in that case.
            btnTest.Enabled = false;
            lbl24VResult.Text = Properties.Resources.TEST_IN_PROGRESS;
            lbl13VResult.Text = Properties.Resources.TEST_IN_PROGRESS;
            lbl5VResult.Text = Properties.Resources.TEST_IN_PROGRESS;
            lblPowerSupplyTestResult.Text = Properties.Resources.TEST_IN_PROGRESS;
            lblCustomerSupplyTestResult.Text = Properties.Resources.TEST_IN_PROGRESS;
            lbl24VPowerSupplyVal.Text = string.Empty;
            lblCustomr24V.Text = string.Empty;
            lbl24value.Text = string.Empty;
            lbl13value.Text = string.Empty;
            lbl5value.Text = string.Empty;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Uses BeginInvoke, so a caller on another thread returns without waiting. newValue must
        /// be a boxed bool, otherwise the unboxing cast throws on the UI thread.
        /// </summary>
        public void SetTestButtonStatus(string infoId, object newValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    this.SetTestButtonStatus(infoId, newValue);
                }));
                return;
            }
            bool value = (bool)newValue;
            btnTest.Enabled = value;
        }

        public void UpdateCbStatus(bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    this.UpdateCbStatus(value);
                }));
                return;
            }
            // Setting Checked to a new value raises CheckedChanged, which sends the state back to
            // the presenter. Setting the value it already has sends nothing.
            cbFanReport.Checked = value;
        }

        private void cbFanReport_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (sender as CheckBox);
            if (cb != null)
            {
                bool value = cb.Checked;
                // The state goes out wrapped in a one-element object array, not as a bare bool.
                supplyControlUCPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { value });
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // The expert topic is chosen only when BuildLayout received true for "IsExpertLevel".
            if (isExpertLevel)
            {
                ShowHelp("HHID=SERVICE:EXPERT::IDH_SUPPLIES");
            }
            else
            {
                ShowHelp("HHID=SERVICE:STANDARD::IDH_SUPPLIES");
            }
        }
    }
}

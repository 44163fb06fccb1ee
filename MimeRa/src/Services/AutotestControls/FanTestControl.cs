/*
 * Provides the fan test panel. Pressing the test button clears the result labels, shows a progress
 * icon and runs FantestUCPresenter.ExecuteAction on a BackgroundWorker. The completion handler
 * then runs on the UI thread and copies the fan speed, the operation time and the three OK
 * verdicts from the DiagnosticsInfo into labels. CreateHMIPresenter creates the presenter once,
 * and it must exist before BuildLayout asks it whether the test may run and whether the user is at
 * expert level. The FantestResult field is the only hand-off between the worker and the UI thread;
 * backend events arrive through the presenter and SetTestButtonStatus and UpdateCbStatus move them
 * onto the UI thread.
 */
using System.ComponentModel;
using System.Drawing;

namespace MimeRa.Services.AutotestControls
{
    using System;
    using System.Windows.Forms;
    using GUILibraryInterfaces.BaseClassContainer;
    using HMIDeviceLibrary.SketchView;
    using NeraSketchViewCommon;
    using MimeRa.Properties;

    public class FanTestControl : SketchViewBase
    {
        /// <summary>
        /// Typed reference to SketchViewPresenter, set only by CreateHMIPresenter; BuildLayout and
        /// cbFanReport_CheckedChanged require it to be set, and DoWork skips the test while it is
        /// null.
        /// </summary>
        private FantestUCPresenter fantestUcPresenter;
        /// <summary>
        /// Created once in the constructor and reused for every run; it neither reports progress
        /// nor supports cancellation, so a started test lasts until ExecuteAction returns.
        /// </summary>
        private BackgroundWorker backgroundWorker;
        /// <summary>
        /// Written by the worker thread in DoWork and read on the UI thread in RunWorkerCompleted,
        /// and is cleared at the start of each run so an earlier result is never shown again.
        /// </summary>
        private DiagnosticsInfo FantestResult;

        /// <summary>
        /// Set in BuildLayout only when the presenter answers IsExpertLevel with a bool; otherwise
        /// it keeps its previous value, false by default, so btnHelp_Click opens the standard help.
        /// </summary>
        private bool isExpertLevel;

        public FanTestControl()
        {
            this.InitializeComponent();
            this.pbProgressIcon.Visible = false;
            // The handlers are wired once here and serve every later RunWorkerAsync call.
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = false;
            backgroundWorker.WorkerSupportsCancellation = false;
            backgroundWorker.DoWork += new DoWorkEventHandler(this.BackgroundWorkerDoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(this.BackgroundWorkerRunWorkerCompleted);
        }

        /// <summary>
        /// Runs on the UI thread after DoWork ends; an exception thrown in DoWork arrives here in
        /// e.Error instead of propagating, and its message replaces the overall verdict.
        /// </summary>
        void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //end displaying tesing icon and update the test result
            if (e.Error == null && FantestResult != null && FantestResult.DiagnosticResult != null)
            {
                // DiagnosticResult must be an object array with the speed at index 0 and the
                // operation time at index 1; each is shown through ToString followed by its unit
                // text.
                this.lblFanSpeedVal.Text = ((object[])FantestResult.DiagnosticResult)[0].ToString() + " " + Resources.FAN_SPEED_UNIT;
                this.lblFanOperationTimeVal.Text = ((object[])FantestResult.DiagnosticResult)[1].ToString() + " " + Resources.FAN_OPERATION_TIME_UNIT;

                // Reflect changes in test status
                this.lblFanRunningTestResult.Text = FantestResult.FanrunningTest.ToString();
                // Each verdict is compared by its string form: exactly "OK" turns the label green
                // (0, 149, 48), and any other text turns it red (177, 0, 67).
                this.lblFanRunningTestResult.ForeColor = FantestResult.FanrunningTest.ToString().Equals("OK")
                                                             ? Color.FromArgb(0, 149, 48)
                                                             : Color.FromArgb(177, 0, 67);
                this.lblFanStoppedTestResult.Text = FantestResult.FanstoppedTest.ToString();
                this.lblFanStoppedTestResult.ForeColor = FantestResult.FanstoppedTest.ToString().Equals("OK")
                                                             ? Color.FromArgb(0, 149, 48)
                                                             : Color.FromArgb(177, 0, 67);
                this.lblFanTestResultVal.Text = FantestResult.FanTestResult.ToString();
                // Compares the label text just set, which equals FanTestResult.ToString().
                this.lblFanTestResultVal.ForeColor = lblFanTestResultVal.Text.Equals("OK")
                                                             ? Color.FromArgb(0, 149, 48)
                                                             : Color.FromArgb(177, 0, 67);
            }
            else
            {
                // Reached on an error or when no DiagnosticsInfo came back; the speed and
                // operation time labels stay empty as btnTest_Click left them, and without an
                // error the verdict label is blank but red.
                this.lblFanRunningTestResult.Text = string.Empty;
                this.lblFanStoppedTestResult.Text = string.Empty;
                this.lblFanTestResultVal.Text = e.Error != null ? e.Error.Message : string.Empty;
                this.lblFanTestResultVal.ForeColor = Color.FromArgb(177, 0, 67);
            }
            // Restores the button whatever the outcome, so the test can be run again.
            this.pbProgressIcon.Visible = false;
            this.btnTest.Text = Resources.TEST_NOW;
            this.btnTest.Image = null;
            cbFanReport.Enabled = true;
            btnTest.Enabled = true;
        }

        /// <summary>
        /// Runs on a thread-pool thread, so it touches no controls and only sets FantestResult for
        /// RunWorkerCompleted to read.
        /// </summary>
        void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            //intiate backend operations
            FantestResult = null;
            // Without a presenter the run ends with FantestResult null and the completion handler
            // takes its else branch.
            if(fantestUcPresenter != null)
            {
                object[] tempTestResult = fantestUcPresenter.ExecuteAction();
                // The presenter always returns a two-slot array whose second slot may be null; a
                // null result leaves FantestResult null.
                if(tempTestResult != null && tempTestResult.Length == 2)
                {
                    // The as-cast gives null for an object of any other type in the second slot.
                    FantestResult = tempTestResult[1] as DiagnosticsInfo;
                }
            }
        }

        /// <summary>
        /// implementing this pure virtual method
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // Only the first call builds the presenter; later calls return the same instance even
            // when they pass a different id.
            if (this.SketchViewPresenter == null)
            {
                this.SketchViewPresenter = new FantestUCPresenter(id, this);
                fantestUcPresenter = this.SketchViewPresenter as FantestUCPresenter;
            }
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// implementing this pure virtual method
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            // Ignores id and returns null until CreateHMIPresenter has run.
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// overriding base method
        /// </summary>
        /// <param name="context"></param>
        public override void BuildLayout(string context)
        {
            // Both requests need CreateHMIPresenter to have run first. Only a boxed bool answer to
            // GetTestStatus sets the button from that value; null or any other type disables it.
            object testStatus = fantestUcPresenter.SendGetInfoRequest("GetTestStatus");
            // Fetch expert_level_status and assign to local variable
            object expertStatus = fantestUcPresenter.SendGetInfoRequest("IsExpertLevel");
            if (expertStatus != null && expertStatus is bool)
            {
                bool isExprtStatus = (bool)expertStatus;
                this.isExpertLevel = isExprtStatus;
            }
            if(testStatus != null && testStatus is bool)
            {
              bool isEnabled = (bool)testStatus;
              this.btnTest.Enabled = isEnabled;
            }else
            {
                btnTest.Enabled = false;
            }

            // The base layout runs after the button state is set. The whole control is then
            // enabled or disabled by AllowModification, and a disabled control also disables its
            // children whatever btnTest.Enabled says.
            base.BuildLayout(context);

            this.Enabled = AllowModification;
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            // May be called from another thread; Invoke blocks that caller until this method has
            // run again on the UI thread, unlike the BeginInvoke used by SetTestButtonStatus and
            // UpdateCbStatus.
            if (InvokeRequired)
            {
                Invoke((MethodInvoker) (delegate { SetAllowModificationValue(allowModification); }));
                return;
            }
            base.SetAllowModificationValue(allowModification);
            Enabled = AllowModification;
        }

        /// <summary>
        /// Event handler for click event of the test button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            //toggle from FCPT to "wait..please."
            this.pbProgressIcon.Visible = true;
            btnTest.Text = Resources.TEST_IN_PROGRESS;
            this.lblFanRunningTestResult.Text = Resources.TEST_IN_PROGRESS;
            this.lblFanStoppedTestResult.Text = Resources.TEST_IN_PROGRESS;
            this.lblFanTestResultVal.Text = Resources.TEST_IN_PROGRESS;
            this.lblFanOperationTimeVal.Text = string.Empty;
            this.lblFanSpeedVal.Text = string.Empty;
            btnTest.Image = Resources.ButtonSelected;
            // The button is disabled before RunWorkerAsync so a second click cannot start the
            // worker while it is busy, which RunWorkerAsync would reject with an exception.
            btnTest.Enabled = false;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Called by the presenter for a backend event, possibly off the UI thread; BeginInvoke
        /// queues the call and returns at once, and newValue must be a boxed bool.
        /// </summary>
        public void SetTestButtonStatus(string infoId, object newValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (delegate { SetTestButtonStatus(infoId, newValue); }));
                return;
            }
            bool isEnabled = (bool)newValue;
            btnTest.Enabled = isEnabled;
        }

        /// <summary>
        /// Setting Checked raises cbFanReport_CheckedChanged when the value changes, which sends
        /// the state back to the backend under the same SET_GET_CB_STATUS id.
        /// </summary>
        public void UpdateCbStatus(bool value)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker) (delegate { UpdateCbStatus(value); }));
                return;
            }
            cbFanReport.Checked = value;
        }

        private void cbFanReport_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox checkBox = sender as CheckBox;
            if (checkBox != null)
            {

                bool currStatus = checkBox.Checked;
                // The value is sent as a one-element object array holding the boxed bool.
                this.fantestUcPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new[] { (object)currStatus });
            }
        }

        protected override void OnDTMHelpRequested(CancelEventArgs helpEventArgs)
        {
            base.OnDTMHelpRequested(helpEventArgs);
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Check for expert_level and populate help document accordingly
            if (isExpertLevel)
            {
                this.ShowHelp("HHID=SERVICE:EXPERT::IDH_FAN");
            }
            else
            {
                this.ShowHelp("HHID=SERVICE:STANDARD::IDH_FAN");
            }

        }

        private IContainer components;
        private PictureBox pbProgressIcon;
        private Label lblFanOperationTimeVal;
        private Label lblFanSpeedVal;
        private Label lblFCPT;
        private Label lblFanSpeed;
        private Button btnTest;
        private Label lblFanStoppedTestResult;
        private Label lblFanRunningTestResult;
        private Label label3;
        private Label lblFanRunningStatus;
        private Label lblFanOperationResult;
        private Label lblFanTestResultVal;
        private CheckBox cbFanReport;
        private Button btnHelp;

        /// <summary>
        /// Disposing the base control also disposes the child controls added in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ApplyResources fills in each control's layout and text from the resources stored for
        /// this type, so sizes and positions are not set here. The value labels start green.
        /// BeginInit/EndInit and SuspendLayout/ResumeLayout hold off layout until all children are
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FanTestControl));
            this.pbProgressIcon = new PictureBox();
            this.lblFanOperationTimeVal = new Label();
            this.lblFanSpeedVal = new Label();
            this.lblFCPT = new Label();
            this.lblFanSpeed = new Label();
            this.btnTest = new Button();
            this.lblFanStoppedTestResult = new Label();
            this.lblFanRunningTestResult = new Label();
            this.label3 = new Label();
            this.lblFanRunningStatus = new Label();
            this.lblFanOperationResult = new Label();
            this.lblFanTestResultVal = new Label();
            this.cbFanReport = new CheckBox();
            this.btnHelp = new Button();
            ((ISupportInitialize)(this.pbProgressIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pbProgressIcon
            // 
            this.pbProgressIcon.Image = Resources.ProgressIconII;
            this.pbProgressIcon.InitialImage = Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIcon, "pbProgressIcon");
            this.pbProgressIcon.Name = "pbProgressIcon";
            this.pbProgressIcon.TabStop = false;
            // 
            // lblFanOperationTimeVal
            // 
            resources.ApplyResources(this.lblFanOperationTimeVal, "lblFanOperationTimeVal");
            this.lblFanOperationTimeVal.ForeColor = Color.FromArgb(0, 149, 48);
            this.lblFanOperationTimeVal.Name = "lblFanOperationTimeVal";
            // 
            // lblFanSpeedVal
            // 
            resources.ApplyResources(this.lblFanSpeedVal, "lblFanSpeedVal");
            this.lblFanSpeedVal.ForeColor = Color.FromArgb(0, 149, 48);
            this.lblFanSpeedVal.Name = "lblFanSpeedVal";
            // 
            // lblFCPT
            // 
            resources.ApplyResources(this.lblFCPT, "lblFCPT");
            this.lblFCPT.Name = "lblFCPT";
            // 
            // lblFanSpeed
            // 
            resources.ApplyResources(this.lblFanSpeed, "lblFanSpeed");
            this.lblFanSpeed.Name = "lblFanSpeed";
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            // 
            // lblFanStoppedTestResult
            // 
            resources.ApplyResources(this.lblFanStoppedTestResult, "lblFanStoppedTestResult");
            this.lblFanStoppedTestResult.ForeColor = Color.FromArgb(0, 149, 48);
            this.lblFanStoppedTestResult.Name = "lblFanStoppedTestResult";
            // 
            // lblFanRunningTestResult
            // 
            resources.ApplyResources(this.lblFanRunningTestResult, "lblFanRunningTestResult");
            this.lblFanRunningTestResult.ForeColor = Color.FromArgb(0, 149, 48);
            this.lblFanRunningTestResult.Name = "lblFanRunningTestResult";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // lblFanRunningStatus
            // 
            resources.ApplyResources(this.lblFanRunningStatus, "lblFanRunningStatus");
            this.lblFanRunningStatus.Name = "lblFanRunningStatus";
            // 
            // lblFanOperationResult
            // 
            resources.ApplyResources(this.lblFanOperationResult, "lblFanOperationResult");
            this.lblFanOperationResult.Name = "lblFanOperationResult";
            // 
            // lblFanTestResultVal
            // 
            resources.ApplyResources(this.lblFanTestResultVal, "lblFanTestResultVal");
            this.lblFanTestResultVal.ForeColor = Color.FromArgb(0, 149, 48);
            this.lblFanTestResultVal.Name = "lblFanTestResultVal";
            // 
            // cbFanReport
            // 
            resources.ApplyResources(this.cbFanReport, "cbFanReport");
            this.cbFanReport.Name = "cbFanReport";
            this.cbFanReport.UseVisualStyleBackColor = true;
            this.cbFanReport.CheckedChanged += new EventHandler(this.cbFanReport_CheckedChanged);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // FanTestControl
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.BackColor = Color.White;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.cbFanReport);
            this.Controls.Add(this.lblFanTestResultVal);
            this.Controls.Add(this.lblFanOperationResult);
            this.Controls.Add(this.lblFanStoppedTestResult);
            this.Controls.Add(this.lblFanRunningTestResult);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.lblFanRunningStatus);
            this.Controls.Add(this.pbProgressIcon);
            this.Controls.Add(this.lblFanOperationTimeVal);
            this.Controls.Add(this.lblFanSpeedVal);
            this.Controls.Add(this.lblFCPT);
            this.Controls.Add(this.lblFanSpeed);
            this.Controls.Add(this.btnTest);
            this.Name = "FanTestControl";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)(this.pbProgressIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

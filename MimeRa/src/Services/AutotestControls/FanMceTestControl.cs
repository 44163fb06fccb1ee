/*
 * Runs a fan test and a fan-speed read through a presenter on two background workers, and shows
 * the outcome as verdict labels and colored brick controls in two flow panels. BuildLayout asks
 * the presenter for the online state, expert level, brick side and brick counts, then builds one
 * brick per inverter and AFE. Each button click disables the buttons, clears FantestResult and
 * starts its worker. The worker's DoWork stores the presenter reply in that shared field, and its
 * completed handler reads it on the UI thread, updates labels and bricks, and re-enables the
 * buttons. isTestDone records which button started the run and decides how slow fans are colored.
 */
namespace MimeRa.Services.AutotestControls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    using GUILibraryInterfaces.UIPresenter;

    using HMIDeviceLibrary.SketchView;

    using NeraSketchViewCommon;
    using MimeRaControls.Services.SketchView;

    /// <summary>
    /// CreateHMIPresenter must run before BuildLayout, because BuildLayout calls fantestUcPresenter
    /// without a null check and that field is assigned nowhere else.
    /// </summary>
    public class FanMceTestControl : SketchViewBase
    {
        #region Fields

        /// <summary>
        /// Side reported by the presenter's IsBrickLeft reply; RearrangeBrick compares it with
        /// "Left" and "Right" to decide whether to reverse the brick order, and BuildLayout
        /// overwrites this starting value.
        /// </summary>
        private string brickPosition = "Left";
        /// <summary>
        /// Typed view of SketchViewPresenter, set when CreateHMIPresenter creates the presenter;
        /// every request, action and checkbox update goes through it.
        /// </summary>
        private FantestMceUCPresenter fantestUcPresenter;

        /// <summary>
        /// Runs the presenter's test action off the UI thread; its completed handler fills the
        /// verdict labels and the bricks.
        /// </summary>
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Runs the presenter's read action off the UI thread; its completed handler updates only
        /// the bricks.
        /// </summary>
        private BackgroundWorker backgroundReadWorker;

        /// <summary>
        /// Written by a worker's DoWork on a pool thread and read by that worker's completed
        /// handler on the UI thread; both click handlers set it to null first, so an unusable reply
        /// shows nothing left over from an earlier run.
        /// </summary>
        private DiagnosticsInfo FantestResult;

        /// <summary>
        /// Indicates whether HMI is in Expert Mode or not
        /// </summary>
        private bool isExpertLevel;

        /// <summary>
        /// Indicates whether current HMI is offline or Online
        /// </summary>
        private bool onlineState;

        /// <summary>
        /// True after Test is clicked, false after Read or BuildLayout; UpdateControlReadResult
        /// uses it to choose red or orange for bricks at or below the speed threshold.
        /// </summary>
        private bool isTestDone;

        /// <summary>
        /// Released by Dispose when it is set.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbProgressIcon;
        private System.Windows.Forms.Label lblFanOperationTimeVal;
        private System.Windows.Forms.Label lblFCPT;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.Label lblFanStoppedTestResult;
        private System.Windows.Forms.Label lblFanRunningTestResult;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblFanRunningStatus;
        private System.Windows.Forms.Label lblFanOperationResult;
        private System.Windows.Forms.Label lblFanTestResultVal;
        private System.Windows.Forms.CheckBox cbFanReport;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.PictureBox pbReadValues;
        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Builds the designer controls and two separate workers, one for the test and one for the
        /// read, so each has its own completed handler.
        /// </summary>
        public FanMceTestControl()
        {
            // Initialize common controls
            this.InitializeComponent();
            // Both progress images stay hidden until a click handler shows them.
            this.pbProgressIcon.Visible = false;
            this.pbReadValues.Visible = false;

            // Initialize background worker
            this.backgroundWorker = new BackgroundWorker()
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = false
            };

            // Initialize background read worker
            this.backgroundReadWorker = new BackgroundWorker()
            {
                WorkerReportsProgress = false,
                WorkerSupportsCancellation = false
            };

            // Handle functions of test background worker
            this.backgroundWorker.DoWork += this.BackgroundWorkerDoWork;
            // The workers are started from button clicks on the UI thread, so BackgroundWorker
            // raises RunWorkerCompleted back on that thread and the handlers may touch controls
            // directly.
            this.backgroundWorker.RunWorkerCompleted += this.BackgroundWorkerRunWorkerCompleted;

            // Handle functions of read background worker
            this.backgroundReadWorker.DoWork += this.backgroundReadWorker_DoWork;
            this.backgroundReadWorker.RunWorkerCompleted += this.backgroundReadWorker_RunWorkerCompleted; ;
        }

        /// <summary>
        /// After a read, DiagnosticResult must be a four-element object array; entries 1 to 3 are
        /// handed to UpdateControlReadResult, and entry 0, the operation time in the test path, is
        /// not shown here.
        /// </summary>
        private void backgroundReadWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (FantestResult != null && FantestResult.DiagnosticResult != null && (FantestResult.DiagnosticResult as object[]).Length == 4)
            {
                // Update only Values of Inverter and AFE
                object[] BrickValues = new object[3] { (FantestResult.DiagnosticResult as object[])[1], (FantestResult.DiagnosticResult as object[])[2], (FantestResult.DiagnosticResult as object[])[3] };
                UpdateControlReadResult(BrickValues);
            }
            // Runs whether or not the reply was usable, so the buttons come back after a failed
            // read too.
            pbReadValues.Visible = false;
            // Enable Test and Read buttons
            btnTest.Enabled = true;
            btnRead.Enabled = true;
            // Clears the selected-state image that btnRead_Click set.
            btnRead.Image = null;
        }

        /// <summary>
        /// Handles function for read background process
        /// </summary>
        /// <param name="sender">Instance which raised this event</param>
        /// <param name="e">Event Arguments</param>
        private void backgroundReadWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Invoke method to read values from Presenter
            if (this.fantestUcPresenter != null)
            {
                // A usable reply is a two-element array whose second entry is the DiagnosticsInfo.
                // Any other reply leaves FantestResult null, as btnRead_Click cleared it.
                var result = this.fantestUcPresenter.ExecuteAction("LaunchReadAction") as object[];
                if (result != null && result.Length == 2)
                {
                    FantestResult = result[1] as DiagnosticsInfo;
                }
            }
        }

        #endregion

        /// <summary>
        /// Handles background tasks after completing background process
        /// </summary>
        /// <param name="sender">Instance which raised current event</param>
        /// <param name="e">Event Arguments</param>
        private void BackgroundWorkerRunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Same four-element shape as the read path; entry 0 is the fan operation time and is
            // shown with FAN_OPERATION_TIME_UNIT appended.
            if (FantestResult != null && FantestResult.DiagnosticResult != null && (FantestResult.DiagnosticResult as object[]).Length == 4)
            {
                this.lblFanOperationTimeVal.Text = (FantestResult.DiagnosticResult as object[])[0].ToString() + " " + Properties.Resources.FAN_OPERATION_TIME_UNIT;
                this.lblFanRunningTestResult.Text = FantestResult.FanrunningTest.ToString();
                // A verdict is green (0,149,48) only when its text is exactly "OK"; any other
                // text, such as "NOK", is drawn in (177,0,67).
                this.lblFanRunningTestResult.ForeColor = FantestResult.FanrunningTest.ToString().Equals("OK") ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);
                
                this.lblFanStoppedTestResult.Text = FantestResult.FanstoppedTest.ToString();
                this.lblFanStoppedTestResult.ForeColor = FantestResult.FanstoppedTest.ToString().Equals("OK") ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);

                this.lblFanTestResultVal.Text = FantestResult.FanTestResult.ToString();
                // Compares the label text just assigned, so the color follows the same "OK" rule
                // as the two verdicts above.
                this.lblFanTestResultVal.ForeColor = lblFanTestResultVal.Text.Equals("OK") ? System.Drawing.Color.FromArgb(0, 149, 48) : System.Drawing.Color.FromArgb(177, 0, 67);

                // Update only Values of Inverter and AFE
                object[] BrickValues = new object[3] { (FantestResult.DiagnosticResult as object[])[1], (FantestResult.DiagnosticResult as object[])[2], (FantestResult.DiagnosticResult as object[])[3] };
                // The verdict label is set before this call and isTestDone is true, so slow fans
                // are drawn red when the verdict is "NOK" and orange when it is "OK".
                UpdateControlReadResult(BrickValues);
            }
            // Restores the idle state that btnTest_Click changed: icon hidden, caption and image
            // reset, checkbox and both buttons enabled.
            this.pbProgressIcon.Visible = false;
            this.btnTest.Text = Properties.Resources.TEST_NOW;
            this.btnTest.Image = null;
            this.cbFanReport.Enabled = true;
            this.btnTest.Enabled = true;
            this.btnRead.Enabled = true;
        }

        #region Methods

        /// <summary>
        /// Expects three entries: a List&lt;uint&gt; of inverter speeds, a List&lt;uint&gt; of AFE
        /// speeds, and a third value. Null or any other length changes nothing, and a list entry of
        /// another type leaves its panel as it is.
        /// </summary>
        public void UpdateControlReadResult(object[] value)
        {
            if (this.InvokeRequired)
            {
                // When called off the UI thread, the method queues itself there with BeginInvoke
                // and returns before the update has run.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateControlReadResult(value);
                }));
            }
            else
            {
                if (value != null && value.Length == 3)
                {
                    // Speed
                    var InverterSpeeds = value[0] as List<uint>;
                    var AFESpeeds = value[1] as List<uint>;
                    var chamberSpeed = value[2];

                    #region Update data on UI

                    if (null != InverterSpeeds)
                    {
                        int InverterCount = InverterSpeeds.Count;
                        if (InverterCount > 0)
                        {
                            // Speeds are matched to bricks by name, not by panel position, so the
                            // result holds whatever order RearrangeBrick chose. With three speeds
                            // {a, b, c}, INVERTER3 gets a, INVERTER2 gets b and INVERTER1 gets c.
                            for (int zIndex = InverterCount; zIndex > 0; zIndex--)
                            {
                                foreach (var control in this.flowLayoutPanel1.Controls)
                                {
                                    if (control is CommonBrickControl)
                                    {
                                        CommonBrickControl BrickControl = control as CommonBrickControl;
                                        if (BrickControl.Name.Equals("INVERTER" + zIndex.ToString()))
                                        {
                                            // Find speed for current Inverter
                                            uint speed = InverterSpeeds[InverterCount - zIndex];
                                            // A speed above 4000 is drawn green whether or not a
                                            // test was run; below 4000, the color depends on
                                            // isTestDone and the verdict label.
                                            if (speed > 4000)
                                            {
                                                BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                                BrickControl.ControlColor = System.Drawing.Color.FromArgb(0, 192, 0);

                                                // The text is the raw number followed by
                                                // FAN_SPEED_UNIT, for example 4500 and then the
                                                // unit.
                                                BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                            }
                                            else if (isTestDone && speed < 4000 && lblFanTestResultVal.Text.Equals("NOK"))
                                            {
                                                // Indicate using red color when stop speed less then 4000
                                                BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                                BrickControl.ControlColor = System.Drawing.Color.FromArgb(177, 0, 67);

                                                BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                            }
                                            else if (isTestDone && speed < 4000 && lblFanTestResultVal.Text.Equals("OK"))
                                            {
                                                // Indicate using orange color when stop speed less then 4000
                                                BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                                BrickControl.ControlColor = System.Drawing.Color.Orange;

                                                BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                            }
                                            else if (!isTestDone && speed < 4000)
                                            {
                                                // Indicate using orange color when stop speed less then 4000
                                                BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                                BrickControl.ControlColor = System.Drawing.Color.Orange;

                                                BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    if (null != AFESpeeds)
                    {
                        int AFECount = AFESpeeds.Count;
                        // Uses the same mapping as the inverters: AFEk takes AFESpeeds[count - k].
                        // With two speeds, AFE2 gets index 0 and AFE1 gets index 1.
                        for (int nAFE = AFECount; nAFE > 0; nAFE--)
                        {
                            foreach (var control in this.flowLayoutPanel2.Controls)
                            {
                                if (control is CommonBrickControl)
                                {
                                    CommonBrickControl BrickControl = control as CommonBrickControl;
                                    // Only bricks named AFE1 to AFEn are touched; speeds without a
                                    // matching brick are skipped, and so are bricks without a
                                    // speed.
                                    if (BrickControl.Name.Equals("AFE" + nAFE.ToString()) && null != AFESpeeds)
                                    {
                                        uint speed = AFESpeeds[AFECount - nAFE];
                                        if (speed > 4000)
                                        {
                                            BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                            BrickControl.ControlColor = System.Drawing.Color.FromArgb(0, 192, 0);
                                            BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                        }
                                        else if (isTestDone && speed < 4000 && lblFanTestResultVal.Text.Equals("NOK"))
                                        {
                                            // Indicate using red color when stop speed less then 4000
                                            BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                            BrickControl.ControlColor = System.Drawing.Color.FromArgb(177, 0, 67);

                                            BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                        }
                                        else if (isTestDone && speed < 4000 && lblFanTestResultVal.Text.Equals("OK"))
                                        {
                                            // Indicate using orange color when stop speed less then 4000
                                            BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                            BrickControl.ControlColor = System.Drawing.Color.Orange;

                                            BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                        }
                                        else if (!isTestDone && speed < 4000)
                                        {
                                            // Indicate using orange color when stop speed less then 4000
                                            BrickControl.BorderlColor = System.Drawing.Color.ForestGreen;
                                            BrickControl.ControlColor = System.Drawing.Color.Orange;

                                            BrickControl.Label3Text = speed.ToString() + Properties.Resources.FAN_SPEED_UNIT;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// Handles Background worker DoWork functions
        /// </summary>
        /// <param name="sender">Instance which raised current event</param>
        /// <param name="e">Event Arguments</param>
        private void BackgroundWorkerDoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Invoke method to start test from Presenter
            if (this.fantestUcPresenter != null)
            {
                // Runs on a worker thread and only stores the reply. A usable reply has the same
                // two-element shape as the read action, and any other reply leaves FantestResult
                // null.
                var result = this.fantestUcPresenter.ExecuteAction("LaunchTestAction") as object[];
                if (result != null && result.Length == 2)
                {
                    FantestResult = result[1] as DiagnosticsInfo;                    
                }
            }
        }

        /// <summary>
        /// Creates the presenter only once; later calls, whatever their id, return the first
        /// presenter.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            if (this.SketchViewPresenter == null)
            {
                this.SketchViewPresenter = new FantestMceUCPresenter(id, this);
                this.fantestUcPresenter = this.SketchViewPresenter as FantestMceUCPresenter;
            }
            return SketchViewPresenter;
        }

        /// <summary>
        /// Get HMI presenter
        /// </summary>
        /// <param name="id">Identification key</param>
        /// <returns>HMI presenter</returns>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            // Returns null until CreateHMIPresenter has run; id is not used.
            return this.SketchViewPresenter;
        }
        /// <summary>
        /// Build control using attributes
        /// </summary>
        /// <param name="context"></param>
        public override void BuildLayout(string context)
        {
            // Get Test button status
            var getTestStatus = this.fantestUcPresenter.SendGetInfoRequest("GetTestStatus");
            // The GetTestStatus reply serves both as the online flag and as the enabled state of
            // both buttons. It and IsExpertLevel must be boxed bools, or the casts throw.
            this.onlineState = (bool)getTestStatus;

            // Check HMI level
            this.isExpertLevel = (bool)this.fantestUcPresenter.SendGetInfoRequest("IsExpertLevel");

            // Get brick position value from presenter
            this.brickPosition = this.fantestUcPresenter.SendGetInfoRequest("IsBrickLeft") as string;

            // Assign test button status
            this.btnTest.Enabled = (bool)getTestStatus;
            this.btnRead.Enabled = (bool)getTestStatus;

            // Update Brick Controls
            var brickValues = this.fantestUcPresenter.SendGetInfoRequest("GetBrickValues") as object[];
            // Runs after onlineState and brickPosition are set, because building greys offline
            // bricks and then calls RearrangeBrick with the position. brickValues is typed
            // object[], so this binds to the private overload directly, without the thread check.
            this.UpdateBrickControl(brickValues);

            // Invoke base functions
            base.BuildLayout(context);

            // Assign allow modification value
            this.Enabled = this.AllowModification;

            // Starts in read mode, so slow fans show orange until a test has run.
            this.isTestDone = false;
        }

        /// <summary>
        /// Set allowModification of the current control.
        /// </summary>
        /// <param name="allowModification">A boolean value indicating the allowModification status of control.</param>
        public override void SetAllowModificationValue(bool allowModification)
        {
            // Uses Invoke rather than BeginInvoke, so the caller waits until Enabled reflects the
            // new value.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    base.SetAllowModificationValue(allowModification);
                    this.Enabled = this.AllowModification;
                }));
            }
            else
            {
                base.SetAllowModificationValue(allowModification);
                this.Enabled = this.AllowModification;
            }
        }

        /// <summary>
        /// Entry point for callers on any thread. The argument is cast to object[] on the UI
        /// thread, and a value that is not an object array becomes null, which the private overload
        /// ignores.
        /// </summary>
        public void UpdateBrickControl(object value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateBrickControl(value);
                }));
            }
            else
            {
                this.UpdateBrickControl(value as object[]);
            }
        }

        /// <summary>
        /// Expects three strings: inverter count, bottom chamber count and top chamber count.
        /// Clears both panels and rebuilds them, so speeds and colors shown before are lost.
        /// </summary>
        private void UpdateBrickControl(object[] parameterValues)
        {
            if (parameterValues != null && parameterValues.Length == 3)
            {
                ushort invCount;
                // TryParse always assigns its out argument, 0 on failure, so a missing or
                // non-numeric count yields no bricks.
                ushort.TryParse(parameterValues[0] as string, out invCount);

                ushort BottomChamber = 0;
                ushort.TryParse(parameterValues[1] as string, out BottomChamber);

                ushort TopChamber = 0;
                ushort.TryParse(parameterValues[2] as string, out TopChamber);

                this.flowLayoutPanel1.Controls.Clear();
                this.flowLayoutPanel2.Controls.Clear();

                // Bricks are added from the highest number down. With invCount 3, the panel holds
                // INVERTER3, INVERTER2, INVERTER1 until RearrangeBrick runs.
                for (int invIndex = invCount; invIndex > 0; invIndex--)
                {
                    CommonBrickControl brickControl = new CommonBrickControl()
                    {
                        Label1Text = "Inverter",
                        Label2Text = invIndex.ToString(),
                        Label3Text = "0" + Properties.Resources.FAN_SPEED_UNIT
                    };
                    // Offline bricks are greyed; online ones keep the default colors of
                    // CommonBrickControl.
                    if (!onlineState)
                    {
                        brickControl.BorderlColor = System.Drawing.Color.Gray;
                        brickControl.ControlColor = System.Drawing.Color.DarkGray;
                    }
                    // UpdateControlReadResult matches speeds against Name, and RearrangeBrick
                    // checks the last character of the first brick's Name.
                    brickControl.Tag = "INVERTER";
                    brickControl.Name = "INVERTER" + invIndex.ToString();
                    this.flowLayoutPanel1.Controls.Add(brickControl);
                }

                // AFE bricks are built only when the bottom chamber count is 0, and their number
                // is the top chamber count; otherwise the AFE panel stays empty.
                if (BottomChamber == 0)
                {
                    for (int afeIndex = TopChamber; afeIndex > 0; afeIndex--)
                    {
                        CommonBrickControl brickControl = new CommonBrickControl()
                        {
                            Label1Text = "AFE",
                            Label2Text = afeIndex.ToString(),
                            Label3Text = "0" + Properties.Resources.FAN_SPEED_UNIT,
                            BorderlColor = System.Drawing.Color.DeepSkyBlue,
                        };
                        if (!onlineState)
                        {
                            brickControl.BorderlColor = System.Drawing.Color.Gray;
                            brickControl.ControlColor = System.Drawing.Color.DarkGray;
                        }
                        brickControl.Tag = "AFE";
                        brickControl.Name = "AFE" + afeIndex.ToString();
                        this.flowLayoutPanel2.Controls.Add(brickControl);
                    }
                }

                // Runs only for a valid three-entry input, after both panels are filled.
                RearrangeBrick(this.brickPosition);
            }
        }

        #endregion

        /// <summary>
        /// Handling Read button click
        /// </summary>
        /// <param name="sender">Instance which raised current event</param>
        /// <param name="e">Event Arguments</param>
        private void btnRead_Click(object sender, EventArgs e)
        {
            // Read mode: clearing isTestDone makes slow fans orange whatever the last verdict was,
            // and clearing FantestResult keeps an unusable reply from redrawing old values.
            isTestDone = false;
            this.FantestResult = null;
            pbReadValues.Visible = true;
            // Disable Test and Read buttons
            btnRead.Enabled = false;
            // Both buttons stay disabled until the read completes, so RunWorkerAsync is not called
            // again on a worker that is still busy, which BackgroundWorker rejects with an
            // exception.
            btnTest.Enabled = false;
            btnRead.Image = Properties.Resources.ButtonSelected;

            // Add background process for reading values
            this.backgroundReadWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Simulates EVENT for Test button click.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Shows the in-progress text in all three verdict labels and blanks the operation time
            // until the completed handler fills them.
            this.pbProgressIcon.Visible = true;
            // Disable other buttons
            btnRead.Enabled = false;
            // Change button status
            this.btnTest.Text = Properties.Resources.TEST_IN_PROGRESS;
            // Changer other controls
            this.lblFanRunningTestResult.Text = Properties.Resources.TEST_IN_PROGRESS;
            this.lblFanStoppedTestResult.Text = Properties.Resources.TEST_IN_PROGRESS;
            this.lblFanTestResultVal.Text = Properties.Resources.TEST_IN_PROGRESS;
            this.lblFanOperationTimeVal.Text = string.Empty;
            // Set before the run so the completed handler colors slow fans by the verdict; it
            // stays true until a Read or BuildLayout.
            isTestDone = true;
            this.FantestResult = null;
            this.btnTest.Image = Properties.Resources.ButtonSelected;

            // Disable test button
            this.btnTest.Enabled = false;
            // Add background process
            this.backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// newValue must be a boxed bool and drives both buttons; infoId is only passed on to the
        /// queued call.
        /// </summary>
        public void SetTestButtonStatus(string infoId, object newValue)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    SetTestButtonStatus(infoId, newValue);
                }));
            }
            else 
            {
                // Get and assign the status
                bool Status = (bool)newValue;
                btnTest.Enabled = Status;
                btnRead.Enabled = Status;                
            }
        }

        /// <summary>
        /// Setting Checked to a different value raises cbFanReport_CheckedChanged, which sends the
        /// state back to the presenter.
        /// </summary>
        public void UpdateCbStatus(bool value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateCbStatus(value);
                }));
            }
            else
            {
                this.cbFanReport.Checked = value;
            }
        }
        
        /// <summary>
        /// Sends the new checked state to the presenter under SET_GET_CB_STATUS as a one-element
        /// object array.
        /// </summary>
        private void cbFanReport_CheckedChanged(object sender, EventArgs e)
        {
            var cb = sender as CheckBox;
            if (cb != null)
            {
                bool currentCbStatus = cb.Checked;
                fantestUcPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { currentCbStatus });
            }
        }

        /// <summary>
        /// Only forwards to the base handling.
        /// </summary>
        protected override void OnDTMHelpRequested(System.ComponentModel.CancelEventArgs helpEventArgs)
        {
            base.OnDTMHelpRequested(helpEventArgs);
        }

        /// <summary>
        /// The help topic depends on isExpertLevel as read in BuildLayout; before BuildLayout it is
        /// false, so the standard topic is shown.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (this.isExpertLevel)
            {
                this.ShowHelp("HHID=SERVICE:EXPERT::IDH_FAN_DRIVE_SYS");
            }
            else
            {
                this.ShowHelp("HHID=SERVICE:STANDARD::IDH_FAN_DRIVE_SYS");
            }
        }

        /// <summary>
        /// Only the inverter panel decides: if its first brick's name ends in "1", the order counts
        /// as ascending. "Left" reverses a descending order and "Right" reverses an ascending one.
        /// After UpdateBrickControl the order is INVERTER3, 2, 1, so "Left" turns it into 1, 2, 3
        /// and "Right" keeps it. Any other value, or an empty inverter panel, changes nothing.
        /// </summary>
        public void RearrangeBrick(string BrickPos)
        {
            bool isBrickPositionFlipped = true;
            //Based on the drive configuration the position of inverter and AFE needs to be rearranged
            if (this.flowLayoutPanel1.Controls != null && this.flowLayoutPanel1.Controls.Count > 0)
            {
                if (this.flowLayoutPanel1.Controls[0].Name.EndsWith("1"))
                {
                    isBrickPositionFlipped = false;
                }

                if (BrickPos.Equals("Left") & isBrickPositionFlipped)
                {
                    RevereseBricks();
                }
                else if (BrickPos.Equals("Right") & (!isBrickPositionFlipped))
                {
                    RevereseBricks();
                }
            }
        }

        /// <summary>
        /// Both panels are always reversed together, even when only the inverter panel was checked.
        /// </summary>
        private void RevereseBricks()
        {
            // Both panels are reversed together, so the inverter and AFE rows keep the same order.
            // Each copy buffer holds all controls of its panel.
            Array InverterControlArray = Array.CreateInstance(typeof(Control), this.flowLayoutPanel1.Controls.Count);
            // The controls are copied out before Clear so they can be added back.
            // Array.CreateInstance with typeof(Control) makes a real Control[], so the as cast
            // passed to AddRange is not null.
            this.flowLayoutPanel1.Controls.CopyTo(InverterControlArray, 0);
            this.flowLayoutPanel1.Controls.Clear();
            System.Array.Reverse(InverterControlArray);
            this.flowLayoutPanel1.Controls.AddRange(InverterControlArray as Control[]);

            Array AfeControlArray = Array.CreateInstance(typeof(Control), this.flowLayoutPanel2.Controls.Count);
            this.flowLayoutPanel2.Controls.CopyTo(AfeControlArray, 0);
            this.flowLayoutPanel2.Controls.Clear();
            System.Array.Reverse(AfeControlArray);
            this.flowLayoutPanel2.Controls.AddRange(AfeControlArray as Control[]);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard designer disposal; components is released only for an explicit dispose,
            // then the base class disposes the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Sizes, positions and texts come from the resource file through ApplyResources. The code
        /// itself sets colors, progress images, names, the click and checked-changed handlers, and
        /// empty attribute settings on the base class's PS properties.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FanMceTestControl));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.pbProgressIcon = new System.Windows.Forms.PictureBox();
            this.lblFanOperationTimeVal = new System.Windows.Forms.Label();
            this.lblFCPT = new System.Windows.Forms.Label();
            this.btnTest = new System.Windows.Forms.Button();
            this.lblFanStoppedTestResult = new System.Windows.Forms.Label();
            this.lblFanRunningTestResult = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblFanRunningStatus = new System.Windows.Forms.Label();
            this.lblFanOperationResult = new System.Windows.Forms.Label();
            this.lblFanTestResultVal = new System.Windows.Forms.Label();
            this.cbFanReport = new System.Windows.Forms.CheckBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.pbReadValues = new System.Windows.Forms.PictureBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReadValues)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.splitContainer1.Panel1, "splitContainer1.Panel1");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.flowLayoutPanel2);
            resources.ApplyResources(this.splitContainer1.Panel2, "splitContainer1.Panel2");
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // flowLayoutPanel2
            // 
            resources.ApplyResources(this.flowLayoutPanel2, "flowLayoutPanel2");
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            // 
            // pbProgressIcon
            // 
            this.pbProgressIcon.Image = Properties.Resources.ProgressIconII;
            this.pbProgressIcon.InitialImage = Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbProgressIcon, "pbProgressIcon");
            this.pbProgressIcon.Name = "pbProgressIcon";
            this.pbProgressIcon.TabStop = false;
            // 
            // lblFanOperationTimeVal
            // 
            resources.ApplyResources(this.lblFanOperationTimeVal, "lblFanOperationTimeVal");
            this.lblFanOperationTimeVal.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lblFanOperationTimeVal.Name = "lblFanOperationTimeVal";
            // 
            // lblFCPT
            // 
            resources.ApplyResources(this.lblFCPT, "lblFCPT");
            this.lblFCPT.Name = "lblFCPT";
            // 
            // btnTest
            // 
            resources.ApplyResources(this.btnTest, "btnTest");
            this.btnTest.Name = "btnTest";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // lblFanStoppedTestResult
            // 
            resources.ApplyResources(this.lblFanStoppedTestResult, "lblFanStoppedTestResult");
            this.lblFanStoppedTestResult.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lblFanStoppedTestResult.Name = "lblFanStoppedTestResult";
            // 
            // lblFanRunningTestResult
            // 
            resources.ApplyResources(this.lblFanRunningTestResult, "lblFanRunningTestResult");
            this.lblFanRunningTestResult.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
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
            this.lblFanTestResultVal.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.lblFanTestResultVal.Name = "lblFanTestResultVal";
            // 
            // cbFanReport
            // 
            resources.ApplyResources(this.cbFanReport, "cbFanReport");
            this.cbFanReport.Name = "cbFanReport";
            this.cbFanReport.UseVisualStyleBackColor = true;
            this.cbFanReport.CheckedChanged += new System.EventHandler(this.cbFanReport_CheckedChanged);
            // 
            // btnHelp
            // 
            resources.ApplyResources(this.btnHelp, "btnHelp");
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnRead
            // 
            resources.ApplyResources(this.btnRead, "btnRead");
            this.btnRead.Name = "btnRead";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // pbReadValues
            // 
            this.pbReadValues.Image = Properties.Resources.ProgressIconII;
            resources.ApplyResources(this.pbReadValues, "pbReadValues");
            this.pbReadValues.InitialImage = Properties.Resources.ProgressIconII;
            this.pbReadValues.Name = "pbReadValues";
            this.pbReadValues.TabStop = false;
            // 
            // FanMceTestControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pbReadValues);
            this.Controls.Add(this.btnRead);
            this.Controls.Add(this.splitContainer1);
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
            this.Controls.Add(this.lblFCPT);
            this.Controls.Add(this.btnTest);
            this.Name = "FanMceTestControl";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbProgressIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbReadValues)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}

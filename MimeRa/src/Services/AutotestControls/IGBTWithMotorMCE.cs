/*
 * Drives an IGBT self-test screen with two tabs, one for testing without a motor and one for
 * testing with a motor, each showing one brick control per inverter. BuildLayout asks the
 * presenter for the test status, brick side, expert level and brick count, then sizes, numbers
 * and, for left-side bricks, renumbers the brick strips. Check boxes and select/unselect buttons
 * keep two bit masks, dpbsValue and dpbsWMValue, in which a set bit marks a deselected brick. A
 * test button sends the mask and brick count to the presenter on a background worker. On
 * completion, each brick is coloured from the returned fault bits combined with that mask. In
 * expert mode, clicking a brick fetches its per-transistor results into a collapsible detail
 * panel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GUILibrary.Controls.WindowsForms.CollapsablePanel;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using NeraSketchViewCommon;
using MimeRa.Properties;
using MimeRaControls.Services.SketchView;

namespace MimeRa.Services.AutotestControls
{
    /// <summary>
    /// IGBTWithMotorMCE
    /// </summary>
    public partial class IGBTWithMotorMCE : SketchViewBase
	{
        /// <summary>
        /// Set only by CreateHMIPresenter. BuildLayout, the worker and the click handlers call it
        /// without a null check (DoWork excepted), so CreateHMIPresenter has to run before any of
        /// them.
        /// </summary>
        private IgbtWithMotorMCEPresenter _igbtWithMotorUcPresenter;
        /// <summary>
        /// Runs one test at a time. Both test buttons return early while it is busy, so a second
        /// click during a run is ignored.
        /// </summary>
        private BackgroundWorker backgroundWorker;

        /// <summary>
        /// Written by BackgroundWorkerDoWork on the worker thread and read by
        /// BackgroundWorkerRunWorkerCompleted on the UI thread after the run ends. DoWork resets it
        /// to null first, so a failed run cannot show the previous result.
        /// </summary>
        DiagnosticsInfo diagnosticsInfo = null;

        /// <summary>
        /// Filled from the presenter's "IsExpertLevel" answer in BuildLayout. It decides whether
        /// the detail panels are shown and brick clicks are hooked, and which help topic the help
        /// buttons open.
        /// </summary>
        bool isExpertLevel = false;

        /// <summary>
        /// Inverter count taken from the first entry of the brick values. It drives panel widths,
        /// brick labels, the expected result length (noOfBricks + 1) and the bit offsets used by
        /// the check-box handlers.
        /// </summary>
        int noOfBricks;
        /// <summary>
        /// Tells the completion handler and UpdateControl which tab to update. The test buttons set
        /// it before starting the worker, and the brick click handlers set it briefly and then
        /// restore it.
        /// </summary>
        bool WithMotor;
        /// <summary>
        /// Deselection mask for the without-motor tab: bit k set means the brick mapped to bit k is
        /// excluded. 0 means every brick is selected. It is sent as the first request element when
        /// testing without a motor.
        /// </summary>
        int dpbsValue = 0;
        /// <summary>
        /// Same deselection mask for the with-motor tab, kept by checkBox24_CheckedChanged and
        /// button5_Click and sent when testing with a motor.
        /// </summary>
        int dpbsWMValue = 0;
        /// <summary>
        /// Set while a select/unselect button ticks all check boxes, so each CheckedChanged handler
        /// skips its per-bit update. The button then writes the whole mask itself.
        /// </summary>
        bool selectAll = false;
        /// <summary>
        /// Keeps BuildLayout from running twice. DestroyLayout clears it so the next BuildLayout
        /// builds again.
        /// </summary>
        private bool isBuildlayout;

        #region collapsable
        /// <summary>
        /// Collapse state of the two detail panels. Each toggle handler picks its branch from this
        /// flag alone, not from the panel's current height.
        /// </summary>
        private bool isBrickWMMinimized;
        private bool isBrickWOMMinimized;
        /// <summary>
        /// Gets or sets the BrickWMOriginalSize
        /// </summary>
        private Size BrickWMOriginalSize { get; set; }

        /// <summary>
        /// Gets or sets the BrickWOMOriginalSize
        /// </summary>
        private Size BrickWOMOriginalSize { get; set; }
        #endregion

        /// <summary>
        /// Makes the brick reversal happen at most once. DestroyLayout does not clear it, so a
        /// rebuilt layout does not reverse the bricks again.
        /// </summary>
        private bool isBrickLeftSet = false;
        /// <summary>
        /// Starts as "Left" and is replaced by the presenter's "IsBrickLeft" answer, read as a
        /// string. A non-string answer leaves it null, which skips the reversal.
        /// </summary>
        private string brickPosition = "Left";


        /// <summary>
        /// Initializes a new instance of the <see cref="IGBTWithMotorMCE" /> class.
        /// </summary>
        public IGBTWithMotorMCE()
        {
            this.InitializeComponent();

            // Neither progress reports nor cancellation are used. The result comes back through
            // the diagnosticsInfo field rather than e.Result.
            this.backgroundWorker = new BackgroundWorker() { WorkerReportsProgress = false, WorkerSupportsCancellation = false };
            this.backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerDoWork);
            this.backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerRunWorkerCompleted);
        }

        /// <summary>
        /// Runs on the UI thread after a test. It re-enables the select buttons, checks that a
        /// result of the right length exists, then colours every brick of the tab named by
        /// WithMotor. For each brick it combines the returned fault bit with the tab's deselection
        /// bit.
        /// </summary>
        private void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // These were disabled when the test started so neither mask could change during the
            // run. They come back on whether or not the run produced a result.
            btnWMSelect.Enabled = true;
            btnWMUnSelect.Enabled = true;
            btnWOMSelect.Enabled = true;
            btnWOMUnselect.Enabled = true;

            object[] result = null;
            // A worker exception, a missing reply or an empty result all end here. The bricks keep
            // their previous colours, and only the progress icon, button and result label are
            // reset.
            if ((e.Error != null) || (diagnosticsInfo == null) || (diagnosticsInfo.DiagnosticResult == null))
            {
                ResetTestButton();
                return;
            }

            result = diagnosticsInfo.DiagnosticResult;

            // The result is expected to hold the fault mask plus one entry per brick. Any other
            // length leaves the bricks as they were and only resets the progress icon and the test button.
            if (result == null || result.Length != noOfBricks + 1)
            {
                ResetTestButton();
                return;
            }
            #region WithMotorBrickTest
            // With-motor result: the bricks in pnlWMMainPanel are updated against dpbsWMValue.
            if (WithMotor == true)
            {
                // result[0] is unboxed as UInt32 and written as a 16-digit binary string.
                // Reversing it puts bit k at index k, so for 0b101 index 0 and index 2 hold '1'.
                string dpbsValueString1 = Convert.ToString(((UInt32)result[0]), 2).PadLeft(16, '0');
                char[] dpbChars1 = dpbsValueString1.ToCharArray();
                Array.Reverse(dpbChars1);

                // The deselection mask gets the same layout, so dpbChars2[k] is the selection
                // state of the brick checked by dpbChars1[k].
                string dpbsValueString2 = Convert.ToString(dpbsWMValue, 2).PadLeft(16, '0');
                char[] dpbChars2 = dpbsValueString2.ToCharArray();
                Array.Reverse(dpbChars2);

                // Bit k = noOfBricks - i goes to the brick tagged INV(i - 1). With 4 bricks, bit 0
                // maps to INV3 and bit 3 to INV0. The inner scan finds the brick by tag, so the
                // order of the panel's Controls does not matter.
                for (int i = noOfBricks; i > 0; i--)
                {
                    foreach (Control cnt in this.pnlWMMainPanel.Controls)
                    {

                        if (cnt is CommonBrickControl)
                        {
                            int j = i - 1;
                            int k = noOfBricks - i;
                            CommonBrickControl cbc = cnt as CommonBrickControl;
                            if (cbc.Tag.ToString().Equals("INV" + j.ToString()))
                            {
                                // Fault bit 1 on a selected brick gives NOK in red. Fault bit 0 on
                                // a selected brick gives OK in green. A deselected brick (mask bit
                                // 1) shows Not Tested in orange, whatever its fault bit.
                                if (dpbChars1[k] == '1')
                                {
                                    if (dpbChars2[k] == '0')
                                    {
                                        cbc.Label3Text = "NOK";
                                        cbc.BorderlColor = Color.ForestGreen;
                                        cbc.ControlColor = Color.FromArgb(177, 0, 67);
                                    }
                                    else
                                    {
                                        cbc.Label3Text = "Not Tested";
                                        cbc.BorderlColor = Color.ForestGreen;
                                        cbc.ControlColor = Color.Orange;
                                    }
                                }
                                else
                                {
                                    if (dpbChars2[k] == '0')
                                    {
                                        cbc.Label3Text = "OK";
                                        cbc.BorderlColor = Color.ForestGreen;
                                        cbc.ControlColor = Color.FromArgb(0, 192, 0);
                                    }
                                    else
                                    {
                                        cbc.Label3Text = "Not Tested";
                                        cbc.BorderlColor = Color.ForestGreen;
                                        cbc.ControlColor = Color.Orange;
                                    }
                                }
                                // Tags are unique within a panel, so the scan for this index stops
                                // at the first match.
                                break;
                            }
                        }
                    }
                }

                // Ends the run for the with-motor tab and returns, so the without-motor code below
                // runs only when WithMotor is false.
                this.pbProgressIconMotor.Visible = false;

                this.btnTestWithMotor.Text = Resources.TEST_NOW;
                this.btnTestWithMotor.Image = null;
                this.btnTestWithMotor.Enabled = true;

                this.lblIGBTResult.Text = Resources.IGBT_TEST_COMPLETED;
                return;
            }
            #endregion


            // Without-motor result: the same decoding as above, against dpbsValue and the bricks
            // in pnlMainPanel.
            string dpbsValueString = Convert.ToString(((UInt32)result[0]), 2).PadLeft(16, '0');
            char[] dpbChars = dpbsValueString.ToCharArray();
            Array.Reverse(dpbChars);
            string dpbsValueString3 = Convert.ToString(dpbsValue, 2).PadLeft(16, '0');
            char[] dpbChars3 = dpbsValueString3.ToCharArray();
            Array.Reverse(dpbChars3);

            // Same mapping: bit noOfBricks - i goes to brick INV(i - 1).
            for (int i = noOfBricks; i > 0; i--)
            {
                foreach (Control cnt in this.pnlMainPanel.Controls)
                {

                    if (cnt is CommonBrickControl)
                    {
                        int j = i - 1;
                        int k = noOfBricks - i;
                        CommonBrickControl cbc = cnt as CommonBrickControl;
                        if (cbc.Tag.ToString().Equals("INV" + j.ToString()))
                        {
                            if (dpbChars[k] == '1')
                            {
                                if (dpbChars3[k] == '0')
                                {
                                    cbc.Label3Text = "NOK";
                                    cbc.BorderlColor = Color.ForestGreen;
                                    cbc.ControlColor = Color.FromArgb(177, 0, 67);
                                }
                                else
                                {
                                    cbc.Label3Text = "Not Tested";
                                    cbc.BorderlColor = Color.ForestGreen;
                                    cbc.ControlColor = Color.Orange;
                                }
                            }
                            else
                            {
                                if (dpbChars3[k] == '0')
                                {
                                    cbc.Label3Text = "OK";
                                    cbc.BorderlColor = Color.ForestGreen;
                                    cbc.ControlColor = Color.FromArgb(0, 192, 0);
                                }
                                else
                                {
                                    cbc.Label3Text = "Not Tested";
                                    cbc.BorderlColor = Color.ForestGreen;
                                    cbc.ControlColor = Color.Orange;
                                }
                            }
                            break;
                        }
                    }
                }
            }

            this.pbProgressIconWithoutMotor.Visible = false;

            this.btnTestWithoutMotor.Text = Resources.TEST_NOW;
            this.btnTestWithoutMotor.Image = null;
            this.btnTestWithoutMotor.Enabled = true;

            this.lblIGBTResultWithoutMotor.Text = Resources.IGBT_TEST_COMPLETED;
        }

        /// <summary>
        /// Puts the active tab's test controls back to idle and blanks its result label. Used when
        /// a run ends without a usable result.
        /// </summary>
        private void ResetTestButton()
        {
            if (WithMotor)
            {
                this.pbProgressIconMotor.Visible = false;
                this.btnTestWithMotor.Text = Resources.TEST_NOW;
                this.btnTestWithMotor.Image = null;
                this.btnTestWithMotor.Enabled = true;
                this.lblIGBTResult.Text = string.Empty;
            }
            else
            {
                this.pbProgressIconWithoutMotor.Visible = false;
                this.btnTestWithoutMotor.Text = Resources.TEST_NOW;
                this.btnTestWithoutMotor.Image = null;
                this.btnTestWithoutMotor.Enabled = true;
                this.lblIGBTResultWithoutMotor.Text = string.Empty;
            }
        }

        /// <summary>
        /// Runs on the worker thread with the WithMotor value passed to RunWorkerAsync. It sends
        /// [mask, brick count] to the presenter and keeps the DiagnosticsInfo reply for the
        /// completion handler. It touches no controls.
        /// </summary>
        private void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            // Cleared first so that a missing presenter or an unexpected reply leaves null, which
            // the completion handler treats as a failed run.
            diagnosticsInfo = null;
            if (_igbtWithMotorUcPresenter != null)
            {
                bool withMotor = (bool)e.Argument;
                object[] results = null;
                if (withMotor)
                {
                    // The mask is read here, after the UI has disabled the select buttons. With 6
                    // bricks and all deselected it is 63.
                    results = new object[] { dpbsWMValue, noOfBricks };
                }
                else
                {
                    results = new object[] { dpbsValue, noOfBricks };
                }


                var res = this._igbtWithMotorUcPresenter.ExecuteAction(withMotor, results);

                // Only a two-element reply is accepted, and its second element must be a
                // DiagnosticsInfo. Any other shape leaves diagnosticsInfo null.
                if (res.Length == 2)
                {
                    diagnosticsInfo = res[1] as DiagnosticsInfo;
                }
            }
        }
                
        /// <summary>
        /// Creates the presenter for this view and keeps a typed reference in
        /// _igbtWithMotorUcPresenter for later requests.
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            this.SketchViewPresenter = new IgbtWithMotorMCEPresenter(id, this);
            _igbtWithMotorUcPresenter = this.SketchViewPresenter as IgbtWithMotorMCEPresenter;
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// Returns the presenter made by CreateHMIPresenter, or null if that has not run. The id is
        /// not consulted.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// Invoke (not BeginInvoke) makes a background caller wait until the UI thread has applied
        /// the value. The whole control is then enabled or disabled to match AllowModification.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SetAllowModificationValue(allowModification);
                }));
                return;
            }
            base.SetAllowModificationValue(allowModification);
            this.Enabled = AllowModification;
        }

        /// <summary>
        /// One-time layout build. The brick count from "GetBrickValues" must be stored before the
        /// expert set-up and the reversal use noOfBricks. The original panel sizes are captured
        /// before collapsing so the toggles can restore them.
        /// </summary>
        public override void BuildLayout(string context)
        {
            if (!isBuildlayout)
            {
                isBuildlayout = true;

                // Unboxed to bool at 2379, so the presenter must answer with a bool here.
                object isTestEnabled = _igbtWithMotorUcPresenter.SendGetInfoRequest("GetTestStatus");

                UpdateBrickPosition();

                var isExp = this._igbtWithMotorUcPresenter.SendGetInfoRequest("IsExpertLevel");
                if (isExp != null && isExp is bool)
                {
                    this.isExpertLevel = (bool)isExp;
                }
                
                // UpdateBrickControl acts only on a three-element array, so a null or differently
                // sized answer leaves noOfBricks and the panels unchanged.
                var brickvalues = this._igbtWithMotorUcPresenter.SendGetInfoRequest("GetBrickValues") as object[];
                UpdateBrickControl(brickvalues);


                #region collapsable
                if (isExpertLevel)
                {
                    // Recorded while both detail panels still have their designed sizes. The
                    // toggle handlers restore these heights later.
                    this.BrickWMOriginalSize = pnlWMBrick.Size;
                    this.BrickWOMOriginalSize = pnlWOMBrick.Size;

                    // Expert mode only: every brick gets hand-cursor handlers. Clicks on
                    // without-motor bricks load detail through commonBrickControl1_Click, and
                    // clicks on with-motor bricks go to CommonBrickWM_Click. DestroyLayout removes
                    // the same handlers.
                    foreach (Control f in pnlMainPanel.Controls)
                    {
                        if (f is CommonBrickControl)
                        {
                            (f as CommonBrickControl).OnClicked += commonBrickControl1_Click;
                            (f as CommonBrickControl).OnMouseEnter += commonBrickControl1_MouseEnter;
                            (f as CommonBrickControl).OnMouseLeave += commonBrickControl1_MouseLeave;
                        }
                    }

                    foreach (Control f in pnlWMMainPanel.Controls)
                    {
                        if (f is CommonBrickControl)
                        {
                            (f as CommonBrickControl).OnClicked += CommonBrickWM_Click;
                            (f as CommonBrickControl).OnMouseEnter += commonBrickControl1_MouseEnter;
                            (f as CommonBrickControl).OnMouseLeave += commonBrickControl1_MouseLeave;
                        }
                    }

                    // Both detail panels start collapsed to header height with a down arrow. The
                    // minimized flags are not changed here.
                    this.pnlWMBrick.Size = new Size(this.BrickWMOriginalSize.Width, this.panelWOMHeader.Height);
                    this.pictureBoxWMMinimize.Image = Resources.Down_Arrow;

                    this.pnlWOMBrick.Size = new Size(this.BrickWOMOriginalSize.Width, this.panelWOMHeader.Height);
                    this.pictureBoxWOMMinimize.Image = Resources.Down_Arrow;
                }
                else
                {
                    // Below expert level the detail panels are hidden and no brick click handlers
                    // are added here.
                    this.pnlWMBrick.Visible = false;
                    this.pnlWOMBrick.Visible = false;
                }

                #endregion

                // Test buttons start enabled or disabled according to the presenter's test status.
                this.EnableButtons((bool)isTestEnabled);

                base.BuildLayout(context);
                this.Enabled = AllowModification;

                // Left-side bricks are renumbered and re-tagged once per instance, after
                // noOfBricks is known.
                if (!string.IsNullOrEmpty(brickPosition) && brickPosition.Equals("Left"))
                {
                    if (!isBrickLeftSet)
                    {
                        RevereseBricks();
                        isBrickLeftSet = true;
                    }
                }
            }
        }

        /// <summary>
        /// Asks the presenter which side the bricks are on. A non-string answer becomes null, which
        /// later skips RevereseBricks.
        /// </summary>
        public void UpdateBrickPosition()
        {
            brickPosition = _igbtWithMotorUcPresenter.SendGetInfoRequest("IsBrickLeft") as string;
        }

        /// <summary>
        /// Undoes BuildLayout's expert-mode subscriptions. It runs the same isExpertLevel test so
        /// the removals match what was added.
        /// </summary>
        public override void DestroyLayout()
        {
            if (isExpertLevel)
            {
                #region collapsable
                foreach (Control f in pnlMainPanel.Controls)
                {
                    if (f is CommonBrickControl)
                    {
                        (f as CommonBrickControl).OnClicked -= commonBrickControl1_Click;
                        (f as CommonBrickControl).OnMouseEnter -= commonBrickControl1_MouseEnter;
                        (f as CommonBrickControl).OnMouseLeave -= commonBrickControl1_MouseLeave;
                    }
                }


                foreach (Control f in pnlWMMainPanel.Controls)
                {
                    if (f is CommonBrickControl)
                    {
                        (f as CommonBrickControl).OnClicked -= CommonBrickWM_Click;
                        (f as CommonBrickControl).OnMouseEnter -= commonBrickControl1_MouseEnter;
                        (f as CommonBrickControl).OnMouseLeave -= commonBrickControl1_MouseLeave;
                    }
                }

                #endregion
            }

            // Lets the next BuildLayout run its set-up again. isBrickLeftSet stays true, so the
            // reversal is not repeated.
            this.isBuildlayout = false;
            base.DestroyLayout();
        }

        /// <summary>
        /// Presenter callback that can arrive on any thread. BeginInvoke queues the call on the UI
        /// thread without blocking the caller, and newValue must be a boxed bool.
        /// </summary>
        public void SetTestButtonStatus(string infoId, object newValue)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    SetTestButtonStatus(infoId, newValue);
                }));
                return;
            }

            bool enable = (bool)newValue;
            EnableButtons(enable);
        }

        /// <summary>
        /// Starts the with-motor test unless a run is already active. It shows progress, disables
        /// the test button and the four select buttons, and passes WithMotor to the worker.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                return;
            }
            // Must be set before RunWorkerAsync. The completion handler reads this field to choose
            // the with-motor tab.
            WithMotor = true;
            this.pbProgressIconMotor.Visible = true;
            this.btnTestWithMotor.Text = Resources.TEST_IN_PROGRESS;
            this.btnTestWithMotor.Image = Resources.ButtonSelected;
            this.lblIGBTResult.Text = Resources.TEST_IN_PROGRESS;
            this.btnTestWithMotor.Enabled = false;
            // The worker receives WithMotor as its argument and builds its request from that
            // argument.
            backgroundWorker.RunWorkerAsync(this.WithMotor);
            // Blocks mask changes on both tabs until BackgroundWorkerRunWorkerCompleted re-enables
            // the buttons.
            btnWMSelect.Enabled = false;
            btnWMUnSelect.Enabled = false;
            btnWOMSelect.Enabled = false;
            btnWOMUnselect.Enabled = false;
        }

        /// <summary>
        /// Takes three string values and uses the first as the inverter count. It widens both brick
        /// strips to 80 pixels per inverter, moves the connector and motor panels to the strip end,
        /// and numbers the bricks from the strip's far end.
        /// </summary>
        private void UpdateBrickControl(object[] parameterValues)
        {
            if (parameterValues != null && parameterValues.Length == 3)
            {
                UInt16 inverters;
                // A value that fails to parse, or is not a string, gives 0, which collapses both
                // strips to zero width.
                UInt16.TryParse(parameterValues[0] as string, out inverters);

                UInt16 brickswithMotor;
                UInt16.TryParse(parameterValues[1] as string, out brickswithMotor);

                UInt16 brickswithOutMotor;
                UInt16.TryParse(parameterValues[2] as string, out brickswithOutMotor);

                int n = inverters;
                noOfBricks = inverters;
                // With 6 inverters both strips become 480 wide, the connectors sit at x = 480 and
                // the motor panels at x = 509. Both strips take pnlMainPanel's height.
                pnlMainPanel.Size = new Size(n * 80, pnlMainPanel.Height);
                this.pnlWMMainPanel.Size = new Size(n * 80, pnlMainPanel.Height);
                pnlMotorPanel.Location = new Point((n * 80) + 29, pnlMotorPanel.Location.Y);
                pnlWMmotor.Location = new Point((n * 80) + 29, pnlWMmotor.Location.Y);
                pnlConnector.Location = new Point(n * 80, pnlConnector.Location.Y);

                this.pnlWMconnector.Location = new Point(n * 80, pnlConnector.Location.Y);

                // Brick INV(inverters - j) gets label j. With 6 inverters, INV0 becomes "6" and
                // INV5 becomes "1". Bricks tagged INV6 and above keep their designer labels.
                for (int j = inverters; j > 0; j--)
                {
                    int i = inverters - j;

                    foreach (Control cnt in this.pnlMainPanel.Controls)
                    {
                        if (cnt is CommonBrickControl)
                        {
                            CommonBrickControl cbc = cnt as CommonBrickControl;
                            if (cbc.Tag.Equals("INV" + i.ToString()))
                            {
                                cbc.Label2Text = j.ToString();
                                break;
                            }
                        }
                    }
                }

                for (int j = inverters; j > 0; j--)
                {
                    int i = inverters - j;

                    foreach (Control cnt in this.pnlWMMainPanel.Controls)
                    {
                        if (cnt is CommonBrickControl)
                        {
                            CommonBrickControl cbc = cnt as CommonBrickControl;
                            if (cbc.Tag.Equals("INV" + i.ToString()))
                            {
                                cbc.Label2Text = j.ToString();
                                break;
                            }
                        }
                    }
                }
            }
        }

        #region collapsable
        /// <summary>
        /// Expand restores only the stored height. Collapse sets the stored width and the
        /// without-motor header's height. The flag flips after either branch.
        /// </summary>
        private void ToggleCollapseExpandOfWMBrickPanel(object sender, EventArgs e)
        {
            if (isBrickWMMinimized)
            {
                this.pnlWMBrick.Height = BrickWMOriginalSize.Height;
                this.pictureBoxWMMinimize.Image = Resources.Up_Arrow;
            }
            else
            {
                this.pnlWMBrick.Size = new Size(this.BrickWMOriginalSize.Width, this.panelWOMHeader.Height);
                this.pictureBoxWMMinimize.Image = Resources.Down_Arrow;
            }

            this.isBrickWMMinimized = !this.isBrickWMMinimized;
        }

        /// <summary>
        /// Same toggle for the without-motor detail panel. Its header, header label and arrow
        /// picture all raise it.
        /// </summary>
        private void ToggleCollapseExpandOfWOMBrickPanel(object sender, EventArgs e)
        {
            if (isBrickWOMMinimized)
            {
                this.pnlWOMBrick.Height = BrickWOMOriginalSize.Height;
                this.pictureBoxWOMMinimize.Image = Resources.Up_Arrow;
            }
            else
            {
                this.pnlWOMBrick.Size = new Size(this.BrickWOMOriginalSize.Width, this.panelWOMHeader.Height);
                this.pictureBoxWOMMinimize.Image = Resources.Down_Arrow;
            }

            this.isBrickWOMMinimized = !this.isBrickWOMMinimized;
        }
        #endregion


        /// <summary>
        /// Sets both test buttons to the same enabled state. The select buttons are not touched.
        /// </summary>
        private void EnableButtons(bool enableVal)
        {
            if (this.btnTestWithMotor != null)
            {
                this.btnTestWithMotor.Enabled = enableVal;
            }

            if (this.btnTestWithoutMotor != null)
            {
                this.btnTestWithoutMotor.Enabled = enableVal;
            }
        }

        /// <summary>
        /// Starts the without-motor test. The select buttons are disabled before the worker starts,
        /// and WithMotor is cleared so the completion handler updates the without-motor tab.
        /// </summary>
        private void btnTestWithoutMotor_Click(object sender, EventArgs e)
        {
            if (backgroundWorker.IsBusy)
            {
                return;
            }
            btnWMSelect.Enabled = false;
            btnWMUnSelect.Enabled = false;
            btnWOMSelect.Enabled = false;
            btnWOMUnselect.Enabled = false;
            WithMotor = false;
            this.pbProgressIconWithoutMotor.Visible = true;
            this.btnTestWithoutMotor.Text = Resources.TEST_IN_PROGRESS;
            this.lblIGBTResultWithoutMotor.Text = Resources.TEST_IN_PROGRESS;
            this.btnTestWithoutMotor.Image = Resources.ButtonSelected;
            this.btnTestWithoutMotor.Enabled = false;
            backgroundWorker.RunWorkerAsync(this.WithMotor);
        }

        /// <summary>
        /// Sends the box's new state to the presenter under the "WOM" key.
        /// </summary>
        private void cbFanReport_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox itv = sender as CheckBox;
            if (itv != null)
            {
                bool value = itv.Checked;
                this._igbtWithMotorUcPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { "WOM", value });
            }
        }

        /// <summary>
        /// Sends the box's new state to the presenter under the "WM" key.
        /// </summary>
        private void cbwithmotor_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox itv = sender as CheckBox;
            if (itv != null)
            {
                bool value = itv.Checked;
                this._igbtWithMotorUcPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { "WM", value });
            }

        }

        /// <summary>
        /// Sends the sender's state to the presenter under the "MAN" key.
        /// </summary>
        private void cbManualtest_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox itv = sender as CheckBox;
            if (itv != null)
            {
                bool value = itv.Checked;
                this._igbtWithMotorUcPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { "MAN", value });
            }
        }



        /// <summary>
        /// Presenter callback that sets a check box from outside. It is queued on the UI thread.
        /// Ids other than "CBWOMTest" and "CBWMTest" change nothing.
        /// </summary>
        public void UpdateCbStatus(bool value, string igbtPanelId)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    UpdateCbStatus(value, igbtPanelId);
                }));
                return;
            }

            if (igbtPanelId.Equals("CBWOMTest"))
            {
                // Setting Checked raises CheckedChanged only when the value actually changes, and
                // that handler sends the state back to the presenter.
                this.cbFanReport.Checked = value;
            }

            if (igbtPanelId.Equals("CBWMTest"))
            {
                this.cbwithmotor.Checked = value;
            }

        }

        /// <summary>
        /// The help topic depends on isExpertLevel. button2_Click on the with-motor tab opens the
        /// same topics.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e) { if (isExpertLevel) this.ShowHelp("HHID=SERVICE:EXPERT::IDH_IGBT_TEST_DRIVE_SYS"); else this.ShowHelp("HHID=SERVICE:STANDARD::IDH_IGBT_TEST_DRIVE_SYS");}

        private void button2_Click(object sender, EventArgs e) { if (isExpertLevel)this.ShowHelp("HHID=SERVICE:EXPERT::IDH_IGBT_TEST_DRIVE_SYS"); else this.ShowHelp("HHID=SERVICE:STANDARD::IDH_IGBT_TEST_DRIVE_SYS"); }

        /// <summary>
        /// Per-box handler for the without-motor tab. It maps the box's Tag to a bit index and
        /// clears the bit when the box is ticked or sets it when unticked. Bulk updates skip it
        /// through selectAll.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender is CheckBox)
                {
                    if (!selectAll)
                    {
                        CheckBox cb = sender as CheckBox;
                        UInt16 xxx = 0;
                        UInt16.TryParse(cb.Tag.ToString(), out xxx);
                        // Shifts the 0..11 tag range so the last noOfBricks tags start at bit 0.
                        // With 6 bricks, tag 6 gives bit 0 and tag 11 gives bit 5. Only tags from
                        // 12 - noOfBricks upward give an index inside the mask.
                        int byteValue = (xxx - (12 - noOfBricks));
                        // Ticked means selected, which is a cleared bit in the deselection mask.
                        if (cb.Checked)
                        {
                            UpdatedpbsValue(byteValue, false);
                        }
                        else
                        {
                            UpdatedpbsValue(byteValue, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Presenter-facing entry that can be called from any thread. It is queued onto the UI
        /// thread and then rerun there.
        /// </summary>
        public void UpdateBrickControl(object value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    UpdateBrickControl(value);
                }));
                return;
            }

            // The object[] cast selects the private overload. Without it this call would resolve
            // back to this method.
            UpdateBrickControl(value as object[]);
        }

        /// <summary>
        /// Sets (value true) or clears one bit of dpbsValue, working on its 16-character reversed
        /// binary form. byteValue must lie in 0..15.
        /// </summary>
        private void UpdatedpbsValue(int byteValue, bool value)
        {
            // The reversed text puts bit 0 at index 0. dpbsValue 5 becomes "1010000000000000".
            string dpbsValueString = Convert.ToString(dpbsValue, 2).PadLeft(16, '0');
            char[] dpbChars = dpbsValueString.ToCharArray();
            Array.Reverse(dpbChars);
            if (value)
            {
                dpbChars[byteValue] = '1';
            }
            else
            {
                dpbChars[byteValue] = '0';
            }

            // check conversion of bit string into int.
            double test2 = 0;
            // Rebuilds the integer from the characters. With "0010…" only p = 2 counts, giving 4.
            // Clearing index 0 of 5 gives 4.
            for (int p = 0; p < dpbChars.Length; p++)
            {
                int dd = 0;
                if (dpbChars[p] == '1')
                {
                    dd = 1;
                }
                test2 = test2 + Math.Pow(2, p) * (dd);
            }
            this.dpbsValue = (int)test2;
        }


        /// <summary>
        /// With-motor copy of UpdatedpbsValue: it edits dpbsWMValue instead.
        /// </summary>
        private void UpdateWMdpbsValue(int byteValue, bool value)
        {
            string dpbsValueString = Convert.ToString(dpbsWMValue, 2).PadLeft(16, '0');
            char[] dpbChars = dpbsValueString.ToCharArray();
            Array.Reverse(dpbChars);
            if (value)
            {
                dpbChars[byteValue] = '1';
            }
            else
            {
                dpbChars[byteValue] = '0';
            }

            // check conversion of bit string into int.
            double test2 = 0;
            for (int p = 0; p < dpbChars.Length; p++)
            {
                int dd = 0;
                if (dpbChars[p] == '1')
                {
                    dd = 1;
                }
                test2 = test2 + Math.Pow(2, p) * (dd);
            }
            this.dpbsWMValue = (int)test2;
        }

        /// <summary>
        /// Select and Unselect buttons of the without-motor tab, told apart by their Tag. It sets
        /// all twelve boxes and then writes dpbsValue in one step instead of bit by bit.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Stops checkBox1_CheckedChanged from editing the mask while the boxes are set below.
            selectAll = true;
            Button btn = sender as Button;
            if (btn != null && btn.Tag.ToString().Equals("SELECT"))
            {
                checkBox1.Checked = true;
                checkBox2.Checked = true;
                checkBox3.Checked = true;
                checkBox3.Checked = true;
                checkBox4.Checked = true;
                checkBox5.Checked = true;
                checkBox6.Checked = true;
                checkBox7.Checked = true;
                checkBox8.Checked = true;
                checkBox9.Checked = true;
                checkBox10.Checked = true;
                checkBox11.Checked = true;
                checkBox12.Checked = true;

                // All bricks selected means an empty deselection mask.
                dpbsValue = 0;
            }
            else
            {
                checkBox1.Checked = false;
                checkBox2.Checked = false;
                checkBox3.Checked = false;
                checkBox3.Checked = false;
                checkBox4.Checked = false;
                checkBox5.Checked = false;
                checkBox6.Checked = false;
                checkBox7.Checked = false;
                checkBox8.Checked = false;
                checkBox9.Checked = false;
                checkBox10.Checked = false;
                checkBox11.Checked = false;
                checkBox12.Checked = false;

                string dpbsValueString = Convert.ToString(0, 2).PadLeft(16, '0');
                char[] dpbChars = dpbsValueString.ToCharArray();
                Array.Reverse(dpbChars);

                // Sets the low noOfBricks bits. With 6 bricks this gives 63 (bits 0 to 5). Bits
                // above the brick count stay clear.
                for (int i = 0; i < noOfBricks; i++)
                {
                    dpbChars[i] = '1';
                }


                // check conversion of bit string into int.
                double test2 = 0;
                for (int p = 0; p < dpbChars.Length; p++)
                {
                    int dd = 0;
                    if (dpbChars[p] == '1')
                    {
                        dd = 1;
                    }
                    test2 = test2 + Math.Pow(2, p) * (dd);
                }
                dpbsValue = (int)test2;
            }
            // Turns per-box updates back on for later user clicks.
            selectAll = false;
        }

        /// <summary>
        /// Hand cursor over a brick, arrow again when the pointer leaves (2822).
        /// </summary>
        private void commonBrickControl1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void commonBrickControl1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Loads the without-motor detail for the clicked brick. The brick number comes from its
        /// label, and the reply is written into the SC labels.
        /// </summary>
        private void commonBrickControl1_Click(object sender, EventArgs e)
        {
            bool testWithMotor = WithMotor;
            // UpdateControl picks its label set from WithMotor, so the field is forced to false
            // for this call and then restored. A test's completion handler still reads the value
            // its run set.
            WithMotor = false;
            if (sender != null)
            {
                if (sender is CommonBrickControl)
                {
                    CommonBrickControl button = sender as CommonBrickControl;
                    UInt16 xxx = 0;
                    // The visible label number, not the INV tag, is sent. An unparsable label
                    // sends 0.
                    UInt16.TryParse(button.Label2Text, out xxx);

                    lblWOMBrickId.Text = button.Label2Text;

                    object[] results = new object[2] { "WOM", xxx };

                    // A reply that is not a BrickResultInfo becomes null, and UpdateControl then
                    // leaves the labels unchanged.
                    BrickResultInfo result = _igbtWithMotorUcPresenter.PerformAction("GetBrickStatus", results)
                                                    as BrickResultInfo;

                    UpdateControl(result);
                }
            }
            // Restores the value saved at the start so a pending completion targets the right tab.
            WithMotor = testWithMotor;
        }
        /// <summary>
        /// With-motor counterpart: it forces WithMotor to true so UpdateControl fills both the SC
        /// and OC labels, then restores it.
        /// </summary>
        private void CommonBrickWM_Click(object sender, EventArgs e)
        {
            bool testWithMotor = WithMotor;
            WithMotor = true;
            if (sender != null)
            {
                if (sender is CommonBrickControl)
                {
                    CommonBrickControl button = sender as CommonBrickControl;
                    UInt16 xxx = 0;
                    UInt16.TryParse(button.Label2Text, out xxx);

                    object[] results = new object[2] { "WM", xxx };
                    lblWMBrickId.Text = button.Label2Text;
                    BrickResultInfo result = _igbtWithMotorUcPresenter.PerformAction("GetBrickStatus", results)
                                   as BrickResultInfo;

                    UpdateControl(result);

                }
            }
            WithMotor = testWithMotor;
        }

        /// <summary>
        /// Copies one brick's per-transistor results into the labels of the tab chosen by
        /// WithMotor. The without-motor tab shows six SC values, the with-motor tab shows six SC
        /// and six OC values. A null result leaves every label unchanged.
        /// </summary>
        private void UpdateControl(BrickResultInfo resultInfo)
        {
            if (this.WithMotor == false)
            {
                if (resultInfo != null)
                {

                    this.lbl_Res_SC_T1.Text = resultInfo.T1Sc;
                    // Exactly "NO" is shown in green. Any other text, null included, is shown in
                    // red.
                    this.lbl_Res_SC_T1.ForeColor = resultInfo.T1Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                    this.lbl_Res_SC_T2.Text = resultInfo.T2Sc;
                    this.lbl_Res_SC_T2.ForeColor = resultInfo.T2Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                    this.lbl_Res_SC_T3.Text = resultInfo.T3Sc;
                    this.lbl_Res_SC_T3.ForeColor = resultInfo.T3Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                    this.lbl_Res_SC_T4.Text = resultInfo.T4Sc;
                    this.lbl_Res_SC_T4.ForeColor = resultInfo.T4Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                    this.lbl_Res_SC_T5.Text = resultInfo.T5Sc;
                    this.lbl_Res_SC_T5.ForeColor = resultInfo.T5Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                    this.lbl_Res_SC_T6.Text = resultInfo.T6Sc;
                    this.lbl_Res_SC_T6.ForeColor = resultInfo.T6Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);
                }
            }
            else if (resultInfo != null)
            {
                // With-motor branch: the same green/red rule for both the SC and OC sets.
                this.lbl_Res_SC_Motor_T1.Text = resultInfo.T1Sc;
                this.lbl_Res_SC_Motor_T1.ForeColor = resultInfo.T1Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_SC_Motor_T2.Text = resultInfo.T2Sc;
                this.lbl_Res_SC_Motor_T2.ForeColor = resultInfo.T2Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_SC_Motor_T3.Text = resultInfo.T3Sc;
                this.lbl_Res_SC_Motor_T3.ForeColor = resultInfo.T3Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_SC_Motor_T4.Text = resultInfo.T4Sc;
                this.lbl_Res_SC_Motor_T4.ForeColor = resultInfo.T4Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_SC_Motor_T5.Text = resultInfo.T5Sc;
                this.lbl_Res_SC_Motor_T5.ForeColor = resultInfo.T5Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_SC_Motor_T6.Text = resultInfo.T6Sc;
                this.lbl_Res_SC_Motor_T6.ForeColor = resultInfo.T6Sc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_OC_Motor_T1.Text = resultInfo.T1Oc;
                this.lbl_Res_OC_Motor_T1.ForeColor = resultInfo.T1Oc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_OC_Motor_T2.Text = resultInfo.T2Oc;
                this.lbl_Res_OC_Motor_T2.ForeColor = resultInfo.T2Oc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_OC_Motor_T3.Text = resultInfo.T3Oc;
                this.lbl_Res_OC_Motor_T3.ForeColor = resultInfo.T3Oc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_OC_Motor_T4.Text = resultInfo.T4Oc;
                this.lbl_Res_OC_Motor_T4.ForeColor = resultInfo.T4Oc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_OC_Motor_T5.Text = resultInfo.T5Oc;
                this.lbl_Res_OC_Motor_T5.ForeColor = resultInfo.T5Oc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);

                this.lbl_Res_OC_Motor_T6.Text = resultInfo.T6Oc;
                this.lbl_Res_OC_Motor_T6.ForeColor = resultInfo.T6Oc == "NO" ? Color.FromArgb(0, 149, 48) : Color.FromArgb(177, 0, 67);
            }
        }

        /// <summary>
        /// Per-box handler for the with-motor tab. Like checkBox1_CheckedChanged it updates
        /// dpbsWMValue, and it also recolours the brick whose tag number equals the box's Tag:
        /// green when ticked, orange when unticked.
        /// </summary>
        private void checkBox24_CheckedChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                if (sender is CheckBox)
                {
                    if (!selectAll)
                    {
                        CheckBox cb = sender as CheckBox;
                        UInt16 xxx = 0;
                        UInt16.TryParse(cb.Tag.ToString(), out xxx);
                        // Same offset as the without-motor tab: with 6 bricks, tag 11 gives bit 5.
                        int byteValue = (xxx - (12 - noOfBricks));
                        if (cb.Checked)
                        {
                            UInt16 xxxb = 0;
                            UInt16.TryParse(cb.Tag.ToString(), out xxxb);
                            foreach (Control cnt in this.pnlWMMainPanel.Controls)
                            {
                                if (cnt is CommonBrickControl)
                                {
                                    CommonBrickControl cbc = cnt as CommonBrickControl;
                                    // The brick is found by the raw Tag number, not by byteValue.
                                    // Tag 3 recolours INV3.
                                    if (cbc.Tag.ToString().Equals("INV" + xxxb.ToString()))
                                    {
                                        cbc.ControlColor = Color.FromArgb(0, 192, 0);
                                        break;
                                    }
                                }
                            }
                            // Ticked clears the brick's deselection bit, and unticked sets it
                            // (2987).
                            UpdateWMdpbsValue(byteValue, false);
                        }
                        else
                        {
                            UInt16 xxxb = 0;
                            UInt16.TryParse(cb.Tag.ToString(), out xxxb);
                            foreach (Control cnt in this.pnlWMMainPanel.Controls)
                            {
                                if (cnt is CommonBrickControl)
                                {
                                    CommonBrickControl cbc = cnt as CommonBrickControl;
                                    if (cbc.Tag.ToString().Equals("INV" + xxxb.ToString()))
                                    {
                                        cbc.ControlColor = Color.Orange;
                                        break;
                                    }
                                }
                            }
                            UpdateWMdpbsValue(byteValue, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Select and Unselect for the with-motor tab. It works like button4_Click, except the
        /// boxes are not re-coloured because selectAll makes checkBox24_CheckedChanged skip them.
        /// </summary>
        private void button5_Click(object sender, EventArgs e)
        {
            selectAll = true;
            Button btn = sender as Button;
            if (btn != null && btn.Tag.ToString().Equals("SELECT"))
            {
                checkBox13.Checked = true;
                checkBox14.Checked = true;
                checkBox15.Checked = true;
                checkBox16.Checked = true;
                checkBox17.Checked = true;
                checkBox18.Checked = true;
                checkBox19.Checked = true;
                checkBox20.Checked = true;
                checkBox21.Checked = true;
                checkBox22.Checked = true;
                checkBox23.Checked = true;
                checkBox24.Checked = true;

                dpbsWMValue = 0;
            }
            else
            {
                checkBox13.Checked = false;
                checkBox14.Checked = false;
                checkBox15.Checked = false;
                checkBox16.Checked = false;
                checkBox17.Checked = false;
                checkBox18.Checked = false;
                checkBox19.Checked = false;
                checkBox20.Checked = false;
                checkBox21.Checked = false;
                checkBox22.Checked = false;
                checkBox23.Checked = false;
                checkBox24.Checked = false;

                string dpbsValueString = Convert.ToString(0, 2).PadLeft(16, '0');
                char[] dpbChars = dpbsValueString.ToCharArray();
                Array.Reverse(dpbChars);

                for (int i = 0; i < noOfBricks; i++)
                {
                    dpbChars[i] = '1';
                }


                // check conversion of bit string into int.
                double test2 = 0;
                for (int p = 0; p < dpbChars.Length; p++)
                {
                    int dd = 0;
                    if (dpbChars[p] == '1')
                    {
                        dd = 1;
                    }
                    test2 = test2 + Math.Pow(2, p) * (dd);
                }
                // With 6 bricks, Unselect leaves dpbsWMValue at 63.
                dpbsWMValue = (int)test2;
            }
            selectAll = false;
        }

        /// <summary>
        /// Mirrors the numbering of both strips for bricks on the left. Each brick tagged INVx with
        /// x below noOfBricks gets label noOfBricks + 1 - label and tag INV(noOfBricks - 1 - x).
        /// The check-box Tags are then rewritten for brickPosition.
        /// </summary>
        public void RevereseBricks()
        {
            foreach (Control item in this.pnlWMMainPanel.Controls)
            {
                if (item is CommonBrickControl)
                {
                    CommonBrickControl commonBrick = item as CommonBrickControl;
                    if (commonBrick != null)
                    {
                        int index = 0;
                        // The text after the "INV" prefix is parsed as the index. A parse failure
                        // gives 0, which still passes the range test.
                        int.TryParse(commonBrick.Tag.ToString().Substring(3), out index);
                        if (noOfBricks > index)
                        {
                            // With 6 bricks, INV0 labelled "6" becomes INV5 labelled "1", and INV5
                            // labelled "1" becomes INV0 labelled "6". Bricks from INV6 up are left
                            // alone.
                            commonBrick.Label2Text = ((noOfBricks + 1) - int.Parse(commonBrick.Label2Text)).ToString();
                            commonBrick.Tag = "INV" + (noOfBricks - (index + 1)).ToString();
                        }

                    }
                }
            }

            foreach (Control item in this.pnlMainPanel.Controls)
            {
                if (item is CommonBrickControl)
                {
                    CommonBrickControl commonBrick = item as CommonBrickControl;
                    if (commonBrick != null)
                    {
                        int index = 0;
                        int.TryParse(commonBrick.Tag.ToString().Substring(3), out index);
                        if (noOfBricks > index)
                        {
                            commonBrick.Label2Text = ((noOfBricks + 1) - int.Parse(commonBrick.Label2Text)).ToString();
                            commonBrick.Tag = "INV" + (noOfBricks - (index + 1)).ToString();
                        }

                    }
                }
            }

         
            // checkBoxN gets Tag 12 - noOfBricks + (N - 1). With 6 bricks, checkBox1 is 6 (bit 0
            // in the handler) and checkBox6 is 11 (bit 5). checkBox24 down to checkBox13 take the
            // same values in the same order. The Tags are now ints, which the handlers read
            // through ToString.
            if (!string.IsNullOrEmpty(brickPosition) && brickPosition == "Left")
            {
                checkBox1.Tag = (11 - (noOfBricks - 1));
                checkBox2.Tag = (11 - (noOfBricks - 2));
                checkBox3.Tag = (11 - (noOfBricks - 3));
                checkBox4.Tag = (11 - (noOfBricks - 4));
                checkBox5.Tag = (11 - (noOfBricks - 5));
                checkBox6.Tag = (11 - (noOfBricks - 6));
                checkBox7.Tag = (11 - (noOfBricks - 7));
                checkBox8.Tag = (11 - (noOfBricks - 8));
                checkBox9.Tag = (11 - (noOfBricks - 9));
                checkBox10.Tag = (11 - (noOfBricks - 10));
                checkBox11.Tag = (11 - (noOfBricks - 11));
                checkBox12.Tag = (11 - (noOfBricks - 12));
                checkBox24.Tag = (11 - (noOfBricks - 1));
                checkBox23.Tag = (11 - (noOfBricks - 2));
                checkBox22.Tag = (11 - (noOfBricks - 3));
                checkBox21.Tag = (11 - (noOfBricks - 4));
                checkBox20.Tag = (11 - (noOfBricks - 5));
                checkBox19.Tag = (11 - (noOfBricks - 6));
                checkBox18.Tag = (11 - (noOfBricks - 7));
                checkBox17.Tag = (11 - (noOfBricks - 8));
                checkBox16.Tag = (11 - (noOfBricks - 9));
                checkBox15.Tag = (11 - (noOfBricks - 10));
                checkBox14.Tag = (11 - (noOfBricks - 11));
                checkBox13.Tag = (11 - (noOfBricks - 12));
            }
            else
            {
                // Non-left layout: the designer's 11 to 0 order, stored as ints.
                checkBox1.Tag = 11;
                checkBox2.Tag = 10;
                checkBox3.Tag = 9;
                checkBox4.Tag = 8;
                checkBox5.Tag = 7;
                checkBox6.Tag = 6;
                checkBox7.Tag = 5;
                checkBox8.Tag = 4;
                checkBox9.Tag = 3;
                checkBox10.Tag = 2;
                checkBox11.Tag = 1;
                checkBox12.Tag = 0;
                checkBox24.Tag = 11;
                checkBox23.Tag = 10;
                checkBox22.Tag = 9;
                checkBox21.Tag = 8;
                checkBox20.Tag = 7;
                checkBox19.Tag = 6;
                checkBox18.Tag = 5;
                checkBox17.Tag = 4;
                checkBox16.Tag = 3;
                checkBox15.Tag = 2;
                checkBox14.Tag = 1;
                checkBox13.Tag = 0;
            }
        }
    }
}

/*
 * Shows a row of up to twelve brick controls for a thyristor test, lets the user pick which bricks
 * to test, runs the test through a presenter on a background thread and colors each brick by its
 * result. CreateHMIPresenter must run before BuildLayout, which reads test status, expert level,
 * brick side and brick count from the presenter, then sizes and numbers the bricks and, in expert
 * mode, wires brick clicks to a detail panel. The check boxes and select buttons maintain
 * dpbsValue, a bit mask whose set bits mark bricks to skip. btnTest_Click hands that mask and
 * noOfBricks to the worker, and the completion handler reads the same bits back to choose between
 * a result and Not Tested. The public update methods check InvokeRequired and run their work on
 * the UI thread.
 */
using System;
using System.Collections.Generic;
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
    /// Thyristor MCE SketchView control
    /// </summary>
    public partial class ThyristorMCE : SketchViewBase
    {
        /// <summary>
        /// Typed view of SketchViewPresenter, set only in CreateHMIPresenter; BuildLayout, the
        /// worker and the event handlers all dereference it, so it must exist first.
        /// </summary>
        private ThyristorMCEPresenter _thyristorUCPresenter;

        /// <summary>
        /// Full size of pnlThyristor captured in expert mode before it is collapsed, so the toggle
        /// can restore its height.
        /// </summary>
        private Size BrickOriginalSize { get; set; }
        /// <summary>
        /// Overwritten in BuildLayout by the presenter's "IsBrickLeft" answer; the value "Left"
        /// triggers RevereseBricks.
        /// </summary>
        public string BrickPosition = "Left";

        /// <summary>
        /// Per-brick results from the last test, keyed by brick number as a string ("1", "2", ...);
        /// replaced by the worker thread and read by the completion handler.
        /// </summary>
        private Dictionary<string, ThyristorResultInfo> brickkResult = new Dictionary<string, ThyristorResultInfo>();
        private BackgroundWorker backgroundWorker;
        private bool isExpertLevel;
        private bool isBuildlayout;
        /// <summary>
        /// noOfBricks is the active brick count from the presenter; dpbsValue is a mask where bit n
        /// set means brick n+1 is skipped, so 0 tests every brick.
        /// </summary>
        int noOfBricks, dpbsValue;
        /// <summary>
        /// True while ButtonClicked sets all check boxes, so CbCheckedChanged ignores the resulting
        /// events and the mask is set once at the end.
        /// </summary>
        bool selectAll;
        bool isBrickMinimized;
        /// <summary>
        /// Keeps RevereseBricks to a single run per instance; DestroyLayout does not clear it, so a
        /// rebuilt layout is not reversed back.
        /// </summary>
        bool isBrickLeftSet;

        public ThyristorMCE()
        {
            InitializeComponent();
            backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerReportsProgress = false;
            backgroundWorker.WorkerSupportsCancellation = false;
            backgroundWorker.DoWork += new DoWorkEventHandler(BackgroundWorkerDoWork);
            backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackgroundWorkerRunWorkerCompleted);
        }

        /// <summary>
        /// RunWorkerCompleted. Tag "INV"+i always holds the brick labelled noOfBricks-i, so key k
        /// lands on the brick showing k. Example with 3 bricks: j=3 gives i=2, k=1, bit 0, and
        /// brick INV2 (label 1) gets result "1".
        /// </summary>
        void BackgroundWorkerRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Skipped when the worker threw or the presenter returned no dictionary; the buttons
            // below are still re-enabled.
            if (e.Error == null && brickkResult != null)
            {
                for (int j = noOfBricks; j > 0; j--)
                {
                    foreach (Object control in pnlMainPanel.Controls)
                    {
                        if (control is CommonBrickControl)
                        {
                            int i = j - 1;
                            int k = noOfBricks - j + 1;
                            ThyristorResultInfo resultinfo = null;
                            brickkResult.TryGetValue(k.ToString(), out resultinfo);
                            CommonBrickControl brickControl = (control as CommonBrickControl);
                            // Padding to 16 then reversing makes pBit[n] equal bit n of the mask;
                            // for dpbsValue 5 (binary 101) bits 0 and 2 are '1'.
                            char[] pBit = Convert.ToString(dpbsValue, 2).PadLeft(16, '0').ToCharArray();
                            Array.Reverse(pBit);
                            if (brickControl.Tag.ToString().Equals("INV" + i))
                            {
                                if (resultinfo != null)
                                {
                                    // A failed or discharge-failure result only shows red NOK if
                                    // the brick was selected; any other result falls through to
                                    // the OK branch below.
                                    if (resultinfo.BrickResult == "NOK" || resultinfo.BrickResult == "Discharging Failed - Check Motor Connection")
                                    {
                                        // Bit noOfBricks-j equals k-1, the bit UpdatedpbsValue and
                                        // ButtonClicked use for brick k.
                                        if (pBit[(noOfBricks - j)] == '0')
                                        {
                                            brickControl.Label3Text = "NOK";
                                            brickControl.BorderlColor = Color.ForestGreen;
                                            brickControl.ControlColor = Color.FromArgb(177, 0, 67);
                                            // Each break ends the scan of panel controls once the
                                            // brick with this tag has been painted.
                                            break;
                                        }
                                        else
                                        {
                                            brickControl.Label3Text = "Not Tested";
                                            brickControl.BorderlColor = Color.ForestGreen;
                                            brickControl.ControlColor = Color.Orange;
                                            break;
                                        }
                                    }
                                }
                                if (pBit[(noOfBricks - j)] == '0')
                                {
                                    brickControl.Label3Text = "OK";
                                    brickControl.BorderlColor = Color.ForestGreen;
                                    brickControl.ControlColor = Color.FromArgb(0, 192, 0);
                                    break;
                                }
                                else
                                {
                                    brickControl.Label3Text = "Not Tested";
                                    brickControl.BorderlColor = Color.ForestGreen;
                                    brickControl.ControlColor = Color.Orange;
                                }
                                break;
                            }
                        }
                    }
                }
            }
            // Undoes the in-progress state set by btnTest_Click.
            pbProgressIcon.Visible = false;
            btnTest.Text = Resources.TEST_NOW;
            btnTest.Image = null;
            btnTest.Enabled = true;
            cbFanReport.Enabled = true;
            btnSelect.Enabled = true;
            btnUnselect.Enabled = true;
        }

        /// <summary>
        /// Runs on a worker thread, so it only stores the result and leaves all control updates to
        /// the completion handler.
        /// </summary>
        void BackgroundWorkerDoWork(object sender, DoWorkEventArgs e)
        {
            if (_thyristorUCPresenter != null)
            {
                var parameters = new object[] { dpbsValue, noOfBricks };
                object[] result = _thyristorUCPresenter.ExecuteAction(parameters);
                // A result of any other shape keeps the previous dictionary, so an earlier test's
                // results are shown again.
                if (result != null && result.Length == 2)
                {
                    brickkResult = result[1] as Dictionary<string, ThyristorResultInfo>;
                }
            }
        }

        /// <summary>
        /// Builds the presenter once; later calls return the same instance whatever id they pass.
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new ThyristorMCEPresenter(id, this);
                _thyristorUCPresenter = SketchViewPresenter as ThyristorMCEPresenter;
            }
            return SketchViewPresenter;
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            if (this.InvokeRequired)
            {
                // On the marshalled path the base method runs and Enabled is updated on the UI
                // thread.
                this.Invoke(new MethodInvoker(() =>
                {
                    base.SetAllowModificationValue(allowModification);
                    Enabled = AllowModification;
                }));

                return;
            }
            base.SetAllowModificationValue(allowModification);
            Enabled = AllowModification;
        }

        /// <summary>
        /// Returns null until CreateHMIPresenter has run.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        /// <summary>
        /// Runs once until DestroyLayout clears isBuildlayout. UpdateBrickControl must come before
        /// RevereseBricks, because the reversal uses noOfBricks and the brick labels it sets.
        /// </summary>
        public override void BuildLayout(string context)
        {
            if (!isBuildlayout)
            {
                isBuildlayout = true;
                var testStatus = _thyristorUCPresenter.SendGetInfoRequest("GetTestStatus");
                isExpertLevel = (bool)_thyristorUCPresenter.SendGetInfoRequest("IsExpertLevel");
                BrickPosition = _thyristorUCPresenter.SendGetInfoRequest("IsBrickLeft") as string;
                object[] parameters = _thyristorUCPresenter.SendGetInfoRequest("GetBrickValues") as object[];
                UpdateBrickControl(parameters);
                btnTest.Enabled = (bool)testStatus;
                // Only expert level gets the clickable bricks and the detail panel, which starts
                // collapsed to its header height; otherwise the panel is hidden.
                if (isExpertLevel)
                {
                    BrickOriginalSize = pnlThyristor.Size;
                    foreach (Object control in pnlMainPanel.Controls)
                    {
                        if (control is CommonBrickControl)
                        {
                            (control as CommonBrickControl).OnClicked += commonBrickControl1_Click;
                            (control as CommonBrickControl).OnMouseEnter += commonBrickControl1_MouseEnter;
                            (control as CommonBrickControl).OnMouseLeave += commonBrickControl1_MouseLeave;
                        }
                    }
                    pnlThyristor.Size = new Size(BrickOriginalSize.Width, panelWOMHeader.Height);
                    pictureBoxWOMMinimize.Image = Resources.Down_Arrow;
                }
                else
                {
                    pnlThyristor.Visible = false;
                }
                base.BuildLayout(context);
                Enabled = AllowModification;
                if (BrickPosition.Equals("Left") && !isBrickLeftSet)
                {
                    RevereseBricks();
                    isBrickLeftSet = true;
                }
            }
        }

        /// <summary>
        /// Clears the build guard so the next BuildLayout re-reads everything from the presenter,
        /// and removes the brick handlers it added.
        /// </summary>
        public override void DestroyLayout()
        {
            isBuildlayout = false;
            foreach (object control in pnlMainPanel.Controls)
            {
                if (control is CommonBrickControl)
                {
                    (control as CommonBrickControl).OnClicked -= commonBrickControl1_Click;
                    (control as CommonBrickControl).OnMouseEnter -= commonBrickControl1_MouseEnter;
                    (control as CommonBrickControl).OnMouseLeave -= commonBrickControl1_MouseLeave;
                }
            }
            base.DestroyLayout();
        }

        /// <summary>
        /// Entry point for brick values that may arrive on another thread. BeginInvoke queues the
        /// call without blocking the caller; the cast then selects the private object[] overload,
        /// and anything that is not an object[] becomes null and changes nothing.
        /// </summary>
        public void UpdateBrickControl(object value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateBrickControl(value);
                }
                    ));
                return;
            }
            UpdateBrickControl(value as object[]);
        }

        /// <summary>
        /// Shows the clicked brick's number and asks the presenter for that brick's status; a label
        /// that does not parse sends id 0.
        /// </summary>
        private void commonBrickControl1_Click(object sender, EventArgs e)
        {
            if (sender != null && sender is CommonBrickControl)
            {
                var control = sender as CommonBrickControl;
                UInt16 id = 0;
                UInt16.TryParse(control.Label2Text, out id);
                lblBrickId.Text = control.Label2Text;
                object[] parameters = new object[] { id };
                ThyristorResultInfo resultInfo = _thyristorUCPresenter.PerformAction("GetBrickStatus", parameters);
                UpdateControl(resultInfo);
            }
        }

        private void commonBrickControl1_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void commonBrickControl1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// Flips between full height and header height of pnlThyristor, swapping the arrow image to
        /// match.
        /// </summary>
        private void ToggleCollapseExpandOfWMBrickPanel(object sender, EventArgs e)
        {
            if (isBrickMinimized)
            {
                pnlThyristor.Height = BrickOriginalSize.Height;
                pictureBoxWOMMinimize.Image = Resources.Up_Arrow;
            }
            else
            {
                pnlThyristor.Size = new Size(BrickOriginalSize.Width, panelWOMHeader.Height);
                pictureBoxWOMMinimize.Image = Resources.Down_Arrow;
            }
            isBrickMinimized = !isBrickMinimized;
        }

        private void UpdateControl(ThyristorResultInfo resultInfo)
        {
            lbltestResults.Text = resultInfo.BrickResult;
            lblthyristor1.Text = resultInfo.T1;
            lblthyristor2.Text = resultInfo.T2;
            lblthyristor3.Text = resultInfo.T3;
        }

        /// <summary>
        /// Expects three strings; one that fails to parse becomes 0. The panel gets 80 pixels per
        /// brick, with the connector at its right edge and the motor panel 29 pixels beyond: 6
        /// bricks give width 480, connector at 480, motor at 509.
        /// </summary>
        private void UpdateBrickControl(object[] parameterValues)
        {
            if (parameterValues != null && parameterValues.Length == 3)
            {
                UInt16 noBricks = 0, invId = 0, cbStatus = 0;

                UInt16.TryParse(parameterValues[0] as string, out noBricks);
                UInt16.TryParse(parameterValues[1] as string, out invId);
                UInt16.TryParse(parameterValues[2] as string, out cbStatus);

                int width = noBricks;
                noOfBricks = noBricks;
                pnlMainPanel.Size = new Size(width * 80, pnlMainPanel.Height);
                pnlMotorPanel.Location = new Point((width * 80) + 29, pnlMotorPanel.Location.Y);
                pnlConnector.Location = new Point((width * 80), pnlConnector.Location.Y);
                // Numbers bricks so tag INV i shows noBricks-i: INV0 shows the highest number and
                // INV(noBricks-1) shows 1.
                for (int j = noBricks; j > 0; j--)
                {
                    foreach (Object control in pnlMainPanel.Controls)
                    {
                        if (control is CommonBrickControl)
                        {
                            int i = noBricks - j;
                            CommonBrickControl brickControl = (control as CommonBrickControl);
                            if (brickControl.Tag.Equals("INV" + i))
                            {
                                brickControl.Label2Text = j.ToString();
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disabling the test button keeps RunWorkerAsync from being called while the worker is
        /// still busy, which BackgroundWorker rejects.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            pbProgressIcon.Visible = true;
            btnTest.Text = Resources.TEST_IN_PROGRESS;
            btnTest.Image = Resources.ButtonSelected;
            lbltestResults.Text = Resources.TEST_IN_PROGRESS;
            lblthyristor1.Text = Resources.TEST_IN_PROGRESS;
            lblthyristor2.Text = Resources.TEST_IN_PROGRESS;
            lblthyristor3.Text = Resources.TEST_IN_PROGRESS;
            btnTest.Enabled = false;
            btnSelect.Enabled = false;
            btnUnselect.Enabled = false;
            backgroundWorker.RunWorkerAsync();
        }

        /// <summary>
        /// infoId is not used; newValue must be a bool or the cast throws.
        /// </summary>
        public void SetTestButtonStatus(string infoId, object newValue)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
            {
                SetTestButtonStatus(infoId, newValue);
            }
                ));
                return;
            }
            bool status = (bool)newValue;
            btnTest.Enabled = status;
        }

        /// <summary>
        /// Setting Checked to a different value raises CheckedChanged, so
        /// cbFanReport_CheckedChanged then sends the new status back to the presenter.
        /// </summary>
        public void UpdateCbStatus(bool value)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    UpdateCbStatus(value);
                }
                    ));
                return;
            }
            cbFanReport.Checked = value;
        }

        private void cbFanReport_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb != null)
            {
                bool status = cb.Checked;
                _thyristorUCPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { status });
            }
        }

        /// <summary>
        /// Checked means tested, so checking clears the bit and unchecking sets it. Tags run from 0
        /// on checkBox12 to 11 on checkBox1 and are shifted by 12-noOfBricks: with 6 bricks, tag 8
        /// maps to bit 2.
        /// </summary>
        private void CbCheckedChanged(object sender, EventArgs e)
        {
            if (sender != null && sender is CheckBox && !selectAll)
            {
                var control = sender as CheckBox;
                UInt16 id = 0;
                UInt16.TryParse(control.Tag.ToString(), out id);
                int i = id - (12 - noOfBricks);
                if (control.Checked)
                {
                    UpdatedpbsValue(i, false);
                }
                else
                {
                    UpdatedpbsValue(i, true);
                }
            }
        }

        /// <summary>
        /// Select clears the mask so all bricks are tested; Unselect sets the lowest noOfBricks
        /// bits, giving 63 for 6 bricks.
        /// </summary>
        private void ButtonClicked(object sender, EventArgs e)
        {
            selectAll = true;
            var select = sender as Button;
            if (select != null && select.Tag.ToString().Equals("SELECT"))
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
                char[] pBit = Convert.ToString(0, 2).PadLeft(16, '0').ToCharArray();
                Array.Reverse(pBit);
                for (int i = 0; i < noOfBricks; i++)
                {
                    pBit[i] = '1';
                }
                double number = 0;
                for (int i = 0; i < pBit.Length; i++)
                {
                    int x = 0;
                    if (pBit[i] == '1')
                    {
                        x = 1;
                    }
                    number += Math.Pow(2, i) * x;
                }
                dpbsValue = (int)number;
            }
            selectAll = false;
        }

        /// <summary>
        /// Sets or clears one bit through the reversed character array, then rebuilds the integer
        /// by summing 2^i for each '1'. Example: dpbsValue 5 with bit 1 set becomes 7.
        /// </summary>
        private void UpdatedpbsValue(int byteValue, bool value)
        {
            char[] pBit = Convert.ToString(dpbsValue, 2).PadLeft(16, '0').ToCharArray();
            Array.Reverse(pBit);
            if (value)
            {
                pBit[byteValue] = '1';
            }
            else
            {
                pBit[byteValue] = '0';
            }
            double number = 0;
            for (int i = 0; i < pBit.Length; i++)
            {
                int x = 0;
                if (pBit[i] == '1')
                {
                    x = 1;
                }
                number += Math.Pow(2, i) * x;
            }
            dpbsValue = (int)number;
        }

        /// <summary>
        /// Opens a different help topic for expert and standard level.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (isExpertLevel)
            {
                ShowHelp("HHID=SERVICE:EXPERT::IDH_THYRISTORS_TEST_DRIVE_SYS");
            }
            else
            {
                ShowHelp("HHID=SERVICE:STANDARD::IDH_THYRISTORS_TEST_DRIVE_SYS");
            }
        }

        /// <summary>
        /// Mirrors the numbering of the first noOfBricks bricks: with 6 bricks, INV0 labelled 6
        /// becomes INV5 labelled 1. Label and tag move together, so tag INV i still shows
        /// noOfBricks-i and the result mapping in the completion handler still holds.
        /// </summary>
        public void RevereseBricks()
        {
            foreach (Object control in pnlMainPanel.Controls)
            {
                if (control is CommonBrickControl)
                {
                    var brick = control as CommonBrickControl;
                    if (brick != null)
                    {
                        int oldIndex = 0;
                        // Substring(3) drops the "INV" prefix to get the current index.
                        int.TryParse(brick.Tag.ToString().Substring(3), out oldIndex);

                        if (noOfBricks > oldIndex)
                        {
                            brick.Label2Text = (noOfBricks + 1 - int.Parse(brick.Label2Text)).ToString();
                            brick.Tag = "INV" + (noOfBricks - (oldIndex + 1));
                        }
                    }
                }
            }
        }
    }
}

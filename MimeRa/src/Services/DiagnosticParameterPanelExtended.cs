/*
 * Builds and maintains the diagnostic panel's two rows of brick controls and fills its motor
 * status labels. Inverter bricks go in flowLayoutPanel1; AFE or rectifier bricks go in
 * flowLayoutPanel2. BuildLayout runs once per layout cycle: it reads the online status, brick side
 * and unit counts from hmiPresenter, creates the bricks through UpdateBrickControl, and colours
 * them from the fault bits when online. Later updates can arrive on other threads and are
 * re-posted to the UI thread. DestroyLayout detaches the brick event handlers and re-arms
 * BuildLayout; clicks report the brick's Tag together with the tree node last received by
 * UpdatePropertyValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GUILibrary.Controls.WindowsForms.CollapsablePanel;
using System.Drawing;
using System.Collections;
using MimeRaControls.Services.SketchView;


namespace MimeRa.Services
{
    public partial class DiagnosticParameterPanelExtended : DiagnosticParametersPanel
    {
        /// <summary>
        /// Set by BuildLayout and cleared by DestroyLayout, so repeated BuildLayout calls do
        /// nothing until the layout is destroyed.
        /// </summary>
        private bool isBuilt = false;
        /// <summary>
        /// Read once in BuildLayout; decides whether new bricks start grey and whether fault status
        /// is queried at all.
        /// </summary>
        private bool onlineState = false;
        /// <summary>
        /// Last fault reply from GetBrickStatus, expected as three List&lt;bool&gt; entries
        /// (inverter, AFE, rectifier).
        /// </summary>
        private object[] isInfault;

        public DiagnosticParameterPanelExtended()
        {
            InitializeComponent();                      
        }

        /// <summary>
        /// Tree node id taken from the DATA_SOURCE_DATASET link setting and sent with every brick
        /// click; it stays empty until that property arrives.
        /// </summary>
        private string _selectedNode = string.Empty;
        /// <summary>
        /// Side ("Left" or "Right") passed to RearrangeBrick; BuildLayout replaces this default
        /// with the presenter's reply before any bricks are built.
        /// </summary>
        private string brickPosition = "Left";
        public override void BuildLayout(string context)
        {
            // Guard so a second BuildLayout without an intervening DestroyLayout does not query
            // the presenter again or rebuild the bricks.
            if (!isBuilt)
            {
                isBuilt = true;
                //locking the main panel controls
                base.ProgressbarShown = true;
                // Shows the progress bar through the presenter before the slower status and brick
                // queries below.
                this.hmiPresenter.SendPerformActionRequest("ShowProgressBar", this.ProgressbarShown);

                // A missing or non-Boolean reply counts as offline.
                onlineState = (this.hmiPresenter.SendPerformActionRequest("GetOnlineStatus", "") as bool?) ?? false;
                
                brickPosition = hmiPresenter.SendPerformActionRequest("IsBrickLeft", "") as string;
                // Expects three strings holding the inverter, AFE and rectifier counts; any other
                // shape leaves the existing bricks untouched.
                object[] parameterValues = hmiPresenter.SendPerformActionRequest("GetBrickValues", "") as object[];
                UpdateBrickControl(parameterValues);

                // Bricks must already exist here, because the fault update only recolours controls
                // found by name. Offline, they keep the grey colours set at creation.
                if (onlineState)
                {
                    isInfault = hmiPresenter.SendPerformActionRequest("GetBrickStatus", "") as object[];
                    UpdateControlFaultState(isInfault);
                }

                // build the basic view components            
                base.BuildLayout(context);
            }
        }

        /// <summary>
        /// Unsubscribes the click and hover handlers from every brick in both rows and resets
        /// isBuilt. The bricks themselves stay in the panels until the next UpdateBrickControl
        /// clears them.
        /// </summary>
        public override void DestroyLayout()
        {
            isBuilt = false;
            foreach (var control in flowLayoutPanel1.Controls)
            {
                if (control is CommonBrickControl)
                {
                    ((CommonBrickControl)control).OnClicked -= control_Click;
                    ((CommonBrickControl)control).OnMouseEnter -= control_OnMouseEnter;
                    ((CommonBrickControl)control).OnMouseLeave -= control_OnMouseLeave;
                }
            }

            foreach (var control in flowLayoutPanel2.Controls)
            {
                if (control is CommonBrickControl)
                {
                    ((CommonBrickControl)control).OnClicked -= control_Click;
                    ((CommonBrickControl)control).OnMouseEnter -= control_OnMouseEnter;
                    ((CommonBrickControl)control).OnMouseLeave -= control_OnMouseLeave;
                }
            }

            base.DestroyLayout();
        }

        public override void UpdateBrickControlState(object value)
        {
            // BeginInvoke queues the same call on the UI thread and returns immediately, so the
            // colours change after this call has already returned.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { UpdateBrickControlState(value); }));
                return;
            }

            // Only a Boolean changes anything; null or any other type leaves the bricks as they
            // are.
            if (value != null && value is Boolean)
            {
                if ((Boolean)value)
                {
                    // True sets green fills, with a ForestGreen border on the inverter row and a
                    // DeepSkyBlue border on the second row.
                    foreach (var control in flowLayoutPanel1.Controls)
                    {
                        if (control is CommonBrickControl)
                        {
                            ((CommonBrickControl)control).BorderlColor = Color.ForestGreen;
                            ((CommonBrickControl)control).ControlColor = Color.FromArgb(0, 192, 0);
                        }
                    }

                    foreach (var control in flowLayoutPanel2.Controls)
                    {
                        if (control is CommonBrickControl)
                        {
                            ((CommonBrickControl)control).BorderlColor = Color.DeepSkyBlue;
                            ((CommonBrickControl)control).ControlColor = Color.FromArgb(0, 192, 0);
                        }
                    }
                }
                else
                {
                    // False greys out every brick in both rows.
                    foreach (var control in flowLayoutPanel1.Controls)
                    {
                        if (control is CommonBrickControl)
                        {
                            ((CommonBrickControl)control).BorderlColor = Color.Gray;
                            ((CommonBrickControl)control).ControlColor = Color.DarkGray;
                        }
                    }

                    foreach (var control in flowLayoutPanel2.Controls)
                    {
                        if (control is CommonBrickControl)
                        {
                            ((CommonBrickControl)control).BorderlColor = Color.Gray;
                            ((CommonBrickControl)control).ControlColor = Color.DarkGray;
                            
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Expects value[0..2] to hold the inverter, AFE and rectifier fault bits. A true bit marks
        /// the matching brick NOK in red; a false bit marks it OK in green. Any entry that is not a
        /// List&lt;bool&gt; is skipped, and a list of other than three entries changes nothing.
        /// </summary>
        public override void UpdateControlFaultState(object[] value)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { UpdateControlFaultState(value); }));
                return;
            }

            if (value != null && value.Length == 3)
            {
                List<bool> inverterBitList = value[0] as List<bool>;
                List<bool> afeBitList = value[1] as List<bool>;
                List<bool> rectifierBitList = value[2] as List<bool>;

                if (inverterBitList != null)
                {
                    int inverterCount = inverterBitList.Count;
                    if (inverterCount != 0)
                    {
                        // Brick n reads bit count - n, so the first bit belongs to the
                        // highest-numbered unit. With 3 bits, INVERTER3 uses index 0 and INVERTER1
                        // uses index 2.
                        for (int inverterNumber = inverterCount; inverterNumber > 0; inverterNumber--)
                        {
                            foreach (var control in flowLayoutPanel1.Controls)
                            {
                                if (control is CommonBrickControl)
                                {
                                    CommonBrickControl commonControl = control as CommonBrickControl;
                                    // Matching is by the Name assigned in UpdateBrickControl, so a
                                    // bit without a brick of that name has no effect.
                                    if (commonControl.Name.Equals("INVERTER" + inverterNumber.ToString()))
                                        if (inverterBitList[inverterCount - inverterNumber])
                                        {
                                            commonControl.BorderlColor = Color.ForestGreen;
                                            // Fault colour; the border is ForestGreen in both the
                                            // NOK and OK cases.
                                            commonControl.ControlColor = Color.FromArgb(177, 0, 67);
                                            commonControl.Label3Text = "NOK";
                                        }
                                        else
                                        {
                                            commonControl.BorderlColor = Color.ForestGreen;
                                            commonControl.ControlColor = Color.FromArgb(0, 192, 0);
                                            commonControl.Label3Text = "OK";
                                        }
                                }
                            }
                        }
                    }
                }

                if (afeBitList != null)
                {
                    int afeCount = afeBitList.Count;
                    // AFE bits are matched only against bricks named AFEn in the second row, using
                    // the same count - n indexing as the inverters.
                    for (int afeNumber = afeCount; afeNumber > 0; afeNumber--)
                    {
                        foreach (var control in flowLayoutPanel2.Controls)
                        {
                            if (control is CommonBrickControl)
                            {
                                CommonBrickControl commonControl = control as CommonBrickControl;
                                if (commonControl.Name.Equals("AFE" + afeNumber.ToString()))
                                    if (afeBitList[afeCount - afeNumber])
                                    {
                                        commonControl.BorderlColor = Color.ForestGreen;
                                        commonControl.ControlColor = Color.FromArgb(177, 0, 67);
                                        commonControl.Label3Text = "NOK";
                                    }
                                    else
                                    {
                                        commonControl.BorderlColor = Color.ForestGreen;
                                        commonControl.ControlColor = Color.FromArgb(0, 192, 0);
                                        commonControl.Label3Text = "OK";
                                    }
                            }
                        }
                    }
                }

                if (rectifierBitList != null)
                {
                    int rectifierCount = rectifierBitList.Count;
                    // Rectifier bits are matched against bricks named RECTIFIERn in the second
                    // row.
                    for (int rectifterNumber = rectifierCount; rectifterNumber > 0; rectifterNumber--)
                    {
                        foreach (var control in flowLayoutPanel2.Controls)
                        {
                            if (control is CommonBrickControl)
                            {
                                CommonBrickControl commonControl = control as CommonBrickControl;
                                if (commonControl.Name.Equals("RECTIFIER" + rectifterNumber.ToString()))
                                    if (rectifierBitList[rectifierCount - rectifterNumber])
                                    {
                                        commonControl.BorderlColor = Color.ForestGreen;
                                        commonControl.ControlColor = Color.FromArgb(177, 0, 67);
                                        commonControl.Label3Text = "NOK";
                                    }
                                    else
                                    {
                                        commonControl.BorderlColor = Color.ForestGreen;
                                        commonControl.ControlColor = Color.FromArgb(0, 192, 0);
                                        commonControl.Label3Text = "OK";
                                    }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for brick values from outside the panel; it moves to the UI thread first,
        /// because the rebuild below clears and adds controls.
        /// </summary>
        public override void UpdateBrickControl(object value)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { UpdateBrickControl(value); }));
                return;
            }

            object[] parameterValues = value as object[];

            // The argument's static type is object[], so this call binds to the private overload
            // instead of calling itself. A non-array value becomes null there and changes nothing.
            UpdateBrickControl(parameterValues);
        }

        /// <summary>
        /// Updation of Brick Control with values comes from architecture
        /// </summary>
        /// <param name="parameterValues"></param>
        private void UpdateBrickControl(object[] parameterValues)
        {
            // Rebuilds both rows from three count strings, then orders them with RearrangeBrick
            // using brickPosition.
            if (parameterValues != null && parameterValues.Length == 3)
            {
                ushort inverterCount;
                // A value that is not a string, or not a number from 0 to 65535, leaves its count
                // at 0, so no bricks of that kind are built.
                ushort.TryParse(parameterValues[0] as string, out inverterCount);
                ushort afeCount;
                ushort.TryParse(parameterValues[1] as string, out afeCount);
                ushort rectifierCount;
                ushort.TryParse(parameterValues[2] as string, out rectifierCount);

                // Both rows are emptied before the rebuild so that new bricks never sit next to
                // bricks from an earlier count.
                flowLayoutPanel1.Controls.Clear();
                flowLayoutPanel2.Controls.Clear();

                // Bricks are added in descending order; a count of 3 gives INVERTER3, INVERTER2,
                // INVERTER1 before any rearranging.
                for (int inverterNumber = inverterCount; inverterNumber > 0; inverterNumber--)
                {
                    CommonBrickControl control = new CommonBrickControl
                    {
                        Label1Text = "Inverter",
                        Label2Text = inverterNumber.ToString(),
                        Label3Text = "OK"
                    };

                    // Offline bricks are greyed at creation; online ones keep the control's
                    // default colours until fault bits arrive.
                    if (!onlineState)
                    {
                        control.BorderlColor = Color.Gray;
                        control.ControlColor = Color.DarkGray;
                    }

                    control.Tag = "INVERTER";
                    control.OnClicked += control_Click;
                    control.OnMouseEnter += control_OnMouseEnter;
                    control.OnMouseLeave += control_OnMouseLeave;
                    // This Name is the key that UpdateControlFaultState and RearrangeBrick look
                    // up.
                    control.Name = "INVERTER" + inverterNumber.ToString();
                    flowLayoutPanel1.Controls.Add(control);
                }

                // With an AFE count of 0, the second row gets rectifierCount bricks labelled AFE,
                // with Tag and Name AFEn.
                if (afeCount == 0)
                {
                    for (int number = rectifierCount; number > 0; number--)
                    {
                        CommonBrickControl control = new CommonBrickControl
                        {
                            Label1Text = "AFE",
                            Label2Text = number.ToString(),
                            Label3Text = "OK",
                            BorderlColor = Color.DeepSkyBlue
                        };

                        if (!onlineState)
                        {
                            control.BorderlColor = Color.Gray;
                            control.ControlColor = Color.DarkGray;
                        }

                        control.Tag = "AFE";
                        control.OnClicked += control_Click;
                        control.OnMouseEnter += control_OnMouseEnter;
                        control.OnMouseLeave += control_OnMouseLeave;
                        control.Name = "AFE" + number.ToString();
                        flowLayoutPanel2.Controls.Add(control);
                    }
                }
                else
                {
                    // Otherwise the second row gets afeCount bricks labelled Rectifier, with Tag
                    // and Name RECTIFIERn.
                    for (int number = afeCount; number > 0; number--)
                    {
                        CommonBrickControl control = new CommonBrickControl
                        {
                            Label1Text = "Rectifier",
                            Label2Text = number.ToString(),
                            Label3Text = "OK",
                            BorderlColor = Color.DeepSkyBlue
                        };

                        if (!onlineState)
                        {
                            control.BorderlColor = Color.Gray;
                            control.ControlColor = Color.DarkGray;
                        }

                        control.Tag = "RECTIFIER";
                        control.OnClicked += control_Click;
                        control.OnMouseEnter += control_OnMouseEnter;
                        control.OnMouseLeave += control_OnMouseLeave;
                        control.Name = "RECTIFIER" + number.ToString();
                        flowLayoutPanel2.Controls.Add(control);
                    }
                }               

                // Creation order is always descending, so this is what turns the rows ascending
                // when the side is Left.
                RearrangeBrick(brickPosition);
            }
        }
        
        /// <summary>
        /// Uses the first inverter brick's Name to see the current order: a name ending in "1"
        /// means ascending. With "Left" and first brick INVERTER3 (3, 2, 1), both rows are reversed
        /// to 1, 2, 3. With "Right" and first brick INVERTER1, they are reversed back to 3, 2, 1.
        /// An empty inverter row leaves both rows untouched.
        /// </summary>
        public override void RearrangeBrick(string BrickPos)
        {
            bool brickposition = true;

            if (flowLayoutPanel1.Controls != null && flowLayoutPanel1.Controls.Count > 0)
            {
                // With a single inverter the first name is INVERTER1, so the order counts as
                // already ascending.
                if (flowLayoutPanel1.Controls[0].Name.EndsWith("1"))
                {
                    brickposition = false;
                }

                if (BrickPos.Equals("Left") & brickposition == true)
                {
                    RevereseBricks();
                }
                else if (BrickPos.Equals("Right") & brickposition == false)
                {
                    RevereseBricks();
                }
            }
        }

        /// <summary>
        /// Reverses both rows together, so the AFE or rectifier row follows whatever order the
        /// inverter row had.
        /// </summary>
        private void RevereseBricks()
        {
            //Reverse inverter control
            Array ctrlArray = Array.CreateInstance(typeof(Control), flowLayoutPanel1.Controls.Count);
            flowLayoutPanel1.Controls.CopyTo(ctrlArray, 0);
            // The controls must leave the collection before AddRange re-adds them, since they are
            // already its children.
            flowLayoutPanel1.Controls.Clear();
            Array.Reverse(ctrlArray);
            // CreateInstance with typeof(Control) yields a real Control[], so the cast succeeds.
            flowLayoutPanel1.Controls.AddRange(ctrlArray as Control[]);

            //Reverse afe/rectifier control
            Array ctrlArray1 = Array.CreateInstance(typeof(Control), flowLayoutPanel2.Controls.Count);
            flowLayoutPanel2.Controls.CopyTo(ctrlArray1, 0);
            flowLayoutPanel2.Controls.Clear();
            Array.Reverse(ctrlArray1);
            flowLayoutPanel2.Controls.AddRange(ctrlArray1 as Control[]);
        }
        
        /// <summary>
        /// Re-reads the fault bits and recolours the bricks, but only when the panel was online at
        /// build time; offline it does nothing.
        /// </summary>
        public override void RefreshBrickData()
        {
            if (onlineState)
            {
                isInfault = hmiPresenter.SendPerformActionRequest("GetBrickStatus", "") as object[];
                UpdateControlFaultState(isInfault);
            }
        }

        /// <summary>
        /// Fills the six motor and status labels from the ReadStausMotorParameter entry, then
        /// passes every entry, that one included, to the base panel.
        /// </summary>
        public override void LoadParameterValues(Dictionary<string, IList<string>> paramDatas)
        {
            foreach (KeyValuePair<string, IList<string>> param in paramDatas)
            {
                string identifier = param.Key;
                IList<string> paramValues = param.Value;
                // Only a list of exactly six values is used; shorter or longer lists leave the
                // labels unchanged.
                if(identifier == "ReadStausMotorParameter" && paramValues.Count == 6)
                {
                    lblHMIS.Text = paramValues[0];
                    lblDP0.Text = paramValues[1];
                    lblMotorCurrent.Text = paramValues[2];
                    lblMotorVoltage.Text = paramValues[3];
                    lblMotorSpeed.Text = paramValues[4];
                    lblMotorFrequency.Text = paramValues[5];
                }               
            }

            base.LoadParameterValues(paramDatas);
        }
        
        /// <summary>
        /// The hand cursor is set on the whole panel while the pointer is over a brick, and set
        /// back to the arrow on leave.
        /// </summary>
        private void control_OnMouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }

        private void control_OnMouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Arrow;
        }

        /// <summary>
        /// A click sends the brick's kind (INVERTER, AFE or RECTIFIER) and the current tree node to
        /// the presenter without waiting for a reply.
        /// </summary>
        private void control_Click(object sender, EventArgs e)
        {
            if(sender != null & sender is CommonBrickControl)
            {
                CommonBrickControl control = sender as CommonBrickControl;
                hmiPresenter.PerformActionAsync("SelectBrickNodes", new object[] { control.Tag, _selectedNode });
            }
        }

        public override Boolean UpdatePropertyValue(string propertyName, object propertyValue)
        {
            // Any other propertyName goes straight to the base; this one is also stored locally
            // before the base sees it.
            if (propertyName == "DATA_SOURCE_DATASET")
            {                
                // Extract the Selected Node Unique Id from the wrapper class object that is mentioned below.
                GUILibraryInterfaces.DataObjects.TreeViewScreenPanel.LinkSetting linkSetting = (GUILibraryInterfaces.DataObjects.TreeViewScreenPanel.LinkSetting)propertyValue;
                // The value must be a LinkSetting; any other type makes the cast above throw
                // before the base is called.
                _selectedNode = linkSetting.TreeViewStructureNodeId;
            }

            return base.UpdatePropertyValue(propertyName, propertyValue);
        }

        /// <summary>
        /// Off the UI thread, the base method and Enabled run through a blocking Invoke.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new System.Windows.Forms.MethodInvoker(() => { base.SetAllowModificationValue(allowModification); this.Enabled = base.AllowModification; }));
                return;
            }

            // Enabled is read back from base.AllowModification after the base call, so it follows
            // whatever value the base stored.
            base.SetAllowModificationValue(allowModification);

            // For Diagnostic H pannel we need to disable all the panel , not like MC,
            // so property modificaton using datamap capture should disable panel but not
            // disable controls inside it. So panel.enable property is used
            this.Enabled = base.AllowModification;
        }
    }
}

/*
 * Shows a set of drive counters in a WinForms view and lets the user refresh them, reset them and
 * toggle a fan-report flag, while a paired presenter exchanges GetInfo and SetInfo requests with
 * the rest of the system. CreateHMIPresenter must run before BuildLayout, because every data path
 * goes through the presenter field it assigns. Counter values arrive as one dictionary keyed by
 * counter code and are routed to display controls by that code. Incoming events from the presenter
 * change button availability, trigger a re-read of the counters or set the checkbox, and are
 * marshalled onto the UI thread before they touch controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UIMessagesLibrary.UISpecificMessages;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.BaseClassContainer;

namespace MimeRa.Services
{
    /// <summary>
    /// View that owns the counter display controls and forwards every user action to its
    /// DriveCountersPresenter.
    /// </summary>
    public class DriveCounters : SketchViewBase
    {
        /// <summary>
        /// Typed alias of SketchViewPresenter, set only in CreateHMIPresenter; it stays null until
        /// then, so any handler or BuildLayout call made earlier would dereference null.
        /// </summary>
        private DriveCountersPresenter driveCounterHmiPresenter;
        /// <summary>
        /// Set in BuildLayout from the "IsExpertLevel" answer; it stays false when that answer is
        /// missing or not a bool, which also selects the standard help topic.
        /// </summary>
        private bool isExpert;
        private IContainer components;
        private Label label1;
        private Panel panel1;
        private Label label2;
        private Panel panel2;
        private Panel Panel;
        private CommonServiceUC commonServiceUCRTHI;
        private CommonServiceUC commonServiceUCNSMI;
        private CommonServiceUC commonServiceUCLTHI;
        private CommonServiceUC commonServiceUCGTHI;
        private CommonServiceUC commonServicePTHI;
        private Button RthiReset;
        private Button NsmiReset;
        private Button LthiReset;
        private Button GthiReset;
        private Button PthiReset;
        private Button btnRefresh;
        private Label label3;
        private CheckBox cbFanReport;
        private Button btnHelp;
        private Button pthReset;
        private CommonServiceUC commonServicePTH;
        private Button rthReset;
        private CommonServiceUC commonServiceUCRTH;
        private CommonServiceUC commonServiceUCOCFC;
        private Button tac2Reset;
        private CommonServiceUC commonServiceUCTAC2;
        private Button tacReset;
        private CommonServiceUC commonServiceUCTAC;
        private Button allReset;
        private CommonServiceUC commonServiceUCNTJ;
        private CommonServiceUC commonServiceUCNTJI;

        /// <summary>
        /// Only builds the controls; no presenter exists yet, so no data is loaded here.
        /// </summary>
        public DriveCounters()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each IsConnected call below is its own synchronous request, so the buttons are enabled
        /// from up to eleven separate answers. The reset buttons change visibility only when the
        /// expert answer is a real bool; otherwise they keep their designer visibility. The final
        /// Enabled assignment runs after base.BuildLayout, so the whole view, children included,
        /// follows AllowModification whatever was set above.
        /// </summary>
        public override void BuildLayout(string context)
        {
            PopulateParametersValue();
            LthiReset.Enabled = driveCounterHmiPresenter.IsConnected();
            GthiReset.Enabled = driveCounterHmiPresenter.IsConnected();
            PthiReset.Enabled = driveCounterHmiPresenter.IsConnected();
            RthiReset.Enabled = driveCounterHmiPresenter.IsConnected();
            NsmiReset.Enabled = driveCounterHmiPresenter.IsConnected();
            rthReset.Enabled = driveCounterHmiPresenter.IsConnected();
            pthReset.Enabled = driveCounterHmiPresenter.IsConnected();
            tac2Reset.Enabled = driveCounterHmiPresenter.IsConnected();
            tacReset.Enabled = driveCounterHmiPresenter.IsConnected();
            allReset.Enabled = driveCounterHmiPresenter.IsConnected();
            btnRefresh.Enabled = driveCounterHmiPresenter.IsConnected();

            object isExpertLevel = driveCounterHmiPresenter.SendGetInfoRequest("IsExpertLevel");
            if (isExpertLevel != null && isExpertLevel is bool)
            {
                isExpert = (bool)isExpertLevel;
                RthiReset.Visible = isExpert;
                PthiReset.Visible = isExpert;
                GthiReset.Visible = isExpert;
                LthiReset.Visible = isExpert;
                NsmiReset.Visible = isExpert;
                rthReset.Visible = isExpert;
                pthReset.Visible = isExpert;
                tac2Reset.Visible = isExpert;
                tacReset.Visible = isExpert;
                allReset.Visible = isExpert;
            }
            cbFanReport.Enabled = true;
            base.BuildLayout(context);
            this.Enabled = AllowModification;
        }

        /// <summary>
        /// Uses the blocking Invoke, not BeginInvoke, so a caller on another thread returns only
        /// after the base value and Enabled have both been applied.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    base.SetAllowModificationValue(allowModification);
                    this.Enabled = AllowModification;
                }));
                return;
            }

            base.SetAllowModificationValue(allowModification);
            this.Enabled = AllowModification;
        }

        /// <summary>
        /// Creates the presenter once; later calls return the same instance whatever id they pass.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new DriveCountersPresenter(id, this);
                driveCounterHmiPresenter = SketchViewPresenter as DriveCountersPresenter;
            }
            return SketchViewPresenter;
        }

        /// <summary>
        /// Ignores the id and returns null if CreateHMIPresenter has not run yet.
        /// </summary>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        /// <summary>
        /// Issues a synchronous request on the calling thread; only a Dictionary&lt;string,
        /// object&gt; answer is applied, so a null or differently typed answer leaves every
        /// displayed value unchanged.
        /// </summary>
        public void PopulateParametersValue()
        {
            if (driveCounterHmiPresenter.GetDriveCountersParametersInfo() is System.Collections.Generic.Dictionary<string, object> driveCountersInfo)
            {
                foreach (var parameter in driveCountersInfo)
                {
                    SetControlValue(parameter.Key, parameter.Value);
                }
            }
        }

        /// <summary>
        /// Re-posts itself to the UI thread when needed, so the presenter's event thread can call
        /// it safely. Keys with no matching case are ignored; for example an answer of {"TAC": 12,
        /// "XYZ": 3} updates only the TAC box to "12".
        /// </summary>
        private void SetControlValue(string paramName, object paramValue)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { SetControlValue(paramName, paramValue); }));
                return;
            }
            switch (paramName)
            {
                case "RTHI":
                    commonServiceUCRTHI.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "PTHI":
                    commonServicePTHI.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "LTHI":
                    commonServiceUCLTHI.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "GTHI":
                    commonServiceUCGTHI.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "NSMI":
                    commonServiceUCNSMI.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "NTJI":
                    commonServiceUCNTJI.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "RTH":
                    commonServiceUCRTH.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "PTH":
                    commonServicePTH.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "TAC":
                    commonServiceUCTAC.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "TAC2":
                    commonServiceUCTAC2.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "NTJ":
                    commonServiceUCNTJ.txtBoxParamValue.Text = paramValue.ToString();
                    break;
                case "OCFC":
                    commonServiceUCOCFC.txtBoxParamValue.Text = paramValue.ToString();
                    break;
            }
        }

        /// <summary>
        /// Covers the ten reset buttons but not btnRefresh, so a "CanResetDriveCounters" event
        /// never changes refresh availability.
        /// </summary>
        public void EnableButtons(bool enable)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { EnableButtons(enable); }));
                return;
            }
            LthiReset.Enabled = enable;
            GthiReset.Enabled = enable;
            PthiReset.Enabled = enable;
            RthiReset.Enabled = enable;
            NsmiReset.Enabled = enable;
            tac2Reset.Enabled = enable;
            tacReset.Enabled = enable;
            allReset.Enabled = enable;
            rthReset.Enabled = enable;
            pthReset.Enabled = enable;
        }

        /// <summary>
        /// Kept separate from EnableButtons so that only the "IsOnline" event controls refresh
        /// availability.
        /// </summary>
        public void EnableRefresh(bool enable)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => { EnableRefresh(enable); }));
                return;
            }
            btnRefresh.Enabled = enable;
        }

        /// <summary>
        /// Dispatch depends on each button's Name string, which InitializeComponent sets, so
        /// renaming a button silently stops its reset. The Success result of ReSetCounters is
        /// discarded, and the counters are re-read afterwards even if the reset failed or the
        /// sender was not a button.
        /// </summary>
        private void ResetButtonClick(object sender, EventArgs e)
        {
            var buttonSender = sender as Button;
            if (buttonSender != null)
            {
                switch (buttonSender.Name)
                {
                    case "RthiReset":
                        driveCounterHmiPresenter.ReSetCounters("RTHI");
                        break;

                    case "GthiReset":
                        driveCounterHmiPresenter.ReSetCounters("GTHI");
                        break;

                    case "KthiReset":
                        driveCounterHmiPresenter.ReSetCounters("KTHI");
                        break;

                    case "PthiReset":
                        driveCounterHmiPresenter.ReSetCounters("PTHI");
                        break;

                    case "NsmiReset":
                        driveCounterHmiPresenter.ReSetCounters("NSMI");
                        break;

                    case "LthiReset":
                        driveCounterHmiPresenter.ReSetCounters("LTHI");
                        break;

                    case "NtjiReset":
                        driveCounterHmiPresenter.ReSetCounters("NTJI");
                        break;

                    case "tac2Reset":
                        driveCounterHmiPresenter.ReSetCounters("TAC2");
                        break;

                    case "tacReset":
                        driveCounterHmiPresenter.ReSetCounters("TAC");
                        break;

                    case "rthReset":
                        driveCounterHmiPresenter.ReSetCounters("RTH");
                        break;

                    case "pthReset":
                        driveCounterHmiPresenter.ReSetCounters("PTH");
                        break;

                    case "allReset":
                        driveCounterHmiPresenter.ReSetCounters("ALL");
                        break;
                }
            }
            PopulateParametersValue();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            PopulateParametersValue();
        }

        /// <summary>
        /// Sends the new state as a one-element object array. Because UpdateCbStatus sets Checked,
        /// an event that changes the box also runs this handler and sends the value back as a set
        /// request; setting the same value raises no CheckedChanged event.
        /// </summary>
        private void cbFanReport_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox cb)
            {
                bool selection = cb.Checked;
                driveCounterHmiPresenter.SendSetInfoRequest("SET_GET_CB_STATUS", new object[] { selection });
            }
        }

        /// <summary>
        /// Posted asynchronously, so the checkbox may change after the caller has returned.
        /// </summary>
        public void UpdateCbStatus(bool value)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() => { UpdateCbStatus(value); }));
                return;
            }

            cbFanReport.Checked = value;
        }

        /// <summary>
        /// Chooses the expert or standard help topic from the level read in BuildLayout.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            if (isExpert)
            {
                this.ShowHelp("HHID=SERVICE:EXPERT::IDH_DEVICE_COUNTER");
            }
            else
            {
                this.ShowHelp("HHID=SERVICE:STANDARD::IDH_DEVICE_COUNTER");
            }
        }

        /// <summary>
        /// Disposes designer-held components before handing off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all the controls, taking their positions and texts from the resource file through
        /// ApplyResources. The button Name values must match the case labels in ResetButtonClick,
        /// and each CommonServiceUC gets a ParamCode equal to the key SetControlValue routes to it.
        /// Every reset button shares the single ResetButtonClick handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DriveCounters));
            this.label1 = new Label();
            this.panel1 = new Panel();
            this.label2 = new Label();
            this.panel2 = new Panel();
            this.Panel = new Panel();
            this.allReset = new Button();
            this.commonServiceUCNTJ = new CommonServiceUC();
            this.commonServiceUCNTJI = new CommonServiceUC();
            this.commonServiceUCOCFC = new CommonServiceUC();
            this.tac2Reset = new Button();
            this.commonServiceUCTAC2 = new CommonServiceUC();
            this.tacReset = new Button();
            this.commonServiceUCTAC = new CommonServiceUC();
            this.pthReset = new Button();
            this.commonServicePTH = new CommonServiceUC();
            this.rthReset = new Button();
            this.commonServiceUCRTH = new CommonServiceUC();
            this.label3 = new Label();
            this.btnRefresh = new Button();
            this.NsmiReset = new Button();
            this.LthiReset = new Button();
            this.GthiReset = new Button();
            this.PthiReset = new Button();
            this.RthiReset = new Button();
            this.commonServiceUCNSMI = new CommonServiceUC();
            this.commonServiceUCLTHI = new CommonServiceUC();
            this.commonServiceUCGTHI = new CommonServiceUC();
            this.commonServicePTHI = new CommonServiceUC();
            this.commonServiceUCRTHI = new CommonServiceUC();
            this.cbFanReport = new CheckBox();
            this.btnHelp = new Button();
            this.Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = Color.FromArgb(0, 148, 49);
            this.label1.Name = "label1";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(0, 149, 48);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = Color.FromArgb(98, 100, 105);
            this.label2.Name = "label2";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.FromArgb(98, 100, 105);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // Panel
            // 
            this.Panel.BorderStyle = BorderStyle.FixedSingle;
            this.Panel.Controls.Add(this.allReset);
            this.Panel.Controls.Add(this.commonServiceUCNTJ);
            this.Panel.Controls.Add(this.commonServiceUCNTJI);
            this.Panel.Controls.Add(this.commonServiceUCOCFC);
            this.Panel.Controls.Add(this.tac2Reset);
            this.Panel.Controls.Add(this.commonServiceUCTAC2);
            this.Panel.Controls.Add(this.tacReset);
            this.Panel.Controls.Add(this.commonServiceUCTAC);
            this.Panel.Controls.Add(this.pthReset);
            this.Panel.Controls.Add(this.commonServicePTH);
            this.Panel.Controls.Add(this.rthReset);
            this.Panel.Controls.Add(this.commonServiceUCRTH);
            this.Panel.Controls.Add(this.label3);
            this.Panel.Controls.Add(this.btnRefresh);
            this.Panel.Controls.Add(this.NsmiReset);
            this.Panel.Controls.Add(this.LthiReset);
            this.Panel.Controls.Add(this.GthiReset);
            this.Panel.Controls.Add(this.PthiReset);
            this.Panel.Controls.Add(this.RthiReset);
            this.Panel.Controls.Add(this.commonServiceUCNSMI);
            this.Panel.Controls.Add(this.commonServiceUCLTHI);
            this.Panel.Controls.Add(this.commonServiceUCGTHI);
            this.Panel.Controls.Add(this.commonServicePTHI);
            this.Panel.Controls.Add(this.commonServiceUCRTHI);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // allReset
            // 
            resources.ApplyResources(this.allReset, "allReset");
            this.allReset.Name = "allReset";
            this.allReset.UseVisualStyleBackColor = true;
            this.allReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // commonServiceUCNTJ
            // 
            this.commonServiceUCNTJ.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCNTJ, "commonServiceUCNTJ");
            this.commonServiceUCNTJ.Name = "commonServiceUCNTJ";
            this.commonServiceUCNTJ.ParamCode = "NTJ";
            this.commonServiceUCNTJ.ParamDesc = "Counter of PWM frequency reduction (Customer Value)";
            this.commonServiceUCNTJ.ParamValue = "";
            // 
            // commonServiceUCNTJI
            // 
            this.commonServiceUCNTJI.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCNTJI, "commonServiceUCNTJI");
            this.commonServiceUCNTJI.Name = "commonServiceUCNTJI";
            this.commonServiceUCNTJI.ParamCode = "NTJI";
            this.commonServiceUCNTJI.ParamDesc = "Counter of PWM frequency reduction (Internal Value)";
            this.commonServiceUCNTJI.ParamValue = "";
            // 
            // commonServiceUCOCFC
            // 
            this.commonServiceUCOCFC.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCOCFC, "commonServiceUCOCFC");
            this.commonServiceUCOCFC.Name = "commonServiceUCOCFC";
            this.commonServiceUCOCFC.ParamCode = "OCFC";
            this.commonServiceUCOCFC.ParamDesc = "Over current counter";
            this.commonServiceUCOCFC.ParamValue = "";
            // 
            // tac2Reset
            // 
            resources.ApplyResources(this.tac2Reset, "tac2Reset");
            this.tac2Reset.Name = "tac2Reset";
            this.tac2Reset.UseVisualStyleBackColor = true;
            this.tac2Reset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // commonServiceUCTAC2
            // 
            this.commonServiceUCTAC2.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCTAC2, "commonServiceUCTAC2");
            this.commonServiceUCTAC2.Name = "commonServiceUCTAC2";
            this.commonServiceUCTAC2.ParamCode = "TAC2";
            this.commonServiceUCTAC2.ParamDesc = "Transistor warning time counter at freq min";
            this.commonServiceUCTAC2.ParamValue = "";
            // 
            // tacReset
            // 
            resources.ApplyResources(this.tacReset, "tacReset");
            this.tacReset.Name = "tacReset";
            this.tacReset.UseVisualStyleBackColor = true;
            this.tacReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // commonServiceUCTAC
            // 
            this.commonServiceUCTAC.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCTAC, "commonServiceUCTAC");
            this.commonServiceUCTAC.Name = "commonServiceUCTAC";
            this.commonServiceUCTAC.ParamCode = "TAC";
            this.commonServiceUCTAC.ParamDesc = "Transistor warning time counter";
            this.commonServiceUCTAC.ParamValue = "";
            // 
            // pthReset
            // 
            resources.ApplyResources(this.pthReset, "pthReset");
            this.pthReset.Name = "pthReset";
            this.pthReset.UseVisualStyleBackColor = true;
            this.pthReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // commonServicePTH
            // 
            this.commonServicePTH.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServicePTH, "commonServicePTH");
            this.commonServicePTH.Name = "commonServicePTH";
            this.commonServicePTH.ParamCode = "PTH";
            this.commonServicePTH.ParamDesc = "Power elapsed time (Customer Value)";
            this.commonServicePTH.ParamValue = "";
            // 
            // rthReset
            // 
            resources.ApplyResources(this.rthReset, "rthReset");
            this.rthReset.Name = "rthReset";
            this.rthReset.UseVisualStyleBackColor = true;
            this.rthReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // commonServiceUCRTH
            // 
            this.commonServiceUCRTH.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCRTH, "commonServiceUCRTH");
            this.commonServiceUCRTH.Name = "commonServiceUCRTH";
            this.commonServiceUCRTH.ParamCode = "RTH";
            this.commonServiceUCRTH.ParamDesc = "Run elapsed time (Customer Value)";
            this.commonServiceUCRTH.ParamValue = "";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // btnRefresh
            // 
            resources.ApplyResources(this.btnRefresh, "btnRefresh");
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // NsmiReset
            // 
            resources.ApplyResources(this.NsmiReset, "NsmiReset");
            this.NsmiReset.Name = "NsmiReset";
            this.NsmiReset.UseVisualStyleBackColor = true;
            this.NsmiReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // LthiReset
            // 
            resources.ApplyResources(this.LthiReset, "LthiReset");
            this.LthiReset.Name = "LthiReset";
            this.LthiReset.UseVisualStyleBackColor = true;
            this.LthiReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // GthiReset
            // 
            resources.ApplyResources(this.GthiReset, "GthiReset");
            this.GthiReset.Name = "GthiReset";
            this.GthiReset.UseVisualStyleBackColor = true;
            this.GthiReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // PthiReset
            // 
            resources.ApplyResources(this.PthiReset, "PthiReset");
            this.PthiReset.Name = "PthiReset";
            this.PthiReset.UseVisualStyleBackColor = true;
            this.PthiReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // RthiReset
            // 
            resources.ApplyResources(this.RthiReset, "RthiReset");
            this.RthiReset.Name = "RthiReset";
            this.RthiReset.UseVisualStyleBackColor = true;
            this.RthiReset.Click += new EventHandler(this.ResetButtonClick);
            // 
            // commonServiceUCNSMI
            // 
            this.commonServiceUCNSMI.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCNSMI, "commonServiceUCNSMI");
            this.commonServiceUCNSMI.Name = "commonServiceUCNSMI";
            this.commonServiceUCNSMI.ParamCode = "NSMI";
            this.commonServiceUCNSMI.ParamDesc = "Number of motor starts";
            this.commonServiceUCNSMI.ParamValue = "";
            // 
            // commonServiceUCLTHI
            // 
            this.commonServiceUCLTHI.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCLTHI, "commonServiceUCLTHI");
            this.commonServiceUCLTHI.Name = "commonServiceUCLTHI";
            this.commonServiceUCLTHI.ParamCode = "LTHI";
            this.commonServiceUCLTHI.ParamDesc = "Limitation runtime";
            this.commonServiceUCLTHI.ParamValue = "";
            // 
            // commonServiceUCGTHI
            // 
            this.commonServiceUCGTHI.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCGTHI, "commonServiceUCGTHI");
            this.commonServiceUCGTHI.Name = "commonServiceUCGTHI";
            this.commonServiceUCGTHI.ParamCode = "GTHI";
            this.commonServiceUCGTHI.ParamDesc = "Generator runtime";
            this.commonServiceUCGTHI.ParamValue = "";
            // 
            // commonServicePTHI
            // 
            this.commonServicePTHI.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServicePTHI, "commonServicePTHI");
            this.commonServicePTHI.Name = "commonServicePTHI";
            this.commonServicePTHI.ParamCode = "PTHI";
            this.commonServicePTHI.ParamDesc = "Power elapsed time (Internal Value)";
            this.commonServicePTHI.ParamValue = "";
            // 
            // commonServiceUCRTHI
            // 
            this.commonServiceUCRTHI.BackColor = SystemColors.Control;
            resources.ApplyResources(this.commonServiceUCRTHI, "commonServiceUCRTHI");
            this.commonServiceUCRTHI.Name = "commonServiceUCRTHI";
            this.commonServiceUCRTHI.ParamCode = "RTHI";
            this.commonServiceUCRTHI.ParamDesc = "Run elapsed time (Internal Value)";
            this.commonServiceUCRTHI.ParamValue = "";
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
            // DriveCounters
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = Color.White;
            this.Controls.Add(this.btnHelp);
            this.Controls.Add(this.cbFanReport);
            this.Controls.Add(this.Panel);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel1);
            this.Name = "DriveCounters";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(GUILibraryInterfaces.Common.PropertyModel.OperationValue);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
    /// <summary>
    /// Bridges the view to the request system: all of its queries are synchronous, and incoming
    /// events are dispatched back to the view through its public methods.
    /// </summary>
    public class DriveCountersPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// The concrete view, kept so that incoming events can call view-specific methods that the
        /// base container type does not expose.
        /// </summary>
        private readonly DriveCounters driveCountersPanel;

        public DriveCountersPresenter(string panelId, DriveCounters panelContainer) : base(panelId, panelContainer)
        {
            driveCountersPanel = panelContainer;
        }

        /// <summary>
        /// Any answer that is null or not a bool counts as disconnected.
        /// </summary>
        public bool IsConnected()
        {
            object isConnected = SendGetInfoRequest("IsConnected");
            if (isConnected != null && isConnected is bool)
            {
                bool connected = (bool)isConnected;
                return connected;
            }
            return false;
        }

        /// <summary>
        /// Sends a SetInfoRqst whose InfoId is the counter code, for example "TAC" or "ALL", with
        /// no Value set. It returns the Success flag of the first response, and false when there is
        /// no response or the first one is not a SetInfoRsp.
        /// </summary>
        public bool ReSetCounters(string param)
        {
            var currRqst = new SetInfoRqst(panelId);
            currRqst.InfoId = param;
            var answer = SendRequestsSync(new KernelInterfaces.Techno.UiRequestMessage[] { currRqst });
            if (answer != null && answer.Length > 0)
            {
                if (answer[0] is SetInfoRsp answerTree)
                {
                    return answerTree.Success;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the raw answer untyped; PopulateParametersValue decides whether it is a usable
        /// dictionary.
        /// </summary>
        public object GetDriveCountersParametersInfo()
        {
            return SendGetInfoRequest("GetDriveCountersParamInfo");
        }

        /// <summary>
        /// Synchronously Sends GetInfo Request
        /// </summary>
        public object SendGetInfoRequest(string infoId)
        {
            // A null or empty id returns null without sending anything.
            if (!string.IsNullOrEmpty(infoId))
            {
                var currRqst = new GetInfoRqst(panelId);
                currRqst.InfoId = infoId;
                var answer = SendRequestsSync(new KernelInterfaces.Techno.UiRequestMessage[] { currRqst });
                if (answer != null && answer.Length > 0)
                {
                    // Only the first response is read; any further entries in the answer array are
                    // ignored.
                    if (answer[0] is GetInfoRsp answerTree)
                    {
                        return answerTree.Value;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the boxed Success flag, or null when no SetInfoRsp comes back, so a caller can
        /// tell "no answer" apart from false.
        /// </summary>
        public object SendSetInfoRequest(string infoId, object arguments)
        {
            var currRqst = new SetInfoRqst(panelId);
            currRqst.InfoId = infoId;
            // A null argument leaves Value at whatever SetInfoRqst starts with instead of
            // assigning null.
            if (arguments != null)
            {
                currRqst.Value = arguments;
            }

            var answer = SendRequestsSync(new KernelInterfaces.Techno.UiRequestMessage[] { currRqst });
            if (answer != null && answer.Length > 0)
            {
                if (answer[0] is SetInfoRsp answerTree)
                {
                    return answerTree.Success;
                }
            }

            return null;
        }

        /// <summary>
        /// The base class sees the messages first, and then each EventInfo is handled in order;
        /// messages of other types and unknown InfoIds are skipped.
        /// </summary>
        public override void SetMessagesFromExternal(KernelInterfaces.Techno.UiEventMessage[] eventMessages)
        {
            if (eventMessages != null)
            {
                base.SetMessagesFromExternal(eventMessages);

                if (eventMessages.Length != 0)
                {
                    for (int i = 0; i < eventMessages.Length; i++)
                    {
                        var currEvtInfo = eventMessages[i] as EventInfo;
                        if (currEvtInfo != null)
                        {
                            switch (currEvtInfo.InfoId)
                            {
                                // Going online or offline switches both the reset buttons and
                                // refresh. Only the online case re-reads the counters, and it does
                                // so synchronously on this event thread before SetControlValue
                                // posts the results to the UI.
                                case "IsOnline":
                                    driveCountersPanel.EnableButtons((bool)currEvtInfo.Value);
                                    driveCountersPanel.EnableRefresh((bool)currEvtInfo.Value);
                                    if ((bool)currEvtInfo.Value)
                                    {
                                        driveCountersPanel.PopulateParametersValue();
                                    }
                                    break;
                                case "CanResetDriveCounters":
                                    driveCountersPanel.EnableButtons((bool)currEvtInfo.Value);
                                    break;
                                case "SET_GET_CB_STATUS":
                                    driveCountersPanel.UpdateCbStatus((bool)currEvtInfo.Value);
                                    break;
                            }
                        }
                    }
                }
            }
        }
    }
}

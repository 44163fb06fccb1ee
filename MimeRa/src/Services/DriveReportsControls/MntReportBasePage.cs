/*
 * Hosts a Windows Forms report page whose editable fields are MntReportUserControl instances
 * nested inside GroupBox and panel containers. BuildLayout runs once per build: it subscribes the
 * fields' focus and validation events, collects the fields, and builds two dictionaries keyed by
 * control Name. It then hands the info map to the presenter and pulls initial values, online state
 * and CB status back through it. After that, edits go from control events to the presenter as
 * requests, and values coming back go through SetControlValue(s) on the UI thread. DestroyLayout
 * undoes the subscriptions and clears the lists so BuildLayout can run again.
 */
using System.Collections.Generic;
using HMIDeviceLibrary.SketchView;
using NeraSketchViewCommon;
using MimeRa.Properties;
using UIMessagesLibrary.UISpecificMessages;
using GUILibraryInterfaces.UIPresenter;
using MimeRaControls;
using System.Windows.Forms;
using System.ComponentModel;
using CommonDtmPanels.Common;
using static NeraSketchViewCommon.ReportTypes;
using System;
using CommonDtmShared.Common;
using System.Collections.ObjectModel;

namespace MimeRa.Services.DriveReportsControls
{
    /// <summary>
    /// Generic Report sketchviews panel
    /// </summary>
    public class MntReportBasePage : SketchViewBase
    {
        /// <summary>
        /// Guards BuildLayout and DestroyLayout so each runs its work only once per build/destroy
        /// cycle; set at the end of BuildLayout and cleared in DestroyLayout.
        /// </summary>
        protected bool layoutBuilt;
        /// <summary>
        /// Per-field data keyed by control Name, created in InitializePanel; the event handlers
        /// look up the sender here, so a control without an entry is ignored by them.
        /// </summary>
        protected Dictionary<string, MntReportControlInfo> controlsInfo;
        /// <summary>
        /// Same keys as controlsInfo, mapping each Name back to its control so SetControlValue can
        /// find the control for an incoming info object.
        /// </summary>
        protected Dictionary<string, MntReportUserControl> userControls;
        /// <summary>
        /// Created lazily by CreateHMIPresenter; it must exist before BuildLayout, because
        /// InitializePanel and the following requests use it without a null check.
        /// </summary>
        protected MntReportBaseHmiPresenter hmiPresenter;
        /// <summary>
        /// When true, and once the window handle exists, numeric fields get a min/max tooltip in
        /// SetControlValue.
        /// </summary>
        protected bool isTooltipNeeded;
        /// <summary>
        /// Holds the last bool returned for the "IsOnline" request in BuildLayout; it stays
        /// unchanged if the reply is null or not a bool.
        /// </summary>
        protected bool isOnline;

        protected ReportPageData pageData = new ReportPageData();

        /// <summary>
        /// Flat list of the report fields found under this page; BindEventHanders clears it,
        /// PopulateSketchViewControlsList fills it, and DestroyLayout empties it.
        /// </summary>
        public Collection<MntReportUserControl> SketchviewControls
        {
            get;
            private set;
        }

        #region Constructor

        public MntReportBasePage()
            : base()
        {
            InitializeComponent();
            this.SketchviewControls = new Collection<MntReportUserControl>();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Order matters here: the fields must be collected before InitializePanel builds the
        /// dictionaries, and the dictionaries must exist before SetControlValues applies the
        /// "InitData" reply.
        /// </summary>
        public override void BuildLayout(string context)
        {
            if (!this.layoutBuilt)
            {
                this.BindEventHanders(this.Controls);
                this.PopulateSketchViewControlsList(this.Controls);
                base.BuildLayout(context);
                InitializePanel();
                // The reply is used only if it is this exact dictionary type; any other result
                // becomes null and the initial values are skipped.
                Dictionary<string, MntReportControlInfo> localInfo = this.hmiPresenter.SendGetInfoRequest("InitData") as Dictionary<string, MntReportControlInfo>;

                bool boolValue;
                object localValue = this.hmiPresenter.SendGetInfoRequest("IsOnline");
                if (localValue != null && localValue is bool)
                {
                    boolValue = (bool)localValue;
                    this.isOnline = boolValue;
                    this.UpdateBtnStatus(this.isOnline);
                }

                CBStatusData CBvalue = this.hmiPresenter.SendGetInfoRequest("SET_GET_CB_STATUS") as CBStatusData;
                if (CBvalue != null)
                {
                    this.UpdateCbStatus(CBvalue);
                }

                if (localInfo != null)
                {
                    this.SetControlValues(localInfo);
                }

                // Enabling follows AllowModification, so a read-only page disables all its child
                // fields.
                this.Enabled = this.AllowModification;
                this.layoutBuilt = true;
            }
        }

        /// <summary>
        /// Detaches handlers and empties the lists only if a layout was built; the base
        /// DestroyLayout is called in either case.
        /// </summary>
        public override void DestroyLayout()
        {
            if (this.layoutBuilt)
            {
                this.UnbindEventHandlers();
                this.SketchviewControls.Clear();
                this.controlsInfo.Clear();
                this.userControls.Clear();
                this.layoutBuilt = false;
            }

            base.DestroyLayout();
        }

        /// <summary>
        /// Empty hook that derived pages override; BuildLayout calls it only when the "IsOnline"
        /// reply is a bool.
        /// </summary>
        public virtual void UpdateBtnStatus(bool value)
        {
        }

        /// <summary>
        /// Empty hook that derived pages override; BuildLayout calls it only when the
        /// "SET_GET_CB_STATUS" reply is a CBStatusData.
        /// </summary>
        public virtual void UpdateCbStatus(CBStatusData dataValue)
        {
        }

        /// <summary>
        /// Returns the same presenter on every call; the id passed the first time is the one kept,
        /// and later ids are ignored.
        /// </summary>
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if(this.hmiPresenter==null)
            {
                this.hmiPresenter = new MntReportBaseHmiPresenter(id, this);
            }

            return this.hmiPresenter;

        }
        /// <summary>
        /// Returns null until CreateHMIPresenter has been called.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            //return the presenter
            return this.hmiPresenter;
        }

        /// <summary>
        /// Can be called from any thread: Invoke re-runs this method synchronously on the UI thread
        /// before Enabled is touched.
        /// </summary>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetAllowModificationValue(allowModification); });
                return;
            }
            
            base.SetAllowModificationValue(allowModification);
            this.Enabled = this.AllowModification;

        }

        /// <summary>
        /// Snapshots each collected field into a MntReportControlInfo and sends the map to the
        /// presenter as "Initialize". Two fields with the same Name make Dictionary.Add throw an
        /// ArgumentException.
        /// </summary>
        public virtual void InitializePanel()
        {
            this.controlsInfo = new Dictionary<string, MntReportControlInfo>(this.SketchviewControls.Count);
            this.userControls = new Dictionary<string, MntReportUserControl>(this.SketchviewControls.Count);
            MntReportControlInfo mainControlData;

            foreach (var item in this.SketchviewControls)
            {
                 mainControlData = new MntReportControlInfo
                 {
                      Id = item.Name,
                      ValueControlType = item.ValueControlType,
                      EnumItems = item.EnumItems,
                      LongLabel = item.LabelText,
                      ParameterCode = item.LinkedParameterName,
                      ValueControlEnabled = item.ValueControlEnabled,
                      Value = item.Value,
                      ModifiedCv = item.Modified,
                      OptValue = item.OptControlValue,
                      OptValueControlType = item.OptValueControlType,
                     
                 };

                this.controlsInfo.Add(mainControlData.Id, mainControlData);
                this.userControls.Add(mainControlData.Id, item);
            }

            this.hmiPresenter.SetInfo("Initialize", this.controlsInfo);
           
        }

        #endregion Public Methods

        #region Private/Protected Methods

        /// <summary>
        /// Walks the control tree recursively and subscribes GotFocus, Enter and Validated on every
        /// report field. It descends only into containers whose exact runtime type is in the list,
        /// so subclasses of these containers are not searched. It clears SketchviewControls on
        /// every call, including the recursive ones, so PopulateSketchViewControlsList must run
        /// after it.
        /// </summary>
        protected void BindEventHanders(Control.ControlCollection controls)
        {
           
            this.SketchviewControls.Clear();
            foreach (Control control in controls)
            {
                //Since we can't subscribe control from a different assembly
                //we're going to subscribe all the child controls
                //excpet the container controls box panel container etc
                MntReportUserControl sketchviewControl = control as MntReportUserControl;
                if (sketchviewControl != null)
                {
                    sketchviewControl.GotFocus += OnSketchviewControl_GotFocus;
                    sketchviewControl.Enter += OnSketchviewControl_Enter;
                    sketchviewControl.Validated += OnSketchviewControl_Validated;
                }
                else
                {
                    var type = control.GetType();
                    if (type == typeof(GroupBox)
                        || type == typeof(TableLayoutPanel)
                        || type == typeof(FlowLayoutPanel)
                        || type == typeof(CustomFlowLayoutPanel)
                        || type == typeof(Panel)
                        || type == typeof(MimeRaControls.CustomControls.CurvedPanel)
                        )
                    {
                        this.BindEventHanders(control.Controls);
                    }
                }
            }
        }

        /// <summary>
        /// Removes handlers only from controls in SketchviewControls, which
        /// PopulateSketchViewControlsList filled; DestroyLayout calls this before clearing that
        /// list.
        /// </summary>
        private void UnbindEventHandlers()
        {
            if (this.SketchviewControls != null)
            {
                foreach (var item in this.SketchviewControls)
                {
                    item.GotFocus -= OnSketchviewControl_GotFocus;
                    item.Enter -= OnSketchviewControl_Enter;
                    item.Validated -= OnSketchviewControl_Validated;
                }
            }
        }

        /// <summary>
        /// Runs only for numeric fields known to controlsInfo: it copies the control's current
        /// value into the stored info and asks the presenter for the edit-mode value.
        /// </summary>
        protected void OnSketchviewControl_GotFocus(object sender, EventArgs e)
        {
            SketchviewUserControl senderControl = sender as SketchviewUserControl;
            MntReportControlInfo controlInfo;
            if (senderControl != null && this.controlsInfo != null && this.controlsInfo.TryGetValue(senderControl.Name, out controlInfo)
                && controlInfo.ValueControlType == ValueControlType.NumericUpDown)
            {
                controlInfo.Value = senderControl.Value;
                this.hmiPresenter.SendPerformActionRequest("GetEditModeValue", controlInfo);
            }
        }

        /// <summary>
        /// Copies the edited value (and a non-null date-time optional value) into the stored info,
        /// then sends either a restore request or a write request.
        /// </summary>
        protected void OnSketchviewControl_Validated(object sender, EventArgs e)
        {
            MntReportControlInfo controlInfo;
            bool passedValidation = true;
            MntReportUserControl uiControl = sender as MntReportUserControl;
            if (uiControl != null && this.controlsInfo != null && this.controlsInfo.TryGetValue(uiControl.Name, out controlInfo))
            {
                controlInfo.Value = uiControl.Value;
                if (uiControl.OptValueControlType == ValueControlType.DateTimeUpDown
                  && uiControl.OptControlValue != null)
                {
                    controlInfo.OptValue = uiControl.OptControlValue;
                }
                // Any Id beginning with "ad", in any case (for example "AdOffset"), is sent with
                // passedValidation = false.
                if (controlInfo.Id.StartsWith("ad", StringComparison.InvariantCultureIgnoreCase))
                {
                    passedValidation = false;
                }

                bool forwardEnterKeyAsTab = false;
                bool onEscape = false;
                // The key flags change only when the handler receives KeyEventArgs; with plain
                // EventArgs both stay false and a write is sent.
                KeyEventArgs keyEvents = e as KeyEventArgs;
                if(keyEvents!=null)
                {
                    switch (keyEvents.KeyCode)
                    {
                        case Keys.Return:
                            forwardEnterKeyAsTab = true;
                            break;
                        case Keys.Escape:
                            onEscape = true;
                            break;
                        default:
                            break;
                    }
                }

                if (onEscape)
                {
                    // Escape discards the edit: the presenter is asked to restore the last
                    // validated value instead of writing.
                    this.hmiPresenter.SendSetInfoRequest("RestorePreviouslyValidatedNumericValue", controlInfo);
                }
                else
                {
                    // The receiver reads these arguments by position: info, then the Enter-as-Tab
                    // flag, then the validation flag.
                    this.hmiPresenter.SendPerformActionRequest("WriteEditModeValue", new object[] {controlInfo, forwardEnterKeyAsTab, passedValidation });
                }
            }
        
        }

        protected void OnSketchviewControl_Enter(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Null or empty input does nothing. A call from a worker thread is marshalled once for the
        /// whole batch, so the per-item calls already run on the UI thread.
        /// </summary>
        protected void SetControlValues(Dictionary<string, MntReportControlInfo> uiInfo)
        {
            if (uiInfo == null || uiInfo.Count==0)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { SetControlValues(uiInfo); });
                return;
            }


            foreach (var item in uiInfo)
            {
                this.SetControlValue(item.Value);
            }
        }

        /// <summary>
        /// Applies one info object to the control with the same Id; unknown Ids are skipped. It
        /// marshals to the UI thread itself, so it can be called directly from any thread.
        /// </summary>
        public void SetControlValue(MntReportControlInfo controlInfo)
        {
            if (controlInfo == null )
            {
                return;
            }

            // make sure we're trying to set the values from the main thread
            if (this.InvokeRequired)
            {
                this.Invoke((MethodInvoker)delegate { this.SetControlValue(controlInfo); });
                return;
            }

            MntReportUserControl control;
            // Requires InitializePanel to have run; before that, userControls is null.
            if (this.userControls.TryGetValue(controlInfo.Id, out control))
            {
                if (controlInfo.ValueControlType == ValueControlType.ComboBox
                    || controlInfo.ValueControlType == ValueControlType.ListBox
                    )
                {
                    if (control.ValueControlType == ValueControlType.ComboBox
                        || control.ValueControlType == ValueControlType.ListBox)
                    {
                        // The list is replaced only when both sides are list types and the items
                        // differ, so an unchanged list is not reset.
                        if (!NeraSketchViewCommon.Utilities.AreEnumItemsEqual(control.EnumItems,controlInfo.EnumItems))
                        {
                            control.EnumItems = controlInfo.EnumItems;
                        }
                    }
                }

                if (controlInfo.ValueControlType == ValueControlType.NumericUpDown)
                {
                    control.MinValue = controlInfo.MinValue;
                    control.MaxValue = controlInfo.MaxValue;

                    if (this.isTooltipNeeded && this.IsHandleCreated)
                    {
                        control.WTooltipText = string.Format(Resources.Tooltip_MinMax_Format, control.MinValue, control.MaxValue);
                    }
                }

                // The label always gets one trailing space, for example "Speed" becomes "Speed ".
                control.LabelText = string.Format("{0} ", controlInfo.LongLabel);
                if (controlInfo.ValueControlType == ValueControlType.DateTimeUpDown)
                {
                    string s = controlInfo.Value as string;
                    if (s != null)
                    {
                        // Reformats a space-separated date string: "2014.10.01 13:22:44" becomes
                        // "2014-10-01 13:22:44", and a third part such as "PM" is appended. Any
                        // other number of parts leaves the control's value unchanged.
                        string[] dateVal = s.Split(' ');
                        if (dateVal != null && dateVal.Length == 3)
                        {
                            control.Value = dateVal[0].Replace('.', '-') + " " + dateVal[1] + " " + dateVal[2];
                        }
                        else if (dateVal != null && dateVal.Length == 2)
                        {
                            control.Value = dateVal[0].Replace('.', '-') + " " + dateVal[1];
                        }
                    }
                }
                else
                {
                    control.Value = controlInfo.Value;
                }
                control.ValueControlEnabled = controlInfo.ValueControlEnabled;
                control.IsDirectMode = controlInfo.IsDirectMode;

                if (controlInfo.OptValueControlType == ValueControlType.DateTimeUpDown)
                {
                    string s = controlInfo.OptValue as string;
                    if (s != null)
                    {
                        string[] dateVal = s.Split(' ');

                        // Same reformatting for the optional value; with more than three parts,
                        // only the first three are kept.
                        if (dateVal != null && dateVal.Length >= 2)
                        {

                            if (dateVal.Length == 2)
                            {
                                control.OptControlValue = dateVal[0].Replace('.', '-') + " " + dateVal[1];
                            }
                            else
                            {
                                control.OptControlValue = dateVal[0].Replace('.', '-') + " " + dateVal[1] + " " + dateVal[2];
                            }

                            // The optional date control is shown only when the main value is
                            // exactly "Yes" (ordinal, case-sensitive); any other value hides it.
                            if (string.Equals(controlInfo.Value as string, "Yes"))
                            {
                                control.OptValueControlVisible = true;
                            }
                            else
                            {
                                control.OptValueControlVisible = false;
                            }
                        }
                    }
                }
              
                // The modified flag is pushed to the control only after its window handle exists.
                if (this.IsHandleCreated)
                {
                    control.Modified = controlInfo.ModifiedCv;
                }

                MntReportControlInfo modifiedControlInfo;
                if (this.controlsInfo.TryGetValue(controlInfo.Id, out modifiedControlInfo)
                    && modifiedControlInfo != null)
                {
                    // Keeps the stored snapshot's ModifiedCv in step with the incoming info, which
                    // may be a different object from the one held in controlsInfo.
                    this.controlsInfo[controlInfo.Id].ModifiedCv = controlInfo.ModifiedCv;
                }
            }
        }

        /// <summary>
        /// Collects report fields in tree order, using the same container types as
        /// BindEventHanders. The two named flow panels are skipped here but not in
        /// BindEventHanders, so their fields get handlers but no controlsInfo entry.
        /// </summary>
        protected void PopulateSketchViewControlsList(Control.ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                //Since we can't subscribe control from a different assembly
                //we're going to subscribe all the child controls
                //excpet the container controls box panel container etc
                MntReportUserControl sketchviewControl = control as MntReportUserControl;
                if (sketchviewControl != null)
                {
                    this.SketchviewControls.Add(sketchviewControl);
                }
                else
                {
                    var type = control.GetType();
                    if (type == typeof(GroupBox)
                        || type == typeof(TableLayoutPanel)
                        || type == typeof(MimeRaControls.CustomControls.CurvedPanel)
                        || type == typeof(FlowLayoutPanel)
                        || type == typeof(CustomFlowLayoutPanel)
                        || type == typeof(Panel)
                        )
                    {
                        if (control.Name != "flowLayoutPanelSymmetric" && control.Name != "flowLayoutPanelCustom")
                        {
                            this.PopulateSketchViewControlsList(control.Controls);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Default returns null; derived pages supply the report data.
        /// </summary>
        public virtual ReportPageData GetReportData()
        {
            return null;
        }

        /// <summary>
        /// Builds one element per report field that is a direct child of the group box; fields
        /// inside nested containers are not read. A null group box yields an empty list. Each
        /// field's Value must be non-null, because ToString is called on it.
        /// </summary>
        protected List<ReportElement> GetReportContent(GroupBox groupBox)
        {
            var reportData = new List<ReportElement>();

            if (groupBox != null)
            {
                foreach (var item in groupBox.Controls)
                {
                    var uiControl = item as MntReportUserControl;
                    if (uiControl != null)
                    {
                        ReportElement re = new ReportElement();
                        re.Label = uiControl.LabelText;

                        if (uiControl.ValueControlType == ValueControlType.DateTimeUpDown)
                        {
                            string s = FormatDateValue(uiControl.Value.ToString());
                            re.Value = s;

                            
                        }
                        else
                        {
                            re.Value = uiControl.Value.ToString();
                        }

                        if (uiControl.OptValueControlType == ValueControlType.DateTimeUpDown && uiControl.OptControlValue != null)
                        {
                            string s = FormatDateValue(uiControl.OptControlValue.ToString());
                            re.OptionalValue = s;
                        }
                        reportData.Add(re);
                    }
                }
            }
            // The elements are returned in the reverse of the Controls collection order.
            reportData.Reverse();
            return reportData;
        }

        /// <summary>
        /// Reorders a "d/m/y time [suffix]" string: "1/10/2014 13:22:44 PM" becomes "2014.10.1
        /// 13:22:44 PM". Input with fewer than two space-separated parts, or a date without exactly
        /// three slash parts, is returned unchanged.
        /// </summary>
        private string FormatDateValue(string date)
        {
            //1/10/2014 13:22:44 PM Date[0] will be 1/10/2014 and date[1] will be 13:22:44 PM
            string[] separatedDate = date.Split(' ');
            if (separatedDate != null && separatedDate.Length >= 2)
            {
                //1/10/2014 First we split by / character
                string[] dd_mm_yy = separatedDate[0].Split('/');
                if (dd_mm_yy != null && dd_mm_yy.Length == 3)
                {
                    date = dd_mm_yy[2] + "." + dd_mm_yy[1] + "." + dd_mm_yy[0] + " " + separatedDate[1];
                    if (separatedDate.Length == 3)
                    {
                        date = date + " " + separatedDate[2];
                    }
                }
            }
            return date;
        }
        #endregion

        #region Protected Members

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should
        /// be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on explicit disposal and only if one was
            // created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Protected Members

        #region Windows generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MntReportBasePage));
            this.SuspendLayout();
            // 
            // MntReportBasePage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MntReportBasePage";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.ResumeLayout(false);

        }
        #endregion
    }
}

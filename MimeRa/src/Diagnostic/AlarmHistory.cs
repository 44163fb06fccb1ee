/*
 * Shows the device's alarm history as a list of alarm controls, or a "no alarms" label when there
 * are none. On initialization the panel sends an "Initialize" get-info request through its
 * AlarmHistoryPresenter and shows the placeholder label. It then starts a 50 ms timer whose first
 * tick sends an asynchronous "UploadAlarmHistory" action. The presenter passes the uploaded list,
 * and any later "NewNotification" list, to AddNewControl, which rebuilds the displayed controls on
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;
using DiagnosticCommon.ConstantsPanel;
using DiagnosticPanel.Panels;
using DiagnosticCommon;
using CommonFmkHmiLib.ConstantsPanel;
using CommonDtmShared.Ethernet;
using GUILibraryInterfaces.Common.PropertyModel;
using GUILibraryInterfaces.UIPresenter;
using HMIDeviceLibrary.SketchView;
using CommonFmkHmiLib;
using CommonDtmControls;

namespace MimeRa.Diagnostic
{
    public class AlarmHistory : BaseNotificationPanel
    {
        #region Constants

        private const String NO_ALARMS_ID = "NoAlarms";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Stops AddNoAlarmsNotification from adding the placeholder twice; once true, the label is
        /// not added again until the flag is reset.
        /// </summary>
        private bool isNoAlarmsShown = false;
        /// <summary>
        /// Ids shown by the latest AddNewControl call, used to skip repeated ids within that call.
        /// </summary>
        private List<String> alarmList;
        private System.Windows.Forms.Timer timer;
        private bool layoutBuilt = false;
        private System.ComponentModel.IContainer components;

        #endregion Fields

        #region Constructor

        public AlarmHistory()
        {
            InitializeComponent();

            // Double-buffered user painting reduces flicker while alarm controls are added and
            // removed.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates the panel presenter.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns></returns>
        public override HMIPresenter CreateHMIPresenter(String id)
        {
            // ConstructPanelData and OnTimerTick cast SketchViewPresenter back to
            // AlarmHistoryPresenter, so both rely on this method having created it.
            SketchViewPresenter = new AlarmHistoryPresenter(id, this);

            return SketchViewPresenter;
        }

        /// <summary>
        /// Returns the presenter from CreateHMIPresenter whatever the id; before that it returns
        /// whatever SketchViewPresenter holds.
        /// </summary>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return SketchViewPresenter;
        }

        /// <summary>
        /// Initializes the panel.
        /// </summary>
        protected override void InitializePanel()
        {
            base.InitializePanel();

            Header = MimeRa.Properties.Resources.ALARM_HISTORY;
            Header2 = MimeRa.Properties.Resources.PARAMETER_DETAILS;
            TimeLabel = MimeRa.Properties.Resources.TimeLabelForWarning;

            NotificationAreaPadding = new Padding(5, 5, 5, 5);
            NotificationAreaPadding = new Padding(5, 5, 5, 5);
            SupportsParameterList = false;
            isNoAlarmsShown = false;

            // Runs before the timer starts, so the "Initialize" request and placeholder come
            // before the history upload.
            ConstructPanelData();

            // A Windows Forms timer raises Tick on the UI thread, so OnTimerTick can change the
            // cursor directly.
            timer = new System.Windows.Forms.Timer() { Interval = 50 };
            timer.Tick += new EventHandler(OnTimerTick);
            timer.Enabled = true;
        }

        public override void Unload()
        {
            if (timer != null)
            {
                // Stops the timer so no upload is sent after the panel is unloaded.
                timer.Enabled = false;
            }

            layoutBuilt = false;

            base.Unload();
        }

        public void AddNewControl(List<AlarmInfo> newAlarmInfo)
        {
            // Presenter responses may arrive off the UI thread; BeginInvoke queues the same call
            // on the UI thread and returns without waiting.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() =>
                {
                    this.AddNewControl(newAlarmInfo);
                }));
                return;
            }
            // Restores the cursor that OnTimerTick set to WaitCursor when the upload started.
            this.Cursor = Cursors.Default;
            ClearControls();

            // Layout is suspended while controls are cleared and re-added, then resumed once.
            SuspendLayout();

            List<INotificationControl> controlList = new List<INotificationControl>();

            if (newAlarmInfo != null && newAlarmInfo.Count > 0)
            {
                if (alarmList == null)
                {
                    alarmList = new List<String>();
                }

                // Cleared on each call, so duplicates are only caught within one batch: ids A, B,
                // A yield two controls, A and B.
                alarmList.Clear();
                foreach (AlarmInfo alarmInfo in newAlarmInfo)
                {
                    // Null entries and ids already added in this batch are skipped.
                    if (alarmInfo != null && !alarmList.Contains(alarmInfo.Id))
                    {
                        CurrentAlarmControl control = new CurrentAlarmControl();

                        control.UpdateControl(alarmInfo.Id, alarmInfo.Code, alarmInfo.LongLabel, alarmInfo.Date, alarmInfo.TimeStamp);

                        controlList.Add(control);
                        alarmList.Add(alarmInfo.Id);
                    }
                }
                AddControls(controlList);
            }
            else
            {
                // The placeholder was taken down with the other controls, so the flag is reset to
                // let it be added again.
                isNoAlarmsShown = false;
                AddNoAlarmsNotification();
            }

            ResumeLayout();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Called when [timer tick].
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnTimerTick(object sender, EventArgs e)
        {
            // Together with the next line, this makes the upload run once per timer start.
            if (timer.Enabled)
            {
                this.Cursor = Cursors.WaitCursor;
                timer.Enabled = false;
                (SketchViewPresenter as AlarmHistoryPresenter).SendPerformActionRequestAsync("UploadAlarmHistory", null);
            }
        }

        /// <summary>
        /// Constructs the panel data.
        /// </summary>
        private void ConstructPanelData()
        {
            List<INotificationControl> controlList = new List<INotificationControl>();

            (SketchViewPresenter as AlarmHistoryPresenter).SendGetInfoRequest("Initialize");
            AddNoAlarmsNotification();
        }

        private void AddNoAlarmsNotification()
        {
            if (!isNoAlarmsShown)
            {
                // Placeholder shown while no alarms are listed, drawn in bold 14 pt grey text.
                LabelUserControl noAlarmsControl = new LabelUserControl() { Id = NO_ALARMS_ID, LabelText = MimeRa.Properties.Resources.NO_ALARMS_DISPLAY_VALUE, LabelFont = new Font("Arial", 14F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0))), LabelForeColor = Color.FromArgb(159, 160, 164) };
                AddControl(noAlarmsControl);
                isNoAlarmsShown = true;
            }
        }

        #endregion Private Methods

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmHistory));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "AlarmHistory";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(OperationValue);
            this.ResumeLayout(false);
        }

        #endregion
    }
}

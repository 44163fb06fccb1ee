/*
 * Provides a WinForms panel for a power-supply test, together with its presenter. The panel
 * creates the presenter in CreateHMIPresenter, which must run before BuildLayout or a button
 * click, because both use the typed presenter field. BuildLayout asks for the current test status
 * to enable the test button. Clicking the button runs the test synchronously through the presenter
 * and shows the voltages it returns. The presenter also pushes test-status events back to the
 * panel, which applies them on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

#region Autres references

#endregion

#region Custom namespaces

using UIMessagesLibrary.UISpecificMessages;
using KernelInterfaces.Techno;
using HMIDeviceLibrary.SketchView;
using GUILibraryInterfaces.UIPresenter;
using NeraSketchViewCommon;
using ArchitectureLayer;

#endregion

namespace MimeRa.Services.AutotestControls
{
    public partial class SupplyPowerUC : SketchViewBase
    {
        /// <summary>
        /// Typed copy of SketchViewPresenter, set only when CreateHMIPresenter builds a new
        /// presenter. It stays null if SketchViewPresenter was already set, or if
        /// CreateHMIPresenter was never called.
        /// </summary>
        private SupplyPowerUCPresenter supplyPowerUCPresenter;
        #region Constructors & Destructors

        public SupplyPowerUC()
        {
            InitializeComponent();
        }

        #endregion

        #region HMI

        /// <summary>
        /// CreateHMIPresenter
        /// </summary>
        /// <returns></returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter CreateHMIPresenter(string id)
        {
            // Creates the presenter only once. Later calls return the same instance, whatever id
            // they pass.
            if (SketchViewPresenter == null)
            {
                SketchViewPresenter = new SupplyPowerUCPresenter(id, this);
                supplyPowerUCPresenter = SketchViewPresenter as SupplyPowerUCPresenter;
            }
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// GetHMIPresenter
        /// </summary>
        /// <returns></returns>
        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            // Returns the existing presenter, or null before CreateHMIPresenter has run. The id is
            // not used.
            return this.SketchViewPresenter;
        }

        public override void BuildLayout(string context)
        {
            // Only a bool answer changes the button; null or any other type leaves it as it was.
            object status = supplyPowerUCPresenter.SendGetInfoRequest("GetTestStatus");
            if (status != null && status is bool)
            {
                bool newstatus = (bool)status;
                btnTest.Enabled = newstatus;
            }
            base.BuildLayout(context);
            // Runs after the base layout so the panel's enabled state follows AllowModification. A
            // disabled panel also disables the button, whatever the status answer was.
            this.Enabled = AllowModification;
        }

        /// <summary>
        /// change the modification value
        /// </summary>
        /// <param name="allowModification">allow modification</param>
        public override void SetAllowModificationValue(bool allowModification)
        {
            if (base.InvokeRequired)
            {
                // Invoke waits for the UI thread to apply the value before returning to the
                // caller.
                base.Invoke((MethodInvoker)(() => { this.SetAllowModificationValue(allowModification); }));
            }
            else
            {
                base.SetAllowModificationValue(allowModification);
                this.Enabled = AllowModification;
            }
        }

        #endregion
        #region Events

        /// <summary>
        /// The button is locked and the progress icon shown while ExecuteAction blocks on the
        /// synchronous request. The final block restores them whatever the result, including when
        /// no diagnostics come back.
        /// </summary>
        private void btnTest_Click(object sender, EventArgs e)
        {
            pbProgressIcon.Visible = true;
            btnTest.Text = Properties.Resources.TEST_IN_PROGRESS;
            btnTest.Image = Properties.Resources.ButtonSelected;
            btnTest.Enabled = false;
            object[] actionArguments = supplyPowerUCPresenter.ExecuteAction();
            if (actionArguments.Length == 2)
            {
                DiagnosticsInfo res = actionArguments[1] as DiagnosticsInfo;
                if (res != null)
                {
                    lblPowerSupplyTestResult.Text = res.Status24VPower.ToString();
                    if (res.DiagnosticResult != null)
                    {
                        // DiagnosticResult is cast to object[] and must hold at least two
                        // elements, each shown with " Volt" appended. For example, {24.1, 23.9}
                        // gives "24.1 Volt" and "23.9 Volt".
                        lbl24VPowerSupplyVal.Text = ((object[])res.DiagnosticResult)[0].ToString() + " Volt";
                        lblCustomr24V.Text = ((object[])res.DiagnosticResult)[1].ToString() + " Volt";
                    }
                }
            }
            
            pbProgressIcon.Visible = false;
            btnTest.Text = Properties.Resources.TEST_NOW;
            btnTest.Image = null;
            btnTest.Enabled = true;
        }

        /// <summary>
        /// Can be called from the presenter's event thread. BeginInvoke queues the update without
        /// waiting for it. infoId is not used, and newValue must be a bool or the cast throws on
        /// the UI thread.
        /// </summary>
        public void SetTestButtonStatus(String infoId, object newValue)
        {
            if (InvokeRequired)
            {
                BeginInvoke((MethodInvoker)(() => { SetTestButtonStatus(infoId, newValue); }));
            }
            else
            {
                bool status = (bool)newValue;
                btnTest.Enabled = status;
            }
        }

        #endregion
    }
    public class SupplyPowerUCPresenter : SketchViewBasePresenter
    {
        /// <summary>
        /// Panel that receives forwarded events; the base constructor gets the same object.
        /// </summary>
        private readonly SupplyPowerUC _supplyPower;

        public SupplyPowerUCPresenter(string panelId, SupplyPowerUC panelContainer)
            : base(panelId, panelContainer)
        {
            _supplyPower = panelContainer;
        }
        #region Communication

        /// <summary>
        /// Returns null for an empty id, for no responses, or when the first response is not a
        /// GetInfoRsp.
        /// </summary>
        public virtual object SendGetInfoRequest(string infoId)
        {
            // Verifier le Info id
            if (!string.IsNullOrEmpty(infoId))
            {
                // Creer le message 
                GetInfoRqst getInfoRequest = new GetInfoRqst(panelId);
                getInfoRequest.InfoId = infoId;

                UiResponseMessage[] responseMessages = SendRequestsSync(getInfoRequest);
                if (responseMessages != null && responseMessages.Length > 0)
                {
                    GetInfoRsp getInfoResponse = responseMessages[0] as GetInfoRsp;
                    if (getInfoResponse != null)
                    {
                        return getInfoResponse.Value;
                    }
                }
            }
            return null;
        }
        #endregion
        #region Interface

        /// <param name="eventMessages">tableau des message d'événement venant de la couche Techno</param>
        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if (eventMessages != null && eventMessages.Length > 0)
            {
                base.SetMessagesFromExternal(eventMessages);
                for (int i = 0; i < eventMessages.Length; i++)
                {
                    EventInfo eventInfo = eventMessages[i] as EventInfo;
                    if (eventInfo != null)
                    {
                        // Only test-status events reach the panel; every other id is seen by the
                        // base presenter alone.
                        if (eventInfo.InfoId == "SetTestStatus")
                        {
                            if (_supplyPower != null)
                            {
                                _supplyPower.SetTestButtonStatus(eventInfo.InfoId, eventInfo.Value);
                            }
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Sends the fixed LaunchTestAction id and returns a two-element array. Slot 0 holds the
        /// boxed Success flag and slot 1 the Result as DiagnosticsInfo. Both are null when the
        /// first response is missing or not a PerformActionRspExt.
        /// </summary>
        public object[] ExecuteAction()
        {
            object[] arguments = new object[2];
            PerformActionRqst performActionRqst = new PerformActionRqst(panelId);
            performActionRqst.ActionId = "LaunchTestAction";

            UiResponseMessage[] responseMessages = SendRequestsSync(performActionRqst);
            if (responseMessages != null && responseMessages.Length > 0)
            {
                PerformActionRspExt performActionResponse = responseMessages[0] as PerformActionRspExt;
                if (performActionResponse != null)
                {
                    arguments[0] = performActionResponse.Success;
                    arguments[1] = performActionResponse.Result as DiagnosticsInfo;
                }
            }
            return arguments;
        }

        #endregion
    }
}

/*
 * Hosts one or two pump curve editors (PumpCurvePoints) on two tabs and connects them to
 * PumpCharPointsDialogPresenter. CreateHMIPresenter must run before BuildLayout, which pulls the
 * "InitData" list from the presenter and lets DisplayTab choose HQ, PQ or both curves from the
 * first entry's RawValue. Each editor receives the same presenter, list and modification flag.
 * Later updates arriving through SetControlValue and SetControlReadOnlyModifiedFs are moved to the
 * UI thread and passed to whichever editors exist. Apply validates the editors that curveType
 * selects, asks the presenter to apply, and closes the dialog only when the answer is true.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.UIPresenter;
using NeraSketchViewCommon;

namespace MimeRa.PumpFunctions
{
    public partial class PumpCharPointsDialog : PSDialogBoxStandard
    {
        #region Private Fields

        /// <summary>
        /// Button ids compared against the result passed to OnButtonClicked; the same id is also
        /// written into Result[0].
        /// </summary>
        private const int ButtonCancelId = 0;
        private const int ButtonApplyId = 1;
        private const int ButtonHelpId = 2;

        /// <summary>
        /// Setting list from the presenter's "InitData" info. It is null when that info is not an
        /// IList&lt;SettingParamControlInfo&gt;, and DisplayTab then builds nothing.
        /// </summary>
        private IList<SettingParamControlInfo> data;
        private PumpCurvePoints hqCurve;
        private PumpCurvePoints pqCurve;
        private PumpCharPointsDialogPresenter presenter;
        /// <summary>
        /// Set by the Show*Tab methods and read by ValidateUserData to decide which editors must
        /// validate; PHQ means both.
        /// </summary>
        private CurveType curveType;
        /// <summary>
        /// Re-entry guard for ValidateDialog, true only while the ApplyChanges request is
        /// outstanding.
        /// </summary>
        private bool applyInProgress;
        #endregion Private Fields

        public PumpCharPointsDialog()
        {
            InitializeComponent();
        }

        #region Public Methods

        /// <summary>
        /// Builds the Gui according to the layout info
        /// </summary>
        /// <param name="context">The context.</param>
        public override void BuildLayout(string context)
        {
            base.BuildLayout(context);
            // presenter must already exist here, so CreateHMIPresenter has to be called before
            // BuildLayout.
            data = presenter.GetInfo("InitData") as IList<SettingParamControlInfo>;
            DisplayTab();
        }

        public override void Unload()
        {
            base.Unload();
            // Curves that were never built stay null, hence the null-conditional calls.
            hqCurve?.Unload();
            pqCurve?.Unload();
        }

        #endregion Public Methods

        #region Private Methods

        private void ShowHqTab()
        {
            curveType = CurveType.HQ;
            // Single HQ curve: the editor goes on the first tab, which is already selected, and
            // the second tab is disabled.
            hqCurve = new PumpCurvePoints
            {
                Presenter = presenter,
                CurveType = curveType,
                AllowModification = AllowModification
            };
            tabPage1.Controls.Add(hqCurve);
            hqCurve.DisplayData(data);
            tabPage1.Enabled = true;
            tabPage2.Enabled = false;
        }

        private void ShowPqTab()
        {
            curveType = CurveType.PQ;
            pqCurve = new PumpCurvePoints
            {
                Presenter = presenter,
                CurveType = curveType,
                AllowModification = AllowModification
            };
            tabPage2.Controls.Add(pqCurve);
            pqCurve.DisplayData(data);
            tabPage1.Enabled = false;
            tabPage2.Enabled = true;
            // Runs after pqCurve is assigned. If the selection change reaches
            // OnTabControl_SelectedIndexChanged, the handler finds pqCurve already set and builds
            // no second PQ editor.
            tabControl1.SelectTab(tabPage2);
        }

        private void ShowPhqTab()
        {
            // curveType becomes PHQ while the two editors get HQ and PQ. Neither tab is disabled
            // here, so the user can switch between them.
            curveType = CurveType.PHQ;
            hqCurve = new PumpCurvePoints
            {
                Dock = DockStyle.Fill,
                Presenter = presenter,
                CurveType = CurveType.HQ,
                AllowModification = AllowModification
            };
            tabPage1.Controls.Add(hqCurve);
            hqCurve.DisplayData(data);
            pqCurve = new PumpCurvePoints
            {
                Dock = DockStyle.Fill,
                Presenter = presenter,
                CurveType = CurveType.PQ,
                AllowModification = AllowModification
            };
            tabPage2.Controls.Add(pqCurve);
            pqCurve.DisplayData(data);
        }

        private void DisplayTab()
        {
            // Only a list of exactly 21 entries is used; any other count, or a null list, leaves
            // both tabs empty. Example: 21 entries whose first RawValue is "PQ", with no pqCurve
            // yet, go through ShowPqTab.
            if (data != null && data.Count == 21)
            {
                SettingParamControlInfo vt = data[0];
                if ("HQ".Equals(vt.RawValue) && (hqCurve == null))
                {
                    ShowHqTab();
                    return;
                }
                else if ("PQ".Equals(vt.RawValue) && (pqCurve == null))
                {
                    ShowPqTab();
                    return;
                }
                else if ("PHQ".Equals(vt.RawValue) && hqCurve == null && pqCurve == null)
                {
                    ShowPhqTab();
                    return;
                }
                // Unknown type or already-built curves: both curves are shown read-only through
                // disabled tabs. Curves are created here only when none exist yet.
                if (hqCurve == null && pqCurve == null)
                {
                    ShowPhqTab();
                }
                tabPage1.Enabled = false;
                tabPage2.Enabled = false;
            }
        }

        public override HMIPresenter CreateHMIPresenter(string id)
        {
            // Keeps the created presenter so that GetHMIPresenter and every curve editor share
            // this one instance.
            return presenter = new PumpCharPointsDialogPresenter(id, this);
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return presenter;
        }

        public override void SetAllowModificationValue(bool allowModification)
        {
            // The base call updates AllowModification first. The value read back is then pushed to
            // editors already built; editors built later take it from their initializer.
            base.SetAllowModificationValue(allowModification);
            if (hqCurve != null)
            {
                hqCurve.AllowModification = AllowModification;
            }
            if (pqCurve != null)
            {
                pqCurve.AllowModification = AllowModification;
            }
        }

        protected override void OnButtonClicked(object sender, int result)
        {
            var close = false;
            ((object[])Result)[0] = result;
            // Result[0] receives the raw button id before dispatch. Cancel always closes, Apply
            // closes only when ValidateDialog returns true, and Help or any unknown id keeps the
            // dialog open.
            switch (result)
            {
                case ButtonCancelId:
                    close = true;
                    CancelOrCloseDialog();
                    break;
                case ButtonApplyId:
                    close = true;
                    close = ValidateDialog();
                    break;
                case ButtonHelpId:
                    close = false;
                    HelpDialog();
                    break;
            }
            if (!close)
            {
                return;
            }
            CloseDialogBox();
        }

        protected override bool ValidateDialog()
        {
            // A nested call while applyInProgress is set, or a failed editor validation, returns
            // false without sending ApplyChanges.
            if (!applyInProgress && ValidateUserData())
            {
                try
                {
                    applyInProgress = true;
                    // Only an apply that answers true closes the dialog through base.ValidateDialog;
                    // a failed one keeps it open.
                    if (true.Equals(presenter.SendPerformActionRequest("ApplyChanges", null)))
                    {
                        return base.ValidateDialog();
                    }
                }
                finally
                {
                    // Runs on every exit path, including the return of base.ValidateDialog and
                    // exceptions, so a later Apply is not blocked by a stale flag.
                    applyInProgress = false;
                }
            }
            return false;
        }

        private bool ValidateUserData()
        {
            bool valid;
            // HQ and PQ each check one editor. Any other curveType, PHQ included, needs both
            // editors to have been built.
            if (curveType == CurveType.HQ)
            {
                valid = hqCurve.ValidateData();
            }
            else if (curveType == CurveType.PQ)
            {
                valid = pqCurve.ValidateData();
            }
            else
            {
                var validHqCurve = hqCurve.ValidateData();
                var validPqCurve = pqCurve.ValidateData();
                // Non-short-circuit & is used so that both editors run ValidateData and each can
                // report its own problems.
                valid = validHqCurve & validPqCurve;
                if (valid)
                {
                    hqCurve.SetStatus("Please wait... while apply in progress", Color.Green);
                    pqCurve.SetStatus("Please wait... while apply in progress", Color.Green);
                }
                else
                {
                    // At most one tab switch per attempt. A failed HQ editor brings its tab
                    // forward first. The PQ tab is brought forward only when PQ failed and either
                    // HQ passed or the HQ tab is already visible.
                    if (!validHqCurve && tabControl1.SelectedTab != tabPage1)
                    {
                        tabControl1.SelectTab(tabPage1);
                    }
                    else if (!validPqCurve && tabControl1.SelectedTab != tabPage2)
                    {
                        tabControl1.SelectTab(tabPage2);
                    }
                }
            }
            return valid;
        }

        protected override void CancelOrCloseDialog()
        {
            base.CancelOrCloseDialog();
            // CancelChanges is sent after the base cancel, and its return value is ignored.
            presenter.SendPerformActionRequest("CancelChanges", null);
        }

        protected override void HelpDialog()
        {
            // Tag must be set before Help is pressed, because ToString is called on it.
            presenter.ShowHelp(Tag.ToString());
        }

        private void OnTabControl_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Builds the editor for the newly selected tab on demand when DisplayTab did not build
            // it; existing editors are reused.
            if (tabControl1.SelectedIndex == 1 && pqCurve == null)
            {
                pqCurve = new PumpCurvePoints
                {
                    Dock = DockStyle.Fill,
                    Presenter = presenter,
                    CurveType = CurveType.PQ,
                    AllowModification = AllowModification
                };
                tabPage2.Controls.Add(pqCurve);
                pqCurve.DisplayData(data);
            }
            if (tabControl1.SelectedIndex == 0 && hqCurve == null)
            {
                hqCurve = new PumpCurvePoints
                {
                    Dock = DockStyle.Fill,
                    Presenter = presenter,
                    CurveType = CurveType.HQ,
                    AllowModification = AllowModification
                };
                tabPage1.Controls.Add(hqCurve);
                hqCurve.DisplayData(data);
            }
        }

        internal void SetControlReadOnlyModifiedFs(SettingParamControlInfo paramControlInfo)
        {
            // May be called off the UI thread. In that case the call is queued with BeginInvoke
            // and returns at once, then runs again on the UI thread, where InvokeRequired is
            // false.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetControlReadOnlyModifiedFs(paramControlInfo)));
                return;
            }
            hqCurve?.SetControlReadOnlyModifiedFs(paramControlInfo);
            pqCurve?.SetControlReadOnlyModifiedFs(paramControlInfo);
        }

        internal void SetControlValue(SettingParamControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(() => SetControlValue(controlInfo)));
                return;
            }
            if (controlInfo != null)
            {
                // PCM and PCA are ignored, PCS and PCSP go to the state and speed setters, and
                // every other code is forwarded to both editors, PQ first.
                switch (controlInfo.Code)
                {
                    case "PCM":
                    case "PCA":
                        break;
                    case "PCS":
                        SetControlState(controlInfo);
                        break;
                    case "PCSP":
                        SetControlSpeed(controlInfo);
                        break;
                    default:
                        pqCurve?.SetControlValue(controlInfo);
                        hqCurve?.SetControlValue(controlInfo);
                        break;
                }
            }
        }

        private void SetControlState(SettingParamControlInfo controlInfo)
        {
            pqCurve?.SetControlState(controlInfo);
            hqCurve?.SetControlState(controlInfo);
        }

        private void SetControlSpeed(SettingParamControlInfo controlInfo)
        {
            pqCurve?.SetControlSpeed(controlInfo);
            hqCurve?.SetControlSpeed(controlInfo);
        }

        #endregion Private Methods
    }
}

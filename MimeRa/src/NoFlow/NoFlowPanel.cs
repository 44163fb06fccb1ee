/*
 * Shows the pump low-flow settings in four group boxes and turns those groups on or off to match
 * the PLFM parameter. Values come in through SetControlValue, which moves the call to the UI
 * thread and lets the base class fill the controls. When the parameter is PLFM, it turns the value
 * into its enumeration code and passes it to UpdateControls. BuildLayout binds event handlers and
 * calls the base layout only while layoutBuilt is false, but it refreshes the apply/discard mode
 * and the control list on every call.
 */
using System.Windows.Forms;
using CommonDtmShared.Common;
using DeviceView.TabsPanel;
using CommonDtmPanels.Common;
using MimeRa.PumpProtection;

namespace MimeRa.NoFlow
{
    /// <summary>
    /// This is No Flow Panel class.
    /// </summary>
    /// <CreatedOn>18-Feb-2021</CreatedOn>
    public partial class NoFlowPanel : SketchViewPump
    {
        #region Private Variables

        /// <summary>
        /// helps in checking panel is active or inactive.
        /// </summary>
        private bool _active;
        /// <summary>
        /// Last PLFM enumeration code received, stored by SetControlValue.
        /// </summary>
        private string plfm_param_value = string.Empty;

        #endregion Private Variables

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="NoFlowPanel"/> class.
        /// </summary>
        public NoFlowPanel()
        {
            InitializeComponent();
            panelId = "NoFlowUC";
        }
        #endregion Constructors

        #region Protected Methods

        /// <summary>
        /// Builds the layout.
        /// </summary>
        /// <param name="context">The context.</param>
        public override void BuildLayout(string context)
        {

            if (!layoutBuilt)
            {
                BindEventHanders(Controls);
            }
            SetApplyDiscardMode();
            PopulateSketchViewControlsList(Controls);
            if (!layoutBuilt)
            {
                base.BuildLayout(context);
                isTooltipNeeded = true;
            }

        }

        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            if (this.InvokeRequired)
            {
                // Off the UI thread, the same call is queued with BeginInvoke and this one
                // returns; the queued call then takes the else branch.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    SetControlValue(controlInfo);
                }));
            }
            else
            {
                base.SetControlValue(controlInfo);
                // Group boxes are only toggled for PLFM and once the window handle exists; earlier
                // PLFM values are not stored or applied.
                if (this.IsHandleCreated && controlInfo.ParameterCode == "PLFM")
                {
                    plfm_param_value = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    UpdateControls(plfm_param_value);
                }
            }
        }

        private void UpdateControls(string value)
        {
            // Example: code "NF" enables only nfmGroupBox and emGroupBox. "QN" and "Q" share one
            // case, and any unlisted code leaves all four boxes as they were.
            switch (value)
            {
                case "NO":
                    fsmGroupBox.Enabled = false;
                    fsvmGroupBox.Enabled = false;
                    nfmGroupBox.Enabled = false;
                    emGroupBox.Enabled = false;
                    break;
                case "NF":
                    fsmGroupBox.Enabled = false;
                    fsvmGroupBox.Enabled = false;
                    nfmGroupBox.Enabled = true;
                    emGroupBox.Enabled = true;
                    break;
                case "QN":
                case "Q":
                    fsmGroupBox.Enabled = false;
                    fsvmGroupBox.Enabled = true;
                    nfmGroupBox.Enabled = false;
                    emGroupBox.Enabled = true;
                    break;
                case "SW":
                    fsmGroupBox.Enabled = true;
                    fsvmGroupBox.Enabled = false;
                    nfmGroupBox.Enabled = false;
                    emGroupBox.Enabled = true;
                    break;
            }
        }
        #endregion Protected Methods

    }
}

/*
 * Shows the inlet pressure protection parameters and greys out the dependent ones while protection
 * is off. Incoming values go through SetControlValue, which runs on the UI thread. An IPPM update
 * stores the on/off state in _active and applies it to the port settings button and seven
 * parameter controls. Any other value update re-applies the stored state to those seven controls
 * only.
 */
using System;
using System.Windows.Forms;
using GUILibraryInterfaces.UIPresenter;
using MimeRa.PumpProtection;

namespace MimeRa.InletPressureProtection
{
    public partial class InletPressureProtectionPanel : SketchViewPump
    {
        /// <summary>
        /// Starts false, so a non-IPPM value that arrives before any IPPM value disables the seven
        /// dependent controls.
        /// </summary>
        private bool _active; 
        public InletPressureProtectionPanel()
        {
            InitializeComponent();
            panelId = "InletPressureProtectionPanel";
        }

        #region Overriden Methods of DevicePanelFrame

        /// <summary>
        /// This method is used to get the HMIPresenter.
        /// </summary>
        /// <param name="id">pass the controlname name</param>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return hmiPresenter;
        }
        public override void BuildLayout(string context)
        {
            // Handlers are bound, and the base layout built, only while layoutBuilt is false, so
            // repeat calls do not bind them twice; the sketch-view control list is rebuilt on
            // every call.
            if (!layoutBuilt)
            {
                BindEventHanders(Controls);
            }
            PopulateSketchViewControlsList(Controls);
            if (!layoutBuilt)
            {
                base.BuildLayout(context);
            }
            // Runs on every build; enabling the button later in ActivateControlsForProtection does
            // not make it visible.
            btnPortSettings.Visible = false;

        }

        /// <summary>
        /// This method is used to 
        /// initialise device panel
        /// </summary>
        public override void InitializePanel()
        {
            base.InitializePanel();
            SetApplyDiscardMode();
        }
        #endregion

        /// <summary>
        /// This method is used to set the control properties.
        /// </summary>
        /// <param name="controlInfo">This is used to get the details of controls.</param>
        public override void SetControlValue(CommonDtmShared.Common.SketchviewControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                // The call is posted to the UI thread, and the return stops this worker-thread
                // call from touching the controls.
                BeginInvoke(new MethodInvoker(() => { SetControlValue(controlInfo); }));
                return;
            }
            base.SetControlValue(controlInfo);
            // Before the handle exists, only the base class handles the value; the enable state is
            // not changed.
            if (IsHandleCreated)
            {
                if (controlInfo != null && controlInfo.Value != null)
                {
                    if (string.Equals(controlInfo.Id, ippmSketchViewUserControl.Name))
                    {
                        // Only the code "NO" turns protection off; any other code, or a value with
                        // no matching code, sets _active to true.
                        if (string.Equals(GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString()), "NO"))
                        {
                            _active = false;
                        }
                        else
                        {
                            _active = true;
                        }
                        ActivateControlsForProtection(_active);
                    }
                    else
                    {
                        // Re-applies the last IPPM state after another parameter's value is set;
                        // btnPortSettings is left as it was.
                        ps1aSketchViewUserControl.ValueControlEnabled = _active;
                        ipplSketchViewUserControl.ValueControlEnabled = _active;
                        ipphSketchViewUserControl.ValueControlEnabled = _active;
                        ippcSketchViewUserControl.ValueControlEnabled = _active;
                        ippbSketchViewUserControl.ValueControlEnabled = _active;
                        ippwSketchViewUserControl.ValueControlEnabled = _active;
                        ippdSketchViewUserControl.ValueControlEnabled = _active;
                    }
                }
            }
        }

        #region private methods
        private void ActivateControlsForProtection(bool enable)
        {
            btnPortSettings.Enabled = enable;
            ps1aSketchViewUserControl.ValueControlEnabled = enable;
            ipplSketchViewUserControl.ValueControlEnabled = enable;
            ipphSketchViewUserControl.ValueControlEnabled = enable;
            ippcSketchViewUserControl.ValueControlEnabled = enable;
            ippbSketchViewUserControl.ValueControlEnabled = enable;
            ippwSketchViewUserControl.ValueControlEnabled = enable;
            ippdSketchViewUserControl.ValueControlEnabled = enable;
        }
        #endregion
    }
}

/*
 * Windows Forms panel that shows three linked parameters (BCM, BSDC, BSDM) as group boxes, radio
 * buttons and swapped sub-panels instead of the plain parameter controls. Incoming values arrive
 * through SetControlValue, are turned from displayed text into enumeration codes, kept in fields,
 * and then applied by the decode methods, which check radios, show or hide panels and replace the
 * condition graph. User choices flow back the other way: a checked radio writes its Tag code into
 * the matching parameter control and validates it. The radio Tags ("SPD", "FBK", "BSPD", "BFBK",
 * "ADVC") are the codes compared throughout, so they must stay in step with the string literals in
 * the decode methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces.Common.PropertyModel;
using GUILibraryInterfaces.UIPresenter;
using System.Drawing.Drawing2D;
using MimeRa.Diagnostic.LevelControlUC;
using CommonDtmPanels;
using MimeRaControls;

namespace MimeRa.PumpApplications
{
    /// <summary>
    /// Booster Control Setting Panel for VND-OL device
    /// </summary>
    /// 
    public partial class BoosterControlSettingVndol : SketchViewCommonPanel
    {
        #region Attributes

        #region Private Internal Fields

        private string _mplaParamValue;
        private ushort _mppnParamValue;
        /// <summary>
        /// Enumeration code of BSDC, not its displayed text; both the radio state and the graph
        /// choice compare against it.
        /// </summary>
        private string _bsdcParamValue;
        /// <summary>
        /// Enumeration code of BSDM; drives both the radio state and which method panel is visible.
        /// </summary>
        private string _bsdmParamValue;
        private string _mpsaPramValue;
        private string _mpdtParamValue;

        private string _bsdcLongLabel;
        private bool _bsdcValueCtrlEnabled;
        private string _bsdmLongLabel;
        /// <summary>
        /// Copied from the BSDM control info on every update and applied to all three method radios
        /// together.
        /// </summary>
        private bool _bsdmValueCtrlEnabled;
        /// <summary>
        /// BCM code; only the exact string "YES" enables the two group boxes, so null or any other
        /// code disables them.
        /// </summary>
        private string bcmParamValue;
        #endregion Private Internal Fields

        #endregion

        #region Constructor

        /// <summary>
        /// Builds a new object
        /// </summary>
        public BoosterControlSettingVndol()
        {
            InitializeComponent();
            // Focusing a radio is reported as entering the parameter control behind it, through
            // OnRadioCtrlEnter.
            this.rdoStagingPressure.Enter += this.OnRadioCtrlEnter;
            this.rdoStagingSpeed.Enter += this.OnRadioCtrlEnter;
            this.rdoMethodAdvanced.Enter += this.OnRadioCtrlEnter;
            this.rdoMethodBasicPressure.Enter += this.OnRadioCtrlEnter;
            this.rdoMethodBasicSpeed.Enter += this.OnRadioCtrlEnter;

            this.labelAdvDes.Text = Properties.Resources.BoosterMethod_Adv_Des;
        }


        #endregion
        #region Public Methods

        /// <summary>
        /// Builds UI panel according to the context or screenname
        /// </summary>
        /// <param name="context">The context on which the panel should appear</param>
        public override void BuildLayout(string context)
        {
            // Binding and event subscription happen once, guarded by layoutBuilt, so repeated
            // calls do not subscribe handlers twice.
            if (!layoutBuilt)
            {
                // Binds and subscribes to linked parameters errors and event handlers (for change)
                BindLinkedParameterNames(Controls);
                BindEventHanders(Controls);
            }
            // Runs on every call, unlike the guarded steps around it.
            PopulateSketchViewControlsList(Controls);

            if (!layoutBuilt)
            {
                base.BuildLayout(context);
                isTooltipNeeded = true;
            }
        }

        /// <summary>
        /// To pass presenter when opening diagnostics menu.
        /// </summary>
        /// <param name="id">key of the screenname of the panel</param>
        /// <returns>The HMIPresenter</returns>
        public override HMIPresenter GetHMIPresenter(string id)
        {
            return this.SketchViewPresenter;
        }

        /// <summary>
        /// Triggered when a parameter value is changed.
        /// </summary>
        /// <param name="controlInfo">The parameter that has changed</param>
        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            // Values can arrive off the UI thread; the call is re-queued on the UI thread and this
            // invocation returns at once, so everything below runs only on the UI thread.
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    this.SetControlValue(controlInfo);
                }));
                return;
            }

            base.SetControlValue(controlInfo);

            // Requests are matched by comparing controlInfo.Id with a control's Name; updates for
            // other ids get only the base handling.
            if (this.IsHandleCreated && controlInfo != null && controlInfo.Value != null)
            {
              if (string.Equals(controlInfo.Id, bcmSketchViewUserControl.Name))
                {
                    string tempBuffer = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    this.bcmParamValue = tempBuffer;
                    // Re-enabling or disabling both group boxes on each BCM update keeps them in
                    // step with the latest value.
                    this.DecodeBcmValue();
                }

                else if (string.Equals(controlInfo.Id, bsdcSketchViewUserControl.Name))
                {
                    // Must run before the radios are checked so that each staging radio is enabled
                    // only when its code is among the allowed values.
                    UpdateControlPossibleValues(controlInfo);
                    string tempBuffer = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    _bsdcParamValue = tempBuffer;
                    _bsdcLongLabel = controlInfo.LongLabel;

                    bsdcPicPencil.Visible = controlInfo.ModifiedCv;
                    bsdcModifiedFS.Visible = controlInfo.ModifiedFs;

                    // Radios are updated before the graph swap; checking a radio here fires
                    // OnBsdc_CheckedChanged, which writes nothing back because the stored code
                    // already matches the Tag.
                    DecodeAndApplyBsdcValue();
                    this.DecodeAndApplyBoosterCondition();
                }
                else if (string.Equals(controlInfo.Id, bsdmSketchViewUserControl.Name))
                {
                    string tempBuffer = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());
                    _bsdmParamValue = tempBuffer;
                    _bsdmValueCtrlEnabled = controlInfo.ValueControlEnabled;
                    _bsdmLongLabel = controlInfo.LongLabel;

                    bsdmPicPencil.Visible = controlInfo.ModifiedCv;
                    bsdmModifiedFS.Visible = controlInfo.ModifiedFs;
                    // The panel is chosen before the radios are checked, so the visible panel
                    // follows the code even when no radio Tag matches it.
                    this.DecodeAndApplyBoosterMethod();
                    DecodeAndApplyBsdmValue();

                }
            }
        }

        #endregion Public override Methods


        #region Linked parameters value management

        /// <summary>
        /// Updates the booster method parameter display
        /// </summary>
        private void DecodeAndApplyBsdmValue()
        {
            // Checks only the radio whose Tag equals the code; an unknown or null code leaves the
            // previous radio state untouched, unlike DecodeAndApplyBsdcValue.
            if (string.Equals(_bsdmParamValue, rdoMethodBasicSpeed.Tag.ToString()))
            {
                UpdateControlChecked(rdoMethodBasicSpeed, true);
            }
            else if (string.Equals(_bsdmParamValue, rdoMethodBasicPressure.Tag.ToString()))
            {
                UpdateControlChecked(rdoMethodBasicPressure, true);
            }
            else if (string.Equals(_bsdmParamValue, rdoMethodAdvanced.Tag.ToString()))
            {
                UpdateControlChecked(rdoMethodAdvanced, true);
            }

            // The three radios are rewritten only when at least one differs from the flag, and
            // then all receive the same value.
            if (rdoMethodBasicSpeed.Enabled != _bsdmValueCtrlEnabled ||
                rdoMethodBasicPressure.Enabled != _bsdmValueCtrlEnabled ||
                rdoMethodAdvanced.Enabled != _bsdmValueCtrlEnabled)
            {
                UpdateControlEnabled(rdoMethodBasicSpeed, _bsdmValueCtrlEnabled);
                UpdateControlEnabled(rdoMethodBasicPressure, _bsdmValueCtrlEnabled);
                UpdateControlEnabled(rdoMethodAdvanced, _bsdmValueCtrlEnabled);
            }

            groupBoxMethod.Text = _bsdmLongLabel;
        }

        private void DecodeAndApplyBoosterMethod()
        {
            // "ADVC" shows the advanced panel and "BSPD" the basic speed panel; any other code,
            // such as "BFBK" or null, hides both. Both panels sit in a FlowLayoutPanel, so a
            // hidden panel takes no space.
            if (string.Equals(_bsdmParamValue, "ADVC"))
            {
                panelAdvanced.Visible = true;
                panelBasicSpeed.Visible = false;
            }
            else if (string.Equals(_bsdmParamValue, "BSPD"))
            {
                panelAdvanced.Visible = false;
                panelBasicSpeed.Visible = true;
            }
            else
            {
                panelAdvanced.Visible = false;
                panelBasicSpeed.Visible = false;
            }
        }

        /// <summary>
        /// Updates controls possible values
        /// </summary>
        /// <param name="controlInfo">control information</param>
        private void UpdateControlPossibleValues(SketchviewControlInfo controlInfo)
        {
            if (controlInfo != null)
            {
                if (controlInfo.EnumItems != null)
                {
                    // Each displayed enumeration item is turned into its code so it can be
                    // compared with the radio Tags.
                    List<string> valueCodes = new List<string>();
                    foreach (string value in controlInfo.EnumItems) {
                        valueCodes.Add(GetCodeOfEnumeration(controlInfo.ParameterCode, value));
                    }

                    if (string.Equals(controlInfo.Id, bsdcSketchViewUserControl.Name))
                    {
                        // Example: if the items map to the codes {"SPD"} only, the pressure radio
                        // is disabled and the speed radio enabled.
                        rdoStagingPressure.Enabled = valueCodes.Contains("FBK");
                        rdoStagingSpeed.Enabled = valueCodes.Contains("SPD");
                    }
                }
            }
        }

        private void DecodeBcmValue()
        {
            if ("YES".Equals(this.bcmParamValue))
            {
                groupBoxCondition.Enabled = true;
                groupBoxMethod.Enabled = true;
            }
                
            else
            {
                groupBoxCondition.Enabled = false;
                groupBoxMethod.Enabled = false;
            }
        }

        private void DecodeAndApplyBsdcValue()
        {                      
            // Each radio is set from its own equality test, so a code that is neither "SPD" nor
            // "FBK" unchecks both.
            UpdateControlChecked(rdoStagingSpeed, string.Equals(_bsdcParamValue, rdoStagingSpeed.Tag.ToString()));
            UpdateControlChecked(rdoStagingPressure, string.Equals(_bsdcParamValue, rdoStagingPressure.Tag.ToString()));

            groupBoxCondition.Text = _bsdcLongLabel;
        }

        private void DecodeAndApplyBoosterCondition()
        {
            // "SPD" selects the speed layout; every other value, including "FBK" and null, falls
            // to the pressure layout.
            if (string.Equals(_bsdcParamValue, "SPD"))//Booster already staged through speed 
            {
                this.bssSketchViewUserControl.Visible = true;
                this.bdsSketchViewUserControl.Visible = true;
                this.bcwaSketchViewUserControl.Visible = false;

                // Old graph controls are passed to DisposeAll and removed before a new graph is
                // added, so the panel holds one graph; a new graph is built on every BSDC update,
                // even when the code has not changed.
                pnlBoosterCondition.Controls.DisposeAll();
                pnlBoosterCondition.Controls.Clear();
                pnlBoosterCondition.Controls.Add(new Booster_SpeedGraph());
            }
            else
            {
                this.bssSketchViewUserControl.Visible = false;
                this.bdsSketchViewUserControl.Visible = false;
                this.bcwaSketchViewUserControl.Visible = true;

                pnlBoosterCondition.Controls.DisposeAll();
                pnlBoosterCondition.Controls.Clear();
                pnlBoosterCondition.Controls.Add(new Booster_PresGraph());
            }

        }

        #endregion

        #region Event Handlers
        
        private void OnRadioCtrlEnter(object sender, EventArgs e)
        {
            RadioButton buffer = sender as RadioButton;
            if (buffer != null)
            {
                string paramId = buffer.Tag.ToString();
                // A fresh CancelEventArgs is passed, and its result is not read afterwards.
                CancelEventArgs evenTempBuffer = new CancelEventArgs();

                // The Tag decides which parameter control the focus is reported for: staging codes
                // go to BSDC, method codes to BSDM; a radio with any other Tag is ignored.
                if (paramId == "FBK" || paramId == "SPD")
                {
                    OnSketchviewControl_Enter(bsdcSketchViewUserControl, evenTempBuffer);
                }
                else if (paramId == "BFBK" || paramId == "BSPD" || paramId == "ADVC")
                {
                    OnSketchviewControl_Enter(bsdmSketchViewUserControl, evenTempBuffer);
                }
            }
        }

        private void OnBsdc_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton buffer = sender as RadioButton;

            // Only the radio that became checked acts; the unchecked partner's event is ignored,
            // so one click writes the value once.
            if (buffer != null && buffer.Checked)
            {
                string bsdcCode = buffer.Tag.ToString();
                // Writes back only when the control's current code differs from the Tag, which
                // keeps programmatic checks from SetControlValue from echoing the same value to
                // the parameter.
                if (!string.Equals(GetCodeOfEnumeration(bsdcSketchViewUserControl.LinkedParameterName, bsdcSketchViewUserControl.Value.ToString()), bsdcCode))
                {
                    // The control stores displayed text, so the code is turned back into its
                    // displayed value before validation sends it on.
                    bsdcSketchViewUserControl.Value = GetDisplayedValueOfCode(bsdcSketchViewUserControl.LinkedParameterName, bsdcCode);
                    this.OnSketchviewControl_Validated(bsdcSketchViewUserControl, e);
                }
            }
        }

        private void OnBasdm_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton buffer = sender as RadioButton;

            if (buffer != null && buffer.Checked)
            {
                string bsdmCode = buffer.Tag.ToString();
                // Same guard as for BSDC: programmatic checks from DecodeAndApplyBsdmValue do not
                // re-send an unchanged value.
                if (!string.Equals(GetCodeOfEnumeration(bsdmSketchViewUserControl.LinkedParameterName, bsdmSketchViewUserControl.Value.ToString()), bsdmCode))
                {
                    bsdmSketchViewUserControl.Value = GetDisplayedValueOfCode(bsdmSketchViewUserControl.LinkedParameterName, bsdmCode);
                    this.OnSketchviewControl_Validated(bsdmSketchViewUserControl, e);
                }
            }
        }
        #endregion

        #region Protected Override Methods

        /// <summary>
        /// Enables and disables the controls locally based on in service or out of service.
        /// </summary>
        /// <param name="enableVal">to detential the panel is in service or out of service</param>
        protected override void SetAllowModificationValueLocal(bool enableVal)
        {
            base.SetAllowModificationValueLocal(enableVal);
            // Runs after the base call so that the enabled state of both group boxes is set last,
            // from the stored BCM code.
            this.DecodeBcmValue();
        }

        /// <summary>
        /// Disposes local objects
        /// </summary>
        /// <param name="disposing">The disposition of the object</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The container owns the tooltip created in InitializeComponent.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
    }
}

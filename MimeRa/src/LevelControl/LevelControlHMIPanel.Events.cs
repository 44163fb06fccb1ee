/*
 * Event handlers for the level-control panel. On load, stored parameter codes decide which
 * controls are visible, which lead-pump image is shown and whether the second tab is present, and
 * then the group boxes are resized. Radio buttons and the lead-pump combo box turn a user's choice
 * into an enumeration code and write it into a sketch-view parameter control. That write happens
 * only when the control does not already hold that code, and it is followed by
 * OnSketchviewControl_Validated. The resize methods set each panel's height from its last child
 * and move themselves onto the UI thread when called from another thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using System.IO.Ports;
using MimeRa.Diagnostic.LevelControlUC;

namespace MimeRa.LevelControl
{
    public partial class LevelControlHMIPanel : SketchViewCommonPanel
    {
        /// <summary>
        /// Method for load Panel
        /// </summary>
        private void LevelControlHMIPanel_Load(object sender, EventArgs e)
        {
            // Visibility is decided first. ResizeGroupBox runs last so that it measures the flow
            // panels after every decode step has changed what they hold.
            DecodeAndApplyMPSAVisibility();
            DecodeAndApplyLeadPumpImage();
            DecodeAndApplyLevelControlModeImage();
            DecodeAndApplyLevelControlSensorImage();
            DecodeAndApplyApplicationPumpNumbers();
            DecodeAndApplyLevelControlPumps();
            this.ResizeGroupBox(this, new EventArgs());
        }
        /// <summary>
        /// Method to decode MPSA and MPLA param values and toggle image
        /// </summary>
        private void DecodeAndApplyLeadPumpImage()
        {
            // The static string.Equals treats a null _mpsaPramValue as "not NVSD", so the MPLA
            // branch handles it. MPLA "NO" shows the fixed-lead image. Any other value, null
            // included, shows the variable-lead image.
            if (!string.Equals(this._mpsaPramValue, "NVSD"))
            {
                if (string.Equals(this._mplaParamValue, "NO"))
                {
                    // Clearing before adding keeps exactly one image control in the panel, so
                    // repeated calls replace the image instead of stacking.
                    this.pnlLeadPumpAlternation.Controls.Clear();
                    this.pnlLeadPumpAlternation.Controls.Add(new FixedLeadPump());
                }

                else
                {
                    this.pnlLeadPumpAlternation.Controls.Clear();
                    this.pnlLeadPumpAlternation.Controls.Add(new VariableLeadPump());
                }
            }
            else
            {
                this.pnlLeadPumpAlternation.Controls.Clear();
                this.pnlLeadPumpAlternation.Controls.Add(new NVSD());
            }
        }
        /// <summary>
        /// CheckedChanged fires on both the radio that loses the check and the one that gains it;
        /// only the newly checked one acts. The control's displayed value is mapped back to its
        /// code and compared with this radio's Tag code. Nothing is written when they already
        /// match, so re-syncing the radio does not trigger validation again. For example, with a
        /// current code of "LEVEL" and a Tag of "SW", the value becomes the display text for "SW".
        /// </summary>
        private void rdoSwitchSensor_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && rdo.Checked && (!string.Equals(GetCodeOfEnumeration(lcntSketchViewUserControl.LinkedParameterName, lcntSketchViewUserControl.Value.ToString()), rdoSensor_Switch.Tag.ToString())))
            {
                // Value holds the displayed text rather than the code, so the Tag code is
                // converted before it is assigned.
                lcntSketchViewUserControl.Value = this.GetDisplayedValueOfCode(lcntSketchViewUserControl.LinkedParameterName, rdoSensor_Switch.Tag.ToString());
                // The parameter control, not the radio button, is passed as sender so the
                // validation handler processes the linked parameter.
                OnSketchviewControl_Validated(lcntSketchViewUserControl, e);
            }
        }

        private void rdoPressureSensor_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && rdo.Checked && (!string.Equals(GetCodeOfEnumeration(lcntSketchViewUserControl.LinkedParameterName, lcntSketchViewUserControl.Value.ToString()), rdoSensor_Pressure.Tag.ToString())))
            {
                lcntSketchViewUserControl.Value = this.GetDisplayedValueOfCode(lcntSketchViewUserControl.LinkedParameterName, rdoSensor_Pressure.Tag.ToString());
                OnSketchviewControl_Validated(lcntSketchViewUserControl, e);
            }
        }

        private void rdoLevelSensor_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && rdo.Checked && (!string.Equals(GetCodeOfEnumeration(lcntSketchViewUserControl.LinkedParameterName, lcntSketchViewUserControl.Value.ToString()), rdoSensor_Level.Tag.ToString())))
            {
                lcntSketchViewUserControl.Value = this.GetDisplayedValueOfCode(lcntSketchViewUserControl.LinkedParameterName, rdoSensor_Level.Tag.ToString());
                OnSketchviewControl_Validated(lcntSketchViewUserControl, e);
            }
        }

        /// <summary>
        /// The mode radios follow the same pattern as the sensor radios, but they target the lcm
        /// parameter control.
        /// </summary>
        private void rdoEmptyMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && rdo.Checked && (!string.Equals(GetCodeOfEnumeration(lcmSketchViewUserControl.LinkedParameterName, lcmSketchViewUserControl.Value.ToString()), rdoMode_Empty.Tag.ToString())))
            {
                lcmSketchViewUserControl.Value = this.GetDisplayedValueOfCode(lcmSketchViewUserControl.LinkedParameterName, rdoMode_Empty.Tag.ToString());
                OnSketchviewControl_Validated(lcmSketchViewUserControl, e);
            }
        }

        private void rdoFillMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && rdo.Checked && (!string.Equals(GetCodeOfEnumeration(lcmSketchViewUserControl.LinkedParameterName, lcmSketchViewUserControl.Value.ToString()), rdoMode_Fill.Tag.ToString())))
            {
                lcmSketchViewUserControl.Value = this.GetDisplayedValueOfCode(lcmSketchViewUserControl.LinkedParameterName, rdoMode_Fill.Tag.ToString());
                OnSketchviewControl_Validated(lcmSketchViewUserControl, e);
            }
        }

        private void rdoNoMode_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null && rdo.Checked && (!string.Equals(GetCodeOfEnumeration(lcmSketchViewUserControl.LinkedParameterName, lcmSketchViewUserControl.Value.ToString()), rdoMode_No.Tag.ToString())))
            {
                lcmSketchViewUserControl.Value = this.GetDisplayedValueOfCode(lcmSketchViewUserControl.LinkedParameterName, rdoMode_No.Tag.ToString());
                OnSketchviewControl_Validated(lcmSketchViewUserControl, e);
            }
        }

        /// <summary>
        /// The Tag code picks which parameter control receives the enter notification. FILL, EMPTY
        /// and NO belong to the mode control; LEVEL, SW and PRES belong to the sensor control. Any
        /// other tag does nothing. The CancelEventArgs is created fresh, and its Cancel flag is not
        /// read afterwards.
        /// </summary>
        private void OnRadioCtrlEnter(object sender, EventArgs e)
        {
            RadioButton rdo = sender as RadioButton;
            if (rdo != null)
            {
                var value = rdo.Tag.ToString();
                var cancel = new CancelEventArgs();
                if (value == "FILL" || value == "EMPTY" || value == "NO")
                {
                    OnSketchviewControl_Enter(lcmSketchViewUserControl, cancel);
                }
                else if (value == "LEVEL" || value == "SW" || value == "PRES")
                {
                    OnSketchviewControl_Enter(lcntSketchViewUserControl, cancel);
                }
            }
        }

        /// <summary>
        /// When called off the UI thread, the method re-posts itself through BeginInvoke and
        /// returns at once, so the resize happens later on the UI thread. The height comes from the
        /// bottom of the last child in flow order. For example, a last child with a bottom of 200
        /// and an extraSpace of 10 gives a group box height of 240 and a flow panel height of 200.
        /// Empty panels keep their current size.
        /// </summary>
        public void ResizeGroupBox(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    ResizeGroupBox(sender, e);
                }));
                return;
            }
            int count = this.flowLayoutPanelControl.Controls.Count;
            if (count > 0)
            {
                int lastLabelBottom = this.flowLayoutPanelControl.Controls[count - 1].Bounds.Bottom;
                this.groupBoxControl.Size = new Size(this.groupBoxControl.Width, lastLabelBottom + this.extraSpace + 30);
                this.flowLayoutPanelControl.Size = new Size(this.flowLayoutPanelControl.Width, lastLabelBottom);
            }
            // The parent flow panel is then shrunk or grown to its own last child so that it fits
            // the resized group box.
            count = this.flowLayoutPanelParent.Controls.Count;
            if (count > 0)
            {
                int lastLabelBottom = this.flowLayoutPanelParent.Controls[count - 1].Bounds.Bottom;
                this.flowLayoutPanelParent.Size = new Size(this.flowLayoutPanelParent.Width, lastLabelBottom);
            }
        }
        /// <summary>
        /// This is the same resize as ResizeGroupBox, applied to the switch group box without the
        /// extra 30 pixels of padding. For example, a bottom of 200 with an extraSpace of 10 gives
        /// 210.
        /// </summary>
        public void ResizeGroupBoxSwitch(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate
                {
                    ResizeGroupBoxSwitch(sender, e);
                }));
                return;
            }
            int count = this.flowLayoutPanelSwitch.Controls.Count;
            if (count > 0)
            {
                int lastLabelBottom = this.flowLayoutPanelSwitch.Controls[count - 1].Bounds.Bottom;
                this.groupBoxSwitch.Size = new Size(this.groupBoxSwitch.Width, lastLabelBottom + this.extraSpace);
                this.flowLayoutPanelSwitch.Size = new Size(this.flowLayoutPanelSwitch.Width, lastLabelBottom);
            }
            count = this.flowLayoutPanelParent.Controls.Count;
            if (count > 0)
            {
                int lastLabelBottom = this.flowLayoutPanelParent.Controls[count - 1].Bounds.Bottom;
                this.flowLayoutPanelParent.Size = new Size(this.flowLayoutPanelParent.Width, lastLabelBottom);
            }
        }

        /// <summary>
        /// Two action requests are sent in sequence: first the display tab is activated, then the
        /// level-control node.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.hmiPresenter.SendPerformActionRequest("ActivateDisplayTab", null);
            this.hmiPresenter.SendPerformActionRequest("ActivateLevelControlNode", null);
        }
        /// <summary>
        /// Method to decode MPSA param value and toggle control accordingly
        /// </summary>
        private void DecodeAndApplyMPSAVisibility()
        {
            // Calling Equals on the literal means a null parameter value is simply treated as "not
            // NVSD". In NVSD mode the multi-pump lead and fault controls are hidden and the mpdt
            // and mgid controls are shown. The mpgn control is shown only when the MPDT value is
            // "MAST". The other branch reverses each of these settings.
            if ("NVSD".Equals(this._mpsaPramValue))
            {
                this.mppnSketchViewUserControl.Visible = false;
                this.lblPump1.Text = Properties.Resources.MultiPump_LocalPump;
                this.lblLeadPumpSequence.Visible = false;
                this.cboLeadPumpOption.Visible = false;
                this.panelLeadPumpInfo.Visible = false;
                this.mplaSketchViewUserControl.Visible = false;
                this.labelLeadPump.Visible = false;
                this.mpdtSketchViewUserControl.Visible = true;
                this.mgidSketchViewUserControl.Visible = true;
                this.mpgnSketchViewUserControl.Visible = "MAST".Equals(this._mpdtParamValue);
                this.labelMPFB.Visible = false;
                this.mpfbSketchViewUserControl.Visible = false;
                this.panelHelpFault.Visible = false;
            }
            else
            {
                this.mpgnSketchViewUserControl.Visible = false;
                this.mpdtSketchViewUserControl.Visible = false;
                this.mgidSketchViewUserControl.Visible = false;
                this.mppnSketchViewUserControl.Visible = true;
                this.lblPump1.Text = Properties.Resources.MultiPump_Pump1;
                this.lblLeadPumpSequence.Visible = true;
                this.cboLeadPumpOption.Visible = true;
                this.panelLeadPumpInfo.Visible = true;
                this.mplaSketchViewUserControl.Visible = true;
                this.labelLeadPump.Visible = true;
                this.labelMPFB.Visible = true;
                this.mpfbSketchViewUserControl.Visible = true;
                this.panelHelpFault.Visible = true;
            }
            // The second tab is kept unless the mode is NVSD with a non-MAST MPDT value. The
            // Contains check stops the same page from being added twice when this method runs
            // again.
            if (("NVSD".Equals(this._mpsaPramValue) && "MAST".Equals(this._mpdtParamValue)) || !"NVSD".Equals(this._mpsaPramValue))
            {
                if (!this.tabControl1.TabPages.Contains(tabPage2))
                {
                    this.tabControl1.TabPages.Add(tabPage2);
                }
            }
            else
            {
                this.tabControl1.TabPages.Remove(tabPage2);
            }
        }

        /// <summary>
        /// Index 0 maps to "NO" and index 1 maps to "YES". Any other index, including -1 when
        /// nothing is selected, maps to "RED". As with the radios, the control is written and
        /// validated only when its current code differs from the chosen one.
        /// </summary>
        private void cboLeadPumpOption_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ComboBox cbo = sender as ComboBox;
            if (cbo != null && cbo.SelectedIndex == 0)
            {
                if (!string.Equals(GetCodeOfEnumeration(mplaSketchViewUserControl.LinkedParameterName, mplaSketchViewUserControl.Value.ToString()), "NO"))
                {
                    mplaSketchViewUserControl.Value = this.GetDisplayedValueOfCode(mplaSketchViewUserControl.LinkedParameterName, "NO");
                    OnSketchviewControl_Validated(mplaSketchViewUserControl, e);
                }
            }
            else if (cbo != null && cbo.SelectedIndex == 1)
            {
                if (!string.Equals(GetCodeOfEnumeration(mplaSketchViewUserControl.LinkedParameterName, mplaSketchViewUserControl.Value.ToString()), "YES"))
                {
                    mplaSketchViewUserControl.Value = this.GetDisplayedValueOfCode(mplaSketchViewUserControl.LinkedParameterName, "YES");
                    OnSketchviewControl_Validated(mplaSketchViewUserControl, e);
                }
            }
            else
            {
                if (!string.Equals(GetCodeOfEnumeration(mplaSketchViewUserControl.LinkedParameterName, mplaSketchViewUserControl.Value.ToString()), "RED"))
                {
                    mplaSketchViewUserControl.Value = this.GetDisplayedValueOfCode(mplaSketchViewUserControl.LinkedParameterName, "RED");
                    OnSketchviewControl_Validated(mplaSketchViewUserControl, e);
                }
            }
        }

        /// <summary>
        /// The designer's components container is disposed only on an explicit dispose, and the
        /// base class then releases the remaining resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Turns cached parameter values into what the level control HMI panel shows, and writes user
 * choices back into the linked parameter controls. The decode methods read fields such as
 * _lcntParamValue, _mpsaPramValue, _mpdtParamValue and _mppnParamValue. From them they toggle pump
 * rows, swap the child panel inside host panels, and add or remove the control settings tab. Radio
 * button and combo box handlers compare the linked control's current code with the selected code
 * and assign the displayed value only when they differ, then route through
 * OnSketchviewControl_Validated. That override blocks NVSD and NVSDR codes while multiLinkEnabled
 * is false, restoring the stored value instead. Other handlers forward named action requests to
 * hmiPresenter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using NeraSketchViewCommon;
using DD.FM;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using MimeRa.Diagnostic.LevelControlUC;
using MimeRa.Properties;
using MimeRaControls;

namespace MimeRa.LevelControl
{
    /// <summary>
    /// This class implements the HMI panel for Level Control
    /// </summary>
    public partial class LevelControlHMIPanel2 : SketchViewCommonPanel
    {
        /// <summary>
        /// This method used to decode and update the image of 
        /// pump multipump operating state based on the application pumps parameter
        /// </summary>
        private void DecodeAndApplyApplicationPumpNumbers()
        {
            // Pump N's row shows when the count is at least N; pump 1 is never touched here. For
            // example, _mppnParamValue of 3 shows rows 2 and 3 and hides 4 to 6, while 0 or 1
            // hides all five rows.
            bool isPump2Visible = (_mppnParamValue > 1) ? true : false;
            bool isPump3Visible = (_mppnParamValue > 2) ? true : false;
            bool isPump4Visible = (_mppnParamValue > 3) ? true : false;
            bool isPump5Visible = (_mppnParamValue > 4) ? true : false;
            bool isPump6Visible = (_mppnParamValue > 5) ? true : false;

            // The chained assignment evaluates right to left, so the label and both sketch view
            // controls end up with the same visibility.
            mpo2SketchViewUserControl.Visible = mpi2SketchViewUserControl.Visible = lblPump2.Visible = isPump2Visible;

            mpo3SketchViewUserControl.Visible = mpi3SketchViewUserControl.Visible = lblPump3.Visible = isPump3Visible;

            mpo4SketchViewUserControl.Visible = mpi4SketchViewUserControl.Visible = lblPump4.Visible = isPump4Visible;

            mpo5SketchViewUserControl.Visible = mpi5SketchViewUserControl.Visible = lblPump5.Visible = isPump5Visible;

            mpo6SketchViewUserControl.Visible = mpi6SketchViewUserControl.Visible = lblPump6.Visible = isPump6Visible;
        }

        /// <summary>
        /// This method used to decode and update the image of 
        /// pump multipump operating state based on the application pumps parameter
        /// </summary>
        private void DecodeAndApplyLevelControlPumps()
        {

            ushort levelControlPumps;
            // A zero _lcpnParamValue falls back to the multipump count. For example, lcpn 0 with
            // mppn 4 gives four rows, while lcpn 2 gives two rows whatever mppn is.
            if(_lcpnParamValue == 0)
            {
                levelControlPumps = _mppnParamValue;
            }
            else
            {
                levelControlPumps = _lcpnParamValue;
            }
 
            bool isPump2Visible = (levelControlPumps > 1) ? true : false;
            bool isPump3Visible = (levelControlPumps > 2) ? true : false;
            bool isPump4Visible = (levelControlPumps > 3) ? true : false;
            bool isPump5Visible = (levelControlPumps > 4) ? true : false;
            bool isPump6Visible = (levelControlPumps > 5) ? true : false;
            // The static string.Equals returns false for a null type, so an unset type takes the
            // else branch and hides every LCW control.
            bool isCombinedById = string.Equals(_lcntParamValue, "SW"); // Check Type is combinedBySW
            if (isCombinedById)
            {
                // Inside this branch isCombinedById is true, so lcw1 is always shown and lcw2 to
                // lcw6 follow the pump count.
                lcw1SketchViewUserControl.Visible = isCombinedById;
                lcw2SketchViewUserControl.Visible = isPump2Visible;
                lcw3SketchViewUserControl.Visible = isPump3Visible;
                lcw4SketchViewUserControl.Visible = isPump4Visible;
                lcw5SketchViewUserControl.Visible = isPump5Visible;
                lcw6SketchViewUserControl.Visible = isPump6Visible;
            }
            else
            {
                MakeLCWSketchViewControlsFalse();
            }
            



            // These label and level rows follow the pump count for every sensor type, unlike the
            // LCW controls, which also require the SW type.
            lblPumpSet2.Visible = lrl2SketchViewUserControl.Visible = lhl2SketchViewUserControl.Visible = lpl2SketchViewUserControl.Visible =
                isPump2Visible;

            lblPumpSet3.Visible = lrl3SketchViewUserControl.Visible = lhl3SketchViewUserControl.Visible = lpl3SketchViewUserControl.Visible =
                isPump3Visible;

            lblPumpSet4.Visible = lrl4SketchViewUserControl.Visible = lhl4SketchViewUserControl.Visible = lpl4SketchViewUserControl.Visible =
                isPump4Visible;

            lblPumpSet5.Visible = lrl5SketchViewUserControl.Visible = lhl5SketchViewUserControl.Visible = lpl5SketchViewUserControl.Visible =
                isPump5Visible;

            lblPumpSet6.Visible = lrl6SketchViewUserControl.Visible = lhl6SketchViewUserControl.Visible = lpl6SketchViewUserControl.Visible =
                isPump6Visible;
        }

        /// <summary>
        /// This method used to hide the LCW parameter controls
        /// </summary>
        private void MakeLCWSketchViewControlsFalse()
        {
            // Shared by the non-SW path of DecodeAndApplyLevelControlPumps and by the LEVEL and
            // PRES sensor branches, so all six LCW controls are hidden together.
            lcw1SketchViewUserControl.Visible = false;
            lcw2SketchViewUserControl.Visible = false;
            lcw3SketchViewUserControl.Visible = false;
            lcw4SketchViewUserControl.Visible = false;
            lcw5SketchViewUserControl.Visible = false;
            lcw6SketchViewUserControl.Visible = false;
        }

        /// <summary>
        /// This method used to decode and update the image of 
        /// Switch controlled pump operating state based on the switch control parameter
        /// </summary>
        private void DecodeAndApplyLevelControlSensorImage()
        {
            // Only SW, LEVEL and PRES are handled. Any other value, including null, leaves the
            // sensor panel and every visibility flag as it was.
            if (string.Equals(_lcntParamValue, "SW"))
            {
                // Clearing first keeps exactly one sensor settings panel in the host. The old
                // panel is disposed.
                pnlSensorType.Controls.DisposeAll();
                pnlSensorType.Controls.Clear();
                var panel = new SwitchSensorSettings();
                pnlSensorType.Controls.Add(panel);
                lcsaSketchViewUserControl.Visible = false;
                // The pump decode is rerun here because it is what shows the LCW controls for SW.
                // The LEVEL and PRES branches only hide those controls and leave the pump rows as
                // they are.
                this.DecodeAndApplyLevelControlPumps();
                groupBoxPumpLevel.Visible = false;
                lcrxPanel.Visible = false;


                // For switch sensors, the sensor-type panel stays visible only for the multi-drive
                // application types and VNDOL. A null MPSA value is treated like VNDOL.
                lcstPanel.Visible = "NVSD".Equals(_mpsaPramValue) || "NVSDR".Equals(_mpsaPramValue) ||
                                    _mpsaPramValue == null || "VNDOL".Equals(_mpsaPramValue);

                // The SW branch is the only one that shows lcpm; both other branches hide it.
                lcpmSketchViewUserControl.Visible = true;
            }
            else if (string.Equals(_lcntParamValue, "LEVEL"))
            {
                // Same dispose, clear and add sequence as the SW branch, so the host again holds a
                // single settings panel.
                pnlSensorType.Controls.DisposeAll();
                pnlSensorType.Controls.Clear();
                var panel = new LevelSensorSettings();
                pnlSensorType.Controls.Add(panel);
                lcsaSketchViewUserControl.Visible = true;
                MakeLCWSketchViewControlsFalse();
                groupBoxPumpLevel.Visible = true;
                lcrxPanel.Visible = true;
                lcstPanel.Visible = true;

                // Hide Level Control Minimum Speed parameter control.
                lcpmSketchViewUserControl.Visible = false;

            }
            else if (string.Equals(_lcntParamValue, "PRES"))
            {
                // PRES sets the same visibility as LEVEL; the two branches differ only in which
                // settings panel is created.
                pnlSensorType.Controls.DisposeAll();
                pnlSensorType.Controls.Clear();
                var panel = new PressureSensorSettings();
                pnlSensorType.Controls.Add(panel);
                lcsaSketchViewUserControl.Visible = true;
                MakeLCWSketchViewControlsFalse();
                groupBoxPumpLevel.Visible = true;
                lcrxPanel.Visible = true;
                lcstPanel.Visible = true;
                lcpmSketchViewUserControl.Visible = false;
            }
        }

        /// <summary>
        /// This method used to decode and update the level control 
        /// mode (FILL, EMPTY, NO) image 
        /// </summary>
        private void DecodeAndApplyLevelControlModeImage()
        {
            // NO shows a background image with no child panel. FILL and EMPTY clear the background
            // image before adding their child, so the image and a panel never show together.
            // Unrecognized values leave the panel unchanged.
            if (string.Equals(_lcmParamValue, "NO"))
            {
                pnlLevelControlMode.Controls.DisposeAll();
                pnlLevelControlMode.Controls.Clear();
                pnlLevelControlMode.BackgroundImage = Resources.NoFlowMode;
            }
            else if (string.Equals(_lcmParamValue, "FILL"))
            {
                pnlLevelControlMode.BackgroundImage = null;
                pnlLevelControlMode.Controls.DisposeAll();
                pnlLevelControlMode.Controls.Clear();
                var panel = new LevelControlModeFill();
                pnlLevelControlMode.Controls.Add(panel);
            }
            else if (string.Equals(_lcmParamValue, "EMPTY"))
            {
                pnlLevelControlMode.BackgroundImage = null;
                pnlLevelControlMode.Controls.DisposeAll();
                pnlLevelControlMode.Controls.Clear();
                var panel = new LevelControlEmpty();
                pnlLevelControlMode.Controls.Add(panel);
            }
        }

        /// <summary>
        /// This method used to decode and update the lead pump 
        /// operating state based on the application type
        /// </summary>
        private void DecodeAndApplyLeadPumpImage()
        {
            // The application type is checked first, so NVSD and NVSDR always get the NVSD panel
            // whatever _mplaParamValue holds. Otherwise "NO" selects the fixed lead pump, and any
            // other value, including null, selects the variable one.
            if ("NVSD".Equals(_mpsaPramValue) || "NVSDR".Equals(_mpsaPramValue))
            {
                pnlLeadPumpAlternation.Controls.Clear();
                var panel = new NVSD();
                pnlLeadPumpAlternation.Controls.Add(panel);
            }
            else if (string.Equals(_mplaParamValue, "NO"))
            {
                pnlLeadPumpAlternation.Controls.Clear();
                var panel = new FixedLeadPump();
                pnlLeadPumpAlternation.Controls.Add(panel);
            }
            else
            {
                pnlLeadPumpAlternation.Controls.Clear();
                var panel = new VariableLeadPump();
                pnlLeadPumpAlternation.Controls.Add(panel);
            }
        }

        /// <summary>
        /// Handle the CheckedChanged event for all radio buttons in the LCSTSketchViewUserControl
        /// </summary>
        /// <param name="sender">The object that raises the event (RadioButton)</param>
        /// <param name="e">The event data</param>
        private void SensorTypeRadioButtonCheckedChanged(object sender, EventArgs e)
        {
            // A radio group raises CheckedChanged both for the button losing its check and for the
            // one gaining it. The Checked test lets only the newly selected button proceed.
            var radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked)
            {
                // Update the parameter value only if the current value is different
                if (!string.Equals(GetCodeOfEnumeration(this.lcntSketchViewUserControl.LinkedParameterName, this.lcntSketchViewUserControl.Value.ToString()), radioButton.Tag.ToString()))
                {
                    // Retrieve the display string corresponding to the selected radio button's code
                    this.lcntSketchViewUserControl.Value = GetDisplayedValueOfCode(this.lcntSketchViewUserControl.LinkedParameterName, radioButton.Tag.ToString());
                }
                // These three validations run even when the value was already equal. The two
                // related controls lctj and lctk are validated together with the sensor type
                // control.
                OnSketchviewControl_Validated(this.lcntSketchViewUserControl, e);
                OnSketchviewControl_Validated(this.lctjSketchviewUserControl, e);
                OnSketchviewControl_Validated(this.lctkSketchviewUserControl, e);
            }
        }

        // Radio Button Event Handlers

        private void rdoEmptyMode_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;
            // Value is assigned and validated only when the stored code differs from the Empty
            // button's tag, so re-selecting the current mode sends nothing. This differs from the
            // sensor handler, which always validates.
            if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(this.lcmSketchViewUserControl.LinkedParameterName, this.lcmSketchViewUserControl.Value.ToString()), rdoMode_Empty.Tag.ToString()))
            {
                // Retrieve the display string corresponding to the selected radio button's code
                this.lcmSketchViewUserControl.Value = GetDisplayedValueOfCode(this.lcmSketchViewUserControl.LinkedParameterName, rdoMode_Empty.Tag.ToString());
                OnSketchviewControl_Validated(this.lcmSketchViewUserControl, e);
            }
        }

        /// <summary>
        /// Same pattern as the Empty handler, using the Fill button's tag as the target code.
        /// </summary>
        private void rdoFillMode_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(this.lcmSketchViewUserControl.LinkedParameterName, this.lcmSketchViewUserControl.Value.ToString()), rdoMode_Fill.Tag.ToString()))
            {
                // Retrieve the display string corresponding to the selected radio button's code
                this.lcmSketchViewUserControl.Value = GetDisplayedValueOfCode(this.lcmSketchViewUserControl.LinkedParameterName, rdoMode_Fill.Tag.ToString());
                OnSketchviewControl_Validated(this.lcmSketchViewUserControl, e);
            }
        }

        /// <summary>
        /// Same pattern again, using the No button's tag, which the Enter handler maps to the mode
        /// control.
        /// </summary>
        private void rdoNoMode_CheckedChanged(object sender, EventArgs e)
        {
            var radioButton = sender as RadioButton;
            if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(this.lcmSketchViewUserControl.LinkedParameterName, this.lcmSketchViewUserControl.Value.ToString()), rdoMode_No.Tag.ToString()))
            {
                // Retrieve the display string corresponding to the selected radio button's code
                this.lcmSketchViewUserControl.Value = GetDisplayedValueOfCode(this.lcmSketchViewUserControl.LinkedParameterName, rdoMode_No.Tag.ToString());
                OnSketchviewControl_Validated(this.lcmSketchViewUserControl, e);
            }
        }

        private void OnRadioCtrlEnter(object sender, EventArgs e)
        {
            RadioButton senderControl = sender as RadioButton;
            if (senderControl != null)
            {
                // The tag code picks which parameter control's enter handling runs: mode codes go
                // to lcm and sensor codes go to lcnt. Tags outside these six codes do nothing, and
                // the fresh CancelEventArgs is not read afterwards.
                string tagValue = senderControl.Tag.ToString();
                CancelEventArgs args = new CancelEventArgs();
                if (tagValue == "FILL" || tagValue == "EMPTY" || tagValue == "NO")
                {
                    base.OnSketchviewControl_Enter(this.lcmSketchViewUserControl, args);
                }
                else if (tagValue == "LEVEL" || tagValue == "SW" || tagValue == "PRES")
                {
                    base.OnSketchviewControl_Enter(this.lcntSketchViewUserControl, args);
                }
            }         
        }


        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
             // The display tab request is sent before the node request, in that order.
             hmiPresenter.SendPerformActionRequest("ActivateDisplayTab", null);
             hmiPresenter.SendPerformActionRequest("ActivateLevelControlNode", null);
        }

        /// <summary>
        /// This method is used to set the visibility of MPSA props
        /// </summary>
        private void DecodeAndApplyMPSAVisibility()
        {
            //Decode and update visibility of MPSA proprietary's

            bool isMaster = "MAST".Equals(this._mpdtParamValue) || "MAST1".Equals(this._mpdtParamValue) ||
                            "MAST2".Equals(this._mpdtParamValue);
            // isMaster covers MAST, MAST1 and MAST2, and isMaster2 is the MAST2 subset. For
            // example, "MAST2" sets isMaster and isMaster2 and leaves isSlave false.
            bool isSlave = "SLAVE".Equals(this._mpdtParamValue);
            bool isMaster2 = "MAST2".Equals(this._mpdtParamValue);
            // A null application type gets the same single-drive layout as VNDOL. The else branch
            // can therefore call _mpsaPramValue.Equals without hitting null.
            if (this._mpsaPramValue == null || this._mpsaPramValue.Equals("VNDOL"))
            {
                this.mpgnSketchViewUserControl.Visible =
                this.mpdtSketchViewUserControl.Visible =
                this.mgidSketchViewUserControl.Visible = false;

                this.mppnSketchViewUserControl.Visible = true;
                this.mpmeSketchviewUserControl.Visible =
                this.mpmaSketchviewUserControl.Visible =
                this.mpmdSketchviewUserControl.Visible =
                this.mppdSketchviewUserControl3.Visible = false;

                // The mpcp control is hidden when the cycling code is LIFO or RTLF, and shown for
                // any other value, including null.
                this.mpcpSketchviewUserControl.Visible = !"LIFO".Equals(this._mppcParamValue) && !"RTLF".Equals(this._mppcParamValue);

                lblPump1.Text = Resources.MultiPump_Pump1;
                 
                lblLeadPumpSequence.Visible = true;
                cboLeadPumpOption.Visible = true;
                mplaPanel.Visible = true;
                this.mpdbsketchviewUserControl.Visible = false;
                this.mltosketchviewUserControl.Visible = false;
                mdlbPanel.Visible = false;
                mppcPanel.Visible = true;
                mpcpPanel.Visible = true;
                mpidPanel.Visible = true;
                mpid2Panel.Visible = false;
                mpfbPanel.Visible = true;
                lcstPanel.Visible = true;
                this.lctjSketchviewUserControl.Visible = !string.Equals(_lcntParamValue, "SW");
                this.lctkSketchviewUserControl.Visible = !string.Equals(_lcntParamValue, "SW");
                // The Contains check keeps the tab from being added twice when this method runs
                // repeatedly.
                if(!tabControl1.TabPages.Contains(tabPageControlSettings))
                {
                    tabControl1.TabPages.Add(tabPageControlSettings);
                }
                  
                toolTip1.SetToolTip(this.panelHelpCycling, Resources.ToolTip_MultiPumpCycling);
            }
            else
            {
                // This is the multi-drive layout for any non-null application type other than
                // VNDOL.
                this.mppnSketchViewUserControl.Visible = false;

                lblPump1.Text = Resources.MultiPump_LocalPump;

                lblLeadPumpSequence.Visible = false;
                cboLeadPumpOption.Visible = false;
                mplaPanel.Visible = false;
                // mpmd starts visible for MAST2 or SLAVE, but the NVSD branch below forces it back
                // to false.
                this.mpmdSketchviewUserControl.Visible = (isMaster2 || isSlave);
                this.mpdtSketchViewUserControl.Visible =
                this.mgidSketchViewUserControl.Visible = true;

                this.mpgnSketchViewUserControl.Visible = isMaster;


                this.mltosketchviewUserControl.Visible =
                mdlbPanel.Visible = true;
                mpidPanel.Visible = false;
                mpid2Panel.Visible = true;

                mpfbPanel.Visible = false;
                lcstPanel.Visible = true;
                
                this.lctjSketchviewUserControl.Visible = !string.Equals(_lcntParamValue, "SW");
                this.lctkSketchviewUserControl.Visible = !string.Equals(_lcntParamValue, "SW");

                // Slave drives lose the control settings tab and every other role gets it back,
                // again guarded by Contains so the tab is never duplicated.
                if (isSlave)
                {
                    if(tabControl1.TabPages.Contains(tabPageControlSettings))
                    {
                        tabControl1.TabPages.Remove(tabPageControlSettings);
                    }
                }
                else
                {
                    if(!tabControl1.TabPages.Contains(tabPageControlSettings))
                    {
                        tabControl1.TabPages.Add(tabPageControlSettings);
                    }
                }

                // Only NVSD and NVSDR set mpme, mpma, mppd3, mpdb, mppcPanel and mpcpPanel in this
                // branch. Any other multi-drive value leaves them as a previous call set them.
                if (this._mpsaPramValue.Equals("NVSD"))
                {
                    this.mpmeSketchviewUserControl.Visible =
                    this.mpmaSketchviewUserControl.Visible =
                    this.mpmdSketchviewUserControl.Visible =
                        false;
                    this.mpdbsketchviewUserControl.Visible = isSlave;
                    this.mppcPanel.Visible = isMaster;
                    // The non-short-circuit & on two bools gives the same result as &&. Here only
                    // LIFO hides the panel; for example, MAST1 with RTLF keeps it visible.
                    mpcpPanel.Visible = isMaster & !"LIFO".Equals(this._mppcParamValue);
                }
                else if (this._mpsaPramValue.Equals("NVSDR"))
                {
                    // mpme is shown only for MAST2, while mppd3 and mpma are shown for any master
                    // role.
                    this.mpmeSketchviewUserControl.Visible = isMaster2;
                    this.mppdSketchviewUserControl3.Visible =
                    this.mpmaSketchviewUserControl.Visible = isMaster;
                    this.mpdbsketchviewUserControl.Visible = true;
                    this.mppcPanel.Visible = isMaster;
                    mpcpPanel.Visible = isMaster & !"LIFO".Equals(this._mppcParamValue);
                }

                toolTip1.SetToolTip(this.panelHelpCycling, Resources.ToolTip_MultiPumpCycling_MULTIDRIVE);
            }
        }

        /// <summary>
        /// This method used to manage visibility of switch control parameter controls
        /// </summary>
        private void SwitchAndControlVisibility()
        {
            // This is the same rule applied inline in DecodeAndApplyMPSAVisibility: the two
            // controls are hidden only when the sensor type is SW.
            this.lctjSketchviewUserControl.Visible = !string.Equals(_lcntParamValue, "SW");
            this.lctkSketchviewUserControl.Visible = !string.Equals(_lcntParamValue, "SW");
        }

        /// <summary>
        /// Handle the SelectionChangeCommitted event for the lead pump option combo box
        /// </summary>
        /// <param name="sender">The object that raises the event (ComboBox)</param>
        /// <param name="e">The event data</param>
        private void cboLeadPumpOption_SelectionChangeCommitted(object sender, EventArgs e)
        {

            var comboBox = sender as ComboBox;
            // Index 0 maps to the code NO and index 1 to YES. Any other index falls to the last
            // branch and writes RED. Each branch writes and validates only when the stored code
            // differs.
            if (comboBox != null && comboBox.SelectedIndex == 0)
            {
                if (!string.Equals(GetCodeOfEnumeration(this.mplaSketchViewUserControl.LinkedParameterName, this.mplaSketchViewUserControl.Value.ToString()), "NO"))
                {
                    this.mplaSketchViewUserControl.Value = GetDisplayedValueOfCode(this.mplaSketchViewUserControl.LinkedParameterName, "NO");
                    OnSketchviewControl_Validated(this.mplaSketchViewUserControl, e);
                }
            }
            else if (comboBox != null && comboBox.SelectedIndex == 1)
            {
                if (!string.Equals(GetCodeOfEnumeration(this.mplaSketchViewUserControl.LinkedParameterName, this.mplaSketchViewUserControl.Value.ToString()), "YES"))
                {
                    this.mplaSketchViewUserControl.Value = GetDisplayedValueOfCode(this.mplaSketchViewUserControl.LinkedParameterName, "YES");
                    OnSketchviewControl_Validated(this.mplaSketchViewUserControl, e);
                }
            }
            else
            {
                if (!string.Equals(GetCodeOfEnumeration(this.mplaSketchViewUserControl.LinkedParameterName, this.mplaSketchViewUserControl.Value.ToString()), "RED"))
                {
                    this.mplaSketchViewUserControl.Value = GetDisplayedValueOfCode(this.mplaSketchViewUserControl.LinkedParameterName, "RED");
                    OnSketchviewControl_Validated(this.mplaSketchViewUserControl, e);
                }
                
            }
        }



        /// <summary>
        /// A null or non-SketchviewUserControl sender skips both the check and the base call. A
        /// blocked code also returns before base handling, so only accepted values reach it.
        /// </summary>
        protected override void OnSketchviewControl_Validated(object sender, EventArgs e)
        {
            // Reject multi-drive application types when multi-link is not enabled
            var sketchviewUserControl = sender as SketchviewUserControl;
            if (sketchviewUserControl != null)
                if ("mpsaSketchViewUserControl".Equals(mpsaSketchViewUserControl.Name))
                {
                    // The comparison uses the enumeration code rather than the displayed text, so
                    // it does not depend on localized strings.
                    string newValueCode = GetCodeOfEnumeration(sketchviewUserControl.LinkedParameterName, sketchviewUserControl.Value.ToString());

                    if (!multiLinkEnabled)
                    {
                        if ("NVSD".Equals(newValueCode) || "NVSDR".Equals(newValueCode))
                        {
                            // An error dialog with a single OK button explains the required
                            // configuration before the value is rolled back.
                            var infoconf = new MsgConf(MsgIco.Error, MsgStyle.OK, MsgBt.OK, Resources.Message_Title_Incorrect_configuration);
                            var lines = new List<string> { Resources.Message_Requires_VW3A3721, Resources.Message_Add_VW3A3721 };
                            DisplayMessageDialog(infoconf, lines);

                            // Restore the old Value
                            SketchviewControlInfo info;
                            // controlsInfo is keyed by control Name. The stored entry is passed to
                            // SetControlValue to put the previous value back into the control.
                            controlsInfo.TryGetValue(sketchviewUserControl.Name, out info);
                            SetControlValue(info);
                            return;
                        }
                    }               

                    base.OnSketchviewControl_Validated(sender, e);
                }
        }
 

        private void button1_Click(object sender, EventArgs e)
        {
            // The button sends only this action name, with no payload.
            hmiPresenter.SendPerformActionRequest("ActivatePumpApplicationNode", null);
        }

        private void btnConfigureFS1A_Click(object sender, EventArgs e)
        {
            // For the ShowDialog action the second argument names the dialog to open.
            hmiPresenter.SendPerformActionRequest("ShowDialog", "FS1AConfigurationControlDialog");
        }


        private void FS1ASketchviewUserControl_VisibleChanged(object sender, EventArgs e) {
            // Every visibility change of the FS1A control refreshes the configure button's state
            // through the "FS1A" key.
            UpdateFs1AButtonStatus("FS1A");  
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: the designer components are released only on an explicit
            // dispose, and base disposal always runs afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

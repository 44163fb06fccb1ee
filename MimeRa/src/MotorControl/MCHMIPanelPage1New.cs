/*
 * Shows the motor-control parameters of this page as sketch-view controls and adjusts the page
 * layout from incoming parameter values. SetControlValue is the entry point for every value: it
 * moves the call onto the UI thread, lets the base class handle it, then reacts to four
 * parameters. CTT selects which groups and panels are visible, and PHR, BFR and AUT are mirrored
 * onto pairs of radio buttons. The radio CheckedChanged handlers send the user's choice back by
 * writing the sketch control's Value and validating it. ResizeGroupBox keeps the top group box as
 * tall as its flow layout's content, and the Load handler sets the pencil and wrench icons of the
 * three radio parameters from controlsInfo.
 */
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.MotorControl
{
    /// <summary>
    /// User Control for Motor Control Page 1 
    /// </summary>
    public partial class MCHMIPanelPage1New : SketchViewCommonPanel
    {
        #region Fields



        #region ID INS

        /// <summary>
        /// Pixels left below the last child when ResizeGroupBox sizes the group box.
        /// </summary>
        private int extraSpace = 25;
        #endregion
        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="MCHMIPanelPage1New"/> class.
        /// </summary>
        public MCHMIPanelPage1New()
						{
							InitializeComponent();


							// Add Resize event handler so that the group box can be resized
							// when one of its child controls grows or shrinks.
							this.groupBoxFlowLayout.Resize += new EventHandler(ResizeGroupBox);
							// ControlAdded passes a ControlEventArgs, which the EventArgs-based
							// ResizeGroupBox accepts, so panels added later also resize the box.
							this.groupBoxFlowLayout.ControlAdded += new ControlEventHandler(ResizeGroupBox);
							this.Load += MotorCtrlPagel_Load;
									
						}

						public override void BuildLayout(string context)
						{
							// Event binding runs only while layoutBuilt is false, so repeated
							// calls do not bind the handlers again.
							if (!layoutBuilt)
							{
								this.BindEventHanders(this.Controls);
							}

							// Runs on every call, unlike the two guarded steps around it.
							PopulateSketchViewControlsList(this.Controls);

							if (!layoutBuilt)
							{
								base.BuildLayout(context);

								// Set only on the first build, after base.BuildLayout has run.
								isTooltipNeeded = true;
							}
						}

						// Thread safe version of SetControlValue
						public override void SetControlValue(SketchviewControlInfo controlInfo)
						{
							if (this.InvokeRequired)
							{
								// BeginInvoke queues the same call on the UI thread and does not
								// wait for it, so the panel may not be updated yet when this
								// returns.
								this.BeginInvoke((MethodInvoker)(() => SetControlValue(controlInfo)));
								return;
							}

							base.SetControlValue(controlInfo);

							// With no handle or no value, only the base handling runs; the Load
							// handler applies the icons for PHR, BFR and AUT once the panel loads.
							if (this.IsHandleCreated && controlInfo != null && controlInfo.Value != null)
							{
								if (string.Equals(controlInfo.Id, cttSketchViewUserControl.Name))
								{
									// Comparisons use the enumeration code, not the displayed
									// text, so the checks below match in any display language.
									string currentValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());

									// UF5 shows every part of the 5-point law and restores the F
									// and U point labels that the STD branch hides.
									if (string.Equals(currentValue, "UF5"))
									{
										this.groupBoxAsyncMotor.Visible = this.groupBoxTuning.Visible = true;
										this.groupBoxSyncMotor.Visible = false;
										this.panel5Points.Visible = this.panel2Points.Visible = this.panel5PointsPic.Visible = true;
										this.picpanel1.BackgroundImage = MimeRa.Properties.Resources.CTT_5_Pts;
										this.labelF1.Visible = this.labelF2.Visible = this.labelF3.Visible = this.labelF4.Visible = this.labelF5.Visible = true;
										this.labelU1.Visible = this.labelU2.Visible = this.labelU3.Visible = this.labelU4.Visible = this.labelU5.Visible = true;
									}
									else if (string.Equals(currentValue, "STD"))
									{
										this.groupBoxAsyncMotor.Visible = this.groupBoxTuning.Visible = true;
										this.groupBoxSyncMotor.Visible = this.panel5Points.Visible = false;
										this.panel2Points.Visible = this.panel5PointsPic.Visible = true;
										this.picpanel1.BackgroundImage = MimeRa.Properties.Resources.CTT_StandardLaw;
										this.labelF1.Visible = this.labelF2.Visible = this.labelF3.Visible = this.labelF4.Visible = this.labelF5.Visible = false;
										this.labelU1.Visible = this.labelU2.Visible = this.labelU3.Visible = this.labelU4.Visible = this.labelU5.Visible = false;
									}
									else if (string.Equals(currentValue, "SYNU"))
									{
										// SYNU hides the asynchronous and tuning groups and shows
										// the synchronous group. It leaves the curve image and
										// labels as they were, because their panel is hidden.
										this.groupBoxAsyncMotor.Visible = this.groupBoxTuning.Visible = false;
										this.groupBoxSyncMotor.Visible = this.panel2Points.Visible = true;
										this.panel5Points.Visible = this.panel5PointsPic.Visible = false;
									}
									else if (string.Equals(currentValue, "UFQ") || string.Equals(currentValue, "ECO"))
									{
										// For any code not listed, nothing changes and the
										// previous visibility stays in place.
										this.groupBoxAsyncMotor.Visible = this.groupBoxTuning.Visible = true;
										this.groupBoxSyncMotor.Visible = this.panel5Points.Visible = false;
										this.panel2Points.Visible = true;
										this.panel5PointsPic.Visible = false;
									}
								}
								else if (string.Equals(controlInfo.Id, this.phrSketchViewUserControl.Name))
								{
									string currentValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());

									// The radio Tag holds the enumeration code, "ABC" or "ACB", so
									// the tag decides which radio matches. A code that matches
									// neither radio leaves both unchanged.
									if (string.Equals(currentValue, this.radioPHRFwd.Tag.ToString()))
									{
										// If this check raises CheckedChanged, the handler finds
										// that the code already equals the tag and writes nothing
										// back.
										UpdateControlChecked(this.radioPHRFwd, true);
									}
									else if (string.Equals(currentValue, this.radioPHRRev.Tag.ToString()))
									{
										UpdateControlChecked(this.radioPHRRev, true);
									}

									// Both radios are always set together, so they stay in step
									// with ValueControlEnabled even if only one of them differed.
									if (this.radioPHRFwd.Enabled != controlInfo.ValueControlEnabled || this.radioPHRRev.Enabled != controlInfo.ValueControlEnabled)
									{
										UpdateControlEnabled(this.radioPHRFwd, controlInfo.ValueControlEnabled);
										UpdateControlEnabled(this.radioPHRRev, controlInfo.ValueControlEnabled);
									}

									// The pencil follows ModifiedCv and the wrench follows
									// ModifiedFs. The same pattern is repeated for BFR and AUT
									// below.
									this.phrPicPencil.Visible = controlInfo.ModifiedCv;
									this.phrModifiedFS.Visible = controlInfo.ModifiedFs;
								}
								else if (string.Equals(controlInfo.Id, this.bfrSketchViewUserControl.Name))
								{
									string currentValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());

									// Tags "50Hz" and "60Hz" are compared with the BFR code, as
									// was done for PHR above.
									if (string.Equals(currentValue, this.radio50Hz.Tag.ToString()))
									{
										UpdateControlChecked(this.radio50Hz, true);
									}
									else if (string.Equals(currentValue, this.radio60Hz.Tag.ToString()))
									{
										UpdateControlChecked(this.radio60Hz, true);
									}

									if (this.radio50Hz.Enabled != controlInfo.ValueControlEnabled || this.radio60Hz.Enabled != controlInfo.ValueControlEnabled)
									{
										UpdateControlEnabled(this.radio50Hz, controlInfo.ValueControlEnabled);
										UpdateControlEnabled(this.radio60Hz, controlInfo.ValueControlEnabled);
									}

									this.bfrPicPencil.Visible = controlInfo.ModifiedCv;
									this.bfrModifiedFS.Visible = controlInfo.ModifiedFs;
								}
								else if (string.Equals(controlInfo.Id, this.autSketchViewUserControl.Name))
								{
									string currentValue = GetCodeOfEnumeration(controlInfo.ParameterCode, controlInfo.Value.ToString());

									// Tags "NO" and "YES" map the AUT code onto its two radios.
									if (string.Equals(currentValue, this.rdobtnAutNo.Tag.ToString()))
									{
										UpdateControlChecked(this.rdobtnAutNo, true);
									}
									else if (string.Equals(currentValue, this.rdobtnAutYes.Tag.ToString()))
									{
										UpdateControlChecked(this.rdobtnAutYes, true);
									}

									if (this.rdobtnAutNo.Enabled != controlInfo.ValueControlEnabled || this.rdobtnAutYes.Enabled != controlInfo.ValueControlEnabled)
									{
										UpdateControlEnabled(this.rdobtnAutNo, controlInfo.ValueControlEnabled);
										UpdateControlEnabled(this.rdobtnAutYes, controlInfo.ValueControlEnabled);
									}

									this.autPicPencil.Visible = controlInfo.ModifiedCv;
									this.autModifiedFS.Visible = controlInfo.ModifiedFs;
								}
								
							}
						}

        #endregion

        #region Public Callbacks

        /// <summary>
        /// Resizes the Group Box. The group box is resized when one or more of its child controls shrinks or grows.
        /// </summary>
        public void ResizeGroupBox(object sender, EventArgs e)
						{
								if (InvokeRequired)
										BeginInvoke((MethodInvoker)(() => ResizeGroupBox(sender, e)));
								else
								{
										// An empty flow layout leaves both sizes unchanged.
										int count = this.groupBoxFlowLayout.Controls.Count;
										if (count > 0)
										{
												// The last child in the collection is taken as the
												// bottom one. For example, a bottom of 400 gives a
												// group box height of 425 and a flow layout height
												// of 400. The widths are kept.
												int lastChildBottom = this.groupBoxFlowLayout.Controls[count - 1].Bounds.Bottom;
												// Set group box size
												this.groupBox.Size = new Size(this.groupBox.Width, lastChildBottom + extraSpace);

												// Set group box flow layout size
												this.groupBoxFlowLayout.Size = new Size(this.groupBoxFlowLayout.Width, lastChildBottom );
										}

								}
						}

						private void MotorCtrlPagel_Load(object sender, EventArgs e)
						{
								// Controls with no entry in controlsInfo keep the icon visibility
								// set by the designer.
								if (this.IsHandleCreated)
								{
										SketchviewControlInfo controlInfo;

										if (this.controlsInfo.TryGetValue(this.autSketchViewUserControl.Name, out controlInfo))
										{
												this.autPicPencil.Visible = controlInfo.ModifiedCv;
												this.autModifiedFS.Visible = controlInfo.ModifiedFs;
										}

										if (this.controlsInfo.TryGetValue(this.phrSketchViewUserControl.Name, out controlInfo))
										{
												this.phrPicPencil.Visible = controlInfo.ModifiedCv;
												this.phrModifiedFS.Visible = controlInfo.ModifiedFs;
										}

										if (this.controlsInfo.TryGetValue(this.bfrSketchViewUserControl.Name, out controlInfo))
										{
												this.bfrPicPencil.Visible = controlInfo.ModifiedCv;
												this.bfrModifiedFS.Visible = controlInfo.ModifiedFs;
										}
								}
						}

				private void OnPHRFwdRadioCheckedChanged(object sender, EventArgs e)
						{
								RadioButton radioButton = (sender as RadioButton);

								// Checking one radio unchecks its partner in the same panel, which
								// raises CheckedChanged on both. Only the newly checked one passes
								// this test. The code comparison also skips changes that
								// SetControlValue has already mirrored.
								if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(phrSketchViewUserControl.LinkedParameterName, phrSketchViewUserControl.Value.ToString()), this.radioPHRFwd.Tag.ToString()))
								{
										// The tag code is turned back into displayed text, because
										// the sketch control holds displayed values.
										this.phrSketchViewUserControl.Value = GetDisplayedValueOfCode(phrSketchViewUserControl.LinkedParameterName, this.radioPHRFwd.Tag.ToString());
										// The validation handler is called with the sketch control
										// as sender, as if the user had edited it directly.
										this.OnSketchviewControl_Validated(this.phrSketchViewUserControl, e);
								}
						}

						private void OnPHRRevRadioCheckedChanged(object sender, EventArgs e)
						{
								RadioButton radioButton = (sender as RadioButton);

								// Same flow as the forward handler, using the "ACB" tag.
								if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(phrSketchViewUserControl.LinkedParameterName, phrSketchViewUserControl.Value.ToString()), this.radioPHRRev.Tag.ToString()))
								{
										this.phrSketchViewUserControl.Value = GetDisplayedValueOfCode(phrSketchViewUserControl.LinkedParameterName, this.radioPHRRev.Tag.ToString());
										this.OnSketchviewControl_Validated(this.phrSketchViewUserControl, e);
								}
						}

						private void OnBFR50HzRadioCheckedChanged(object sender, EventArgs e)
						{
								RadioButton radioButton = (sender as RadioButton);

								// Same flow for BFR. For example, clicking 60Hz while BFR's code
								// is "50Hz" writes the displayed text for "60Hz" and then
								// validates.
								if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(bfrSketchViewUserControl.LinkedParameterName, bfrSketchViewUserControl.Value.ToString()), this.radio50Hz.Tag.ToString()))
								{
										this.bfrSketchViewUserControl.Value = GetDisplayedValueOfCode(bfrSketchViewUserControl.LinkedParameterName, this.radio50Hz.Tag.ToString());
										this.OnSketchviewControl_Validated(this.bfrSketchViewUserControl, e);
								}
						}

						/// <summary>
						/// Mirror of the 50Hz handler using the "60Hz" tag.
						/// </summary>
						private void OnBFR60HzRadioCheckedChanged(object sender, EventArgs e)
						{
								RadioButton radioButton = (sender as RadioButton);

								if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(bfrSketchViewUserControl.LinkedParameterName, bfrSketchViewUserControl.Value.ToString()), this.radio60Hz.Tag.ToString()))
								{
										this.bfrSketchViewUserControl.Value = GetDisplayedValueOfCode(bfrSketchViewUserControl.LinkedParameterName, this.radio60Hz.Tag.ToString());
										this.OnSketchviewControl_Validated(this.bfrSketchViewUserControl, e);
								}
						}

						/// <summary>
						/// Same flow for AUT, using the "NO" tag.
						/// </summary>
						private void OnRdoBtnAutNoRadioCheckedChanged(object sender, EventArgs e)
						{
								RadioButton radioButton = (sender as RadioButton);

								if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(autSketchViewUserControl.LinkedParameterName, autSketchViewUserControl.Value.ToString()), this.rdobtnAutNo.Tag.ToString()))
								{
										this.autSketchViewUserControl.Value = GetDisplayedValueOfCode(autSketchViewUserControl.LinkedParameterName, this.rdobtnAutNo.Tag.ToString());
										this.OnSketchviewControl_Validated(this.autSketchViewUserControl, e);
								}
						}

						/// <summary>
						/// Same flow for AUT, using the "YES" tag.
						/// </summary>
						private void OnRdoBtnAutYesRadioCheckedChanged(object sender, EventArgs e)
						{
								RadioButton radioButton = (sender as RadioButton);

								if (radioButton != null && radioButton.Checked && !string.Equals(GetCodeOfEnumeration(autSketchViewUserControl.LinkedParameterName, autSketchViewUserControl.Value.ToString()), this.rdobtnAutYes.Tag.ToString()))
								{
										this.autSketchViewUserControl.Value = GetDisplayedValueOfCode(autSketchViewUserControl.LinkedParameterName, this.rdobtnAutYes.Tag.ToString());
										this.OnSketchviewControl_Validated(this.autSketchViewUserControl, e);
								}
						}

        #endregion
    }
}

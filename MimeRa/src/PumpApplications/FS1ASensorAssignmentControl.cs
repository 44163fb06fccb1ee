/*
 * Shows the sensor configuration panel for the input that the presenter reports as the FS1A
 * assignment. BuildLayout gets that assignment, and GetLabelName sorts it into the AI, AIV or PI
 * family. It then sets the heading and rebinds each SketchviewUserControl's LinkedParameterName to
 * that input's parameter IDs, all before the base layout runs. Later value updates go through
 * SetControlValue on the UI thread. When the type control's parameter changes and the shared
 * typeControlsScaling flag is true, the min/max rows switch between the UIH/UIL pair and the
 * CRL/CRH pair.
 */
using GUILibraryInterfaces.Common.PropertyModel;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.UIPresenter;
using MimeRa.src.PumpApplications;
using MimeRa.Properties;

namespace MimeRa.src.PumpApplications
{
    public class FS1ASensorAssignmentControl : SketchViewCommonDialog
    {
        private IContainer components;
        private Label fs1aAssignmentLabel;
        /// <summary>
        /// Combo box whose value chooses which scaling pair is shown, as long as
        /// typeControlsScaling is true.
        /// </summary>
        private SketchviewUserControl AIxTypeSketchviewUserControl;
        private SketchviewUserControl UILxMinSketchViewUserControl;
        private SketchviewUserControl UIHxMaxSketchViewUserControl;
        private SketchviewUserControl AIxJLowSketchViewUserControl;
        private SketchviewUserControl AIxKHighSketchviewUserControl;
        /// <summary>
        /// The CR pair sits at the same positions as the UI pair (24,67 and 24,96), so only one of
        /// the two pairs should be visible at a time.
        /// </summary>
        private SketchviewUserControl CRLxMinSketchViewUserControl;
        private SketchviewUserControl CRHxMaxSketchViewUserControl;
        /// <summary>
        /// Reset to true on every GetLabelName call and cleared only for PI assignments, where the
        /// type row is hidden and the UI pair stays fixed.
        /// </summary>
        private bool typeControlsScaling = true;

        #region Constructor
        public FS1ASensorAssignmentControl()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods

        public override void BuildLayout(String context)
        {
            // The assignment comes back as an object and is cast with "as", so a non-string result
            // becomes null and no controls are rebound.
            string fs1Value = ((HMIPresenter)Presenter).GetInfo("GetFS1AValue") as string;
            // Rebinding happens before base.BuildLayout, so the base layout sees the new
            // LinkedParameterName values.
            GetLabelName(fs1Value);
            base.BuildLayout(context);
        }

        public override void SetControlValue(SketchviewControlInfo controlInfo)
        {
            if (InvokeRequired)
            {
                // BeginInvoke is asynchronous. The call returns at once, and the same method runs
                // again later on the UI thread, where InvokeRequired is false.
                BeginInvoke(new MethodInvoker(() => SetControlValue(controlInfo)));
                return;
            }

            base.SetControlValue(controlInfo);
            // The check runs after the base has stored the value, so it reads the type control's
            // new Value. Updates for other parameters leave visibility unchanged.
            if (typeControlsScaling && controlInfo != null && string.Equals(controlInfo.Id, AIxTypeSketchviewUserControl.LinkedParameterName))
            {
                UpdateScalingParametersVisibility(AIxTypeSketchviewUserControl.Value.ToString());
            }
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// Updates the Sketchview controls labels and Linkedparametername according to FS1AValue
        /// </summary>
        /// <param name="fs1aAssignedValue"></param>
        private void GetLabelName(string fs1aAssignedValue)
        {
            typeControlsScaling = true;
            // A null, empty or unmatched value skips every case. The flag is still reset, and the
            // controls keep their previous bindings.
            if (!string.IsNullOrEmpty(fs1aAssignedValue))
            {
                switch (fs1aAssignedValue)
                {
                    case "AI1":
                    case "AI2":
                    case "AI3":
                        UpdateAIxRelatedDisplayDetails(fs1aAssignedValue);
                        break;

                    case "AIV1":
                    case "AIV2":
                    case "AIV3":
                        UpdateAIVxRelatedDisplayDetails(fs1aAssignedValue);
                        break;

                    case "PI5":
                    case "PI6":
                        UpdatePIxRelatedDisplayDetails(fs1aAssignedValue);
                        break;
                }
            }
        }
        /// <summary>
        /// Update the AIx configuration details 
        /// </summary>
        /// <param name="fs1aAssignedValue"></param>
        private void UpdateAIxRelatedDisplayDetails(string fs1aAssignedValue)
        {
            // The J, K and type rows are turned back on here because an earlier PIx or AIVx
            // binding may have hidden them.
            AIxJLowSketchViewUserControl.Visible = true;
            AIxKHighSketchviewUserControl.Visible = true;
            AIxTypeSketchviewUserControl.Visible = true;
            fs1aAssignmentLabel.Text = fs1aAssignedValue + " " + Resources.SensorConfigurationLabel;
            // Substring(2) removes the "AI" prefix. For example, "AI2" gives "2", so the rows bind
            // to AI2T, AI2J, AI2K, UIH2, UIL2, CRL2 and CRH2.
            AIxTypeSketchviewUserControl.LinkedParameterName = "AI" + fs1aAssignedValue.Substring(2) + "T";
            AIxJLowSketchViewUserControl.LinkedParameterName = "AI" + fs1aAssignedValue.Substring(2) + "J";
            AIxKHighSketchviewUserControl.LinkedParameterName = "AI" + fs1aAssignedValue.Substring(2) + "K";
            UIHxMaxSketchViewUserControl.LinkedParameterName = "UIH" + fs1aAssignedValue.Substring(2);
            UILxMinSketchViewUserControl.LinkedParameterName = "UIL" + fs1aAssignedValue.Substring(2);
            CRLxMinSketchViewUserControl.LinkedParameterName = "CRL" + fs1aAssignedValue.Substring(2);
            CRHxMaxSketchViewUserControl.LinkedParameterName = "CRH" + fs1aAssignedValue.Substring(2);
        }

        /// <summary>
        /// Updates the scaling parameters visibility based on the sensor type
        /// </summary>
        private void UpdateScalingParametersVisibility(string Value)
        {
            // The comparison ignores case. A match shows the CR pair and hides the UI pair; any
            // other value, including an empty one, does the opposite.
            if (string.Equals(Value, Resources.Current, StringComparison.InvariantCultureIgnoreCase))
            {
                CRLxMinSketchViewUserControl.Visible = true;
                CRHxMaxSketchViewUserControl.Visible = true;
                UIHxMaxSketchViewUserControl.Visible = false;
                UILxMinSketchViewUserControl.Visible = false;
            }
            else
            {
                UIHxMaxSketchViewUserControl.Visible = true;
                UILxMinSketchViewUserControl.Visible = true;
                CRLxMinSketchViewUserControl.Visible = false;
                CRHxMaxSketchViewUserControl.Visible = false;
            }
        }

        /// <summary>
        /// Update the Sketchview elements for AIVx
        /// </summary>
        private void UpdateAIVxRelatedDisplayDetails(string fs1aAssignedValue)
        {
            // Set the Label
            fs1aAssignmentLabel.Text = fs1aAssignedValue + " " + Resources.SensorConfigurationLabel;
            // Substring(3) removes "AIV". For example, "AIV3" gives "3", which binds the rows to
            // AIC3, AV3J (on the UIL control) and AV3K (on the UIH control).
            AIxTypeSketchviewUserControl.LinkedParameterName = "AIC" + fs1aAssignedValue.Substring(3);
            UILxMinSketchViewUserControl.LinkedParameterName = "AV" + fs1aAssignedValue.Substring(3) + "J";
            UIHxMaxSketchViewUserControl.LinkedParameterName = "AV" + fs1aAssignedValue.Substring(3) + "K";

            // Hide the J, K parameters
            AIxJLowSketchViewUserControl.Visible = false;
            AIxKHighSketchviewUserControl.Visible = false;
        }

        /// <summary>
        /// Update the Sketchview elements for PIx
        /// </summary>
        private void UpdatePIxRelatedDisplayDetails(string fs1aAssignedValue)
        {
            // Set the Label
            fs1aAssignmentLabel.Text = fs1aAssignedValue + " " + Resources.SensorConfigurationLabel;
            // Substring(2) removes "PI". For example, "PI5" binds the rows to PIH5, PIL5, PI5J and
            // PI5K.
            UIHxMaxSketchViewUserControl.LinkedParameterName = "PIH" + fs1aAssignedValue.Substring(2);
            UILxMinSketchViewUserControl.LinkedParameterName = "PIL" + fs1aAssignedValue.Substring(2);
            AIxJLowSketchViewUserControl.LinkedParameterName = "PI" + fs1aAssignedValue.Substring(2) + "J";
            AIxKHighSketchviewUserControl.LinkedParameterName = "PI" + fs1aAssignedValue.Substring(2) + "K";

            // Hide the PIxT Parameters
            AIxTypeSketchviewUserControl.Visible = false;
            // Turning the flag off here means later type-value updates in SetControlValue cannot
            // hide the UI pair set visible just below.
            typeControlsScaling = false;
            UIHxMaxSketchViewUserControl.Visible = true;
            UILxMinSketchViewUserControl.Visible = true;
            CRLxMinSketchViewUserControl.Visible = false;
            CRHxMaxSketchViewUserControl.Visible = false;

            // Show the PIx J K Parameters
            AIxJLowSketchViewUserControl.Visible = true;
            AIxKHighSketchviewUserControl.Visible = true;
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer hides the CR pair at startup, so the UI pair is visible until a type value
        /// arrives. Each row's label text and bound parameter start out as input 1.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FS1ASensorAssignmentControl));
            this.fs1aAssignmentLabel = new Label();
            this.AIxTypeSketchviewUserControl = new SketchviewUserControl();
            this.UILxMinSketchViewUserControl = new SketchviewUserControl();
            this.UIHxMaxSketchViewUserControl = new SketchviewUserControl();
            this.AIxJLowSketchViewUserControl = new SketchviewUserControl();
            this.AIxKHighSketchviewUserControl = new SketchviewUserControl();
            this.CRLxMinSketchViewUserControl = new SketchviewUserControl();
            this.CRHxMaxSketchViewUserControl = new SketchviewUserControl();
            this.SuspendLayout();
            // 
            // fs1aAssignmentLabel
            // 
            this.fs1aAssignmentLabel.AutoSize = true;
            this.fs1aAssignmentLabel.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.fs1aAssignmentLabel.Location = new Point(7, 9);
            this.fs1aAssignmentLabel.Name = "fs1aAssignmentLabel";
            this.fs1aAssignmentLabel.Size = new Size(187, 15);
            this.fs1aAssignmentLabel.TabIndex = 0;
            this.fs1aAssignmentLabel.Text = "FS1A Sensor Assignment Name";
            // 
            // AIxTypeSketchviewUserControl
            // 
            this.AIxTypeSketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AIxTypeSketchviewUserControl.EnumItems")));
            this.AIxTypeSketchviewUserControl.Font = new Font("Arial", 9F);
            this.AIxTypeSketchviewUserControl.GroupName = null;
            this.AIxTypeSketchviewUserControl.HideModifySymbol = false;
            this.AIxTypeSketchviewUserControl.IsAcceptDiscard = false;
            this.AIxTypeSketchviewUserControl.LabelText = "AI1T";
            this.AIxTypeSketchviewUserControl.LabelWidth = 320F;
            this.AIxTypeSketchviewUserControl.LinkedParameterName = "AI1T";
            this.AIxTypeSketchviewUserControl.Location = new Point(24, 38);
            this.AIxTypeSketchviewUserControl.Margin = new Padding(1);
            this.AIxTypeSketchviewUserControl.MaxValue = "";
            this.AIxTypeSketchviewUserControl.MinValue = "";
            this.AIxTypeSketchviewUserControl.Name = "AIxTypeSketchviewUserControl";
            this.AIxTypeSketchviewUserControl.Size = new Size(525, 27);
            this.AIxTypeSketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Normal;
            this.AIxTypeSketchviewUserControl.TabIndex = 17;
            this.AIxTypeSketchviewUserControl.Value = "";
            this.AIxTypeSketchviewUserControl.ValueControlEnabled = true;
            this.AIxTypeSketchviewUserControl.ValueControlType = ValueControlType.ComboBox;
            this.AIxTypeSketchviewUserControl.ValueControlWidth = 150F;
            this.AIxTypeSketchviewUserControl.WTooltipText = "";
            // 
            // UILxMinSketchViewUserControl
            // 
            this.UILxMinSketchViewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("UILxMinSketchViewUserControl.EnumItems")));
            this.UILxMinSketchViewUserControl.Font = new Font("Arial", 9F);
            this.UILxMinSketchViewUserControl.GroupName = null;
            this.UILxMinSketchViewUserControl.HideLongLabel = true;
            this.UILxMinSketchViewUserControl.HideModifySymbol = false;
            this.UILxMinSketchViewUserControl.IsAcceptDiscard = false;
            this.UILxMinSketchViewUserControl.LabelText = "UIL1";
            this.UILxMinSketchViewUserControl.LabelWidth = 320F;
            this.UILxMinSketchViewUserControl.LinkedParameterName = "UIL1";
            this.UILxMinSketchViewUserControl.Location = new Point(24, 67);
            this.UILxMinSketchViewUserControl.Margin = new Padding(1);
            this.UILxMinSketchViewUserControl.MaxValue = null;
            this.UILxMinSketchViewUserControl.MinValue = null;
            this.UILxMinSketchViewUserControl.Name = "UILxMinSketchViewUserControl";
            this.UILxMinSketchViewUserControl.Size = new Size(525, 27);
            this.UILxMinSketchViewUserControl.SketchviewUserControlType = SketchviewUserControlType.Normal;
            this.UILxMinSketchViewUserControl.TabIndex = 15;
            this.UILxMinSketchViewUserControl.Value = "";
            this.UILxMinSketchViewUserControl.ValueControlEnabled = true;
            this.UILxMinSketchViewUserControl.ValueControlType = ValueControlType.TextBox;
            this.UILxMinSketchViewUserControl.ValueControlWidth = 150F;
            this.UILxMinSketchViewUserControl.WTooltipText = "";
            // 
            // UIHxMaxSketchViewUserControl
            // 
            this.UIHxMaxSketchViewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("UIHxMaxSketchViewUserControl.EnumItems")));
            this.UIHxMaxSketchViewUserControl.Font = new Font("Arial", 9F);
            this.UIHxMaxSketchViewUserControl.GroupName = null;
            this.UIHxMaxSketchViewUserControl.HideLongLabel = true;
            this.UIHxMaxSketchViewUserControl.HideModifySymbol = false;
            this.UIHxMaxSketchViewUserControl.IsAcceptDiscard = false;
            this.UIHxMaxSketchViewUserControl.LabelText = "UIH1";
            this.UIHxMaxSketchViewUserControl.LabelWidth = 320F;
            this.UIHxMaxSketchViewUserControl.LinkedParameterName = "UIH1";
            this.UIHxMaxSketchViewUserControl.Location = new Point(24, 96);
            this.UIHxMaxSketchViewUserControl.Margin = new Padding(1);
            this.UIHxMaxSketchViewUserControl.MaxValue = null;
            this.UIHxMaxSketchViewUserControl.MinValue = null;
            this.UIHxMaxSketchViewUserControl.Name = "UIHxMaxSketchViewUserControl";
            this.UIHxMaxSketchViewUserControl.Size = new Size(525, 27);
            this.UIHxMaxSketchViewUserControl.SketchviewUserControlType = SketchviewUserControlType.Normal;
            this.UIHxMaxSketchViewUserControl.TabIndex = 16;
            this.UIHxMaxSketchViewUserControl.Value = "";
            this.UIHxMaxSketchViewUserControl.ValueControlEnabled = true;
            this.UIHxMaxSketchViewUserControl.ValueControlType = ValueControlType.TextBox;
            this.UIHxMaxSketchViewUserControl.ValueControlWidth = 150F;
            this.UIHxMaxSketchViewUserControl.WTooltipText = "";
            // 
            // CRLxMinSketchViewUserControl
            // 
            this.CRLxMinSketchViewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("CRLxMinSketchViewUserControl.EnumItems")));
            this.CRLxMinSketchViewUserControl.Font = new Font("Arial", 9F);
            this.CRLxMinSketchViewUserControl.GroupName = null;
            this.CRLxMinSketchViewUserControl.HideLongLabel = true;
            this.CRLxMinSketchViewUserControl.HideModifySymbol = false;
            this.CRLxMinSketchViewUserControl.IsAcceptDiscard = false;
            this.CRLxMinSketchViewUserControl.LabelText = "CRL1";
            this.CRLxMinSketchViewUserControl.LabelWidth = 320F;
            this.CRLxMinSketchViewUserControl.LinkedParameterName = "CRL1";
            this.CRLxMinSketchViewUserControl.Location = new Point(24, 67);
            this.CRLxMinSketchViewUserControl.Margin = new Padding(1);
            this.CRLxMinSketchViewUserControl.MaxValue = null;
            this.CRLxMinSketchViewUserControl.MinValue = null;
            this.CRLxMinSketchViewUserControl.Name = "CRLxMinSketchViewUserControl";
            this.CRLxMinSketchViewUserControl.Size = new Size(525, 27);
            this.CRLxMinSketchViewUserControl.SketchviewUserControlType = SketchviewUserControlType.Normal;
            this.CRLxMinSketchViewUserControl.TabIndex = 15;
            this.CRLxMinSketchViewUserControl.Value = "";
            this.CRLxMinSketchViewUserControl.ValueControlEnabled = true;
            this.CRLxMinSketchViewUserControl.ValueControlType = ValueControlType.TextBox;
            this.CRLxMinSketchViewUserControl.ValueControlWidth = 150F;
            this.CRLxMinSketchViewUserControl.WTooltipText = "";
            this.CRLxMinSketchViewUserControl.Visible = false;
            // 
            // CRHxMaxSketchViewUserControl
            // 
            this.CRHxMaxSketchViewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("CRHxMaxSketchViewUserControl.EnumItems")));
            this.CRHxMaxSketchViewUserControl.Font = new Font("Arial", 9F);
            this.CRHxMaxSketchViewUserControl.GroupName = null;
            this.CRHxMaxSketchViewUserControl.HideLongLabel = true;
            this.CRHxMaxSketchViewUserControl.HideModifySymbol = false;
            this.CRHxMaxSketchViewUserControl.IsAcceptDiscard = false;
            this.CRHxMaxSketchViewUserControl.LabelText = "CRH1";
            this.CRHxMaxSketchViewUserControl.LabelWidth = 320F;
            this.CRHxMaxSketchViewUserControl.LinkedParameterName = "CRH1";
            this.CRHxMaxSketchViewUserControl.Location = new Point(24, 96);
            this.CRHxMaxSketchViewUserControl.Margin = new Padding(1);
            this.CRHxMaxSketchViewUserControl.MaxValue = null;
            this.CRHxMaxSketchViewUserControl.MinValue = null;
            this.CRHxMaxSketchViewUserControl.Name = "CRHxMaxSketchViewUserControl";
            this.CRHxMaxSketchViewUserControl.Size = new Size(525, 27);
            this.CRHxMaxSketchViewUserControl.SketchviewUserControlType = SketchviewUserControlType.Normal;
            this.CRHxMaxSketchViewUserControl.TabIndex = 16;
            this.CRHxMaxSketchViewUserControl.Value = "";
            this.CRHxMaxSketchViewUserControl.ValueControlEnabled = true;
            this.CRHxMaxSketchViewUserControl.ValueControlType = ValueControlType.TextBox;
            this.CRHxMaxSketchViewUserControl.ValueControlWidth = 150F;
            this.CRHxMaxSketchViewUserControl.WTooltipText = "";
            this.CRHxMaxSketchViewUserControl.Visible = false;
            // 
            // AIxJLowSketchViewUserControl
            // 
            this.AIxJLowSketchViewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AIxJLowSketchViewUserControl.EnumItems")));
            this.AIxJLowSketchViewUserControl.Font = new Font("Arial", 9F);
            this.AIxJLowSketchViewUserControl.GroupName = null;
            this.AIxJLowSketchViewUserControl.HideLongLabel = true;
            this.AIxJLowSketchViewUserControl.HideModifySymbol = false;
            this.AIxJLowSketchViewUserControl.IsAcceptDiscard = false;
            this.AIxJLowSketchViewUserControl.LabelText = "AI1J";
            this.AIxJLowSketchViewUserControl.LabelWidth = 320F;
            this.AIxJLowSketchViewUserControl.LinkedParameterName = "AI1J";
            this.AIxJLowSketchViewUserControl.Location = new Point(24, 125);
            this.AIxJLowSketchViewUserControl.Margin = new Padding(1);
            this.AIxJLowSketchViewUserControl.MaxValue = null;
            this.AIxJLowSketchViewUserControl.MinValue = null;
            this.AIxJLowSketchViewUserControl.Name = "AIxJLowSketchViewUserControl";
            this.AIxJLowSketchViewUserControl.Size = new Size(525, 27);
            this.AIxJLowSketchViewUserControl.SketchviewUserControlType = SketchviewUserControlType.Normal;
            this.AIxJLowSketchViewUserControl.TabIndex = 13;
            this.AIxJLowSketchViewUserControl.Value = "";
            this.AIxJLowSketchViewUserControl.ValueControlEnabled = true;
            this.AIxJLowSketchViewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AIxJLowSketchViewUserControl.ValueControlWidth = 150F;
            this.AIxJLowSketchViewUserControl.WTooltipText = "";
            // 
            // AIxKHighSketchviewUserControl
            // 
            this.AIxKHighSketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AIxKHighSketchviewUserControl.EnumItems")));
            this.AIxKHighSketchviewUserControl.Font = new Font("Arial", 9F);
            this.AIxKHighSketchviewUserControl.GroupName = null;
            this.AIxKHighSketchviewUserControl.HideLongLabel = true;
            this.AIxKHighSketchviewUserControl.HideModifySymbol = false;
            this.AIxKHighSketchviewUserControl.IsAcceptDiscard = false;
            this.AIxKHighSketchviewUserControl.LabelText = "AI1K";
            this.AIxKHighSketchviewUserControl.LabelWidth = 320F;
            this.AIxKHighSketchviewUserControl.LinkedParameterName = "AI1K";
            this.AIxKHighSketchviewUserControl.Location = new Point(24, 154);
            this.AIxKHighSketchviewUserControl.Margin = new Padding(1);
            this.AIxKHighSketchviewUserControl.MaxValue = null;
            this.AIxKHighSketchviewUserControl.MinValue = null;
            this.AIxKHighSketchviewUserControl.Name = "AIxKHighSketchviewUserControl";
            this.AIxKHighSketchviewUserControl.Size = new Size(536, 27);
            this.AIxKHighSketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Normal;
            this.AIxKHighSketchviewUserControl.TabIndex = 14;
            this.AIxKHighSketchviewUserControl.Value = "";
            this.AIxKHighSketchviewUserControl.ValueControlEnabled = true;
            this.AIxKHighSketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AIxKHighSketchviewUserControl.ValueControlWidth = 150F;
            this.AIxKHighSketchviewUserControl.WTooltipText = "";
            // 
            // FS1ASensorAssignmentControl
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.AIxTypeSketchviewUserControl);
            this.Controls.Add(this.UILxMinSketchViewUserControl);
            this.Controls.Add(this.UIHxMaxSketchViewUserControl);
            this.Controls.Add(this.AIxJLowSketchViewUserControl);
            this.Controls.Add(this.AIxKHighSketchviewUserControl);
            this.Controls.Add(this.CRLxMinSketchViewUserControl);
            this.Controls.Add(this.CRHxMaxSketchViewUserControl);
            this.Controls.Add(this.fs1aAssignmentLabel);
            this.DialogBoxStyle = DialogBoxStyle.None;
            this.Name = "FS1ASensorAssignmentControl";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = OperationValue.None;
            this.Size = new Size(590, 253);
            this.Controls.SetChildIndex(this.fs1aAssignmentLabel, 0);
            this.Controls.SetChildIndex(this.AIxKHighSketchviewUserControl, 0);
            this.Controls.SetChildIndex(this.AIxJLowSketchViewUserControl, 0);
            this.Controls.SetChildIndex(this.UIHxMaxSketchViewUserControl, 0);
            this.Controls.SetChildIndex(this.UILxMinSketchViewUserControl, 0);
            this.Controls.SetChildIndex(this.AIxTypeSketchviewUserControl, 0);
            this.Controls.SetChildIndex(this.CRLxMinSketchViewUserControl, 0);
            this.Controls.SetChildIndex(this.CRHxMaxSketchViewUserControl, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

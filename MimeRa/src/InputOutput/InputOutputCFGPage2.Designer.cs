namespace MimeRa.InputOutput
{
    /// <summary>
    ///  Partial class representing the Designer generated code
    /// </summary>
    public partial class InputOutputCFGPage2 
    {
        /// <summary>
        /// InitializeComponentPart3
        /// </summary>
        private void InitializeComponentPart3()
        {
		 	System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputOutputCFGPage2));

            this.AI3EsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI3EsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI3EsketchviewUserControl.TabIndex = 8;
            this.AI3EsketchviewUserControl.ToolTipDelay = 5000;
            this.AI3EsketchviewUserControl.Value = "";
            this.AI3EsketchviewUserControl.ValueControlEnabled = true;
            this.AI3EsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI3EsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI3EsketchviewUserControl.ValueControlWidth = 120F;
            this.AI3EsketchviewUserControl.WTooltipText = "";
            // 
            // AI3SsketchviewUserControl
            // 
            this.AI3SsketchviewUserControl.ControlVisible = true;
            this.AI3SsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI3SsketchviewUserControl.EnumItems")));
            this.AI3SsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI3SsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI3SsketchviewUserControl.GroupName = null;
            this.AI3SsketchviewUserControl.HideLongLabel = true;
            this.AI3SsketchviewUserControl.HideModifySymbol = false;
            this.AI3SsketchviewUserControl.InfoToolTipText = "";
            this.AI3SsketchviewUserControl.IsAcceptDiscard = false;
            this.AI3SsketchviewUserControl.IsMandatoryField = false;
            this.AI3SsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI3SsketchviewUserControl.LabelText = "AI3E     AI3 intermediate point Y :";
            this.AI3SsketchviewUserControl.LabelWidth = 305F;
            this.AI3SsketchviewUserControl.LinkedParameterName = "AI3S";
            this.AI3SsketchviewUserControl.Location = new System.Drawing.Point(1, 243);
            this.AI3SsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI3SsketchviewUserControl.MaxValue = null;
            this.AI3SsketchviewUserControl.MinValue = null;
            this.AI3SsketchviewUserControl.Name = "AI3SsketchviewUserControl";
            this.AI3SsketchviewUserControl.RadioNOTEXT = "";
            this.AI3SsketchviewUserControl.RadioYESTEXT = "";
            this.AI3SsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI3SsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI3SsketchviewUserControl.TabIndex = 7;
            this.AI3SsketchviewUserControl.ToolTipDelay = 5000;
            this.AI3SsketchviewUserControl.Value = "";
            this.AI3SsketchviewUserControl.ValueControlEnabled = true;
            this.AI3SsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI3SsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI3SsketchviewUserControl.ValueControlWidth = 120F;
            this.AI3SsketchviewUserControl.WTooltipText = "";
            // 
            // AI3FsketchviewUserControl
            // 
            this.AI3FsketchviewUserControl.ControlVisible = true;
            this.AI3FsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI3FsketchviewUserControl.EnumItems")));
            this.AI3FsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI3FsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI3FsketchviewUserControl.GroupName = null;
            this.AI3FsketchviewUserControl.HideLongLabel = true;
            this.AI3FsketchviewUserControl.HideModifySymbol = false;
            this.AI3FsketchviewUserControl.InfoToolTipText = "";
            this.AI3FsketchviewUserControl.IsAcceptDiscard = false;
            this.AI3FsketchviewUserControl.IsMandatoryField = false;
            this.AI3FsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI3FsketchviewUserControl.LabelText = "AI3F      AI3 filter:";
            this.AI3FsketchviewUserControl.LabelWidth = 305F;
            this.AI3FsketchviewUserControl.LinkedParameterName = "AI3F";
            this.AI3FsketchviewUserControl.Location = new System.Drawing.Point(1, 183);
            this.AI3FsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI3FsketchviewUserControl.MaxValue = null;
            this.AI3FsketchviewUserControl.MinValue = null;
            this.AI3FsketchviewUserControl.Name = "AI3FsketchviewUserControl";
            this.AI3FsketchviewUserControl.RadioNOTEXT = "";
            this.AI3FsketchviewUserControl.RadioYESTEXT = "";
            this.AI3FsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI3FsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI3FsketchviewUserControl.TabIndex = 6;
            this.AI3FsketchviewUserControl.ToolTipDelay = 5000;
            this.AI3FsketchviewUserControl.Value = "";
            this.AI3FsketchviewUserControl.ValueControlEnabled = true;
            this.AI3FsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI3FsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI3FsketchviewUserControl.ValueControlWidth = 120F;
            this.AI3FsketchviewUserControl.WTooltipText = "";
            // 
            // CRH3sketchviewUserControl
            // 
            this.CRH3sketchviewUserControl.ControlVisible = true;
            this.CRH3sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("CRH3sketchviewUserControl.EnumItems")));
            this.CRH3sketchviewUserControl.ErrorInfoToolTipText = "";
            this.CRH3sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.CRH3sketchviewUserControl.GroupName = null;
            this.CRH3sketchviewUserControl.HideLongLabel = true;
            this.CRH3sketchviewUserControl.HideModifySymbol = false;
            this.CRH3sketchviewUserControl.InfoToolTipText = "";
            this.CRH3sketchviewUserControl.IsAcceptDiscard = false;
            this.CRH3sketchviewUserControl.IsMandatoryField = false;
            this.CRH3sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.CRH3sketchviewUserControl.LabelText = "CRH3   AI3 current scaling parameter of 100% :";
            this.CRH3sketchviewUserControl.LabelWidth = 305F;
            this.CRH3sketchviewUserControl.LinkedParameterName = "CRH3";
            this.CRH3sketchviewUserControl.Location = new System.Drawing.Point(1, 157);
            this.CRH3sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.CRH3sketchviewUserControl.MaxValue = null;
            this.CRH3sketchviewUserControl.MinValue = null;
            this.CRH3sketchviewUserControl.Name = "CRH3sketchviewUserControl";
            this.CRH3sketchviewUserControl.RadioNOTEXT = "";
            this.CRH3sketchviewUserControl.RadioYESTEXT = "";
            this.CRH3sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.CRH3sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.CRH3sketchviewUserControl.TabIndex = 5;
            this.CRH3sketchviewUserControl.ToolTipDelay = 5000;
            this.CRH3sketchviewUserControl.Value = "";
            this.CRH3sketchviewUserControl.ValueControlEnabled = true;
            this.CRH3sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.CRH3sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.CRH3sketchviewUserControl.ValueControlWidth = 120F;
            this.CRH3sketchviewUserControl.WTooltipText = "";
            // 
            // CRL3sketchviewUserControl
            // 
            this.CRL3sketchviewUserControl.ControlVisible = true;
            this.CRL3sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("CRL3sketchviewUserControl.EnumItems")));
            this.CRL3sketchviewUserControl.ErrorInfoToolTipText = "";
            this.CRL3sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.CRL3sketchviewUserControl.GroupName = null;
            this.CRL3sketchviewUserControl.HideLongLabel = true;
            this.CRL3sketchviewUserControl.HideModifySymbol = false;
            this.CRL3sketchviewUserControl.InfoToolTipText = "";
            this.CRL3sketchviewUserControl.IsAcceptDiscard = false;
            this.CRL3sketchviewUserControl.IsMandatoryField = false;
            this.CRL3sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.CRL3sketchviewUserControl.LabelText = "CRL3    AI3 current scaling parameter of 0% :";
            this.CRL3sketchviewUserControl.LabelWidth = 305F;
            this.CRL3sketchviewUserControl.LinkedParameterName = "CRL3";
            this.CRL3sketchviewUserControl.Location = new System.Drawing.Point(1, 130);
            this.CRL3sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.CRL3sketchviewUserControl.MaxValue = null;
            this.CRL3sketchviewUserControl.MinValue = null;
            this.CRL3sketchviewUserControl.Name = "CRL3sketchviewUserControl";
            this.CRL3sketchviewUserControl.RadioNOTEXT = "";
            this.CRL3sketchviewUserControl.RadioYESTEXT = "";
            this.CRL3sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.CRL3sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.CRL3sketchviewUserControl.TabIndex = 4;
            this.CRL3sketchviewUserControl.ToolTipDelay = 5000;
            this.CRL3sketchviewUserControl.Value = "";
            this.CRL3sketchviewUserControl.ValueControlEnabled = true;
            this.CRL3sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.CRL3sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.CRL3sketchviewUserControl.ValueControlWidth = 120F;
            this.CRL3sketchviewUserControl.WTooltipText = "";
            // 
            // UIH3sketchviewUserControl
            // 
            this.UIH3sketchviewUserControl.ControlVisible = true;
            this.UIH3sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("UIH3sketchviewUserControl.EnumItems")));
            this.UIH3sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UIH3sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UIH3sketchviewUserControl.GroupName = null;
            this.UIH3sketchviewUserControl.HideLongLabel = true;
            this.UIH3sketchviewUserControl.HideModifySymbol = false;
            this.UIH3sketchviewUserControl.InfoToolTipText = "";
            this.UIH3sketchviewUserControl.IsAcceptDiscard = false;
            this.UIH3sketchviewUserControl.IsMandatoryField = false;
            this.UIH3sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.UIH3sketchviewUserControl.LabelText = "UIH3     AI3 vol scaling parameter of 100% :";
            this.UIH3sketchviewUserControl.LabelWidth = 305F;
            this.UIH3sketchviewUserControl.LinkedParameterName = "UIH3";
            this.UIH3sketchviewUserControl.Location = new System.Drawing.Point(1, 104);
            this.UIH3sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UIH3sketchviewUserControl.MaxValue = null;
            this.UIH3sketchviewUserControl.MinValue = null;
            this.UIH3sketchviewUserControl.Name = "UIH3sketchviewUserControl";
            this.UIH3sketchviewUserControl.RadioNOTEXT = "";
            this.UIH3sketchviewUserControl.RadioYESTEXT = "";
            this.UIH3sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UIH3sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.UIH3sketchviewUserControl.TabIndex = 3;
            this.UIH3sketchviewUserControl.ToolTipDelay = 5000;
            this.UIH3sketchviewUserControl.Value = "";
            this.UIH3sketchviewUserControl.ValueControlEnabled = true;
            this.UIH3sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UIH3sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.UIH3sketchviewUserControl.ValueControlWidth = 120F;
            this.UIH3sketchviewUserControl.WTooltipText = "";
            // 
            // UIL3sketchviewUserControl
            // 
            this.UIL3sketchviewUserControl.ControlVisible = true;
            this.UIL3sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("UIL3sketchviewUserControl.EnumItems")));
            this.UIL3sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UIL3sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UIL3sketchviewUserControl.GroupName = null;
            this.UIL3sketchviewUserControl.HideLongLabel = true;
            this.UIL3sketchviewUserControl.HideModifySymbol = false;
            this.UIL3sketchviewUserControl.InfoToolTipText = "";
            this.UIL3sketchviewUserControl.IsAcceptDiscard = false;
            this.UIL3sketchviewUserControl.IsMandatoryField = false;
            this.UIL3sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.UIL3sketchviewUserControl.LabelText = "UIL3      AI3 vol scaling parameter of 0% :";
            this.UIL3sketchviewUserControl.LabelWidth = 305F;
            this.UIL3sketchviewUserControl.LinkedParameterName = "UIL3";
            this.UIL3sketchviewUserControl.Location = new System.Drawing.Point(1, 78);
            this.UIL3sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UIL3sketchviewUserControl.MaxValue = null;
            this.UIL3sketchviewUserControl.MinValue = null;
            this.UIL3sketchviewUserControl.Name = "UIL3sketchviewUserControl";
            this.UIL3sketchviewUserControl.RadioNOTEXT = "";
            this.UIL3sketchviewUserControl.RadioYESTEXT = "";
            this.UIL3sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UIL3sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.UIL3sketchviewUserControl.TabIndex = 2;
            this.UIL3sketchviewUserControl.ToolTipDelay = 5000;
            this.UIL3sketchviewUserControl.Value = "";
            this.UIL3sketchviewUserControl.ValueControlEnabled = true;
            this.UIL3sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UIL3sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.UIL3sketchviewUserControl.ValueControlWidth = 120F;
            this.UIL3sketchviewUserControl.WTooltipText = "";
            // 
            // AI3TsketchviewUserControl
            // 
            this.AI3TsketchviewUserControl.ControlVisible = true;
            this.AI3TsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI3TsketchviewUserControl.EnumItems")));
            this.AI3TsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI3TsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI3TsketchviewUserControl.GroupName = null;
            this.AI3TsketchviewUserControl.HideLongLabel = true;
            this.AI3TsketchviewUserControl.HideModifySymbol = false;
            this.AI3TsketchviewUserControl.InfoToolTipText = "";
            this.AI3TsketchviewUserControl.IsAcceptDiscard = false;
            this.AI3TsketchviewUserControl.IsMandatoryField = false;
            this.AI3TsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI3TsketchviewUserControl.LabelText = "AI3T      AI3 type :";
            this.AI3TsketchviewUserControl.LabelWidth = 305F;
            this.AI3TsketchviewUserControl.LinkedParameterName = "AI3T";
            this.AI3TsketchviewUserControl.Location = new System.Drawing.Point(1, 51);
            this.AI3TsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI3TsketchviewUserControl.MaxValue = "";
            this.AI3TsketchviewUserControl.MinValue = "";
            this.AI3TsketchviewUserControl.Name = "AI3TsketchviewUserControl";
            this.AI3TsketchviewUserControl.RadioNOTEXT = "";
            this.AI3TsketchviewUserControl.RadioYESTEXT = "";
            this.AI3TsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI3TsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI3TsketchviewUserControl.TabIndex = 1;
            this.AI3TsketchviewUserControl.ToolTipDelay = 5000;
            this.AI3TsketchviewUserControl.Value = "";
            this.AI3TsketchviewUserControl.ValueControlEnabled = true;
            this.AI3TsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI3TsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.AI3TsketchviewUserControl.ValueControlWidth = 120F;
            this.AI3TsketchviewUserControl.WTooltipText = "";
            // 
            // AI3AsketchviewUserControl
            // 
            this.AI3AsketchviewUserControl.ControlVisible = true;
            this.AI3AsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI3AsketchviewUserControl.EnumItems")));
            this.AI3AsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI3AsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI3AsketchviewUserControl.GroupName = null;
            this.AI3AsketchviewUserControl.HideLongLabel = true;
            this.AI3AsketchviewUserControl.HideModifySymbol = false;
            this.AI3AsketchviewUserControl.InfoToolTipText = "";
            this.AI3AsketchviewUserControl.IsAcceptDiscard = false;
            this.AI3AsketchviewUserControl.IsMandatoryField = false;
            this.AI3AsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI3AsketchviewUserControl.LabelText = "AI3A      AI3 Assignment :";
            this.AI3AsketchviewUserControl.LabelWidth = 305F;
            this.AI3AsketchviewUserControl.LinkedParameterName = "AI3A";
            this.AI3AsketchviewUserControl.Location = new System.Drawing.Point(1, 23);
            this.AI3AsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI3AsketchviewUserControl.MaxValue = "";
            this.AI3AsketchviewUserControl.MinValue = "";
            this.AI3AsketchviewUserControl.Name = "AI3AsketchviewUserControl";
            this.AI3AsketchviewUserControl.RadioNOTEXT = "";
            this.AI3AsketchviewUserControl.RadioYESTEXT = "";
            this.AI3AsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI3AsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI3AsketchviewUserControl.TabIndex = 0;
            this.AI3AsketchviewUserControl.ToolTipDelay = 5000;
            this.AI3AsketchviewUserControl.Value = "";
            this.AI3AsketchviewUserControl.ValueControlEnabled = true;
            this.AI3AsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextWithTableDisplay;
            this.AI3AsketchviewUserControl.ValueControlWidth = 120F;
            this.AI3AsketchviewUserControl.WTooltipText = "";
            // 
            // ai4groupBox
            // 
            this.ai4groupBox.Controls.Add(this.AI4KSsketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.AI4JSsketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.AI4EsketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.AI4SsketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.AI4FsketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.CRH4sketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.CRL4sketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.UIH4sketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.UIL4sketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.AI4TsketchviewUserControl);
            this.ai4groupBox.Controls.Add(this.AI4AsketchviewUserControl);
            this.ai4groupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.ai4groupBox.Location = new System.Drawing.Point(513, 364);
            this.ai4groupBox.Name = "ai4groupBox";
            this.ai4groupBox.Size = new System.Drawing.Size(504, 333);
            this.ai4groupBox.TabIndex = 12;
            this.ai4groupBox.TabStop = false;
            this.ai4groupBox.Text = "AI4 Configuration";
            // 
            // AI4KSsketchviewUserControl
            // 
            this.AI4KSsketchviewUserControl.ControlVisible = true;
            this.AI4KSsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI4KSsketchviewUserControl.EnumItems")));
            this.AI4KSsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI4KSsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI4KSsketchviewUserControl.GroupName = null;
            this.AI4KSsketchviewUserControl.HideLongLabel = true;
            this.AI4KSsketchviewUserControl.HideModifySymbol = false;
            this.AI4KSsketchviewUserControl.InfoToolTipText = "";
            this.AI4KSsketchviewUserControl.IsAcceptDiscard = false;
            this.AI4KSsketchviewUserControl.IsMandatoryField = false;
            this.AI4KSsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI4KSsketchviewUserControl.LabelText = "AI4K";
            this.AI4KSsketchviewUserControl.LabelWidth = 305F;
            this.AI4KSsketchviewUserControl.LinkedParameterName = "AI4K";
            this.AI4KSsketchviewUserControl.Location = new System.Drawing.Point(1, 300);
            this.AI4KSsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI4KSsketchviewUserControl.MaxValue = null;
            this.AI4KSsketchviewUserControl.MinValue = null;
            this.AI4KSsketchviewUserControl.Name = "AI4KSsketchviewUserControl";
            this.AI4KSsketchviewUserControl.RadioNOTEXT = "";
            this.AI4KSsketchviewUserControl.RadioYESTEXT = "";
            this.AI4KSsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI4KSsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI4KSsketchviewUserControl.TabIndex = 13;
            this.AI4KSsketchviewUserControl.ToolTipDelay = 5000;
            this.AI4KSsketchviewUserControl.Value = "";
            this.AI4KSsketchviewUserControl.ValueControlEnabled = true;
            this.AI4KSsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI4KSsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI4KSsketchviewUserControl.ValueControlWidth = 120F;
            this.AI4KSsketchviewUserControl.WTooltipText = "";
            // 
            // AI4JSsketchviewUserControl
            // 
            this.AI4JSsketchviewUserControl.ControlVisible = true;
            this.AI4JSsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI4JSsketchviewUserControl.EnumItems")));
            this.AI4JSsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI4JSsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI4JSsketchviewUserControl.GroupName = null;
            this.AI4JSsketchviewUserControl.HideLongLabel = true;
            this.AI4JSsketchviewUserControl.HideModifySymbol = false;
            this.AI4JSsketchviewUserControl.InfoToolTipText = "";
            this.AI4JSsketchviewUserControl.IsAcceptDiscard = false;
            this.AI4JSsketchviewUserControl.IsMandatoryField = false;
            this.AI4JSsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI4JSsketchviewUserControl.LabelText = "AI4J";
            this.AI4JSsketchviewUserControl.LabelWidth = 305F;
            this.AI4JSsketchviewUserControl.LinkedParameterName = "AI4J";
            this.AI4JSsketchviewUserControl.Location = new System.Drawing.Point(1, 270);
            this.AI4JSsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI4JSsketchviewUserControl.MaxValue = null;
            this.AI4JSsketchviewUserControl.MinValue = null;
            this.AI4JSsketchviewUserControl.Name = "AI4JSsketchviewUserControl";
            this.AI4JSsketchviewUserControl.RadioNOTEXT = "";
            this.AI4JSsketchviewUserControl.RadioYESTEXT = "";
            this.AI4JSsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI4JSsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI4JSsketchviewUserControl.TabIndex = 12;
            this.AI4JSsketchviewUserControl.ToolTipDelay = 5000;
            this.AI4JSsketchviewUserControl.Value = "";
            this.AI4JSsketchviewUserControl.ValueControlEnabled = true;
            this.AI4JSsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI4JSsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI4JSsketchviewUserControl.ValueControlWidth = 120F;
            this.AI4JSsketchviewUserControl.WTooltipText = "";
            // 
            // AI4EsketchviewUserControl
            // 
            this.AI4EsketchviewUserControl.ControlVisible = true;
            this.AI4EsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI4EsketchviewUserControl.EnumItems")));
            this.AI4EsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI4EsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI4EsketchviewUserControl.GroupName = null;
            this.AI4EsketchviewUserControl.HideLongLabel = true;
            this.AI4EsketchviewUserControl.HideModifySymbol = false;
            this.AI4EsketchviewUserControl.InfoToolTipText = "";
            this.AI4EsketchviewUserControl.IsAcceptDiscard = false;
            this.AI4EsketchviewUserControl.IsMandatoryField = false;
            this.AI4EsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI4EsketchviewUserControl.LabelText = "AI4E     AI4 intermediate point X :";
            this.AI4EsketchviewUserControl.LabelWidth = 305F;
            this.AI4EsketchviewUserControl.LinkedParameterName = "AI4E";
            this.AI4EsketchviewUserControl.Location = new System.Drawing.Point(1, 212);
            this.AI4EsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI4EsketchviewUserControl.MaxValue = null;
            this.AI4EsketchviewUserControl.MinValue = null;
            this.AI4EsketchviewUserControl.Name = "AI4EsketchviewUserControl";
            this.AI4EsketchviewUserControl.RadioNOTEXT = "";
            this.AI4EsketchviewUserControl.RadioYESTEXT = "";
            this.AI4EsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI4EsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI4EsketchviewUserControl.TabIndex = 8;
            this.AI4EsketchviewUserControl.ToolTipDelay = 5000;
            this.AI4EsketchviewUserControl.Value = "";
            this.AI4EsketchviewUserControl.ValueControlEnabled = true;
            this.AI4EsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI4EsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI4EsketchviewUserControl.ValueControlWidth = 120F;
            this.AI4EsketchviewUserControl.WTooltipText = "";
            // 
            // AI4SsketchviewUserControl
            // 
            this.AI4SsketchviewUserControl.ControlVisible = true;
            this.AI4SsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI4SsketchviewUserControl.EnumItems")));
            this.AI4SsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI4SsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI4SsketchviewUserControl.GroupName = null;
            this.AI4SsketchviewUserControl.HideLongLabel = true;
            this.AI4SsketchviewUserControl.HideModifySymbol = false;
            this.AI4SsketchviewUserControl.InfoToolTipText = "";
            this.AI4SsketchviewUserControl.IsAcceptDiscard = false;
            this.AI4SsketchviewUserControl.IsMandatoryField = false;
            this.AI4SsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI4SsketchviewUserControl.LabelText = "AI4E     AI4 intermediate point Y :";
            this.AI4SsketchviewUserControl.LabelWidth = 305F;
            this.AI4SsketchviewUserControl.LinkedParameterName = "AI4S";
            this.AI4SsketchviewUserControl.Location = new System.Drawing.Point(1, 243);
            this.AI4SsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI4SsketchviewUserControl.MaxValue = null;
            this.AI4SsketchviewUserControl.MinValue = null;
            this.AI4SsketchviewUserControl.Name = "AI4SsketchviewUserControl";
            this.AI4SsketchviewUserControl.RadioNOTEXT = "";
            this.AI4SsketchviewUserControl.RadioYESTEXT = "";
            this.AI4SsketchviewUserControl.Size = new System.Drawing.Size(496, 25);
            this.AI4SsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI4SsketchviewUserControl.TabIndex = 7;
            this.AI4SsketchviewUserControl.ToolTipDelay = 5000;
            this.AI4SsketchviewUserControl.Value = "";
            this.AI4SsketchviewUserControl.ValueControlEnabled = true;
            this.AI4SsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI4SsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI4SsketchviewUserControl.ValueControlWidth = 120F;
            this.AI4SsketchviewUserControl.WTooltipText = "";
            // 
            // AI4FsketchviewUserControl
            // 
            this.AI4FsketchviewUserControl.ControlVisible = true;
            this.AI4FsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI4FsketchviewUserControl.EnumItems")));
            this.AI4FsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI4FsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI4FsketchviewUserControl.GroupName = null;
            this.AI4FsketchviewUserControl.HideLongLabel = true;
            this.AI4FsketchviewUserControl.HideModifySymbol = false;
            this.AI4FsketchviewUserControl.InfoToolTipText = "";
            this.AI4FsketchviewUserControl.IsAcceptDiscard = false;
            this.AI4FsketchviewUserControl.IsMandatoryField = false;
            this.AI4FsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI4FsketchviewUserControl.LabelText = "AI4F      AI4 filter:";
            this.AI4FsketchviewUserControl.LabelWidth = 305F;
            this.AI4FsketchviewUserControl.LinkedParameterName = "AI4F";
            this.AI4FsketchviewUserControl.Location = new System.Drawing.Point(1, 183);
            this.AI4FsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI4FsketchviewUserControl.MaxValue = null;
            this.AI4FsketchviewUserControl.MinValue = null;
            this.AI4FsketchviewUserControl.Name = "AI4FsketchviewUserControl";
            this.AI4FsketchviewUserControl.RadioNOTEXT = "";
            this.AI4FsketchviewUserControl.RadioYESTEXT = "";
            this.AI4FsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI4FsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI4FsketchviewUserControl.TabIndex = 6;
            this.AI4FsketchviewUserControl.ToolTipDelay = 5000;
            this.AI4FsketchviewUserControl.Value = "";
            this.AI4FsketchviewUserControl.ValueControlEnabled = true;
            this.AI4FsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI4FsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI4FsketchviewUserControl.ValueControlWidth = 120F;
            this.AI4FsketchviewUserControl.WTooltipText = "";
            // 
            // CRH4sketchviewUserControl
            // 
            this.CRH4sketchviewUserControl.ControlVisible = true;
            this.CRH4sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("CRH4sketchviewUserControl.EnumItems")));
            this.CRH4sketchviewUserControl.ErrorInfoToolTipText = "";
            this.CRH4sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.CRH4sketchviewUserControl.GroupName = null;
            this.CRH4sketchviewUserControl.HideLongLabel = true;
            this.CRH4sketchviewUserControl.HideModifySymbol = false;
            this.CRH4sketchviewUserControl.InfoToolTipText = "";
            this.CRH4sketchviewUserControl.IsAcceptDiscard = false;
            this.CRH4sketchviewUserControl.IsMandatoryField = false;
            this.CRH4sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.CRH4sketchviewUserControl.LabelText = "CRH4    AI4 current scaling parameter of 100% :";
            this.CRH4sketchviewUserControl.LabelWidth = 305F;
            this.CRH4sketchviewUserControl.LinkedParameterName = "CRH4";
            this.CRH4sketchviewUserControl.Location = new System.Drawing.Point(1, 157);
            this.CRH4sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.CRH4sketchviewUserControl.MaxValue = null;
            this.CRH4sketchviewUserControl.MinValue = null;
            this.CRH4sketchviewUserControl.Name = "CRH4sketchviewUserControl";
            this.CRH4sketchviewUserControl.RadioNOTEXT = "";
            this.CRH4sketchviewUserControl.RadioYESTEXT = "";
            this.CRH4sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.CRH4sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.CRH4sketchviewUserControl.TabIndex = 5;
            this.CRH4sketchviewUserControl.ToolTipDelay = 5000;
            this.CRH4sketchviewUserControl.Value = "";
            this.CRH4sketchviewUserControl.ValueControlEnabled = true;
            this.CRH4sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.CRH4sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.CRH4sketchviewUserControl.ValueControlWidth = 120F;
            this.CRH4sketchviewUserControl.WTooltipText = "";
            // 
            // CRL4sketchviewUserControl
            // 
            this.CRL4sketchviewUserControl.ControlVisible = true;
            this.CRL4sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("CRL4sketchviewUserControl.EnumItems")));
            this.CRL4sketchviewUserControl.ErrorInfoToolTipText = "";
            this.CRL4sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.CRL4sketchviewUserControl.GroupName = null;
            this.CRL4sketchviewUserControl.HideLongLabel = true;
            this.CRL4sketchviewUserControl.HideModifySymbol = false;
            this.CRL4sketchviewUserControl.InfoToolTipText = "";
            this.CRL4sketchviewUserControl.IsAcceptDiscard = false;
            this.CRL4sketchviewUserControl.IsMandatoryField = false;
            this.CRL4sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.CRL4sketchviewUserControl.LabelText = "CRL4    AI4 current scaling parameter of 0% :";
            this.CRL4sketchviewUserControl.LabelWidth = 305F;
            this.CRL4sketchviewUserControl.LinkedParameterName = "CRL4";
            this.CRL4sketchviewUserControl.Location = new System.Drawing.Point(1, 130);
            this.CRL4sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.CRL4sketchviewUserControl.MaxValue = null;
            this.CRL4sketchviewUserControl.MinValue = null;
            this.CRL4sketchviewUserControl.Name = "CRL4sketchviewUserControl";
            this.CRL4sketchviewUserControl.RadioNOTEXT = "";
            this.CRL4sketchviewUserControl.RadioYESTEXT = "";
            this.CRL4sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.CRL4sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.CRL4sketchviewUserControl.TabIndex = 4;
            this.CRL4sketchviewUserControl.ToolTipDelay = 5000;
            this.CRL4sketchviewUserControl.Value = "";
            this.CRL4sketchviewUserControl.ValueControlEnabled = true;
            this.CRL4sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.CRL4sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.CRL4sketchviewUserControl.ValueControlWidth = 120F;
            this.CRL4sketchviewUserControl.WTooltipText = "";
            // 
            // UIH4sketchviewUserControl
            // 
            this.UIH4sketchviewUserControl.ControlVisible = true;
            this.UIH4sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("UIH4sketchviewUserControl.EnumItems")));
            this.UIH4sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UIH4sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UIH4sketchviewUserControl.GroupName = null;
            this.UIH4sketchviewUserControl.HideLongLabel = true;
            this.UIH4sketchviewUserControl.HideModifySymbol = false;
            this.UIH4sketchviewUserControl.InfoToolTipText = "";
            this.UIH4sketchviewUserControl.IsAcceptDiscard = false;
            this.UIH4sketchviewUserControl.IsMandatoryField = false;
            this.UIH4sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.UIH4sketchviewUserControl.LabelText = "UIH4      AI4 vol scaling parameter of 100% :";
            this.UIH4sketchviewUserControl.LabelWidth = 305F;
            this.UIH4sketchviewUserControl.LinkedParameterName = "UIH4";
            this.UIH4sketchviewUserControl.Location = new System.Drawing.Point(1, 104);
            this.UIH4sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UIH4sketchviewUserControl.MaxValue = null;
            this.UIH4sketchviewUserControl.MinValue = null;
            this.UIH4sketchviewUserControl.Name = "UIH4sketchviewUserControl";
            this.UIH4sketchviewUserControl.RadioNOTEXT = "";
            this.UIH4sketchviewUserControl.RadioYESTEXT = "";
            this.UIH4sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UIH4sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.UIH4sketchviewUserControl.TabIndex = 3;
            this.UIH4sketchviewUserControl.ToolTipDelay = 5000;
            this.UIH4sketchviewUserControl.Value = "";
            this.UIH4sketchviewUserControl.ValueControlEnabled = true;
            this.UIH4sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UIH4sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.UIH4sketchviewUserControl.ValueControlWidth = 120F;
            this.UIH4sketchviewUserControl.WTooltipText = "";
            // 
            // UIL4sketchviewUserControl
            // 
            this.UIL4sketchviewUserControl.ControlVisible = true;
            this.UIL4sketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("UIL4sketchviewUserControl.EnumItems")));
            this.UIL4sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UIL4sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UIL4sketchviewUserControl.GroupName = null;
            this.UIL4sketchviewUserControl.HideLongLabel = true;
            this.UIL4sketchviewUserControl.HideModifySymbol = false;
            this.UIL4sketchviewUserControl.InfoToolTipText = "";
            this.UIL4sketchviewUserControl.IsAcceptDiscard = false;
            this.UIL4sketchviewUserControl.IsMandatoryField = false;
            this.UIL4sketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.UIL4sketchviewUserControl.LabelText = "UIL4       AI4 vol scaling parameter of 0% :";
            this.UIL4sketchviewUserControl.LabelWidth = 305F;
            this.UIL4sketchviewUserControl.LinkedParameterName = "UIL4";
            this.UIL4sketchviewUserControl.Location = new System.Drawing.Point(1, 78);
            this.UIL4sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UIL4sketchviewUserControl.MaxValue = null;
            this.UIL4sketchviewUserControl.MinValue = null;
            this.UIL4sketchviewUserControl.Name = "UIL4sketchviewUserControl";
            this.UIL4sketchviewUserControl.RadioNOTEXT = "";
            this.UIL4sketchviewUserControl.RadioYESTEXT = "";
            this.UIL4sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UIL4sketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.UIL4sketchviewUserControl.TabIndex = 2;
            this.UIL4sketchviewUserControl.ToolTipDelay = 5000;
            this.UIL4sketchviewUserControl.Value = "";
            this.UIL4sketchviewUserControl.ValueControlEnabled = true;
            this.UIL4sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UIL4sketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.UIL4sketchviewUserControl.ValueControlWidth = 120F;
            this.UIL4sketchviewUserControl.WTooltipText = "";
            // 
            // AI4TsketchviewUserControl
            // 
            this.AI4TsketchviewUserControl.ControlVisible = true;
            this.AI4TsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI4TsketchviewUserControl.EnumItems")));
            this.AI4TsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI4TsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI4TsketchviewUserControl.GroupName = null;
            this.AI4TsketchviewUserControl.HideLongLabel = true;
            this.AI4TsketchviewUserControl.HideModifySymbol = false;
            this.AI4TsketchviewUserControl.InfoToolTipText = "";
            this.AI4TsketchviewUserControl.IsAcceptDiscard = false;
            this.AI4TsketchviewUserControl.IsMandatoryField = false;
            this.AI4TsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI4TsketchviewUserControl.LabelText = "AI4T       AI4 type :";
            this.AI4TsketchviewUserControl.LabelWidth = 305F;
            this.AI4TsketchviewUserControl.LinkedParameterName = "AI4T";
            this.AI4TsketchviewUserControl.Location = new System.Drawing.Point(1, 52);
            this.AI4TsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI4TsketchviewUserControl.MaxValue = "";
            this.AI4TsketchviewUserControl.MinValue = "";
            this.AI4TsketchviewUserControl.Name = "AI4TsketchviewUserControl";
            this.AI4TsketchviewUserControl.RadioNOTEXT = "";
            this.AI4TsketchviewUserControl.RadioYESTEXT = "";
            this.AI4TsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI4TsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI4TsketchviewUserControl.TabIndex = 1;
            this.AI4TsketchviewUserControl.ToolTipDelay = 5000;
            this.AI4TsketchviewUserControl.Value = "";
            this.AI4TsketchviewUserControl.ValueControlEnabled = true;
            this.AI4TsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI4TsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextBox;
            this.AI4TsketchviewUserControl.ValueControlWidth = 120F;
            this.AI4TsketchviewUserControl.WTooltipText = "";
            // 
            // AI4AsketchviewUserControl
            // 
            this.AI4AsketchviewUserControl.ControlVisible = true;
            this.AI4AsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI4AsketchviewUserControl.EnumItems")));
            this.AI4AsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI4AsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI4AsketchviewUserControl.GroupName = null;
            this.AI4AsketchviewUserControl.HideLongLabel = true;
            this.AI4AsketchviewUserControl.HideModifySymbol = false;
            this.AI4AsketchviewUserControl.InfoToolTipText = "";
            this.AI4AsketchviewUserControl.IsAcceptDiscard = false;
            this.AI4AsketchviewUserControl.IsMandatoryField = false;
            this.AI4AsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI4AsketchviewUserControl.LabelText = "AI4A       AI4 Assignment :";
            this.AI4AsketchviewUserControl.LabelWidth = 305F;
            this.AI4AsketchviewUserControl.LinkedParameterName = "AI4A";
            this.AI4AsketchviewUserControl.Location = new System.Drawing.Point(1, 23);
            this.AI4AsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI4AsketchviewUserControl.MaxValue = "";
            this.AI4AsketchviewUserControl.MinValue = "";
            this.AI4AsketchviewUserControl.Name = "AI4AsketchviewUserControl";
            this.AI4AsketchviewUserControl.RadioNOTEXT = "";
            this.AI4AsketchviewUserControl.RadioYESTEXT = "";
            this.AI4AsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI4AsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI4AsketchviewUserControl.TabIndex = 0;
            this.AI4AsketchviewUserControl.ToolTipDelay = 5000;
            this.AI4AsketchviewUserControl.Value = "";
            this.AI4AsketchviewUserControl.ValueControlEnabled = true;
            this.AI4AsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.TextWithTableDisplay;
            this.AI4AsketchviewUserControl.ValueControlWidth = 120F;
            this.AI4AsketchviewUserControl.WTooltipText = "";
            // 
            // ai5groupBox
            // 
            this.ai5groupBox.Controls.Add(this.AI5KSsketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.sketchviewUserControl10);
            this.ai5groupBox.Controls.Add(this.AI5EsketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.AI5SsketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.AI5FsketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.CRH5sketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.CRL5sketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.UIH5sketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.UIL5sketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.AI5TsketchviewUserControl);
            this.ai5groupBox.Controls.Add(this.AI5AsketchviewUserControl);
            this.ai5groupBox.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.ai5groupBox.Location = new System.Drawing.Point(3, 703);
            this.ai5groupBox.Name = "ai5groupBox";
            this.ai5groupBox.Size = new System.Drawing.Size(504, 349);
            this.ai5groupBox.TabIndex = 12;
            this.ai5groupBox.TabStop = false;
            this.ai5groupBox.Text = "AI5 Configuration";
            // 
            // AI5KSsketchviewUserControl
            // 
            this.AI5KSsketchviewUserControl.ControlVisible = true;
            this.AI5KSsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI5KSsketchviewUserControl.EnumItems")));
            this.AI5KSsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI5KSsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI5KSsketchviewUserControl.GroupName = null;
            this.AI5KSsketchviewUserControl.HideLongLabel = true;
            this.AI5KSsketchviewUserControl.HideModifySymbol = false;
            this.AI5KSsketchviewUserControl.InfoToolTipText = "";
            this.AI5KSsketchviewUserControl.IsAcceptDiscard = false;
            this.AI5KSsketchviewUserControl.IsMandatoryField = false;
            this.AI5KSsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI5KSsketchviewUserControl.LabelText = "AI5K";
            this.AI5KSsketchviewUserControl.LabelWidth = 305F;
            this.AI5KSsketchviewUserControl.LinkedParameterName = "AI5K";
            this.AI5KSsketchviewUserControl.Location = new System.Drawing.Point(1, 311);
            this.AI5KSsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI5KSsketchviewUserControl.MaxValue = null;
            this.AI5KSsketchviewUserControl.MinValue = null;
            this.AI5KSsketchviewUserControl.Name = "AI5KSsketchviewUserControl";
            this.AI5KSsketchviewUserControl.RadioNOTEXT = "";
            this.AI5KSsketchviewUserControl.RadioYESTEXT = "";
            this.AI5KSsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI5KSsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI5KSsketchviewUserControl.TabIndex = 13;
            this.AI5KSsketchviewUserControl.ToolTipDelay = 5000;
            this.AI5KSsketchviewUserControl.Value = "";
            this.AI5KSsketchviewUserControl.ValueControlEnabled = true;
            this.AI5KSsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI5KSsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI5KSsketchviewUserControl.ValueControlWidth = 120F;
            this.AI5KSsketchviewUserControl.WTooltipText = "";
            // 
            // sketchviewUserControl10
            // 
            this.sketchviewUserControl10.ControlVisible = true;
            this.sketchviewUserControl10.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl10.EnumItems")));
            this.sketchviewUserControl10.ErrorInfoToolTipText = "";
            this.sketchviewUserControl10.Font = new System.Drawing.Font("Arial", 9F);
            this.sketchviewUserControl10.GroupName = null;
            this.sketchviewUserControl10.HideLongLabel = true;
            this.sketchviewUserControl10.HideModifySymbol = false;
            this.sketchviewUserControl10.InfoToolTipText = "";
            this.sketchviewUserControl10.IsAcceptDiscard = false;
            this.sketchviewUserControl10.IsMandatoryField = false;
            this.sketchviewUserControl10.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.sketchviewUserControl10.LabelText = "AI5J";
            this.sketchviewUserControl10.LabelWidth = 305F;
            this.sketchviewUserControl10.LinkedParameterName = "AI5J";
            this.sketchviewUserControl10.Location = new System.Drawing.Point(1, 281);
            this.sketchviewUserControl10.Margin = new System.Windows.Forms.Padding(1);
            this.sketchviewUserControl10.MaxValue = null;
            this.sketchviewUserControl10.MinValue = null;
            this.sketchviewUserControl10.Name = "sketchviewUserControl10";
            this.sketchviewUserControl10.RadioNOTEXT = "";
            this.sketchviewUserControl10.RadioYESTEXT = "";
            this.sketchviewUserControl10.Size = new System.Drawing.Size(496, 29);
            this.sketchviewUserControl10.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.sketchviewUserControl10.TabIndex = 12;
            this.sketchviewUserControl10.ToolTipDelay = 5000;
            this.sketchviewUserControl10.Value = "";
            this.sketchviewUserControl10.ValueControlEnabled = true;
            this.sketchviewUserControl10.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.sketchviewUserControl10.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.sketchviewUserControl10.ValueControlWidth = 120F;
            this.sketchviewUserControl10.WTooltipText = "";
            // 
            // AI5EsketchviewUserControl
            // 
            this.AI5EsketchviewUserControl.ControlVisible = true;
            this.AI5EsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI5EsketchviewUserControl.EnumItems")));
            this.AI5EsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI5EsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI5EsketchviewUserControl.GroupName = null;
            this.AI5EsketchviewUserControl.HideLongLabel = true;
            this.AI5EsketchviewUserControl.HideModifySymbol = false;
            this.AI5EsketchviewUserControl.InfoToolTipText = "";
            this.AI5EsketchviewUserControl.IsAcceptDiscard = false;
            this.AI5EsketchviewUserControl.IsMandatoryField = false;
            this.AI5EsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI5EsketchviewUserControl.LabelText = "AI5E     AI5 intermediate point X :";
            this.AI5EsketchviewUserControl.LabelWidth = 305F;
            this.AI5EsketchviewUserControl.LinkedParameterName = "AI5E";
            this.AI5EsketchviewUserControl.Location = new System.Drawing.Point(1, 219);
            this.AI5EsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI5EsketchviewUserControl.MaxValue = null;
            this.AI5EsketchviewUserControl.MinValue = null;
            this.AI5EsketchviewUserControl.Name = "AI5EsketchviewUserControl";
            this.AI5EsketchviewUserControl.RadioNOTEXT = "";
            this.AI5EsketchviewUserControl.RadioYESTEXT = "";
            this.AI5EsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI5EsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI5EsketchviewUserControl.TabIndex = 8;
            this.AI5EsketchviewUserControl.ToolTipDelay = 5000;
            this.AI5EsketchviewUserControl.Value = "";
            this.AI5EsketchviewUserControl.ValueControlEnabled = true;
            this.AI5EsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI5EsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI5EsketchviewUserControl.ValueControlWidth = 120F;
            this.AI5EsketchviewUserControl.WTooltipText = "";
            // 
            // AI5SsketchviewUserControl
            // 
            this.AI5SsketchviewUserControl.ControlVisible = true;
            this.AI5SsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI5SsketchviewUserControl.EnumItems")));
            this.AI5SsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI5SsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI5SsketchviewUserControl.GroupName = null;
            this.AI5SsketchviewUserControl.HideLongLabel = true;
            this.AI5SsketchviewUserControl.HideModifySymbol = false;
            this.AI5SsketchviewUserControl.InfoToolTipText = "";
            this.AI5SsketchviewUserControl.IsAcceptDiscard = false;
            this.AI5SsketchviewUserControl.IsMandatoryField = false;
            this.AI5SsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI5SsketchviewUserControl.LabelText = "AI5E     AI5 intermediate point Y :";
            this.AI5SsketchviewUserControl.LabelWidth = 305F;
            this.AI5SsketchviewUserControl.LinkedParameterName = "AI5S";
            this.AI5SsketchviewUserControl.Location = new System.Drawing.Point(1, 250);
            this.AI5SsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI5SsketchviewUserControl.MaxValue = null;
            this.AI5SsketchviewUserControl.MinValue = null;
            this.AI5SsketchviewUserControl.Name = "AI5SsketchviewUserControl";
            this.AI5SsketchviewUserControl.RadioNOTEXT = "";
            this.AI5SsketchviewUserControl.RadioYESTEXT = "";
            this.AI5SsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AI5SsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.Integer;
            this.AI5SsketchviewUserControl.TabIndex = 7;
            this.AI5SsketchviewUserControl.ToolTipDelay = 5000;
            this.AI5SsketchviewUserControl.Value = "";
            this.AI5SsketchviewUserControl.ValueControlEnabled = true;
            this.AI5SsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI5SsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumberTextBox;
            this.AI5SsketchviewUserControl.ValueControlWidth = 120F;
            this.AI5SsketchviewUserControl.WTooltipText = "";
            // 
            // AI5FsketchviewUserControl
            // 
            this.AI5FsketchviewUserControl.ControlVisible = true;
            this.AI5FsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI5FsketchviewUserControl.EnumItems")));
            this.AI5FsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI5FsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI5FsketchviewUserControl.GroupName = null;
            this.AI5FsketchviewUserControl.HideLongLabel = true;
            this.AI5FsketchviewUserControl.HideModifySymbol = false;
            this.AI5FsketchviewUserControl.InfoToolTipText = "";
            this.AI5FsketchviewUserControl.IsAcceptDiscard = false;
            this.AI5FsketchviewUserControl.IsMandatoryField = false;
            this.AI5FsketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.AI5FsketchviewUserControl.LabelText = "AI5F     AI5 filter:";
            this.AI5FsketchviewUserControl.LabelWidth = 305F;
            this.AI5FsketchviewUserControl.LinkedParameterName = "AI5F";
            this.AI5FsketchviewUserControl.Location = new System.Drawing.Point(1, 190);
            this.AI5FsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI5FsketchviewUserControl.MaxValue = null;
            this.AI5FsketchviewUserControl.MinValue = null;
            this.AI5FsketchviewUserControl.Name = "AI5FsketchviewUserControl";
            this.AI5FsketchviewUserControl.RadioNOTEXT = "";
            this.AI5FsketchviewUserControl.RadioYESTEXT = "";
        }
    }
}

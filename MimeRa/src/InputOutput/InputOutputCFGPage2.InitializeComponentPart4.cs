namespace MimeRa.InputOutput
{
    /// <summary>
    /// class InputOutputCFGPage2.
    /// </summary>
    partial class InputOutputCFGPage2
    {
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputOutputCFGPage2));
            // 
            // AI5FsketchviewUserControl
            // 
            this.AI5FsketchviewUserControl.Size                            = new System.Drawing.Size(496, 29);
            this.AI5FsketchviewUserControl.SketchviewUserControlType       = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AI5FsketchviewUserControl.TabIndex                        = 6;
            this.AI5FsketchviewUserControl.ToolTipDelay                    = 5000;
            this.AI5FsketchviewUserControl.Value                           = "";
            this.AI5FsketchviewUserControl.ValueControlEnabled             = true;
            this.AI5FsketchviewUserControl.ValueControlTextAlignment       = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI5FsketchviewUserControl.ValueControlType                = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.AI5FsketchviewUserControl.ValueControlWidth               = 120F;
            this.AI5FsketchviewUserControl.WTooltipText                    = "";
            // 
            // CRH5sketchviewUserControl
            // 
            this.CRH5sketchviewUserControl.ControlVisible               = true;
            this.CRH5sketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("CRH5sketchviewUserControl.EnumItems")));
            this.CRH5sketchviewUserControl.ErrorInfoToolTipText         = "";
            this.CRH5sketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.CRH5sketchviewUserControl.GroupName                    = null;
            this.CRH5sketchviewUserControl.HideLongLabel                = true;
            this.CRH5sketchviewUserControl.HideModifySymbol             = false;
            this.CRH5sketchviewUserControl.InfoToolTipText              = "";
            this.CRH5sketchviewUserControl.IsAcceptDiscard              = false;
            this.CRH5sketchviewUserControl.IsMandatoryField             = false;
            this.CRH5sketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.CRH5sketchviewUserControl.LabelText                    = "CRH5   AI5 current scaling parameter of 100% :";
            this.CRH5sketchviewUserControl.LabelWidth                   = 305F;
            this.CRH5sketchviewUserControl.LinkedParameterName          = "CRH5";
            this.CRH5sketchviewUserControl.Location                     = new System.Drawing.Point(1, 163);
            this.CRH5sketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.CRH5sketchviewUserControl.MaxValue                     = null;
            this.CRH5sketchviewUserControl.MinValue                     = null;
            this.CRH5sketchviewUserControl.Name                         = "CRH5sketchviewUserControl";
            this.CRH5sketchviewUserControl.RadioNOTEXT                  = "";
            this.CRH5sketchviewUserControl.RadioYESTEXT                 = "";
            this.CRH5sketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.CRH5sketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.CRH5sketchviewUserControl.TabIndex                     = 5;
            this.CRH5sketchviewUserControl.ToolTipDelay                 = 5000;
            this.CRH5sketchviewUserControl.Value                        = "";
            this.CRH5sketchviewUserControl.ValueControlEnabled          = true;
            this.CRH5sketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.CRH5sketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.CRH5sketchviewUserControl.ValueControlWidth            = 120F;
            this.CRH5sketchviewUserControl.WTooltipText                 = "";
            // 
            // CRL5sketchviewUserControl
            // 
            this.CRL5sketchviewUserControl.ControlVisible               = true;
            this.CRL5sketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("CRL5sketchviewUserControl.EnumItems")));
            this.CRL5sketchviewUserControl.ErrorInfoToolTipText         = "";
            this.CRL5sketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.CRL5sketchviewUserControl.GroupName                    = null;
            this.CRL5sketchviewUserControl.HideLongLabel                = true;
            this.CRL5sketchviewUserControl.HideModifySymbol             = false;
            this.CRL5sketchviewUserControl.InfoToolTipText              = "";
            this.CRL5sketchviewUserControl.IsAcceptDiscard              = false;
            this.CRL5sketchviewUserControl.IsMandatoryField             = false;
            this.CRL5sketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.CRL5sketchviewUserControl.LabelText                    = "CRL5   AI5 current scaling parameter of 0% :";
            this.CRL5sketchviewUserControl.LabelWidth                   = 305F;
            this.CRL5sketchviewUserControl.LinkedParameterName          = "CRL5";
            this.CRL5sketchviewUserControl.Location                     = new System.Drawing.Point(1, 137);
            this.CRL5sketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.CRL5sketchviewUserControl.MaxValue                     = null;
            this.CRL5sketchviewUserControl.MinValue                     = null;
            this.CRL5sketchviewUserControl.Name                         = "CRL5sketchviewUserControl";
            this.CRL5sketchviewUserControl.RadioNOTEXT                  = "";
            this.CRL5sketchviewUserControl.RadioYESTEXT                 = "";
            this.CRL5sketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.CRL5sketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.CRL5sketchviewUserControl.TabIndex                     = 4;
            this.CRL5sketchviewUserControl.ToolTipDelay                 = 5000;
            this.CRL5sketchviewUserControl.Value                        = "";
            this.CRL5sketchviewUserControl.ValueControlEnabled          = true;
            this.CRL5sketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.CRL5sketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.CRL5sketchviewUserControl.ValueControlWidth            = 120F;
            this.CRL5sketchviewUserControl.WTooltipText                 = "";
            // 
            // UIH5sketchviewUserControl
            // 
            this.UIH5sketchviewUserControl.ControlVisible               = true;
            this.UIH5sketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("UIH5sketchviewUserControl.EnumItems")));
            this.UIH5sketchviewUserControl.ErrorInfoToolTipText         = "";
            this.UIH5sketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.UIH5sketchviewUserControl.GroupName                    = null;
            this.UIH5sketchviewUserControl.HideLongLabel                = true;
            this.UIH5sketchviewUserControl.HideModifySymbol             = false;
            this.UIH5sketchviewUserControl.InfoToolTipText              = "";
            this.UIH5sketchviewUserControl.IsAcceptDiscard              = false;
            this.UIH5sketchviewUserControl.IsMandatoryField             = false;
            this.UIH5sketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.UIH5sketchviewUserControl.LabelText                    = "UIH5     AI5 vol scaling parameter of 100% :";
            this.UIH5sketchviewUserControl.LabelWidth                   = 305F;
            this.UIH5sketchviewUserControl.LinkedParameterName          = "UIH5";
            this.UIH5sketchviewUserControl.Location                     = new System.Drawing.Point(1, 111);
            this.UIH5sketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.UIH5sketchviewUserControl.MaxValue                     = null;
            this.UIH5sketchviewUserControl.MinValue                     = null;
            this.UIH5sketchviewUserControl.Name                         = "UIH5sketchviewUserControl";
            this.UIH5sketchviewUserControl.RadioNOTEXT                  = "";
            this.UIH5sketchviewUserControl.RadioYESTEXT                 = "";
            this.UIH5sketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.UIH5sketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.UIH5sketchviewUserControl.TabIndex                     = 3;
            this.UIH5sketchviewUserControl.ToolTipDelay                 = 5000;
            this.UIH5sketchviewUserControl.Value                        = "";
            this.UIH5sketchviewUserControl.ValueControlEnabled          = true;
            this.UIH5sketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.UIH5sketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.UIH5sketchviewUserControl.ValueControlWidth            = 120F;
            this.UIH5sketchviewUserControl.WTooltipText                 = "";
            // 
            // UIL5sketchviewUserControl
            // 
            this.UIL5sketchviewUserControl.ControlVisible               = true;
            this.UIL5sketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("UIL5sketchviewUserControl.EnumItems")));
            this.UIL5sketchviewUserControl.ErrorInfoToolTipText         = "";
            this.UIL5sketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.UIL5sketchviewUserControl.GroupName                    = null;
            this.UIL5sketchviewUserControl.HideLongLabel                = true;
            this.UIL5sketchviewUserControl.HideModifySymbol             = false;
            this.UIL5sketchviewUserControl.InfoToolTipText              = "";
            this.UIL5sketchviewUserControl.IsAcceptDiscard              = false;
            this.UIL5sketchviewUserControl.IsMandatoryField             = false;
            this.UIL5sketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.UIL5sketchviewUserControl.LabelText                    = "UIL5     AI5 vol scaling parameter of 0% :";
            this.UIL5sketchviewUserControl.LabelWidth                   = 305F;
            this.UIL5sketchviewUserControl.LinkedParameterName          = "UIL5";
            this.UIL5sketchviewUserControl.Location                     = new System.Drawing.Point(1, 82);
            this.UIL5sketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.UIL5sketchviewUserControl.MaxValue                     = null;
            this.UIL5sketchviewUserControl.MinValue                     = null;
            this.UIL5sketchviewUserControl.Name                         = "UIL5sketchviewUserControl";
            this.UIL5sketchviewUserControl.RadioNOTEXT                  = "";
            this.UIL5sketchviewUserControl.RadioYESTEXT                 = "";
            this.UIL5sketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.UIL5sketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.UIL5sketchviewUserControl.TabIndex                     = 2;
            this.UIL5sketchviewUserControl.ToolTipDelay                 = 5000;
            this.UIL5sketchviewUserControl.Value                        = "";
            this.UIL5sketchviewUserControl.ValueControlEnabled          = true;
            this.UIL5sketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.UIL5sketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.UIL5sketchviewUserControl.ValueControlWidth            = 120F;
            this.UIL5sketchviewUserControl.WTooltipText                 = "";
            // 
            // AI5TsketchviewUserControl
            // 
            this.AI5TsketchviewUserControl.ControlVisible               = true;
            this.AI5TsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI5TsketchviewUserControl.EnumItems")));
            this.AI5TsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AI5TsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AI5TsketchviewUserControl.GroupName                    = null;
            this.AI5TsketchviewUserControl.HideLongLabel                = true;
            this.AI5TsketchviewUserControl.HideModifySymbol             = false;
            this.AI5TsketchviewUserControl.InfoToolTipText              = "";
            this.AI5TsketchviewUserControl.IsAcceptDiscard              = false;
            this.AI5TsketchviewUserControl.IsMandatoryField             = false;
            this.AI5TsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AI5TsketchviewUserControl.LabelText                    = "AI5T     AI5 type :";
            this.AI5TsketchviewUserControl.LabelWidth                   = 305F;
            this.AI5TsketchviewUserControl.LinkedParameterName          = "AI5T";
            this.AI5TsketchviewUserControl.Location                     = new System.Drawing.Point(1, 54);
            this.AI5TsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AI5TsketchviewUserControl.MaxValue                     = "";
            this.AI5TsketchviewUserControl.MinValue                     = "";
            this.AI5TsketchviewUserControl.Name                         = "AI5TsketchviewUserControl";
            this.AI5TsketchviewUserControl.RadioNOTEXT                  = "";
            this.AI5TsketchviewUserControl.RadioYESTEXT                 = "";
            this.AI5TsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AI5TsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AI5TsketchviewUserControl.TabIndex                     = 1;
            this.AI5TsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AI5TsketchviewUserControl.Value                        = "";
            this.AI5TsketchviewUserControl.ValueControlEnabled          = true;
            this.AI5TsketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AI5TsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.COMBOBOX_CONTROL;
            this.AI5TsketchviewUserControl.ValueControlWidth            = 120F;
            this.AI5TsketchviewUserControl.WTooltipText                 = "";
            // 
            // AI5AsketchviewUserControl
            // 
            this.AI5AsketchviewUserControl.ControlVisible               = true;
            this.AI5AsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AI5AsketchviewUserControl.EnumItems")));
            this.AI5AsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AI5AsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AI5AsketchviewUserControl.GroupName                    = null;
            this.AI5AsketchviewUserControl.HideLongLabel                = true;
            this.AI5AsketchviewUserControl.HideModifySymbol             = false;
            this.AI5AsketchviewUserControl.InfoToolTipText              = "";
            this.AI5AsketchviewUserControl.IsAcceptDiscard              = false;
            this.AI5AsketchviewUserControl.IsMandatoryField             = false;
            this.AI5AsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AI5AsketchviewUserControl.LabelText                    = "AI5A     AI5 Assignment :";
            this.AI5AsketchviewUserControl.LabelWidth                   = 305F;
            this.AI5AsketchviewUserControl.LinkedParameterName          = "AI5A";
            this.AI5AsketchviewUserControl.Location                     = new System.Drawing.Point(1, 25);
            this.AI5AsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AI5AsketchviewUserControl.MaxValue                     = "";
            this.AI5AsketchviewUserControl.MinValue                     = "";
            this.AI5AsketchviewUserControl.Name                         = "AI5AsketchviewUserControl";
            this.AI5AsketchviewUserControl.RadioNOTEXT                  = "";
            this.AI5AsketchviewUserControl.RadioYESTEXT                 = "";
            this.AI5AsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AI5AsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AI5AsketchviewUserControl.TabIndex                     = 0;
            this.AI5AsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AI5AsketchviewUserControl.Value                        = "";
            this.AI5AsketchviewUserControl.ValueControlEnabled          = true;
            this.AI5AsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.COMBOBOX_CONTROL_AUTOCOMPLETE;
            this.AI5AsketchviewUserControl.ValueControlWidth            = 120F;
            this.AI5AsketchviewUserControl.WTooltipText                 = "";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.groupBox1);
            this.groupBox4.Controls.Add(this.groupBox2);
            this.groupBox4.Controls.Add( this.groupBox3);
            this.groupBox4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox4.Location = new System.Drawing.Point(3, 1058);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(1038, 281);
            this.groupBox4.TabIndex = 14;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Analog Virtual Input";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.AV1KsketchviewUserControl);
            this.groupBox1.Controls.Add(this.AV1JsketchviewUserControl);
            this.groupBox1.Controls.Add(this.AIC1sketchviewUserControl);
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox1.Location = new System.Drawing.Point(6, 20);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(504, 123);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "AIV1 Configuration";
            // 
            // AV1KsketchviewUserControl
            // 
            this.AV1KsketchviewUserControl.ControlVisible               = true;
            this.AV1KsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AV1KsketchviewUserControl.EnumItems")));
            this.AV1KsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AV1KsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AV1KsketchviewUserControl.GroupName                    = null;
            this.AV1KsketchviewUserControl.HideLongLabel                = true;
            this.AV1KsketchviewUserControl.HideModifySymbol             = false;
            this.AV1KsketchviewUserControl.InfoToolTipText              = "";
            this.AV1KsketchviewUserControl.IsAcceptDiscard              = false;
            this.AV1KsketchviewUserControl.IsMandatoryField             = false;
            this.AV1KsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AV1KsketchviewUserControl.LabelText                    = "AV1K";
            this.AV1KsketchviewUserControl.LabelWidth                   = 305F;
            this.AV1KsketchviewUserControl.LinkedParameterName          = "AV1K";
            this.AV1KsketchviewUserControl.Location                     = new System.Drawing.Point(4, 82);
            this.AV1KsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AV1KsketchviewUserControl.MaxValue                     = null;
            this.AV1KsketchviewUserControl.MinValue                     = null;
            this.AV1KsketchviewUserControl.Name                         = "AV1KsketchviewUserControl";
            this.AV1KsketchviewUserControl.RadioNOTEXT                  = "";
            this.AV1KsketchviewUserControl.RadioYESTEXT                 = "";
            this.AV1KsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AV1KsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AV1KsketchviewUserControl.TabIndex                     = 3;
            this.AV1KsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AV1KsketchviewUserControl.Value                        = "";
            this.AV1KsketchviewUserControl.ValueControlEnabled          = true;
            this.AV1KsketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AV1KsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.AV1KsketchviewUserControl.ValueControlWidth            = 120F;
            this.AV1KsketchviewUserControl.WTooltipText                 = "";
            // 
            // AV1JsketchviewUserControl
            // 
            this.AV1JsketchviewUserControl.ControlVisible               = true;
            this.AV1JsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AV1JsketchviewUserControl.EnumItems")));
            this.AV1JsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AV1JsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AV1JsketchviewUserControl.GroupName                    = null;
            this.AV1JsketchviewUserControl.HideLongLabel                = true;
            this.AV1JsketchviewUserControl.HideModifySymbol             = false;
            this.AV1JsketchviewUserControl.InfoToolTipText              = "";
            this.AV1JsketchviewUserControl.IsAcceptDiscard              = false;
            this.AV1JsketchviewUserControl.IsMandatoryField             = false;
            this.AV1JsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AV1JsketchviewUserControl.LabelText                    = "AV1J";
            this.AV1JsketchviewUserControl.LabelWidth                   = 305F;
            this.AV1JsketchviewUserControl.LinkedParameterName          = "AV1J";
            this.AV1JsketchviewUserControl.Location                     = new System.Drawing.Point(5, 54);
            this.AV1JsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AV1JsketchviewUserControl.MaxValue                     = null;
            this.AV1JsketchviewUserControl.MinValue                     = null;
            this.AV1JsketchviewUserControl.Name                         = "AV1JsketchviewUserControl";
            this.AV1JsketchviewUserControl.RadioNOTEXT                  = "";
            this.AV1JsketchviewUserControl.RadioYESTEXT                 = "";
            this.AV1JsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AV1JsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AV1JsketchviewUserControl.TabIndex                     = 2;
            this.AV1JsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AV1JsketchviewUserControl.Value                        = "";
            this.AV1JsketchviewUserControl.ValueControlEnabled          = true;
            this.AV1JsketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AV1JsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.AV1JsketchviewUserControl.ValueControlWidth            = 120F;
            this.AV1JsketchviewUserControl.WTooltipText                 = "";
            // 
            // AIC1sketchviewUserControl
            // 
            this.AIC1sketchviewUserControl.ControlVisible               = true;
            this.AIC1sketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AIC1sketchviewUserControl.EnumItems")));
            this.AIC1sketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AIC1sketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AIC1sketchviewUserControl.GroupName                    = null;
            this.AIC1sketchviewUserControl.HideLongLabel                = true;
            this.AIC1sketchviewUserControl.HideModifySymbol             = false;
            this.AIC1sketchviewUserControl.InfoToolTipText              = "";
            this.AIC1sketchviewUserControl.IsAcceptDiscard              = false;
            this.AIC1sketchviewUserControl.IsMandatoryField             = false;
            this.AIC1sketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AIC1sketchviewUserControl.LabelText                    = "AIC1";
            this.AIC1sketchviewUserControl.LabelWidth                   = 305F;
            this.AIC1sketchviewUserControl.LinkedParameterName          = "AIC1";
            this.AIC1sketchviewUserControl.Location                     = new System.Drawing.Point(5, 25);
            this.AIC1sketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AIC1sketchviewUserControl.MaxValue                     = "";
            this.AIC1sketchviewUserControl.MinValue                     = "";
            this.AIC1sketchviewUserControl.Name                         = "AIC1sketchviewUserControl";
            this.AIC1sketchviewUserControl.RadioNOTEXT                  = "";
            this.AIC1sketchviewUserControl.RadioYESTEXT                 = "";
            this.AIC1sketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AIC1sketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AIC1sketchviewUserControl.TabIndex                     = 1;
            this.AIC1sketchviewUserControl.ToolTipDelay                 = 5000;
            this.AIC1sketchviewUserControl.Value                        = "";
            this.AIC1sketchviewUserControl.ValueControlEnabled          = true;
            this.AIC1sketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AIC1sketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.COMBOBOX_CONTROL;
            this.AIC1sketchviewUserControl.ValueControlWidth            = 120F;
            this.AIC1sketchviewUserControl.WTooltipText                 = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.AV2KsketchviewUserControl);
            this.groupBox2.Controls.Add(this.AV2JsketchviewUserControl);
            this.groupBox2.Controls.Add(this.AIC2sketchviewUserControl);
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox2.Location = new System.Drawing.Point(521, 20);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(511, 123);
            this.groupBox2.TabIndex = 15;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "AIV2 Configuration";
            // 
            // AV2KsketchviewUserControl
            // 
            this.AV2KsketchviewUserControl.ControlVisible               = true;
            this.AV2KsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AV2KsketchviewUserControl.EnumItems")));
            this.AV2KsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AV2KsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AV2KsketchviewUserControl.GroupName                    = null;
            this.AV2KsketchviewUserControl.HideLongLabel                = true;
            this.AV2KsketchviewUserControl.HideModifySymbol             = false;
            this.AV2KsketchviewUserControl.InfoToolTipText              = "";
            this.AV2KsketchviewUserControl.IsAcceptDiscard              = false;
            this.AV2KsketchviewUserControl.IsMandatoryField             = false;
            this.AV2KsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AV2KsketchviewUserControl.LabelText                    = "AV2K";
            this.AV2KsketchviewUserControl.LabelWidth                   = 305F;
            this.AV2KsketchviewUserControl.LinkedParameterName          = "AV2K";
            this.AV2KsketchviewUserControl.Location                     = new System.Drawing.Point(4, 82);
            this.AV2KsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AV2KsketchviewUserControl.MaxValue                     = null;
            this.AV2KsketchviewUserControl.MinValue                     = null;
            this.AV2KsketchviewUserControl.Name                         = "AV2KsketchviewUserControl";
            this.AV2KsketchviewUserControl.RadioNOTEXT                  = "";
            this.AV2KsketchviewUserControl.RadioYESTEXT                 = "";
            this.AV2KsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AV2KsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AV2KsketchviewUserControl.TabIndex                     = 3;
            this.AV2KsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AV2KsketchviewUserControl.Value                        = "";
            this.AV2KsketchviewUserControl.ValueControlEnabled          = true;
            this.AV2KsketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AV2KsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.AV2KsketchviewUserControl.ValueControlWidth            = 120F;
            this.AV2KsketchviewUserControl.WTooltipText                 = "";
            // 
            // AV2JsketchviewUserControl
            // 
            this.AV2JsketchviewUserControl.ControlVisible               = true;
            this.AV2JsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AV2JsketchviewUserControl.EnumItems")));
            this.AV2JsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AV2JsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AV2JsketchviewUserControl.GroupName                    = null;
            this.AV2JsketchviewUserControl.HideLongLabel                = true;
            this.AV2JsketchviewUserControl.HideModifySymbol             = false;
            this.AV2JsketchviewUserControl.InfoToolTipText              = "";
            this.AV2JsketchviewUserControl.IsAcceptDiscard              = false;
            this.AV2JsketchviewUserControl.IsMandatoryField             = false;
            this.AV2JsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AV2JsketchviewUserControl.LabelText                    = "AV2J";
            this.AV2JsketchviewUserControl.LabelWidth                   = 305F;
            this.AV2JsketchviewUserControl.LinkedParameterName          = "AV2J";
            this.AV2JsketchviewUserControl.Location                     = new System.Drawing.Point(5, 54);
            this.AV2JsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AV2JsketchviewUserControl.MaxValue                     = null;
            this.AV2JsketchviewUserControl.MinValue                     = null;
            this.AV2JsketchviewUserControl.Name                         = "AV2JsketchviewUserControl";
            this.AV2JsketchviewUserControl.RadioNOTEXT                  = "";
            this.AV2JsketchviewUserControl.RadioYESTEXT                 = "";
            this.AV2JsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AV2JsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AV2JsketchviewUserControl.TabIndex                     = 2;
            this.AV2JsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AV2JsketchviewUserControl.Value                        = "";
            this.AV2JsketchviewUserControl.ValueControlEnabled          = true;
            this.AV2JsketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AV2JsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.AV2JsketchviewUserControl.ValueControlWidth            = 120F;
            this.AV2JsketchviewUserControl.WTooltipText                 = "";
            // 
            // AIC2sketchviewUserControl
            // 
            this.AIC2sketchviewUserControl.ControlVisible               = true;
            this.AIC2sketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AIC2sketchviewUserControl.EnumItems")));
            this.AIC2sketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AIC2sketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AIC2sketchviewUserControl.GroupName                    = null;
            this.AIC2sketchviewUserControl.HideLongLabel                = true;
            this.AIC2sketchviewUserControl.HideModifySymbol             = false;
            this.AIC2sketchviewUserControl.InfoToolTipText              = "";
            this.AIC2sketchviewUserControl.IsAcceptDiscard              = false;
            this.AIC2sketchviewUserControl.IsMandatoryField             = false;
            this.AIC2sketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AIC2sketchviewUserControl.LabelText                    = "AIC2";
            this.AIC2sketchviewUserControl.LabelWidth                   = 305F;
            this.AIC2sketchviewUserControl.LinkedParameterName          = "AIC2";
            this.AIC2sketchviewUserControl.Location                     = new System.Drawing.Point(5, 25);
            this.AIC2sketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AIC2sketchviewUserControl.MaxValue                     = "";
            this.AIC2sketchviewUserControl.MinValue                     = "";
            this.AIC2sketchviewUserControl.Name                         = "AIC2sketchviewUserControl";
            this.AIC2sketchviewUserControl.RadioNOTEXT                  = "";
            this.AIC2sketchviewUserControl.RadioYESTEXT                 = "";
            this.AIC2sketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AIC2sketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AIC2sketchviewUserControl.TabIndex                     = 1;
            this.AIC2sketchviewUserControl.ToolTipDelay                 = 5000;
            this.AIC2sketchviewUserControl.Value                        = "";
            this.AIC2sketchviewUserControl.ValueControlEnabled          = true;
            this.AIC2sketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AIC2sketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.COMBOBOX_CONTROL;
            this.AIC2sketchviewUserControl.ValueControlWidth            = 120F;
            this.AIC2sketchviewUserControl.WTooltipText                 = "";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.AV3KsketchviewUserControl);
            this.groupBox3.Controls.Add(this.AV3JsketchviewUserControl);
            this.groupBox3.Controls.Add(this.AIC3sketchviewUserControl);
            this.groupBox3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox3.Location = new System.Drawing.Point(6, 149);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(504, 123);
            this.groupBox3.TabIndex = 16;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "AIV3 Configuration";
            // 
            // AV3KsketchviewUserControl
            // 
            this.AV3KsketchviewUserControl.ControlVisible               = true;
            this.AV3KsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AV3KsketchviewUserControl.EnumItems")));
            this.AV3KsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AV3KsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AV3KsketchviewUserControl.GroupName                    = null;
            this.AV3KsketchviewUserControl.HideLongLabel                = true;
            this.AV3KsketchviewUserControl.HideModifySymbol             = false;
            this.AV3KsketchviewUserControl.InfoToolTipText              = "";
            this.AV3KsketchviewUserControl.IsAcceptDiscard              = false;
            this.AV3KsketchviewUserControl.IsMandatoryField             = false;
            this.AV3KsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AV3KsketchviewUserControl.LabelText                    = "AV3K";
            this.AV3KsketchviewUserControl.LabelWidth                   = 305F;
            this.AV3KsketchviewUserControl.LinkedParameterName          = "AV3K";
            this.AV3KsketchviewUserControl.Location                     = new System.Drawing.Point(4, 82);
            this.AV3KsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AV3KsketchviewUserControl.MaxValue                     = null;
            this.AV3KsketchviewUserControl.MinValue                     = null;
            this.AV3KsketchviewUserControl.Name                         = "AV3KsketchviewUserControl";
            this.AV3KsketchviewUserControl.RadioNOTEXT                  = "";
            this.AV3KsketchviewUserControl.RadioYESTEXT                 = "";
            this.AV3KsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AV3KsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AV3KsketchviewUserControl.TabIndex                     = 3;
            this.AV3KsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AV3KsketchviewUserControl.Value                        = "";
            this.AV3KsketchviewUserControl.ValueControlEnabled          = true;
            this.AV3KsketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AV3KsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.AV3KsketchviewUserControl.ValueControlWidth            = 120F;
            this.AV3KsketchviewUserControl.WTooltipText                 = "";
            // 
            // AV3JsketchviewUserControl
            // 
            this.AV3JsketchviewUserControl.ControlVisible               = true;
            this.AV3JsketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AV3JsketchviewUserControl.EnumItems")));
            this.AV3JsketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AV3JsketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AV3JsketchviewUserControl.GroupName                    = null;
            this.AV3JsketchviewUserControl.HideLongLabel                = true;
            this.AV3JsketchviewUserControl.HideModifySymbol             = false;
            this.AV3JsketchviewUserControl.InfoToolTipText              = "";
            this.AV3JsketchviewUserControl.IsAcceptDiscard              = false;
            this.AV3JsketchviewUserControl.IsMandatoryField             = false;
            this.AV3JsketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AV3JsketchviewUserControl.LabelText                    = "AV3J";
            this.AV3JsketchviewUserControl.LabelWidth                   = 305F;
            this.AV3JsketchviewUserControl.LinkedParameterName          = "AV3J";
            this.AV3JsketchviewUserControl.Location                     = new System.Drawing.Point(5, 54);
            this.AV3JsketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AV3JsketchviewUserControl.MaxValue                     = null;
            this.AV3JsketchviewUserControl.MinValue                     = null;
            this.AV3JsketchviewUserControl.Name                         = "AV3JsketchviewUserControl";
            this.AV3JsketchviewUserControl.RadioNOTEXT                  = "";
            this.AV3JsketchviewUserControl.RadioYESTEXT                 = "";
            this.AV3JsketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AV3JsketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AV3JsketchviewUserControl.TabIndex                     = 2;
            this.AV3JsketchviewUserControl.ToolTipDelay                 = 5000;
            this.AV3JsketchviewUserControl.Value                        = "";
            this.AV3JsketchviewUserControl.ValueControlEnabled          = true;
            this.AV3JsketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AV3JsketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.TEXTBOX_CONTROL ;            
            this.AV3JsketchviewUserControl.ValueControlWidth            = 120F;
            this.AV3JsketchviewUserControl.WTooltipText                 = "";
            // 
            // AIC3sketchviewUserControl
            // 
            this.AIC3sketchviewUserControl.ControlVisible               = true;
            this.AIC3sketchviewUserControl.EnumItems                    = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("AIC3sketchviewUserControl.EnumItems")));
            this.AIC3sketchviewUserControl.ErrorInfoToolTipText         = "";
            this.AIC3sketchviewUserControl.Font                         = new System.Drawing.Font("Arial", 9F);
            this.AIC3sketchviewUserControl.GroupName                    = null;
            this.AIC3sketchviewUserControl.HideLongLabel                = true;
            this.AIC3sketchviewUserControl.HideModifySymbol             = false;
            this.AIC3sketchviewUserControl.InfoToolTipText              = "";
            this.AIC3sketchviewUserControl.IsAcceptDiscard              = false;
            this.AIC3sketchviewUserControl.IsMandatoryField             = false;
            this.AIC3sketchviewUserControl.LabelNameOrientation         = System.Windows.Forms.RightToLeft.No;
            this.AIC3sketchviewUserControl.LabelText                    = "AIC3";
            this.AIC3sketchviewUserControl.LabelWidth                   = 305F;
            this.AIC3sketchviewUserControl.LinkedParameterName          = "AIC3";
            this.AIC3sketchviewUserControl.Location                     = new System.Drawing.Point(5, 25);
            this.AIC3sketchviewUserControl.Margin                       = new System.Windows.Forms.Padding(1);
            this.AIC3sketchviewUserControl.MaxValue                     = "";
            this.AIC3sketchviewUserControl.MinValue                     = "";
            this.AIC3sketchviewUserControl.Name                         = "AIC3sketchviewUserControl";
            this.AIC3sketchviewUserControl.RadioNOTEXT                  = "";
            this.AIC3sketchviewUserControl.RadioYESTEXT                 = "";
            this.AIC3sketchviewUserControl.Size                         = new System.Drawing.Size(496, 29);
            this.AIC3sketchviewUserControl.SketchviewUserControlType    = CommonDtmShared.Common.SketchviewUserControlType.STRING_TYPE;
            this.AIC3sketchviewUserControl.TabIndex                     = 1;
            this.AIC3sketchviewUserControl.ToolTipDelay                 = 5000;
            this.AIC3sketchviewUserControl.Value                        = "";
            this.AIC3sketchviewUserControl.ValueControlEnabled          = true;
            this.AIC3sketchviewUserControl.ValueControlTextAlignment    = System.Windows.Forms.HorizontalAlignment.Right;
            this.AIC3sketchviewUserControl.ValueControlType             = CommonDtmShared.Common.ValueControlType.COMBOBOX_CONTROL;
            this.AIC3sketchviewUserControl.ValueControlWidth            = 120F;
            this.AIC3sketchviewUserControl.WTooltipText                 = "";
            // 
            // InputOutputCFGPage2
            // 
            this.AutoScaleMode          = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll             = true;
            this.BackColor              = System.Drawing.Color.White;
            this.Controls.Add(this.analogIOgroupBox);            
            this.Font                   = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.Name                   = "InputOutputCFGPage2";
            this.PSBackColor.AttributeName          = null;
            this.PSBackColor.AttributeType          = null;
            this.PSBackColor.Operation              = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSVisible.AttributeName            = null;
            this.PSVisible.AttributeType            = null;
            this.PSVisible.Operation                = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSWidgetIdentifer.AttributeName    = null;
            this.PSWidgetIdentifer.AttributeType    = null;            
            this.PSWidgetIdentifer.Operation        = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.Size                   = new System.Drawing.Size(1024, 1652);
            this.analogIOgroupBox.ResumeLayout(false);
            this.AnalogOutputgroupBox.ResumeLayout(false);
            this.ao2groupBox.ResumeLayout(false);
            this.ao1groupBox.ResumeLayout(false);
            this.analogInputgroupBox.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.a1groupBox.ResumeLayout(false);
            this.ai2groupBox.ResumeLayout(false);
            this.ai3groupBox.ResumeLayout(false);
            this.ai4groupBox.ResumeLayout(false);
            this.ai5groupBox.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);                        
            this.ResumeLayout(false);            
        }
    }
}

/*
 * Builds the analog input and output editors as nested group boxes with layout suspended, then
 * hands off to three further setup methods.
 */
using CommonDtmPanels.Common;
using CommonDtmShared.Common;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.InputOutput
{
    public partial class InputOutputCFGPage2 : SketchViewCommonPanel
    {
        #region Designer code

        /// <summary>
        /// All controls are created before any property is set, because each group box adds them as
        /// children.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputOutputCFGPage2));
            this.analogIOgroupBox = new System.Windows.Forms.GroupBox();
            this.AnalogOutputgroupBox = new System.Windows.Forms.GroupBox();
            this.ao2groupBox = new System.Windows.Forms.GroupBox();
            this.AO2TsketchviewUserControl = new SketchviewUserControl();
            this.AO2FsketchviewUserControl = new SketchviewUserControl();
            this.ASH2sketchviewUserControl = new SketchviewUserControl();
            this.ASL2sketchviewUserControl = new SketchviewUserControl();
            this.UOH2sketchviewUserControl = new SketchviewUserControl();
            this.UOL2sketchviewUserControl = new SketchviewUserControl();
            this.AOH2sketchviewUserControl = new SketchviewUserControl();
            this.AOL2sketchviewUserControl = new SketchviewUserControl();
            this.AO2sketchviewUserControl = new SketchviewUserControl();
            this.ao1groupBox = new System.Windows.Forms.GroupBox();
            this.AO1FsketchviewUserControl = new SketchviewUserControl();
            this.ASH1sketchviewUserControl = new SketchviewUserControl();
            this.ASL1sketchviewUserControl = new SketchviewUserControl();
            this.UOH1sketchviewUserControl = new SketchviewUserControl();
            this.UOL1sketchviewUserControl = new SketchviewUserControl();
            this.AOH1sketchviewUserControl = new SketchviewUserControl();
            this.AOL1sketchviewUserControl = new SketchviewUserControl();
            this.AO1TsketchviewUserControl = new SketchviewUserControl();
            this.AO1sketchviewUserControl = new SketchviewUserControl();
            this.analogInputgroupBox = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.a1groupBox = new System.Windows.Forms.GroupBox();
            this.AI1KSsketchviewUserControl = new SketchviewUserControl();
            this.AI1JSsketchviewUserControl = new SketchviewUserControl();
            this.AI1TsketchviewUserControl = new SketchviewUserControl();
            this.UIL1sketchviewUserControl = new SketchviewUserControl();
            this.AI1EsketchviewUserControl = new SketchviewUserControl();
            this.AI1SsketchviewUserControl = new SketchviewUserControl();
            this.AI1FsketchviewUserControl = new SketchviewUserControl();
            this.CRH1sketchviewUserControl = new SketchviewUserControl();
            this.CRL1sketchviewUserControl = new SketchviewUserControl();
            this.UIH1sketchviewUserControl = new SketchviewUserControl();
            this.AI1AsketchviewUserControl = new SketchviewUserControl();
            this.ai2groupBox = new System.Windows.Forms.GroupBox();
            this.AI2KSsketchviewUserControl = new SketchviewUserControl();
            this.AI2EsketchviewUserControl = new SketchviewUserControl();
            this.AI2JSsketchviewUserControl = new SketchviewUserControl();
            this.AI2SsketchviewUserControl = new SketchviewUserControl();
            this.AI2FsketchviewUserControl = new SketchviewUserControl();
            this.CRH2sketchviewUserControl = new SketchviewUserControl();
            this.CRL2sketchviewUserControl = new SketchviewUserControl();
            this.UIH2sketchviewUserControl = new SketchviewUserControl();
            this.UIL2sketchviewUserControl = new SketchviewUserControl();
            this.AI2TsketchviewUserControl = new SketchviewUserControl();
            this.AI2AsketchviewUserControl = new SketchviewUserControl();
            this.ai3groupBox = new System.Windows.Forms.GroupBox();
            this.AI3KSsketchviewUserControl = new SketchviewUserControl();
            this.AI3JSsketchviewUserControl = new SketchviewUserControl();
            this.AI3EsketchviewUserControl = new SketchviewUserControl();
            this.AI3SsketchviewUserControl = new SketchviewUserControl();
            this.AI3FsketchviewUserControl = new SketchviewUserControl();
            this.CRH3sketchviewUserControl = new SketchviewUserControl();
            this.CRL3sketchviewUserControl = new SketchviewUserControl();
            this.UIH3sketchviewUserControl = new SketchviewUserControl();
            this.UIL3sketchviewUserControl = new SketchviewUserControl();
            this.AI3TsketchviewUserControl = new SketchviewUserControl();
            this.AI3AsketchviewUserControl = new SketchviewUserControl();
            this.ai4groupBox = new System.Windows.Forms.GroupBox();
            this.AI4KSsketchviewUserControl = new SketchviewUserControl();
            this.AI4JSsketchviewUserControl = new SketchviewUserControl();
            this.AI4EsketchviewUserControl = new SketchviewUserControl();
            this.AI4SsketchviewUserControl = new SketchviewUserControl();
            this.AI4FsketchviewUserControl = new SketchviewUserControl();
            this.CRH4sketchviewUserControl = new SketchviewUserControl();
            this.CRL4sketchviewUserControl = new SketchviewUserControl();
            this.UIH4sketchviewUserControl = new SketchviewUserControl();
            this.UIL4sketchviewUserControl = new SketchviewUserControl();
            this.AI4TsketchviewUserControl = new SketchviewUserControl();
            this.AI4AsketchviewUserControl = new SketchviewUserControl();
            this.ai5groupBox = new System.Windows.Forms.GroupBox();
            this.AI5KSsketchviewUserControl = new SketchviewUserControl();
            this.sketchviewUserControl10 = new SketchviewUserControl();
            this.AI5EsketchviewUserControl = new SketchviewUserControl();
            this.AI5SsketchviewUserControl = new SketchviewUserControl();
            this.AI5FsketchviewUserControl = new SketchviewUserControl();
            this.CRH5sketchviewUserControl = new SketchviewUserControl();
            this.CRL5sketchviewUserControl = new SketchviewUserControl();
            this.UIH5sketchviewUserControl = new SketchviewUserControl();
            this.UIL5sketchviewUserControl = new SketchviewUserControl();
            this.AI5TsketchviewUserControl = new SketchviewUserControl();
            this.AI5AsketchviewUserControl = new SketchviewUserControl();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.AV1KsketchviewUserControl = new SketchviewUserControl();
            this.AV1JsketchviewUserControl = new SketchviewUserControl();
            this.AIC1sketchviewUserControl = new SketchviewUserControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.AV2KsketchviewUserControl = new SketchviewUserControl();
            this.AV2JsketchviewUserControl = new SketchviewUserControl();
            this.AIC2sketchviewUserControl = new SketchviewUserControl();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.AV3KsketchviewUserControl = new SketchviewUserControl();
            this.AV3JsketchviewUserControl = new SketchviewUserControl();
            this.AIC3sketchviewUserControl = new SketchviewUserControl();
            this.analogIOgroupBox.SuspendLayout();
            this.AnalogOutputgroupBox.SuspendLayout();
            this.ao2groupBox.SuspendLayout();
            this.ao1groupBox.SuspendLayout();
            this.analogInputgroupBox.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.a1groupBox.SuspendLayout();
            this.ai2groupBox.SuspendLayout();
            this.ai3groupBox.SuspendLayout();
            this.ai4groupBox.SuspendLayout();
            this.ai5groupBox.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            //
            // analogIOgroupBox
            //
            this.analogIOgroupBox.Controls.Add(this.AnalogOutputgroupBox);
            this.analogIOgroupBox.Controls.Add(this.analogInputgroupBox);
            this.analogIOgroupBox.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.analogIOgroupBox.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.analogIOgroupBox.Location = new System.Drawing.Point(3, 3);
            this.analogIOgroupBox.Name = "analogIOgroupBox";
            this.analogIOgroupBox.Size = new System.Drawing.Size(1066, 1737);
            this.analogIOgroupBox.TabIndex = 0;
            this.analogIOgroupBox.TabStop = false;
            this.analogIOgroupBox.Text = "Analog Input / Output";
            //
            // AnalogOutputgroupBox
            //
            this.AnalogOutputgroupBox.Controls.Add(this.ao2groupBox);
            this.AnalogOutputgroupBox.Controls.Add(this.ao1groupBox);
            this.AnalogOutputgroupBox.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.AnalogOutputgroupBox.Location = new System.Drawing.Point(6, 1396);
            this.AnalogOutputgroupBox.Name = "AnalogOutputgroupBox";
            this.AnalogOutputgroupBox.Size = new System.Drawing.Size(1054, 315);
            this.AnalogOutputgroupBox.TabIndex = 13;
            this.AnalogOutputgroupBox.TabStop = false;
            this.AnalogOutputgroupBox.Text = "Analog Output";
            //
            // ao2groupBox
            //
            this.ao2groupBox.Controls.Add(this.AO2TsketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.AO2FsketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.ASH2sketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.ASL2sketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.UOH2sketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.UOL2sketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.AOH2sketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.AOL2sketchviewUserControl);
            this.ao2groupBox.Controls.Add(this.AO2sketchviewUserControl);
            this.ao2groupBox.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.ao2groupBox.Location = new System.Drawing.Point(533, 22);
            this.ao2groupBox.Name = "ao2groupBox";
            this.ao2groupBox.Size = new System.Drawing.Size(515, 280);
            this.ao2groupBox.TabIndex = 12;
            this.ao2groupBox.TabStop = false;
            this.ao2groupBox.Text = "AO2 Configuration";
            //
            // AO2TsketchviewUserControl
            //
            this.AO2TsketchviewUserControl.ControlVisible = true;
            this.AO2TsketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AO2TsketchviewUserControl.EnumItems")));
            this.AO2TsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AO2TsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AO2TsketchviewUserControl.GroupName = null;
            this.AO2TsketchviewUserControl.HideLongLabel = true;
            this.AO2TsketchviewUserControl.HideModifySymbol = false;
            this.AO2TsketchviewUserControl.InfoToolTipText = "";
            this.AO2TsketchviewUserControl.IsAcceptDiscard = false;
            this.AO2TsketchviewUserControl.IsMandatoryField = false;
            this.AO2TsketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AO2TsketchviewUserControl.LabelText = "AO2T    AQ2 type :";
            this.AO2TsketchviewUserControl.LabelWidth = 305f;
            this.AO2TsketchviewUserControl.LinkedParameterName = "AO2T";
            this.AO2TsketchviewUserControl.Location = new System.Drawing.Point(1, 53);
            this.AO2TsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AO2TsketchviewUserControl.MaxValue = ((object)(""));
            this.AO2TsketchviewUserControl.MinValue = ((object)(""));
            this.AO2TsketchviewUserControl.Name = "AO2TsketchviewUserControl";
            this.AO2TsketchviewUserControl.RadioNOTEXT = "";
            this.AO2TsketchviewUserControl.RadioYESTEXT = "";
            this.AO2TsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AO2TsketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AO2TsketchviewUserControl.TabIndex = 9;
            this.AO2TsketchviewUserControl.ToolTipDelay = 5000;
            this.AO2TsketchviewUserControl.Value = ((object)(""));
            this.AO2TsketchviewUserControl.ValueControlEnabled = true;
            this.AO2TsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AO2TsketchviewUserControl.ValueControlType = ValueControlType.ComboBox;
            this.AO2TsketchviewUserControl.ValueControlWidth = 120f;
            this.AO2TsketchviewUserControl.WTooltipText = "";
            //
            // AO2FsketchviewUserControl
            //
            this.AO2FsketchviewUserControl.ControlVisible = true;
            this.AO2FsketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AO2FsketchviewUserControl.EnumItems")));
            this.AO2FsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AO2FsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AO2FsketchviewUserControl.GroupName = null;
            this.AO2FsketchviewUserControl.HideLongLabel = true;
            this.AO2FsketchviewUserControl.HideModifySymbol = false;
            this.AO2FsketchviewUserControl.InfoToolTipText = "";
            this.AO2FsketchviewUserControl.IsAcceptDiscard = false;
            this.AO2FsketchviewUserControl.IsMandatoryField = false;
            this.AO2FsketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AO2FsketchviewUserControl.LabelText = "AO2F    AQ2 filter  :";
            this.AO2FsketchviewUserControl.LabelWidth = 305f;
            this.AO2FsketchviewUserControl.LinkedParameterName = "AO2F";
            this.AO2FsketchviewUserControl.Location = new System.Drawing.Point(1, 245);
            this.AO2FsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AO2FsketchviewUserControl.MaxValue = ((object)(null));
            this.AO2FsketchviewUserControl.MinValue = ((object)(null));
            this.AO2FsketchviewUserControl.Name = "AO2FsketchviewUserControl";
            this.AO2FsketchviewUserControl.RadioNOTEXT = "";
            this.AO2FsketchviewUserControl.RadioYESTEXT = "";
            this.AO2FsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AO2FsketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AO2FsketchviewUserControl.TabIndex = 8;
            this.AO2FsketchviewUserControl.ToolTipDelay = 5000;
            this.AO2FsketchviewUserControl.Value = ((object)(""));
            this.AO2FsketchviewUserControl.ValueControlEnabled = true;
            this.AO2FsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AO2FsketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AO2FsketchviewUserControl.ValueControlWidth = 120f;
            this.AO2FsketchviewUserControl.WTooltipText = "";
            //
            // ASH2sketchviewUserControl
            //
            this.ASH2sketchviewUserControl.ControlVisible = true;
            this.ASH2sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("ASH2sketchviewUserControl.EnumItems")));
            this.ASH2sketchviewUserControl.ErrorInfoToolTipText = "";
            this.ASH2sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.ASH2sketchviewUserControl.GroupName = null;
            this.ASH2sketchviewUserControl.HideLongLabel = true;
            this.ASH2sketchviewUserControl.HideModifySymbol = false;
            this.ASH2sketchviewUserControl.InfoToolTipText = "";
            this.ASH2sketchviewUserControl.IsAcceptDiscard = false;
            this.ASH2sketchviewUserControl.IsMandatoryField = false;
            this.ASH2sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.ASH2sketchviewUserControl.LabelText = "ASH2    Scaling AQ2 max :";
            this.ASH2sketchviewUserControl.LabelWidth = 305f;
            this.ASH2sketchviewUserControl.LinkedParameterName = "ASH2";
            this.ASH2sketchviewUserControl.Location = new System.Drawing.Point(1, 219);
            this.ASH2sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.ASH2sketchviewUserControl.MaxValue = ((object)(null));
            this.ASH2sketchviewUserControl.MinValue = ((object)(null));
            this.ASH2sketchviewUserControl.Name = "ASH2sketchviewUserControl";
            this.ASH2sketchviewUserControl.RadioNOTEXT = "";
            this.ASH2sketchviewUserControl.RadioYESTEXT = "";
            this.ASH2sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.ASH2sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.ASH2sketchviewUserControl.TabIndex = 7;
            this.ASH2sketchviewUserControl.ToolTipDelay = 5000;
            this.ASH2sketchviewUserControl.Value = ((object)(""));
            this.ASH2sketchviewUserControl.ValueControlEnabled = true;
            this.ASH2sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ASH2sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.ASH2sketchviewUserControl.ValueControlWidth = 120f;
            this.ASH2sketchviewUserControl.WTooltipText = "";
            //
            // ASL2sketchviewUserControl
            //
            this.ASL2sketchviewUserControl.ControlVisible = true;
            this.ASL2sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("ASL2sketchviewUserControl.EnumItems")));
            this.ASL2sketchviewUserControl.ErrorInfoToolTipText = "";
            this.ASL2sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.ASL2sketchviewUserControl.GroupName = null;
            this.ASL2sketchviewUserControl.HideLongLabel = true;
            this.ASL2sketchviewUserControl.HideModifySymbol = false;
            this.ASL2sketchviewUserControl.InfoToolTipText = "";
            this.ASL2sketchviewUserControl.IsAcceptDiscard = false;
            this.ASL2sketchviewUserControl.IsMandatoryField = false;
            this.ASL2sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.ASL2sketchviewUserControl.LabelText = "ASL2    Scaling AQ2 min : ";
            this.ASL2sketchviewUserControl.LabelWidth = 305f;
            this.ASL2sketchviewUserControl.LinkedParameterName = "ASL2";
            this.ASL2sketchviewUserControl.Location = new System.Drawing.Point(1, 191);
            this.ASL2sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.ASL2sketchviewUserControl.MaxValue = ((object)(null));
            this.ASL2sketchviewUserControl.MinValue = ((object)(null));
            this.ASL2sketchviewUserControl.Name = "ASL2sketchviewUserControl";
            this.ASL2sketchviewUserControl.RadioNOTEXT = "";
            this.ASL2sketchviewUserControl.RadioYESTEXT = "";
            this.ASL2sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.ASL2sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.ASL2sketchviewUserControl.TabIndex = 6;
            this.ASL2sketchviewUserControl.ToolTipDelay = 5000;
            this.ASL2sketchviewUserControl.Value = ((object)(""));
            this.ASL2sketchviewUserControl.ValueControlEnabled = true;
            this.ASL2sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ASL2sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.ASL2sketchviewUserControl.ValueControlWidth = 120f;
            this.ASL2sketchviewUserControl.WTooltipText = "";
            //
            // UOH2sketchviewUserControl
            //
            this.UOH2sketchviewUserControl.ControlVisible = true;
            this.UOH2sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("UOH2sketchviewUserControl.EnumItems")));
            this.UOH2sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UOH2sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UOH2sketchviewUserControl.GroupName = null;
            this.UOH2sketchviewUserControl.HideLongLabel = true;
            this.UOH2sketchviewUserControl.HideModifySymbol = false;
            this.UOH2sketchviewUserControl.InfoToolTipText = "";
            this.UOH2sketchviewUserControl.IsAcceptDiscard = false;
            this.UOH2sketchviewUserControl.IsMandatoryField = false;
            this.UOH2sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.UOH2sketchviewUserControl.LabelText = "UOH2   AQ2 maximum output :";
            this.UOH2sketchviewUserControl.LabelWidth = 305f;
            this.UOH2sketchviewUserControl.LinkedParameterName = "UOH2";
            this.UOH2sketchviewUserControl.Location = new System.Drawing.Point(1, 163);
            this.UOH2sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UOH2sketchviewUserControl.MaxValue = ((object)(null));
            this.UOH2sketchviewUserControl.MinValue = ((object)(null));
            this.UOH2sketchviewUserControl.Name = "UOH2sketchviewUserControl";
            this.UOH2sketchviewUserControl.RadioNOTEXT = "";
            this.UOH2sketchviewUserControl.RadioYESTEXT = "";
            this.UOH2sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UOH2sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.UOH2sketchviewUserControl.TabIndex = 5;
            this.UOH2sketchviewUserControl.ToolTipDelay = 5000;
            this.UOH2sketchviewUserControl.Value = ((object)(""));
            this.UOH2sketchviewUserControl.ValueControlEnabled = true;
            this.UOH2sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UOH2sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.UOH2sketchviewUserControl.ValueControlWidth = 120f;
            this.UOH2sketchviewUserControl.WTooltipText = "";
            //
            // UOL2sketchviewUserControl
            //
            this.UOL2sketchviewUserControl.ControlVisible = true;
            this.UOL2sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("UOL2sketchviewUserControl.EnumItems")));
            this.UOL2sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UOL2sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UOL2sketchviewUserControl.GroupName = null;
            this.UOL2sketchviewUserControl.HideLongLabel = true;
            this.UOL2sketchviewUserControl.HideModifySymbol = false;
            this.UOL2sketchviewUserControl.InfoToolTipText = "";
            this.UOL2sketchviewUserControl.IsAcceptDiscard = false;
            this.UOL2sketchviewUserControl.IsMandatoryField = false;
            this.UOL2sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.UOL2sketchviewUserControl.LabelText = "UOL2   AQ2 minimum output :";
            this.UOL2sketchviewUserControl.LabelWidth = 305f;
            this.UOL2sketchviewUserControl.LinkedParameterName = "UOL2";
            this.UOL2sketchviewUserControl.Location = new System.Drawing.Point(1, 136);
            this.UOL2sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UOL2sketchviewUserControl.MaxValue = ((object)(null));
            this.UOL2sketchviewUserControl.MinValue = ((object)(null));
            this.UOL2sketchviewUserControl.Name = "UOL2sketchviewUserControl";
            this.UOL2sketchviewUserControl.RadioNOTEXT = "";
            this.UOL2sketchviewUserControl.RadioYESTEXT = "";
            this.UOL2sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UOL2sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.UOL2sketchviewUserControl.TabIndex = 4;
            this.UOL2sketchviewUserControl.ToolTipDelay = 5000;
            this.UOL2sketchviewUserControl.Value = ((object)(""));
            this.UOL2sketchviewUserControl.ValueControlEnabled = true;
            this.UOL2sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UOL2sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.UOL2sketchviewUserControl.ValueControlWidth = 120f;
            this.UOL2sketchviewUserControl.WTooltipText = "";
            //
            // AOH2sketchviewUserControl
            //
            this.AOH2sketchviewUserControl.ControlVisible = true;
            this.AOH2sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AOH2sketchviewUserControl.EnumItems")));
            this.AOH2sketchviewUserControl.ErrorInfoToolTipText = "";
            this.AOH2sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AOH2sketchviewUserControl.GroupName = null;
            this.AOH2sketchviewUserControl.HideLongLabel = true;
            this.AOH2sketchviewUserControl.HideModifySymbol = false;
            this.AOH2sketchviewUserControl.InfoToolTipText = "";
            this.AOH2sketchviewUserControl.IsAcceptDiscard = false;
            this.AOH2sketchviewUserControl.IsMandatoryField = false;
            this.AOH2sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AOH2sketchviewUserControl.LabelText = "AOH2   AQ2 max output value :";
            this.AOH2sketchviewUserControl.LabelWidth = 305f;
            this.AOH2sketchviewUserControl.LinkedParameterName = "AOH2";
            this.AOH2sketchviewUserControl.Location = new System.Drawing.Point(1, 110);
            this.AOH2sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AOH2sketchviewUserControl.MaxValue = ((object)(null));
            this.AOH2sketchviewUserControl.MinValue = ((object)(null));
            this.AOH2sketchviewUserControl.Name = "AOH2sketchviewUserControl";
            this.AOH2sketchviewUserControl.RadioNOTEXT = "";
            this.AOH2sketchviewUserControl.RadioYESTEXT = "";
            this.AOH2sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AOH2sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AOH2sketchviewUserControl.TabIndex = 3;
            this.AOH2sketchviewUserControl.ToolTipDelay = 5000;
            this.AOH2sketchviewUserControl.Value = ((object)(""));
            this.AOH2sketchviewUserControl.ValueControlEnabled = true;
            this.AOH2sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AOH2sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AOH2sketchviewUserControl.ValueControlWidth = 120f;
            this.AOH2sketchviewUserControl.WTooltipText = "";
            //
            // AOL2sketchviewUserControl
            //
            this.AOL2sketchviewUserControl.ControlVisible = true;
            this.AOL2sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AOL2sketchviewUserControl.EnumItems")));
            this.AOL2sketchviewUserControl.ErrorInfoToolTipText = "";
            this.AOL2sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AOL2sketchviewUserControl.GroupName = null;
            this.AOL2sketchviewUserControl.HideLongLabel = true;
            this.AOL2sketchviewUserControl.HideModifySymbol = false;
            this.AOL2sketchviewUserControl.InfoToolTipText = "";
            this.AOL2sketchviewUserControl.IsAcceptDiscard = false;
            this.AOL2sketchviewUserControl.IsMandatoryField = false;
            this.AOL2sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AOL2sketchviewUserControl.LabelText = "AOL2    AQ2 min output value :";
            this.AOL2sketchviewUserControl.LabelWidth = 305f;
            this.AOL2sketchviewUserControl.LinkedParameterName = "AOL2";
            this.AOL2sketchviewUserControl.Location = new System.Drawing.Point(1, 84);
            this.AOL2sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AOL2sketchviewUserControl.MaxValue = ((object)(null));
            this.AOL2sketchviewUserControl.MinValue = ((object)(null));
            this.AOL2sketchviewUserControl.Name = "AOL2sketchviewUserControl";
            this.AOL2sketchviewUserControl.RadioNOTEXT = "";
            this.AOL2sketchviewUserControl.RadioYESTEXT = "";
            this.AOL2sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AOL2sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AOL2sketchviewUserControl.TabIndex = 2;
            this.AOL2sketchviewUserControl.ToolTipDelay = 5000;
            this.AOL2sketchviewUserControl.Value = ((object)(""));
            this.AOL2sketchviewUserControl.ValueControlEnabled = true;
            this.AOL2sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AOL2sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AOL2sketchviewUserControl.ValueControlWidth = 120f;
            this.AOL2sketchviewUserControl.WTooltipText = "";
            //
            // AO2sketchviewUserControl
            //
            this.AO2sketchviewUserControl.ControlVisible = true;
            this.AO2sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AO2sketchviewUserControl.EnumItems")));
            this.AO2sketchviewUserControl.ErrorInfoToolTipText = "";
            this.AO2sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AO2sketchviewUserControl.GroupName = null;
            this.AO2sketchviewUserControl.HideLongLabel = true;
            this.AO2sketchviewUserControl.HideModifySymbol = false;
            this.AO2sketchviewUserControl.InfoToolTipText = "";
            this.AO2sketchviewUserControl.IsAcceptDiscard = false;
            this.AO2sketchviewUserControl.IsMandatoryField = false;
            this.AO2sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AO2sketchviewUserControl.LabelText = "AO2      Assignment :";
            this.AO2sketchviewUserControl.LabelWidth = 305f;
            this.AO2sketchviewUserControl.LinkedParameterName = "AO2";
            this.AO2sketchviewUserControl.Location = new System.Drawing.Point(1, 23);
            this.AO2sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AO2sketchviewUserControl.MaxValue = ((object)(""));
            this.AO2sketchviewUserControl.MinValue = ((object)(""));
            this.AO2sketchviewUserControl.Name = "AO2sketchviewUserControl";
            this.AO2sketchviewUserControl.RadioNOTEXT = "";
            this.AO2sketchviewUserControl.RadioYESTEXT = "";
            this.AO2sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AO2sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AO2sketchviewUserControl.TabIndex = 0;
            this.AO2sketchviewUserControl.ToolTipDelay = 5000;
            this.AO2sketchviewUserControl.Value = ((object)(""));
            this.AO2sketchviewUserControl.ValueControlEnabled = true;
            this.AO2sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AO2sketchviewUserControl.ValueControlType = ValueControlType.ComboBox;
            this.AO2sketchviewUserControl.ValueControlWidth = 120f;
            this.AO2sketchviewUserControl.WTooltipText = "";
            //
            // ao1groupBox
            //
            this.ao1groupBox.Controls.Add(this.AO1FsketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.ASH1sketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.ASL1sketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.UOH1sketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.UOL1sketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.AOH1sketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.AOL1sketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.AO1TsketchviewUserControl);
            this.ao1groupBox.Controls.Add(this.AO1sketchviewUserControl);
            this.ao1groupBox.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.ao1groupBox.Location = new System.Drawing.Point(4, 22);
            this.ao1groupBox.Name = "ao1groupBox";
            this.ao1groupBox.Size = new System.Drawing.Size(516, 280);
            this.ao1groupBox.TabIndex = 11;
            this.ao1groupBox.TabStop = false;
            this.ao1groupBox.Text = "AO1 Configuration";
            //
            // AO1FsketchviewUserControl
            //
            this.AO1FsketchviewUserControl.ControlVisible = true;
            this.AO1FsketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AO1FsketchviewUserControl.EnumItems")));
            this.AO1FsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AO1FsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AO1FsketchviewUserControl.GroupName = null;
            this.AO1FsketchviewUserControl.HideLongLabel = true;
            this.AO1FsketchviewUserControl.HideModifySymbol = false;
            this.AO1FsketchviewUserControl.InfoToolTipText = "";
            this.AO1FsketchviewUserControl.IsAcceptDiscard = false;
            this.AO1FsketchviewUserControl.IsMandatoryField = false;
            this.AO1FsketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AO1FsketchviewUserControl.LabelText = "AO1F   AQ1 filter  :";
            this.AO1FsketchviewUserControl.LabelWidth = 305f;
            this.AO1FsketchviewUserControl.LinkedParameterName = "AO1F";
            this.AO1FsketchviewUserControl.Location = new System.Drawing.Point(1, 244);
            this.AO1FsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AO1FsketchviewUserControl.MaxValue = ((object)(null));
            this.AO1FsketchviewUserControl.MinValue = ((object)(null));
            this.AO1FsketchviewUserControl.Name = "AO1FsketchviewUserControl";
            this.AO1FsketchviewUserControl.RadioNOTEXT = "";
            this.AO1FsketchviewUserControl.RadioYESTEXT = "";
            this.AO1FsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AO1FsketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AO1FsketchviewUserControl.TabIndex = 8;
            this.AO1FsketchviewUserControl.ToolTipDelay = 5000;
            this.AO1FsketchviewUserControl.Value = ((object)(""));
            this.AO1FsketchviewUserControl.ValueControlEnabled = true;
            this.AO1FsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AO1FsketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AO1FsketchviewUserControl.ValueControlWidth = 120f;
            this.AO1FsketchviewUserControl.WTooltipText = "";
            //
            // ASH1sketchviewUserControl
            //
            this.ASH1sketchviewUserControl.ControlVisible = true;
            this.ASH1sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("ASH1sketchviewUserControl.EnumItems")));
            this.ASH1sketchviewUserControl.ErrorInfoToolTipText = "";
            this.ASH1sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.ASH1sketchviewUserControl.GroupName = null;
            this.ASH1sketchviewUserControl.HideLongLabel = true;
            this.ASH1sketchviewUserControl.HideModifySymbol = false;
            this.ASH1sketchviewUserControl.InfoToolTipText = "";
            this.ASH1sketchviewUserControl.IsAcceptDiscard = false;
            this.ASH1sketchviewUserControl.IsMandatoryField = false;
            this.ASH1sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.ASH1sketchviewUserControl.LabelText = "ASH1   Scaling AQ1 max  :";
            this.ASH1sketchviewUserControl.LabelWidth = 305f;
            this.ASH1sketchviewUserControl.LinkedParameterName = "ASH1";
            this.ASH1sketchviewUserControl.Location = new System.Drawing.Point(1, 216);
            this.ASH1sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.ASH1sketchviewUserControl.MaxValue = ((object)(null));
            this.ASH1sketchviewUserControl.MinValue = ((object)(null));
            this.ASH1sketchviewUserControl.Name = "ASH1sketchviewUserControl";
            this.ASH1sketchviewUserControl.RadioNOTEXT = "";
            this.ASH1sketchviewUserControl.RadioYESTEXT = "";
            this.ASH1sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.ASH1sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.ASH1sketchviewUserControl.TabIndex = 7;
            this.ASH1sketchviewUserControl.ToolTipDelay = 5000;
            this.ASH1sketchviewUserControl.Value = ((object)(""));
            this.ASH1sketchviewUserControl.ValueControlEnabled = true;
            this.ASH1sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ASH1sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.ASH1sketchviewUserControl.ValueControlWidth = 120f;
            this.ASH1sketchviewUserControl.WTooltipText = "";
            //
            // ASL1sketchviewUserControl
            //
            this.ASL1sketchviewUserControl.ControlVisible = true;
            this.ASL1sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("ASL1sketchviewUserControl.EnumItems")));
            this.ASL1sketchviewUserControl.ErrorInfoToolTipText = "";
            this.ASL1sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.ASL1sketchviewUserControl.GroupName = null;
            this.ASL1sketchviewUserControl.HideLongLabel = true;
            this.ASL1sketchviewUserControl.HideModifySymbol = false;
            this.ASL1sketchviewUserControl.InfoToolTipText = "";
            this.ASL1sketchviewUserControl.IsAcceptDiscard = false;
            this.ASL1sketchviewUserControl.IsMandatoryField = false;
            this.ASL1sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.ASL1sketchviewUserControl.LabelText = "ASL1    Scaling AQ1 min : ";
            this.ASL1sketchviewUserControl.LabelWidth = 305f;
            this.ASL1sketchviewUserControl.LinkedParameterName = "ASL1";
            this.ASL1sketchviewUserControl.Location = new System.Drawing.Point(1, 189);
            this.ASL1sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.ASL1sketchviewUserControl.MaxValue = ((object)(null));
            this.ASL1sketchviewUserControl.MinValue = ((object)(null));
            this.ASL1sketchviewUserControl.Name = "ASL1sketchviewUserControl";
            this.ASL1sketchviewUserControl.RadioNOTEXT = "";
            this.ASL1sketchviewUserControl.RadioYESTEXT = "";
            this.ASL1sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.ASL1sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.ASL1sketchviewUserControl.TabIndex = 6;
            this.ASL1sketchviewUserControl.ToolTipDelay = 5000;
            this.ASL1sketchviewUserControl.Value = ((object)(""));
            this.ASL1sketchviewUserControl.ValueControlEnabled = true;
            this.ASL1sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ASL1sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.ASL1sketchviewUserControl.ValueControlWidth = 120f;
            this.ASL1sketchviewUserControl.WTooltipText = "";
            //
            // UOH1sketchviewUserControl
            //
            this.UOH1sketchviewUserControl.ControlVisible = true;
            this.UOH1sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("UOH1sketchviewUserControl.EnumItems")));
            this.UOH1sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UOH1sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UOH1sketchviewUserControl.GroupName = null;
            this.UOH1sketchviewUserControl.HideLongLabel = true;
            this.UOH1sketchviewUserControl.HideModifySymbol = false;
            this.UOH1sketchviewUserControl.InfoToolTipText = "";
            this.UOH1sketchviewUserControl.IsAcceptDiscard = false;
            this.UOH1sketchviewUserControl.IsMandatoryField = false;
            this.UOH1sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.UOH1sketchviewUserControl.LabelText = "UOH1   AQ1 maximum output :";
            this.UOH1sketchviewUserControl.LabelWidth = 305f;
            this.UOH1sketchviewUserControl.LinkedParameterName = "UOH1";
            this.UOH1sketchviewUserControl.Location = new System.Drawing.Point(1, 163);
            this.UOH1sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UOH1sketchviewUserControl.MaxValue = ((object)(null));
            this.UOH1sketchviewUserControl.MinValue = ((object)(null));
            this.UOH1sketchviewUserControl.Name = "UOH1sketchviewUserControl";
            this.UOH1sketchviewUserControl.RadioNOTEXT = "";
            this.UOH1sketchviewUserControl.RadioYESTEXT = "";
            this.UOH1sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UOH1sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.UOH1sketchviewUserControl.TabIndex = 5;
            this.UOH1sketchviewUserControl.ToolTipDelay = 5000;
            this.UOH1sketchviewUserControl.Value = ((object)(""));
            this.UOH1sketchviewUserControl.ValueControlEnabled = true;
            this.UOH1sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UOH1sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.UOH1sketchviewUserControl.ValueControlWidth = 120f;
            this.UOH1sketchviewUserControl.WTooltipText = "";
            //
            // UOL1sketchviewUserControl
            //
            this.UOL1sketchviewUserControl.ControlVisible = true;
            this.UOL1sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("UOL1sketchviewUserControl.EnumItems")));
            this.UOL1sketchviewUserControl.ErrorInfoToolTipText = "";
            this.UOL1sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.UOL1sketchviewUserControl.GroupName = null;
            this.UOL1sketchviewUserControl.HideLongLabel = true;
            this.UOL1sketchviewUserControl.HideModifySymbol = false;
            this.UOL1sketchviewUserControl.InfoToolTipText = "";
            this.UOL1sketchviewUserControl.IsAcceptDiscard = false;
            this.UOL1sketchviewUserControl.IsMandatoryField = false;
            this.UOL1sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.UOL1sketchviewUserControl.LabelText = "UOL1   AQ1 minimum output :";
            this.UOL1sketchviewUserControl.LabelWidth = 305f;
            this.UOL1sketchviewUserControl.LinkedParameterName = "UOL1";
            this.UOL1sketchviewUserControl.Location = new System.Drawing.Point(1, 136);
            this.UOL1sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.UOL1sketchviewUserControl.MaxValue = ((object)(null));
            this.UOL1sketchviewUserControl.MinValue = ((object)(null));
            this.UOL1sketchviewUserControl.Name = "UOL1sketchviewUserControl";
            this.UOL1sketchviewUserControl.RadioNOTEXT = "";
            this.UOL1sketchviewUserControl.RadioYESTEXT = "";
            this.UOL1sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.UOL1sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.UOL1sketchviewUserControl.TabIndex = 4;
            this.UOL1sketchviewUserControl.ToolTipDelay = 5000;
            this.UOL1sketchviewUserControl.Value = ((object)(""));
            this.UOL1sketchviewUserControl.ValueControlEnabled = true;
            this.UOL1sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.UOL1sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.UOL1sketchviewUserControl.ValueControlWidth = 120f;
            this.UOL1sketchviewUserControl.WTooltipText = "";
            //
            // AOH1sketchviewUserControl
            //
            this.AOH1sketchviewUserControl.ControlVisible = true;
            this.AOH1sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AOH1sketchviewUserControl.EnumItems")));
            this.AOH1sketchviewUserControl.ErrorInfoToolTipText = "";
            this.AOH1sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AOH1sketchviewUserControl.GroupName = null;
            this.AOH1sketchviewUserControl.HideLongLabel = true;
            this.AOH1sketchviewUserControl.HideModifySymbol = false;
            this.AOH1sketchviewUserControl.InfoToolTipText = "";
            this.AOH1sketchviewUserControl.IsAcceptDiscard = false;
            this.AOH1sketchviewUserControl.IsMandatoryField = false;
            this.AOH1sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AOH1sketchviewUserControl.LabelText = "AOH1   AQ1 max output value :";
            this.AOH1sketchviewUserControl.LabelWidth = 305f;
            this.AOH1sketchviewUserControl.LinkedParameterName = "AOH1";
            this.AOH1sketchviewUserControl.Location = new System.Drawing.Point(1, 110);
            this.AOH1sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AOH1sketchviewUserControl.MaxValue = ((object)(null));
            this.AOH1sketchviewUserControl.MinValue = ((object)(null));
            this.AOH1sketchviewUserControl.Name = "AOH1sketchviewUserControl";
            this.AOH1sketchviewUserControl.RadioNOTEXT = "";
            this.AOH1sketchviewUserControl.RadioYESTEXT = "";
            this.AOH1sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AOH1sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AOH1sketchviewUserControl.TabIndex = 3;
            this.AOH1sketchviewUserControl.ToolTipDelay = 5000;
            this.AOH1sketchviewUserControl.Value = ((object)(""));
            this.AOH1sketchviewUserControl.ValueControlEnabled = true;
            this.AOH1sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AOH1sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AOH1sketchviewUserControl.ValueControlWidth = 120f;
            this.AOH1sketchviewUserControl.WTooltipText = "";
            //
            // AOL1sketchviewUserControl
            //
            this.AOL1sketchviewUserControl.ControlVisible = true;
            this.AOL1sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AOL1sketchviewUserControl.EnumItems")));
            this.AOL1sketchviewUserControl.ErrorInfoToolTipText = "";
            this.AOL1sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AOL1sketchviewUserControl.GroupName = null;
            this.AOL1sketchviewUserControl.HideLongLabel = true;
            this.AOL1sketchviewUserControl.HideModifySymbol = false;
            this.AOL1sketchviewUserControl.InfoToolTipText = "";
            this.AOL1sketchviewUserControl.IsAcceptDiscard = false;
            this.AOL1sketchviewUserControl.IsMandatoryField = false;
            this.AOL1sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AOL1sketchviewUserControl.LabelText = "AOL1    AQ1 min output value :";
            this.AOL1sketchviewUserControl.LabelWidth = 305f;
            this.AOL1sketchviewUserControl.LinkedParameterName = "AOL1";
            this.AOL1sketchviewUserControl.Location = new System.Drawing.Point(1, 84);
            this.AOL1sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AOL1sketchviewUserControl.MaxValue = ((object)(null));
            this.AOL1sketchviewUserControl.MinValue = ((object)(null));
            this.AOL1sketchviewUserControl.Name = "AOL1sketchviewUserControl";
            this.AOL1sketchviewUserControl.RadioNOTEXT = "";
            this.AOL1sketchviewUserControl.RadioYESTEXT = "";
            this.AOL1sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AOL1sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AOL1sketchviewUserControl.TabIndex = 2;
            this.AOL1sketchviewUserControl.ToolTipDelay = 5000;
            this.AOL1sketchviewUserControl.Value = ((object)(""));
            this.AOL1sketchviewUserControl.ValueControlEnabled = true;
            this.AOL1sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AOL1sketchviewUserControl.ValueControlType = ValueControlType.TextBox;
            this.AOL1sketchviewUserControl.ValueControlWidth = 120f;
            this.AOL1sketchviewUserControl.WTooltipText = "";
            //
            // AO1TsketchviewUserControl
            //
            this.AO1TsketchviewUserControl.ControlVisible = true;
            this.AO1TsketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AO1TsketchviewUserControl.EnumItems")));
            this.AO1TsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AO1TsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AO1TsketchviewUserControl.GroupName = null;
            this.AO1TsketchviewUserControl.HideLongLabel = true;
            this.AO1TsketchviewUserControl.HideModifySymbol = false;
            this.AO1TsketchviewUserControl.InfoToolTipText = "";
            this.AO1TsketchviewUserControl.IsAcceptDiscard = false;
            this.AO1TsketchviewUserControl.IsMandatoryField = false;
            this.AO1TsketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AO1TsketchviewUserControl.LabelText = "AO1T    AQ1 type :";
            this.AO1TsketchviewUserControl.LabelWidth = 305f;
            this.AO1TsketchviewUserControl.LinkedParameterName = "AO1T";
            this.AO1TsketchviewUserControl.Location = new System.Drawing.Point(1, 56);
            this.AO1TsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AO1TsketchviewUserControl.MaxValue = ((object)(""));
            this.AO1TsketchviewUserControl.MinValue = ((object)(""));
            this.AO1TsketchviewUserControl.Name = "AO1TsketchviewUserControl";
            this.AO1TsketchviewUserControl.RadioNOTEXT = "";
            this.AO1TsketchviewUserControl.RadioYESTEXT = "";
            this.AO1TsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AO1TsketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AO1TsketchviewUserControl.TabIndex = 1;
            this.AO1TsketchviewUserControl.ToolTipDelay = 5000;
            this.AO1TsketchviewUserControl.Value = ((object)(""));
            this.AO1TsketchviewUserControl.ValueControlEnabled = true;
            this.AO1TsketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AO1TsketchviewUserControl.ValueControlType = ValueControlType.ComboBox;
            this.AO1TsketchviewUserControl.ValueControlWidth = 120f;
            this.AO1TsketchviewUserControl.WTooltipText = "";
            //
            // AO1sketchviewUserControl
            //
            this.AO1sketchviewUserControl.ControlVisible = true;
            this.AO1sketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AO1sketchviewUserControl.EnumItems")));
            this.AO1sketchviewUserControl.ErrorInfoToolTipText = "";
            this.AO1sketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AO1sketchviewUserControl.GroupName = null;
            this.AO1sketchviewUserControl.HideLongLabel = true;
            this.AO1sketchviewUserControl.HideModifySymbol = false;
            this.AO1sketchviewUserControl.InfoToolTipText = "";
            this.AO1sketchviewUserControl.IsAcceptDiscard = false;
            this.AO1sketchviewUserControl.IsMandatoryField = false;
            this.AO1sketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AO1sketchviewUserControl.LabelText = "AO1      Assignment :";
            this.AO1sketchviewUserControl.LabelWidth = 305f;
            this.AO1sketchviewUserControl.LinkedParameterName = "AO1";
            this.AO1sketchviewUserControl.Location = new System.Drawing.Point(1, 28);
            this.AO1sketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AO1sketchviewUserControl.MaxValue = ((object)(""));
            this.AO1sketchviewUserControl.MinValue = ((object)(""));
            this.AO1sketchviewUserControl.Name = "AO1sketchviewUserControl";
            this.AO1sketchviewUserControl.RadioNOTEXT = "";
            this.AO1sketchviewUserControl.RadioYESTEXT = "";
            this.AO1sketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            this.AO1sketchviewUserControl.SketchviewUserControlType = SketchviewUserControlType.Default;
            this.AO1sketchviewUserControl.TabIndex = 0;
            this.AO1sketchviewUserControl.ToolTipDelay = 5000;
            this.AO1sketchviewUserControl.Value = ((object)(""));
            this.AO1sketchviewUserControl.ValueControlEnabled = true;
            this.AO1sketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.AO1sketchviewUserControl.ValueControlType = ValueControlType.ComboBox;
            this.AO1sketchviewUserControl.ValueControlWidth = 120f;
            this.AO1sketchviewUserControl.WTooltipText = "";
            //
            // analogInputgroupBox
            //
            this.analogInputgroupBox.Controls.Add(this.flowLayoutPanel1);
            this.analogInputgroupBox.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.analogInputgroupBox.Location = new System.Drawing.Point(6, 20);
            this.analogInputgroupBox.Name = "analogInputgroupBox";
            this.analogInputgroupBox.Size = new System.Drawing.Size(1054, 1368);
            this.analogInputgroupBox.TabIndex = 0;
            this.analogInputgroupBox.TabStop = false;
            this.analogInputgroupBox.Text = "Analog Input";
            //
            // flowLayoutPanel1
            //
            this.flowLayoutPanel1.Controls.Add(this.a1groupBox);
            this.flowLayoutPanel1.Controls.Add(this.ai2groupBox);
            this.flowLayoutPanel1.Controls.Add(this.ai3groupBox);
            this.flowLayoutPanel1.Controls.Add(this.ai4groupBox);
            this.flowLayoutPanel1.Controls.Add(this.ai5groupBox);
            this.flowLayoutPanel1.Controls.Add(this.groupBox4);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(7, 18);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(1042, 1341);
            this.flowLayoutPanel1.TabIndex = 14;
            //
            // a1groupBox
            //
            this.a1groupBox.Controls.Add(this.AI1KSsketchviewUserControl);
            this.a1groupBox.Controls.Add(this.AI1JSsketchviewUserControl);
            this.a1groupBox.Controls.Add(this.AI1TsketchviewUserControl);
            this.a1groupBox.Controls.Add(this.UIL1sketchviewUserControl);
            this.a1groupBox.Controls.Add(this.AI1EsketchviewUserControl);
            this.a1groupBox.Controls.Add(this.AI1SsketchviewUserControl);
            this.a1groupBox.Controls.Add(this.AI1FsketchviewUserControl);
            this.a1groupBox.Controls.Add(this.CRH1sketchviewUserControl);
            this.a1groupBox.Controls.Add(this.CRL1sketchviewUserControl);
            this.a1groupBox.Controls.Add(this.UIH1sketchviewUserControl);
            this.a1groupBox.Controls.Add(this.AI1AsketchviewUserControl);
            this.a1groupBox.ForeColor = System.Drawing.Color.FromArgb(0, 149, 48);
            this.a1groupBox.Location = new System.Drawing.Point(3, 3);
            this.a1groupBox.Name = "a1groupBox";
            this.a1groupBox.Size = new System.Drawing.Size(504, 355);
            this.a1groupBox.TabIndex = 10;
            this.a1groupBox.TabStop = false;
            this.a1groupBox.Text = "AI1 Configuration";
            //
            // AI1KSsketchviewUserControl
            //
            this.AI1KSsketchviewUserControl.ControlVisible = true;
            this.AI1KSsketchviewUserControl.EnumItems = ((Collection<string>)(resources.GetObject("AI1KSsketchviewUserControl.EnumItems")));
            this.AI1KSsketchviewUserControl.ErrorInfoToolTipText = "";
            this.AI1KSsketchviewUserControl.Font = new System.Drawing.Font("Arial", 9F);
            this.AI1KSsketchviewUserControl.GroupName = null;
            this.AI1KSsketchviewUserControl.HideLongLabel = true;
            this.AI1KSsketchviewUserControl.HideModifySymbol = false;
            this.AI1KSsketchviewUserControl.InfoToolTipText = "";
            this.AI1KSsketchviewUserControl.IsAcceptDiscard = false;
            this.AI1KSsketchviewUserControl.IsMandatoryField = false;
            this.AI1KSsketchviewUserControl.LabelNameOrientation = RightToLeft.No;
            this.AI1KSsketchviewUserControl.LabelText = "AI1K";
            this.AI1KSsketchviewUserControl.LabelWidth = 305f;
            this.AI1KSsketchviewUserControl.LinkedParameterName = "AI1K";
            this.AI1KSsketchviewUserControl.Location = new System.Drawing.Point(4, 316);
            this.AI1KSsketchviewUserControl.Margin = new System.Windows.Forms.Padding(1);
            this.AI1KSsketchviewUserControl.MaxValue = ((object)(null));
            this.AI1KSsketchviewUserControl.MinValue = ((object)(null));
            this.AI1KSsketchviewUserControl.Name = "AI1KSsketchviewUserControl";
            this.AI1KSsketchviewUserControl.RadioNOTEXT = "";
            this.AI1KSsketchviewUserControl.RadioYESTEXT = "";
            this.AI1KSsketchviewUserControl.Size = new System.Drawing.Size(496, 29);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }

        #endregion
    }
}

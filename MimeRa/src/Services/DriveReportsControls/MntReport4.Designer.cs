namespace MimeRa.Services.DriveReportsControls
{
    partial class MntReport4
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MntReport4));
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.sketchviewUserControl12 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl11 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl10 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl5 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl6 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl7 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl8 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl9 = new MimeRaControls.MntReportUserControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sketchviewUserControl17 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl14 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl15 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl16 = new MimeRaControls.MntReportUserControl();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.sketchviewUserControl12);
            this.groupBox2.Controls.Add(this.sketchviewUserControl11);
            this.groupBox2.Controls.Add(this.sketchviewUserControl10);
            this.groupBox2.Controls.Add(this.sketchviewUserControl5);
            this.groupBox2.Controls.Add(this.sketchviewUserControl6);
            this.groupBox2.Controls.Add(this.sketchviewUserControl7);
            this.groupBox2.Controls.Add(this.sketchviewUserControl8);
            this.groupBox2.Controls.Add(this.sketchviewUserControl9);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // sketchviewUserControl12
            // 
            this.sketchviewUserControl12.ComboTextToShowOptValue = null;
            this.sketchviewUserControl12.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl12.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl12, "sketchviewUserControl12");
            this.sketchviewUserControl12.GroupName = null;
            this.sketchviewUserControl12.HideLongLabel = true;
            this.sketchviewUserControl12.IsAcceptDiscard = false;
            this.sketchviewUserControl12.IsDirectMode = false;
            this.sketchviewUserControl12.LabelText = "Spare part check";
            this.sketchviewUserControl12.LabelWidth = 240F;
            this.sketchviewUserControl12.LinkedParameterName = "SparePartCheck";
            this.sketchviewUserControl12.MaxValue = "";
            this.sketchviewUserControl12.MinValue = "";
            this.sketchviewUserControl12.Modified = false;
            this.sketchviewUserControl12.Name = "sketchviewUserControl12";
            this.sketchviewUserControl12.OptControlValue = "";
            this.sketchviewUserControl12.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl12.OptValueControlVisible = false;
            this.sketchviewUserControl12.OptValueControlWidth = 20F;
            this.sketchviewUserControl12.Value = "";
            this.sketchviewUserControl12.ValueControlEnabled = true;
            this.sketchviewUserControl12.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl12.ValueControlWidth = 250F;
            this.sketchviewUserControl12.WTooltipText = "";
            // 
            // sketchviewUserControl11
            // 
            this.sketchviewUserControl11.ComboTextToShowOptValue = null;
            this.sketchviewUserControl11.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl11.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl11, "sketchviewUserControl11");
            this.sketchviewUserControl11.GroupName = null;
            this.sketchviewUserControl11.HideLongLabel = true;
            this.sketchviewUserControl11.IsAcceptDiscard = false;
            this.sketchviewUserControl11.IsDirectMode = false;
            this.sketchviewUserControl11.LabelText = "Contracted maintenance procedure";
            this.sketchviewUserControl11.LabelWidth = 240F;
            this.sketchviewUserControl11.LinkedParameterName = "ContrMntProc";
            this.sketchviewUserControl11.MaxValue = "";
            this.sketchviewUserControl11.MinValue = "";
            this.sketchviewUserControl11.Modified = false;
            this.sketchviewUserControl11.Name = "sketchviewUserControl11";
            this.sketchviewUserControl11.OptControlValue = "";
            this.sketchviewUserControl11.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl11.OptValueControlVisible = false;
            this.sketchviewUserControl11.OptValueControlWidth = 20F;
            this.sketchviewUserControl11.Value = "";
            this.sketchviewUserControl11.ValueControlEnabled = true;
            this.sketchviewUserControl11.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl11.ValueControlWidth = 250F;
            this.sketchviewUserControl11.WTooltipText = "";
            // 
            // sketchviewUserControl10
            // 
            this.sketchviewUserControl10.ComboTextToShowOptValue = null;
            this.sketchviewUserControl10.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl10.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl10, "sketchviewUserControl10");
            this.sketchviewUserControl10.GroupName = null;
            this.sketchviewUserControl10.HideLongLabel = true;
            this.sketchviewUserControl10.IsAcceptDiscard = false;
            this.sketchviewUserControl10.IsDirectMode = false;
            this.sketchviewUserControl10.LabelText = "Deviation seriousness";
            this.sketchviewUserControl10.LabelWidth = 240F;
            this.sketchviewUserControl10.LinkedParameterName = "DevtnSeriousness";
            this.sketchviewUserControl10.MaxValue = "";
            this.sketchviewUserControl10.MinValue = "";
            this.sketchviewUserControl10.Modified = false;
            this.sketchviewUserControl10.Name = "sketchviewUserControl10";
            this.sketchviewUserControl10.OptControlValue = "";
            this.sketchviewUserControl10.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl10.OptValueControlVisible = false;
            this.sketchviewUserControl10.OptValueControlWidth = 20F;
            this.sketchviewUserControl10.Value = "";
            this.sketchviewUserControl10.ValueControlEnabled = true;
            this.sketchviewUserControl10.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl10.ValueControlWidth = 250F;
            this.sketchviewUserControl10.WTooltipText = "";
            // 
            // sketchviewUserControl5
            // 
            this.sketchviewUserControl5.ComboTextToShowOptValue = null;
            this.sketchviewUserControl5.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl5.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl5, "sketchviewUserControl5");
            this.sketchviewUserControl5.GroupName = null;
            this.sketchviewUserControl5.HideLongLabel = true;
            this.sketchviewUserControl5.IsAcceptDiscard = false;
            this.sketchviewUserControl5.IsDirectMode = false;
            this.sketchviewUserControl5.LabelText = "General deviations found";
            this.sketchviewUserControl5.LabelWidth = 240F;
            this.sketchviewUserControl5.LinkedParameterName = "GeneralDevsFound";
            this.sketchviewUserControl5.MaxValue = "";
            this.sketchviewUserControl5.MinValue = "";
            this.sketchviewUserControl5.Modified = false;
            this.sketchviewUserControl5.Name = "sketchviewUserControl5";
            this.sketchviewUserControl5.OptControlValue = "";
            this.sketchviewUserControl5.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl5.OptValueControlVisible = false;
            this.sketchviewUserControl5.OptValueControlWidth = 20F;
            this.sketchviewUserControl5.Value = "";
            this.sketchviewUserControl5.ValueControlEnabled = true;
            this.sketchviewUserControl5.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl5.ValueControlWidth = 250F;
            this.sketchviewUserControl5.WTooltipText = "";
            // 
            // sketchviewUserControl6
            // 
            this.sketchviewUserControl6.ComboTextToShowOptValue = null;
            this.sketchviewUserControl6.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl6.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl6, "sketchviewUserControl6");
            this.sketchviewUserControl6.GroupName = null;
            this.sketchviewUserControl6.HideLongLabel = true;
            this.sketchviewUserControl6.IsAcceptDiscard = false;
            this.sketchviewUserControl6.IsDirectMode = false;
            this.sketchviewUserControl6.LabelText = "Thermo graphic analysis";
            this.sketchviewUserControl6.LabelWidth = 240F;
            this.sketchviewUserControl6.LinkedParameterName = "ThermoGraAna";
            this.sketchviewUserControl6.MaxValue = "";
            this.sketchviewUserControl6.MinValue = "";
            this.sketchviewUserControl6.Modified = false;
            this.sketchviewUserControl6.Name = "sketchviewUserControl6";
            this.sketchviewUserControl6.OptControlValue = "";
            this.sketchviewUserControl6.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl6.OptValueControlVisible = false;
            this.sketchviewUserControl6.OptValueControlWidth = 20F;
            this.sketchviewUserControl6.Value = "";
            this.sketchviewUserControl6.ValueControlEnabled = true;
            this.sketchviewUserControl6.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl6.ValueControlWidth = 250F;
            this.sketchviewUserControl6.WTooltipText = "";
            // 
            // sketchviewUserControl7
            // 
            this.sketchviewUserControl7.ComboTextToShowOptValue = null;
            this.sketchviewUserControl7.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl7.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl7, "sketchviewUserControl7");
            this.sketchviewUserControl7.GroupName = null;
            this.sketchviewUserControl7.HideLongLabel = true;
            this.sketchviewUserControl7.IsAcceptDiscard = false;
            this.sketchviewUserControl7.IsDirectMode = false;
            this.sketchviewUserControl7.LabelText = "Load test performed";
            this.sketchviewUserControl7.LabelWidth = 240F;
            this.sketchviewUserControl7.LinkedParameterName = "LoadTestDone";
            this.sketchviewUserControl7.MaxValue = "";
            this.sketchviewUserControl7.MinValue = "";
            this.sketchviewUserControl7.Modified = false;
            this.sketchviewUserControl7.Name = "sketchviewUserControl7";
            this.sketchviewUserControl7.OptControlValue = "";
            this.sketchviewUserControl7.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl7.OptValueControlVisible = false;
            this.sketchviewUserControl7.OptValueControlWidth = 20F;
            this.sketchviewUserControl7.Value = "";
            this.sketchviewUserControl7.ValueControlEnabled = true;
            this.sketchviewUserControl7.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl7.ValueControlWidth = 250F;
            this.sketchviewUserControl7.WTooltipText = "";
            // 
            // sketchviewUserControl8
            // 
            this.sketchviewUserControl8.ComboTextToShowOptValue = null;
            this.sketchviewUserControl8.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl8.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl8, "sketchviewUserControl8");
            this.sketchviewUserControl8.GroupName = null;
            this.sketchviewUserControl8.HideLongLabel = true;
            this.sketchviewUserControl8.IsAcceptDiscard = false;
            this.sketchviewUserControl8.IsDirectMode = false;
            this.sketchviewUserControl8.LabelText = "Autotest performed";
            this.sketchviewUserControl8.LabelWidth = 240F;
            this.sketchviewUserControl8.LinkedParameterName = "AutoTestDone";
            this.sketchviewUserControl8.MaxValue = "";
            this.sketchviewUserControl8.MinValue = "";
            this.sketchviewUserControl8.Modified = false;
            this.sketchviewUserControl8.Name = "sketchviewUserControl8";
            this.sketchviewUserControl8.OptControlValue = "";
            this.sketchviewUserControl8.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl8.OptValueControlVisible = false;
            this.sketchviewUserControl8.OptValueControlWidth = 20F;
            this.sketchviewUserControl8.Value = "";
            this.sketchviewUserControl8.ValueControlEnabled = true;
            this.sketchviewUserControl8.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl8.ValueControlWidth = 250F;
            this.sketchviewUserControl8.WTooltipText = "";
            // 
            // sketchviewUserControl9
            // 
            this.sketchviewUserControl9.ComboTextToShowOptValue = null;
            this.sketchviewUserControl9.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl9.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl9, "sketchviewUserControl9");
            this.sketchviewUserControl9.GroupName = null;
            this.sketchviewUserControl9.HideLongLabel = true;
            this.sketchviewUserControl9.IsAcceptDiscard = false;
            this.sketchviewUserControl9.IsDirectMode = false;
            this.sketchviewUserControl9.LabelText = "Hi-pot test";
            this.sketchviewUserControl9.LabelWidth = 240F;
            this.sketchviewUserControl9.LinkedParameterName = "HiPotTest";
            this.sketchviewUserControl9.MaxValue = "";
            this.sketchviewUserControl9.MinValue = "";
            this.sketchviewUserControl9.Modified = false;
            this.sketchviewUserControl9.Name = "sketchviewUserControl9";
            this.sketchviewUserControl9.OptControlValue = "";
            this.sketchviewUserControl9.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl9.OptValueControlVisible = false;
            this.sketchviewUserControl9.OptValueControlWidth = 20F;
            this.sketchviewUserControl9.Value = "";
            this.sketchviewUserControl9.ValueControlEnabled = true;
            this.sketchviewUserControl9.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl9.ValueControlWidth = 250F;
            this.sketchviewUserControl9.WTooltipText = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sketchviewUserControl17);
            this.groupBox1.Controls.Add(this.sketchviewUserControl14);
            this.groupBox1.Controls.Add(this.sketchviewUserControl15);
            this.groupBox1.Controls.Add(this.sketchviewUserControl16);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // sketchviewUserControl17
            // 
            this.sketchviewUserControl17.ComboTextToShowOptValue = null;
            this.sketchviewUserControl17.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl17.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl17, "sketchviewUserControl17");
            this.sketchviewUserControl17.GroupName = null;
            this.sketchviewUserControl17.HideLongLabel = true;
            this.sketchviewUserControl17.IsAcceptDiscard = false;
            this.sketchviewUserControl17.IsDirectMode = false;
            this.sketchviewUserControl17.LabelText = "Other recommendation Please specify :";
            this.sketchviewUserControl17.LabelWidth = 240F;
            this.sketchviewUserControl17.LinkedParameterName = "OtherImprovements";
            this.sketchviewUserControl17.MaxValue = "";
            this.sketchviewUserControl17.MinValue = "";
            this.sketchviewUserControl17.Modified = false;
            this.sketchviewUserControl17.Name = "sketchviewUserControl17";
            this.sketchviewUserControl17.OptControlValue = "";
            this.sketchviewUserControl17.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl17.OptValueControlVisible = false;
            this.sketchviewUserControl17.OptValueControlWidth = 20F;
            this.sketchviewUserControl17.Value = "";
            this.sketchviewUserControl17.ValueControlEnabled = true;
            this.sketchviewUserControl17.ValueControlType = CommonDtmShared.Common.ValueControlType.Text;
            this.sketchviewUserControl17.ValueControlWidth = 250F;
            this.sketchviewUserControl17.WTooltipText = "";
            // 
            // sketchviewUserControl14
            // 
            this.sketchviewUserControl14.ComboTextToShowOptValue = null;
            this.sketchviewUserControl14.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl14.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl14, "sketchviewUserControl14");
            this.sketchviewUserControl14.GroupName = null;
            this.sketchviewUserControl14.HideLongLabel = true;
            this.sketchviewUserControl14.IsAcceptDiscard = false;
            this.sketchviewUserControl14.IsDirectMode = false;
            this.sketchviewUserControl14.LabelText = "Lifecycle status";
            this.sketchviewUserControl14.LabelWidth = 240F;
            this.sketchviewUserControl14.LinkedParameterName = "LifecycleSta";
            this.sketchviewUserControl14.MaxValue = "";
            this.sketchviewUserControl14.MinValue = "";
            this.sketchviewUserControl14.Modified = false;
            this.sketchviewUserControl14.Name = "sketchviewUserControl14";
            this.sketchviewUserControl14.OptControlValue = "";
            this.sketchviewUserControl14.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl14.OptValueControlVisible = false;
            this.sketchviewUserControl14.OptValueControlWidth = 20F;
            this.sketchviewUserControl14.Value = "";
            this.sketchviewUserControl14.ValueControlEnabled = true;
            this.sketchviewUserControl14.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl14.ValueControlWidth = 250F;
            this.sketchviewUserControl14.WTooltipText = "";
            // 
            // sketchviewUserControl15
            // 
            this.sketchviewUserControl15.ComboTextToShowOptValue = null;
            this.sketchviewUserControl15.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl15.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl15, "sketchviewUserControl15");
            this.sketchviewUserControl15.GroupName = null;
            this.sketchviewUserControl15.HideLongLabel = true;
            this.sketchviewUserControl15.IsAcceptDiscard = false;
            this.sketchviewUserControl15.IsDirectMode = false;
            this.sketchviewUserControl15.LabelText = "Greasing on Motor bearings recommended";
            this.sketchviewUserControl15.LabelWidth = 240F;
            this.sketchviewUserControl15.LinkedParameterName = "GreasOnMotorBeaRec";
            this.sketchviewUserControl15.MaxValue = "";
            this.sketchviewUserControl15.MinValue = "";
            this.sketchviewUserControl15.Modified = false;
            this.sketchviewUserControl15.Name = "sketchviewUserControl15";
            this.sketchviewUserControl15.OptControlValue = "";
            this.sketchviewUserControl15.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl15.OptValueControlVisible = false;
            this.sketchviewUserControl15.OptValueControlWidth = 20F;
            this.sketchviewUserControl15.Value = "";
            this.sketchviewUserControl15.ValueControlEnabled = true;
            this.sketchviewUserControl15.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl15.ValueControlWidth = 250F;
            this.sketchviewUserControl15.WTooltipText = "";
            // 
            // sketchviewUserControl16
            // 
            this.sketchviewUserControl16.ComboTextToShowOptValue = null;
            this.sketchviewUserControl16.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl16.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl16, "sketchviewUserControl16");
            this.sketchviewUserControl16.GroupName = null;
            this.sketchviewUserControl16.HideLongLabel = true;
            this.sketchviewUserControl16.IsAcceptDiscard = false;
            this.sketchviewUserControl16.IsDirectMode = false;
            this.sketchviewUserControl16.LabelText = "Recommended Improvements";
            this.sketchviewUserControl16.LabelWidth = 240F;
            this.sketchviewUserControl16.LinkedParameterName = "RecImprovements";
            this.sketchviewUserControl16.MaxValue = "";
            this.sketchviewUserControl16.MinValue = "";
            this.sketchviewUserControl16.Modified = false;
            this.sketchviewUserControl16.Name = "sketchviewUserControl16";
            this.sketchviewUserControl16.OptControlValue = "";
            this.sketchviewUserControl16.OptValueControlType = CommonDtmShared.Common.ValueControlType.Combo;
            this.sketchviewUserControl16.OptValueControlVisible = false;
            this.sketchviewUserControl16.OptValueControlWidth = 20F;
            this.sketchviewUserControl16.Value = "";
            this.sketchviewUserControl16.ValueControlEnabled = true;
            this.sketchviewUserControl16.ValueControlType = CommonDtmShared.Common.ValueControlType.Numeric;
            this.sketchviewUserControl16.ValueControlWidth = 250F;
            this.sketchviewUserControl16.WTooltipText = "";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Name = "label4";
            // 
            // MntReport4
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "MntReport4";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Choose;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Choose;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Choose;
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private MimeRaControls.MntReportUserControl sketchviewUserControl9;
        private MimeRaControls.MntReportUserControl sketchviewUserControl8;
        private MimeRaControls.MntReportUserControl sketchviewUserControl7;
        private MimeRaControls.MntReportUserControl sketchviewUserControl6;
        private MimeRaControls.MntReportUserControl sketchviewUserControl5;
        private MimeRaControls.MntReportUserControl sketchviewUserControl10;
        private MimeRaControls.MntReportUserControl sketchviewUserControl11;
        private MimeRaControls.MntReportUserControl sketchviewUserControl12;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox1;
        private MimeRaControls.MntReportUserControl sketchviewUserControl14;
        private MimeRaControls.MntReportUserControl sketchviewUserControl15;
        private MimeRaControls.MntReportUserControl sketchviewUserControl16;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private MimeRaControls.MntReportUserControl sketchviewUserControl17;


    }
}

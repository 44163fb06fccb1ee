using GUILibraryInterfaces.Common.PropertyModel;
namespace MimeRa.Services.DriveReportsControls
{
    partial class MntReport3
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MntReport3));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.sketchviewUserControl16 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl15 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl14 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl13 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl12 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl11 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl10 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl9 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl8 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl7 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl6 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl5 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl4 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl3 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl2 = new MimeRaControls.MntReportUserControl();
            this.sketchviewUserControl1 = new MimeRaControls.MntReportUserControl();
            this.cmbTOCT = new MimeRaControls.MntReportUserControl();
            this.label60 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.sketchviewUserControl16);
            this.groupBox1.Controls.Add(this.sketchviewUserControl15);
            this.groupBox1.Controls.Add(this.sketchviewUserControl14);
            this.groupBox1.Controls.Add(this.sketchviewUserControl13);
            this.groupBox1.Controls.Add(this.sketchviewUserControl12);
            this.groupBox1.Controls.Add(this.sketchviewUserControl11);
            this.groupBox1.Controls.Add(this.sketchviewUserControl10);
            this.groupBox1.Controls.Add(this.sketchviewUserControl9);
            this.groupBox1.Controls.Add(this.sketchviewUserControl8);
            this.groupBox1.Controls.Add(this.sketchviewUserControl7);
            this.groupBox1.Controls.Add(this.sketchviewUserControl6);
            this.groupBox1.Controls.Add(this.sketchviewUserControl5);
            this.groupBox1.Controls.Add(this.sketchviewUserControl4);
            this.groupBox1.Controls.Add(this.sketchviewUserControl3);
            this.groupBox1.Controls.Add(this.sketchviewUserControl2);
            this.groupBox1.Controls.Add(this.sketchviewUserControl1);
            this.groupBox1.Controls.Add(this.cmbTOCT);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.label70);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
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
            this.sketchviewUserControl16.LabelText = "General Comments";
            this.sketchviewUserControl16.LabelWidth = 240F;
            this.sketchviewUserControl16.LinkedParameterName = "GeneralComments";
            this.sketchviewUserControl16.MaxValue = "";
            this.sketchviewUserControl16.MinValue = "";
            this.sketchviewUserControl16.Modified = false;
            this.sketchviewUserControl16.Name = "sketchviewUserControl16";
            this.sketchviewUserControl16.OptControlValue = "";
            this.sketchviewUserControl16.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl16.OptValueControlVisible = false;
            this.sketchviewUserControl16.OptValueControlWidth = 20F;
            this.sketchviewUserControl16.Value = "";
            this.sketchviewUserControl16.ValueControlEnabled = true;
            this.sketchviewUserControl16.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl16.ValueControlWidth = 250F;
            this.sketchviewUserControl16.WTooltipText = "";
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
            this.sketchviewUserControl15.LabelText = "Preventive maintenance test fan";
            this.sketchviewUserControl15.LabelWidth = 240F;
            this.sketchviewUserControl15.LinkedParameterName = "PrevMntTestFan";
            this.sketchviewUserControl15.MaxValue = "";
            this.sketchviewUserControl15.MinValue = "";
            this.sketchviewUserControl15.Modified = false;
            this.sketchviewUserControl15.Name = "sketchviewUserControl15";
            this.sketchviewUserControl15.OptControlValue = "";
            this.sketchviewUserControl15.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl15.OptValueControlVisible = false;
            this.sketchviewUserControl15.OptValueControlWidth = 20F;
            this.sketchviewUserControl15.Value = "";
            this.sketchviewUserControl15.ValueControlEnabled = true;
            this.sketchviewUserControl15.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl15.ValueControlWidth = 250F;
            this.sketchviewUserControl15.WTooltipText = "";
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
            this.sketchviewUserControl14.LabelText = "Preventive maintenance test filter pat\'s";
            this.sketchviewUserControl14.LabelWidth = 240F;
            this.sketchviewUserControl14.LinkedParameterName = "PrevMntTestFilerPat";
            this.sketchviewUserControl14.MaxValue = "";
            this.sketchviewUserControl14.MinValue = "";
            this.sketchviewUserControl14.Modified = false;
            this.sketchviewUserControl14.Name = "sketchviewUserControl14";
            this.sketchviewUserControl14.OptControlValue = "";
            this.sketchviewUserControl14.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl14.OptValueControlVisible = false;
            this.sketchviewUserControl14.OptValueControlWidth = 20F;
            this.sketchviewUserControl14.Value = "";
            this.sketchviewUserControl14.ValueControlEnabled = true;
            this.sketchviewUserControl14.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl14.ValueControlWidth = 250F;
            this.sketchviewUserControl14.WTooltipText = "";
            // 
            // sketchviewUserControl13
            // 
            this.sketchviewUserControl13.ComboTextToShowOptValue = null;
            this.sketchviewUserControl13.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl13.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl13, "sketchviewUserControl13");
            this.sketchviewUserControl13.GroupName = null;
            this.sketchviewUserControl13.HideLongLabel = true;
            this.sketchviewUserControl13.IsAcceptDiscard = false;
            this.sketchviewUserControl13.IsDirectMode = false;
            this.sketchviewUserControl13.LabelText = "Preventive maintenance test capacitors";
            this.sketchviewUserControl13.LabelWidth = 240F;
            this.sketchviewUserControl13.LinkedParameterName = "PrevMntTestCapt";
            this.sketchviewUserControl13.MaxValue = "";
            this.sketchviewUserControl13.MinValue = "";
            this.sketchviewUserControl13.Modified = false;
            this.sketchviewUserControl13.Name = "sketchviewUserControl13";
            this.sketchviewUserControl13.OptControlValue = "";
            this.sketchviewUserControl13.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl13.OptValueControlVisible = false;
            this.sketchviewUserControl13.OptValueControlWidth = 20F;
            this.sketchviewUserControl13.Value = "";
            this.sketchviewUserControl13.ValueControlEnabled = true;
            this.sketchviewUserControl13.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl13.ValueControlWidth = 250F;
            this.sketchviewUserControl13.WTooltipText = "";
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
            this.sketchviewUserControl12.LabelText = "Preventive maintenance test heat sink";
            this.sketchviewUserControl12.LabelWidth = 240F;
            this.sketchviewUserControl12.LinkedParameterName = "PrevMntTestHeatThink";
            this.sketchviewUserControl12.MaxValue = "";
            this.sketchviewUserControl12.MinValue = "";
            this.sketchviewUserControl12.Modified = false;
            this.sketchviewUserControl12.Name = "sketchviewUserControl12";
            this.sketchviewUserControl12.OptControlValue = "";
            this.sketchviewUserControl12.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl12.OptValueControlVisible = false;
            this.sketchviewUserControl12.OptValueControlWidth = 20F;
            this.sketchviewUserControl12.Value = "";
            this.sketchviewUserControl12.ValueControlEnabled = true;
            this.sketchviewUserControl12.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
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
            this.sketchviewUserControl11.LabelText = "New hardware reference";
            this.sketchviewUserControl11.LabelWidth = 240F;
            this.sketchviewUserControl11.LinkedParameterName = "NewHwRef";
            this.sketchviewUserControl11.MaxValue = "";
            this.sketchviewUserControl11.MinValue = "";
            this.sketchviewUserControl11.Modified = false;
            this.sketchviewUserControl11.Name = "sketchviewUserControl11";
            this.sketchviewUserControl11.OptControlValue = "";
            this.sketchviewUserControl11.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl11.OptValueControlVisible = false;
            this.sketchviewUserControl11.OptValueControlWidth = 20F;
            this.sketchviewUserControl11.Value = "";
            this.sketchviewUserControl11.ValueControlEnabled = true;
            this.sketchviewUserControl11.ValueControlType = CommonDtmShared.Common.ValueControlType.LABEL;
            this.sketchviewUserControl11.ValueControlWidth = 250F;
            this.sketchviewUserControl11.WTooltipText = "";
            // 
            // sketchviewUserControl10
            // 
            this.sketchviewUserControl10.ComboTextToShowOptValue = "Yes";
            this.sketchviewUserControl10.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl10.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl10, "sketchviewUserControl10");
            this.sketchviewUserControl10.GroupName = null;
            this.sketchviewUserControl10.HideLongLabel = true;
            this.sketchviewUserControl10.IsAcceptDiscard = false;
            this.sketchviewUserControl10.IsDirectMode = false;
            this.sketchviewUserControl10.LabelText = "Hardware update done";
            this.sketchviewUserControl10.LabelWidth = 240F;
            this.sketchviewUserControl10.LinkedParameterName = "HwUpdDone";
            this.sketchviewUserControl10.MaxValue = "";
            this.sketchviewUserControl10.MinValue = "";
            this.sketchviewUserControl10.Modified = false;
            this.sketchviewUserControl10.Name = "sketchviewUserControl10";
            this.sketchviewUserControl10.OptControlValue = new System.DateTime(2016, 10, 4, 9, 5, 57, 628);
            this.sketchviewUserControl10.OptValueControlType = CommonDtmShared.Common.ValueControlType.DATE_PICKER;
            this.sketchviewUserControl10.OptValueControlVisible = false;
            this.sketchviewUserControl10.OptValueControlWidth = 20F;
            this.sketchviewUserControl10.Value = "";
            this.sketchviewUserControl10.ValueControlEnabled = true;
            this.sketchviewUserControl10.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl10.ValueControlWidth = 250F;
            this.sketchviewUserControl10.WTooltipText = "";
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
            this.sketchviewUserControl9.LabelText = "New software reference";
            this.sketchviewUserControl9.LabelWidth = 240F;
            this.sketchviewUserControl9.LinkedParameterName = "NewSwRef";
            this.sketchviewUserControl9.MaxValue = "";
            this.sketchviewUserControl9.MinValue = "";
            this.sketchviewUserControl9.Modified = false;
            this.sketchviewUserControl9.Name = "sketchviewUserControl9";
            this.sketchviewUserControl9.OptControlValue = "";
            this.sketchviewUserControl9.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl9.OptValueControlVisible = false;
            this.sketchviewUserControl9.OptValueControlWidth = 20F;
            this.sketchviewUserControl9.Value = "";
            this.sketchviewUserControl9.ValueControlEnabled = true;
            this.sketchviewUserControl9.ValueControlType = CommonDtmShared.Common.ValueControlType.LABEL;
            this.sketchviewUserControl9.ValueControlWidth = 250F;
            this.sketchviewUserControl9.WTooltipText = "";
            // 
            // sketchviewUserControl8
            // 
            this.sketchviewUserControl8.ComboTextToShowOptValue = "Yes";
            this.sketchviewUserControl8.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl8.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl8, "sketchviewUserControl8");
            this.sketchviewUserControl8.GroupName = null;
            this.sketchviewUserControl8.HideLongLabel = true;
            this.sketchviewUserControl8.IsAcceptDiscard = false;
            this.sketchviewUserControl8.IsDirectMode = false;
            this.sketchviewUserControl8.LabelText = "Software update done";
            this.sketchviewUserControl8.LabelWidth = 240F;
            this.sketchviewUserControl8.LinkedParameterName = "SwUpdDone";
            this.sketchviewUserControl8.MaxValue = "";
            this.sketchviewUserControl8.MinValue = "";
            this.sketchviewUserControl8.Modified = false;
            this.sketchviewUserControl8.Name = "sketchviewUserControl8";
            this.sketchviewUserControl8.OptControlValue = new System.DateTime(2016, 10, 4, 9, 5, 57, 656);
            this.sketchviewUserControl8.OptValueControlType = CommonDtmShared.Common.ValueControlType.DATE_PICKER;
            this.sketchviewUserControl8.OptValueControlVisible = false;
            this.sketchviewUserControl8.OptValueControlWidth = 20F;
            this.sketchviewUserControl8.Value = "";
            this.sketchviewUserControl8.ValueControlEnabled = true;
            this.sketchviewUserControl8.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl8.ValueControlWidth = 250F;
            this.sketchviewUserControl8.WTooltipText = "";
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
            this.sketchviewUserControl7.LabelText = "Exchanged components not readable";
            this.sketchviewUserControl7.LabelWidth = 240F;
            this.sketchviewUserControl7.LinkedParameterName = "ExchCompsNonReadable";
            this.sketchviewUserControl7.MaxValue = "";
            this.sketchviewUserControl7.MinValue = "";
            this.sketchviewUserControl7.Modified = false;
            this.sketchviewUserControl7.Name = "sketchviewUserControl7";
            this.sketchviewUserControl7.OptControlValue = "";
            this.sketchviewUserControl7.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl7.OptValueControlVisible = false;
            this.sketchviewUserControl7.OptValueControlWidth = 20F;
            this.sketchviewUserControl7.Value = "";
            this.sketchviewUserControl7.ValueControlEnabled = true;
            this.sketchviewUserControl7.ValueControlType = CommonDtmShared.Common.ValueControlType.LABEL;
            this.sketchviewUserControl7.ValueControlWidth = 250F;
            this.sketchviewUserControl7.WTooltipText = "";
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
            this.sketchviewUserControl6.LabelText = "Exchanged components readable";
            this.sketchviewUserControl6.LabelWidth = 240F;
            this.sketchviewUserControl6.LinkedParameterName = "ExchCompsReadable";
            this.sketchviewUserControl6.MaxValue = "";
            this.sketchviewUserControl6.MinValue = "";
            this.sketchviewUserControl6.Modified = false;
            this.sketchviewUserControl6.Name = "sketchviewUserControl6";
            this.sketchviewUserControl6.OptControlValue = "";
            this.sketchviewUserControl6.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl6.OptValueControlVisible = false;
            this.sketchviewUserControl6.OptValueControlWidth = 20F;
            this.sketchviewUserControl6.Value = "";
            this.sketchviewUserControl6.ValueControlEnabled = true;
            this.sketchviewUserControl6.ValueControlType = CommonDtmShared.Common.ValueControlType.LABEL;
            this.sketchviewUserControl6.ValueControlWidth = 250F;
            this.sketchviewUserControl6.WTooltipText = "";
            // 
            // sketchviewUserControl5
            // 
            this.sketchviewUserControl5.ComboTextToShowOptValue = "Yes";
            this.sketchviewUserControl5.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl5.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl5, "sketchviewUserControl5");
            this.sketchviewUserControl5.GroupName = null;
            this.sketchviewUserControl5.HideLongLabel = true;
            this.sketchviewUserControl5.IsAcceptDiscard = false;
            this.sketchviewUserControl5.IsDirectMode = false;
            this.sketchviewUserControl5.LabelText = "Renew Filtermats";
            this.sketchviewUserControl5.LabelWidth = 240F;
            this.sketchviewUserControl5.LinkedParameterName = "RenewFiltermats";
            this.sketchviewUserControl5.MaxValue = "";
            this.sketchviewUserControl5.MinValue = "";
            this.sketchviewUserControl5.Modified = false;
            this.sketchviewUserControl5.Name = "sketchviewUserControl5";
            this.sketchviewUserControl5.OptControlValue = new System.DateTime(2016, 10, 4, 9, 5, 57, 678);
            this.sketchviewUserControl5.OptValueControlType = CommonDtmShared.Common.ValueControlType.DATE_PICKER;
            this.sketchviewUserControl5.OptValueControlVisible = false;
            this.sketchviewUserControl5.OptValueControlWidth = 20F;
            this.sketchviewUserControl5.Value = "";
            this.sketchviewUserControl5.ValueControlEnabled = true;
            this.sketchviewUserControl5.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl5.ValueControlWidth = 250F;
            this.sketchviewUserControl5.WTooltipText = "";
            // 
            // sketchviewUserControl4
            // 
            this.sketchviewUserControl4.ComboTextToShowOptValue = "Yes";
            this.sketchviewUserControl4.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl4.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl4, "sketchviewUserControl4");
            this.sketchviewUserControl4.GroupName = null;
            this.sketchviewUserControl4.HideLongLabel = true;
            this.sketchviewUserControl4.IsAcceptDiscard = false;
            this.sketchviewUserControl4.IsDirectMode = false;
            this.sketchviewUserControl4.LabelText = "Heatsink cleaning";
            this.sketchviewUserControl4.LabelWidth = 240F;
            this.sketchviewUserControl4.LinkedParameterName = "HeatSinkCleaning";
            this.sketchviewUserControl4.MaxValue = "";
            this.sketchviewUserControl4.MinValue = "";
            this.sketchviewUserControl4.Modified = false;
            this.sketchviewUserControl4.Name = "sketchviewUserControl4";
            this.sketchviewUserControl4.OptControlValue = new System.DateTime(2016, 10, 4, 9, 5, 57, 685);
            this.sketchviewUserControl4.OptValueControlType = CommonDtmShared.Common.ValueControlType.DATE_PICKER;
            this.sketchviewUserControl4.OptValueControlVisible = false;
            this.sketchviewUserControl4.OptValueControlWidth = 20F;
            this.sketchviewUserControl4.Value = "";
            this.sketchviewUserControl4.ValueControlEnabled = true;
            this.sketchviewUserControl4.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl4.ValueControlWidth = 250F;
            this.sketchviewUserControl4.WTooltipText = "";
            // 
            // sketchviewUserControl3
            // 
            this.sketchviewUserControl3.ComboTextToShowOptValue = null;
            this.sketchviewUserControl3.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl3.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl3, "sketchviewUserControl3");
            this.sketchviewUserControl3.GroupName = null;
            this.sketchviewUserControl3.HideLongLabel = true;
            this.sketchviewUserControl3.IsAcceptDiscard = false;
            this.sketchviewUserControl3.IsDirectMode = false;
            this.sketchviewUserControl3.LabelText = "Cabinet fan exchange on:";
            this.sketchviewUserControl3.LabelWidth = 240F;
            this.sketchviewUserControl3.LinkedParameterName = "ControlCoolFanExchOn";
            this.sketchviewUserControl3.MaxValue = "";
            this.sketchviewUserControl3.MinValue = "";
            this.sketchviewUserControl3.Modified = false;
            this.sketchviewUserControl3.Name = "sketchviewUserControl3";
            this.sketchviewUserControl3.OptControlValue = "";
            this.sketchviewUserControl3.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl3.OptValueControlVisible = false;
            this.sketchviewUserControl3.OptValueControlWidth = 20F;
            this.sketchviewUserControl3.Value = new System.DateTime(2016, 10, 4, 9, 5, 57, 741);
            this.sketchviewUserControl3.ValueControlEnabled = true;
            this.sketchviewUserControl3.ValueControlType = CommonDtmShared.Common.ValueControlType.DATE_PICKER;
            this.sketchviewUserControl3.ValueControlWidth = 250F;
            this.sketchviewUserControl3.WTooltipText = "";
            // 
            // sketchviewUserControl2
            // 
            this.sketchviewUserControl2.ComboTextToShowOptValue = null;
            this.sketchviewUserControl2.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl2.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl2, "sketchviewUserControl2");
            this.sketchviewUserControl2.GroupName = null;
            this.sketchviewUserControl2.HideLongLabel = true;
            this.sketchviewUserControl2.IsAcceptDiscard = false;
            this.sketchviewUserControl2.IsDirectMode = false;
            this.sketchviewUserControl2.LabelText = "Power cooling fan exchange on";
            this.sketchviewUserControl2.LabelWidth = 240F;
            this.sketchviewUserControl2.LinkedParameterName = "PowerCoolFanExchOn";
            this.sketchviewUserControl2.MaxValue = "";
            this.sketchviewUserControl2.MinValue = "";
            this.sketchviewUserControl2.Modified = false;
            this.sketchviewUserControl2.Name = "sketchviewUserControl2";
            this.sketchviewUserControl2.OptControlValue = "";
            this.sketchviewUserControl2.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl2.OptValueControlVisible = false;
            this.sketchviewUserControl2.OptValueControlWidth = 20F;
            this.sketchviewUserControl2.Value = new System.DateTime(2016, 10, 4, 9, 5, 57, 743);
            this.sketchviewUserControl2.ValueControlEnabled = true;
            this.sketchviewUserControl2.ValueControlType = CommonDtmShared.Common.ValueControlType.DATE_PICKER;
            this.sketchviewUserControl2.ValueControlWidth = 250F;
            this.sketchviewUserControl2.WTooltipText = "";
            // 
            // sketchviewUserControl1
            // 
            this.sketchviewUserControl1.ComboTextToShowOptValue = null;
            this.sketchviewUserControl1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("sketchviewUserControl1.EnumItems")));
            resources.ApplyResources(this.sketchviewUserControl1, "sketchviewUserControl1");
            this.sketchviewUserControl1.GroupName = null;
            this.sketchviewUserControl1.HideLongLabel = true;
            this.sketchviewUserControl1.IsAcceptDiscard = false;
            this.sketchviewUserControl1.IsDirectMode = false;
            this.sketchviewUserControl1.LabelText = "Visual VSD status";
            this.sketchviewUserControl1.LabelWidth = 240F;
            this.sketchviewUserControl1.LinkedParameterName = "VisVsdStatus";
            this.sketchviewUserControl1.MaxValue = "";
            this.sketchviewUserControl1.MinValue = "";
            this.sketchviewUserControl1.Modified = false;
            this.sketchviewUserControl1.Name = "sketchviewUserControl1";
            this.sketchviewUserControl1.OptControlValue = "";
            this.sketchviewUserControl1.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.sketchviewUserControl1.OptValueControlVisible = false;
            this.sketchviewUserControl1.OptValueControlWidth = 20F;
            this.sketchviewUserControl1.Value = "";
            this.sketchviewUserControl1.ValueControlEnabled = true;
            this.sketchviewUserControl1.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.sketchviewUserControl1.ValueControlWidth = 250F;
            this.sketchviewUserControl1.WTooltipText = "";
            // 
            // cmbTOCT
            // 
            this.cmbTOCT.ComboTextToShowOptValue = null;
            this.cmbTOCT.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("cmbTOCT.EnumItems")));
            resources.ApplyResources(this.cmbTOCT, "cmbTOCT");
            this.cmbTOCT.GroupName = null;
            this.cmbTOCT.HideLongLabel = true;
            this.cmbTOCT.IsAcceptDiscard = false;
            this.cmbTOCT.IsDirectMode = false;
            this.cmbTOCT.LabelText = "Visual inspection environment:";
            this.cmbTOCT.LabelWidth = 240F;
            this.cmbTOCT.LinkedParameterName = "VisInspEnv";
            this.cmbTOCT.MaxValue = "";
            this.cmbTOCT.MinValue = "";
            this.cmbTOCT.Modified = false;
            this.cmbTOCT.Name = "cmbTOCT";
            this.cmbTOCT.OptControlValue = "";
            this.cmbTOCT.OptValueControlType = CommonDtmShared.Common.ValueControlType.NONE;
            this.cmbTOCT.OptValueControlVisible = false;
            this.cmbTOCT.OptValueControlWidth = 20F;
            this.cmbTOCT.Value = "";
            this.cmbTOCT.ValueControlEnabled = true;
            this.cmbTOCT.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.cmbTOCT.ValueControlWidth = 250F;
            this.cmbTOCT.WTooltipText = "";
            // 
            // label60
            // 
            resources.ApplyResources(this.label60, "label60");
            this.label60.ForeColor = System.Drawing.Color.Black;
            this.label60.Name = "label60";
            // 
            // label70
            // 
            resources.ApplyResources(this.label70, "label70");
            this.label70.ForeColor = System.Drawing.Color.Black;
            this.label70.Name = "label70";
            // 
            // MntReport3
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "MntReport3";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = OperationValue.NoOperation;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = OperationValue.NoOperation;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = OperationValue.NoOperation;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private MimeRaControls.MntReportUserControl sketchviewUserControl4;
        private MimeRaControls.MntReportUserControl sketchviewUserControl3;
        private MimeRaControls.MntReportUserControl sketchviewUserControl2;
        private MimeRaControls.MntReportUserControl sketchviewUserControl1;
        private MimeRaControls.MntReportUserControl cmbTOCT;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label70;
        private MimeRaControls.MntReportUserControl sketchviewUserControl11;
        private MimeRaControls.MntReportUserControl sketchviewUserControl10;
        private MimeRaControls.MntReportUserControl sketchviewUserControl9;
        private MimeRaControls.MntReportUserControl sketchviewUserControl8;
        private MimeRaControls.MntReportUserControl sketchviewUserControl7;
        private MimeRaControls.MntReportUserControl sketchviewUserControl6;
        private MimeRaControls.MntReportUserControl sketchviewUserControl5;
        private MimeRaControls.MntReportUserControl sketchviewUserControl16;
        private MimeRaControls.MntReportUserControl sketchviewUserControl15;
        private MimeRaControls.MntReportUserControl sketchviewUserControl14;
        private MimeRaControls.MntReportUserControl sketchviewUserControl13;
        private MimeRaControls.MntReportUserControl sketchviewUserControl12;
    }
}

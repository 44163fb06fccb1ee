/*
 * Shows one group of read-only labelled values, each tied through LinkedParameterName to a drive
 * parameter such as software and hardware versions, optional hardware, operation hours, saved
 * energy or saved CO2. BuildLayout disables eight of these value controls before the base layout
 * runs, and GetReportData packs the group's content into the inherited pageData for the report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using static NeraSketchViewCommon.ReportTypes;
using MimeRaControls;

namespace MimeRa.Services.DriveReportsControls
{
    public class MntReport2 : MntReportBasePage
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox groupBox1;
        private MntReportUserControl sketchviewUserControl3;
        private MntReportUserControl sketchviewUserControl2;
        private MntReportUserControl ucCurrentSwVer;
        private MntReportUserControl cmbTOCT;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label70;
        private MntReportUserControl sketchviewUserControl7;
        private MntReportUserControl sketchviewUserControl6;
        private MntReportUserControl ucOptionCard2;
        private MntReportUserControl ucCoolingFanOperHrs;
        private MntReportUserControl ucCalTotalSavedEnergy;
        private MntReportUserControl ucMotorOperHrs;
        private MntReportUserControl ucVsdOperationHrs;
        private MntReportUserControl ucOptionCard1;
        private MntReportUserControl ucTotalCo2SavedEmis;

        public MntReport2()
        {
            InitializeComponent();
        }

        public override ReportPageData GetReportData()
        {
            // The page is marked visited and validated on every call, whatever the controls
            // currently hold.
            pageData.PageId = 2;
            pageData.Visited = true;
            pageData.Validated = true;
            // A new dictionary replaces any earlier groups on each call; it holds one entry, keyed
            // by the group box text that ApplyResources loads from the resource file.
            Dictionary<string, ReportGroupData> dInfo = new Dictionary<string, ReportGroupData>();
            ReportGroupData rgd = new ReportGroupData();
            rgd.groupName = groupBox1.Text;
            rgd.reportElement = GetReportContent(groupBox1);
            dInfo.Add(rgd.groupName, rgd);
            pageData.reportGroupsData = dInfo;
            return pageData;
        }

        public override void BuildLayout(string context)
        {
            if (!this.layoutBuilt)
            {
                // Runs only while layoutBuilt is false; the two hardware-version controls, option
                // hardware 3 and 4, and cmbTOCT keep the enabled state set in InitializeComponent.
                this.ucCurrentSwVer.ValueControlEnabled = false;
                this.ucOptionCard1.ValueControlEnabled = false;
                this.ucOptionCard2.ValueControlEnabled = false;
                this.ucVsdOperationHrs.ValueControlEnabled = false;
                this.ucCoolingFanOperHrs.ValueControlEnabled = false;
                this.ucMotorOperHrs.ValueControlEnabled = false;
                this.ucCalTotalSavedEnergy.ValueControlEnabled = false;
                this.ucTotalCo2SavedEmis.ValueControlEnabled = false;
            }
            // The base layout runs on every call, even after the guarded block has been skipped.
            base.BuildLayout(context);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vihobility Controls
        /// <summary>
        /// Text, sizes and positions not set here come from the page's resource file through
        /// ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MntReport2));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ucTotalCo2SavedEmis = new MntReportUserControl();
            this.ucCalTotalSavedEnergy = new MntReportUserControl();
            this.ucMotorOperHrs = new MntReportUserControl();
            this.ucCoolingFanOperHrs = new MntReportUserControl();
            this.ucVsdOperationHrs = new MntReportUserControl();
            this.sketchviewUserControl7 = new MntReportUserControl();
            this.sketchviewUserControl6 = new MntReportUserControl();
            this.ucOptionCard2 = new MntReportUserControl();
            this.ucOptionCard1 = new MntReportUserControl();
            this.sketchviewUserControl3 = new MntReportUserControl();
            this.sketchviewUserControl2 = new MntReportUserControl();
            this.ucCurrentSwVer = new MntReportUserControl();
            this.cmbTOCT = new MntReportUserControl();
            this.label60 = new System.Windows.Forms.Label();
            this.label70 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ucTotalCo2SavedEmis);
            this.groupBox1.Controls.Add(this.ucCalTotalSavedEnergy);
            this.groupBox1.Controls.Add(this.ucMotorOperHrs);
            this.groupBox1.Controls.Add(this.ucCoolingFanOperHrs);
            this.groupBox1.Controls.Add(this.ucVsdOperationHrs);
            this.groupBox1.Controls.Add(this.sketchviewUserControl7);
            this.groupBox1.Controls.Add(this.sketchviewUserControl6);
            this.groupBox1.Controls.Add(this.ucOptionCard2);
            this.groupBox1.Controls.Add(this.ucOptionCard1);
            this.groupBox1.Controls.Add(this.sketchviewUserControl3);
            this.groupBox1.Controls.Add(this.sketchviewUserControl2);
            this.groupBox1.Controls.Add(this.ucCurrentSwVer);
            this.groupBox1.Controls.Add(this.cmbTOCT);
            this.groupBox1.Controls.Add(this.label60);
            this.groupBox1.Controls.Add(this.label70);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // ucTotalCo2SavedEmis
            // 
            this.ucTotalCo2SavedEmis.ComboTextToShowOptValue = null;
            this.ucTotalCo2SavedEmis.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucTotalCo2SavedEmis.EnumItems")));
            resources.ApplyResources(this.ucTotalCo2SavedEmis, "ucTotalCo2SavedEmis");
            this.ucTotalCo2SavedEmis.GroupName = null;
            this.ucTotalCo2SavedEmis.HideLongLabel = true;
            this.ucTotalCo2SavedEmis.IsAcceptDiscard = false;
            this.ucTotalCo2SavedEmis.IsDirectMode = false;
            this.ucTotalCo2SavedEmis.LabelText = "Total saved CO2 emissions";
            this.ucTotalCo2SavedEmis.LabelWidth = 240F;
            this.ucTotalCo2SavedEmis.LinkedParameterName = "ECO2";
            this.ucTotalCo2SavedEmis.MaxValue = "";
            this.ucTotalCo2SavedEmis.MinValue = "";
            this.ucTotalCo2SavedEmis.Modified = false;
            this.ucTotalCo2SavedEmis.Name = "ucTotalCo2SavedEmis";
            this.ucTotalCo2SavedEmis.OptControlValue = "";
            this.ucTotalCo2SavedEmis.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucTotalCo2SavedEmis.OptValueControlVisible = false;
            this.ucTotalCo2SavedEmis.OptValueControlWidth = 20F;
            this.ucTotalCo2SavedEmis.Value = "";
            this.ucTotalCo2SavedEmis.ValueControlEnabled = true;
            this.ucTotalCo2SavedEmis.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucTotalCo2SavedEmis.ValueControlWidth = 250F;
            this.ucTotalCo2SavedEmis.WTooltipText = "";
            // 
            // ucCalTotalSavedEnergy
            // 
            this.ucCalTotalSavedEnergy.ComboTextToShowOptValue = null;
            this.ucCalTotalSavedEnergy.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucCalTotalSavedEnergy.EnumItems")));
            resources.ApplyResources(this.ucCalTotalSavedEnergy, "ucCalTotalSavedEnergy");
            this.ucCalTotalSavedEnergy.GroupName = null;
            this.ucCalTotalSavedEnergy.HideLongLabel = true;
            this.ucCalTotalSavedEnergy.IsAcceptDiscard = false;
            this.ucCalTotalSavedEnergy.IsDirectMode = false;
            this.ucCalTotalSavedEnergy.LabelText = "Calculated total saved energy";
            this.ucCalTotalSavedEnergy.LabelWidth = 240F;
            this.ucCalTotalSavedEnergy.LinkedParameterName = "ESAV";
            this.ucCalTotalSavedEnergy.MaxValue = "";
            this.ucCalTotalSavedEnergy.MinValue = "";
            this.ucCalTotalSavedEnergy.Modified = false;
            this.ucCalTotalSavedEnergy.Name = "ucCalTotalSavedEnergy";
            this.ucCalTotalSavedEnergy.OptControlValue = "";
            this.ucCalTotalSavedEnergy.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucCalTotalSavedEnergy.OptValueControlVisible = false;
            this.ucCalTotalSavedEnergy.OptValueControlWidth = 20F;
            this.ucCalTotalSavedEnergy.Value = "";
            this.ucCalTotalSavedEnergy.ValueControlEnabled = true;
            this.ucCalTotalSavedEnergy.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucCalTotalSavedEnergy.ValueControlWidth = 250F;
            this.ucCalTotalSavedEnergy.WTooltipText = "";
            // 
            // ucMotorOperHrs
            // 
            this.ucMotorOperHrs.ComboTextToShowOptValue = null;
            this.ucMotorOperHrs.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucMotorOperHrs.EnumItems")));
            resources.ApplyResources(this.ucMotorOperHrs, "ucMotorOperHrs");
            this.ucMotorOperHrs.GroupName = null;
            this.ucMotorOperHrs.HideLongLabel = true;
            this.ucMotorOperHrs.IsAcceptDiscard = false;
            this.ucMotorOperHrs.IsDirectMode = false;
            this.ucMotorOperHrs.LabelText = "Motor Operation Hours (hh:mm:ss)";
            this.ucMotorOperHrs.LabelWidth = 240F;
            this.ucMotorOperHrs.LinkedParameterName = "RTH";
            this.ucMotorOperHrs.MaxValue = "";
            this.ucMotorOperHrs.MinValue = "";
            this.ucMotorOperHrs.Modified = false;
            this.ucMotorOperHrs.Name = "ucMotorOperHrs";
            this.ucMotorOperHrs.OptControlValue = "";
            this.ucMotorOperHrs.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucMotorOperHrs.OptValueControlVisible = false;
            this.ucMotorOperHrs.OptValueControlWidth = 20F;
            this.ucMotorOperHrs.Value = "";
            this.ucMotorOperHrs.ValueControlEnabled = true;
            this.ucMotorOperHrs.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucMotorOperHrs.ValueControlWidth = 250F;
            this.ucMotorOperHrs.WTooltipText = "";
            // 
            // ucCoolingFanOperHrs
            // 
            this.ucCoolingFanOperHrs.ComboTextToShowOptValue = null;
            this.ucCoolingFanOperHrs.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucCoolingFanOperHrs.EnumItems")));
            resources.ApplyResources(this.ucCoolingFanOperHrs, "ucCoolingFanOperHrs");
            this.ucCoolingFanOperHrs.GroupName = null;
            this.ucCoolingFanOperHrs.HideLongLabel = true;
            this.ucCoolingFanOperHrs.IsAcceptDiscard = false;
            this.ucCoolingFanOperHrs.IsDirectMode = false;
            this.ucCoolingFanOperHrs.LabelText = "Cooling Fan Operation Hours";
            this.ucCoolingFanOperHrs.LabelWidth = 240F;
            this.ucCoolingFanOperHrs.LinkedParameterName = "FPBT";
            this.ucCoolingFanOperHrs.MaxValue = "";
            this.ucCoolingFanOperHrs.MinValue = "";
            this.ucCoolingFanOperHrs.Modified = false;
            this.ucCoolingFanOperHrs.Name = "ucCoolingFanOperHrs";
            this.ucCoolingFanOperHrs.OptControlValue = "";
            this.ucCoolingFanOperHrs.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucCoolingFanOperHrs.OptValueControlVisible = false;
            this.ucCoolingFanOperHrs.OptValueControlWidth = 20F;
            this.ucCoolingFanOperHrs.Value = "";
            this.ucCoolingFanOperHrs.ValueControlEnabled = true;
            this.ucCoolingFanOperHrs.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucCoolingFanOperHrs.ValueControlWidth = 250F;
            this.ucCoolingFanOperHrs.WTooltipText = "";
            // 
            // ucVsdOperationHrs
            // 
            this.ucVsdOperationHrs.ComboTextToShowOptValue = null;
            this.ucVsdOperationHrs.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucVsdOperationHrs.EnumItems")));
            resources.ApplyResources(this.ucVsdOperationHrs, "ucVsdOperationHrs");
            this.ucVsdOperationHrs.GroupName = null;
            this.ucVsdOperationHrs.HideLongLabel = true;
            this.ucVsdOperationHrs.IsAcceptDiscard = false;
            this.ucVsdOperationHrs.IsDirectMode = false;
            this.ucVsdOperationHrs.LabelText = "VSD Operation Hours (hh:mm:ss)";
            this.ucVsdOperationHrs.LabelWidth = 240F;
            this.ucVsdOperationHrs.LinkedParameterName = "PTH";
            this.ucVsdOperationHrs.MaxValue = "";
            this.ucVsdOperationHrs.MinValue = "";
            this.ucVsdOperationHrs.Modified = false;
            this.ucVsdOperationHrs.Name = "ucVsdOperationHrs";
            this.ucVsdOperationHrs.OptControlValue = "";
            this.ucVsdOperationHrs.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucVsdOperationHrs.OptValueControlVisible = false;
            this.ucVsdOperationHrs.OptValueControlWidth = 20F;
            this.ucVsdOperationHrs.Value = "";
            this.ucVsdOperationHrs.ValueControlEnabled = true;
            this.ucVsdOperationHrs.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucVsdOperationHrs.ValueControlWidth = 250F;
            this.ucVsdOperationHrs.WTooltipText = "";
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
            this.sketchviewUserControl7.LabelText = "Optional Hardware Installed 4";
            this.sketchviewUserControl7.LabelWidth = 240F;
            this.sketchviewUserControl7.LinkedParameterName = "OptionHwInstalled4";
            this.sketchviewUserControl7.MaxValue = "";
            this.sketchviewUserControl7.MinValue = "";
            this.sketchviewUserControl7.Modified = false;
            this.sketchviewUserControl7.Name = "sketchviewUserControl7";
            this.sketchviewUserControl7.OptControlValue = "";
            this.sketchviewUserControl7.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.sketchviewUserControl7.OptValueControlVisible = false;
            this.sketchviewUserControl7.OptValueControlWidth = 20F;
            this.sketchviewUserControl7.Value = "";
            this.sketchviewUserControl7.ValueControlEnabled = true;
            this.sketchviewUserControl7.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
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
            this.sketchviewUserControl6.LabelText = "Optional Hardware Installed 3";
            this.sketchviewUserControl6.LabelWidth = 240F;
            this.sketchviewUserControl6.LinkedParameterName = "OptionHwInstalled3";
            this.sketchviewUserControl6.MaxValue = "";
            this.sketchviewUserControl6.MinValue = "";
            this.sketchviewUserControl6.Modified = false;
            this.sketchviewUserControl6.Name = "sketchviewUserControl6";
            this.sketchviewUserControl6.OptControlValue = "";
            this.sketchviewUserControl6.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.sketchviewUserControl6.OptValueControlVisible = false;
            this.sketchviewUserControl6.OptValueControlWidth = 20F;
            this.sketchviewUserControl6.Value = "";
            this.sketchviewUserControl6.ValueControlEnabled = true;
            this.sketchviewUserControl6.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.sketchviewUserControl6.ValueControlWidth = 250F;
            this.sketchviewUserControl6.WTooltipText = "";
            // 
            // ucOptionCard2
            // 
            this.ucOptionCard2.ComboTextToShowOptValue = null;
            this.ucOptionCard2.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucOptionCard2.EnumItems")));
            resources.ApplyResources(this.ucOptionCard2, "ucOptionCard2");
            this.ucOptionCard2.GroupName = null;
            this.ucOptionCard2.HideLongLabel = true;
            this.ucOptionCard2.IsAcceptDiscard = false;
            this.ucOptionCard2.IsDirectMode = false;
            this.ucOptionCard2.LabelText = "Optional Hardware Installed 2";
            this.ucOptionCard2.LabelWidth = 240F;
            this.ucOptionCard2.LinkedParameterName = "OptionHwInstalled2";
            this.ucOptionCard2.MaxValue = "";
            this.ucOptionCard2.MinValue = "";
            this.ucOptionCard2.Modified = false;
            this.ucOptionCard2.Name = "ucOptionCard2";
            this.ucOptionCard2.OptControlValue = "";
            this.ucOptionCard2.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucOptionCard2.OptValueControlVisible = false;
            this.ucOptionCard2.OptValueControlWidth = 20F;
            this.ucOptionCard2.Value = "";
            this.ucOptionCard2.ValueControlEnabled = true;
            this.ucOptionCard2.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucOptionCard2.ValueControlWidth = 250F;
            this.ucOptionCard2.WTooltipText = "";
            // 
            // ucOptionCard1
            // 
            this.ucOptionCard1.ComboTextToShowOptValue = null;
            this.ucOptionCard1.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucOptionCard1.EnumItems")));
            resources.ApplyResources(this.ucOptionCard1, "ucOptionCard1");
            this.ucOptionCard1.GroupName = null;
            this.ucOptionCard1.HideLongLabel = true;
            this.ucOptionCard1.IsAcceptDiscard = false;
            this.ucOptionCard1.IsDirectMode = false;
            this.ucOptionCard1.LabelText = "Optional Hardware Installed 1";
            this.ucOptionCard1.LabelWidth = 240F;
            this.ucOptionCard1.LinkedParameterName = "OptionHwInstalled1";
            this.ucOptionCard1.MaxValue = "";
            this.ucOptionCard1.MinValue = "";
            this.ucOptionCard1.Modified = false;
            this.ucOptionCard1.Name = "ucOptionCard1";
            this.ucOptionCard1.OptControlValue = "";
            this.ucOptionCard1.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucOptionCard1.OptValueControlVisible = false;
            this.ucOptionCard1.OptValueControlWidth = 20F;
            this.ucOptionCard1.Value = "";
            this.ucOptionCard1.ValueControlEnabled = true;
            this.ucOptionCard1.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucOptionCard1.ValueControlWidth = 250F;
            this.ucOptionCard1.WTooltipText = "";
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
            this.sketchviewUserControl3.LabelText = "Current Hardware Version";
            this.sketchviewUserControl3.LabelWidth = 240F;
            this.sketchviewUserControl3.LinkedParameterName = "CurHwVer";
            this.sketchviewUserControl3.MaxValue = "";
            this.sketchviewUserControl3.MinValue = "";
            this.sketchviewUserControl3.Modified = false;
            this.sketchviewUserControl3.Name = "sketchviewUserControl3";
            this.sketchviewUserControl3.OptControlValue = "";
            this.sketchviewUserControl3.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.sketchviewUserControl3.OptValueControlVisible = false;
            this.sketchviewUserControl3.OptValueControlWidth = 20F;
            this.sketchviewUserControl3.Value = "";
            this.sketchviewUserControl3.ValueControlEnabled = true;
            this.sketchviewUserControl3.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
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
            this.sketchviewUserControl2.LabelText = "Factory Hardware Version:";
            this.sketchviewUserControl2.LabelWidth = 240F;
            this.sketchviewUserControl2.LinkedParameterName = "FactHwVer";
            this.sketchviewUserControl2.MaxValue = "";
            this.sketchviewUserControl2.MinValue = "";
            this.sketchviewUserControl2.Modified = false;
            this.sketchviewUserControl2.Name = "sketchviewUserControl2";
            this.sketchviewUserControl2.OptControlValue = "";
            this.sketchviewUserControl2.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.sketchviewUserControl2.OptValueControlVisible = false;
            this.sketchviewUserControl2.OptValueControlWidth = 20F;
            this.sketchviewUserControl2.Value = "";
            this.sketchviewUserControl2.ValueControlEnabled = true;
            this.sketchviewUserControl2.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.sketchviewUserControl2.ValueControlWidth = 250F;
            this.sketchviewUserControl2.WTooltipText = "";
            // 
            // ucCurrentSwVer
            // 
            this.ucCurrentSwVer.ComboTextToShowOptValue = null;
            this.ucCurrentSwVer.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucCurrentSwVer.EnumItems")));
            resources.ApplyResources(this.ucCurrentSwVer, "ucCurrentSwVer");
            this.ucCurrentSwVer.GroupName = null;
            this.ucCurrentSwVer.HideLongLabel = true;
            this.ucCurrentSwVer.IsAcceptDiscard = false;
            this.ucCurrentSwVer.IsDirectMode = false;
            this.ucCurrentSwVer.LabelText = "Current Software Version:";
            this.ucCurrentSwVer.LabelWidth = 240F;
            this.ucCurrentSwVer.LinkedParameterName = "CurSwVer";
            this.ucCurrentSwVer.MaxValue = "";
            this.ucCurrentSwVer.MinValue = "";
            this.ucCurrentSwVer.Modified = false;
            this.ucCurrentSwVer.Name = "ucCurrentSwVer";
            this.ucCurrentSwVer.OptControlValue = "";
            this.ucCurrentSwVer.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.ucCurrentSwVer.OptValueControlVisible = false;
            this.ucCurrentSwVer.OptValueControlWidth = 20F;
            this.ucCurrentSwVer.Value = "";
            this.ucCurrentSwVer.ValueControlEnabled = true;
            this.ucCurrentSwVer.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
            this.ucCurrentSwVer.ValueControlWidth = 250F;
            this.ucCurrentSwVer.WTooltipText = "";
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
            this.cmbTOCT.LabelText = "Factory Software Version:";
            this.cmbTOCT.LabelWidth = 240F;
            this.cmbTOCT.LinkedParameterName = "FactSwVer";
            this.cmbTOCT.MaxValue = "";
            this.cmbTOCT.MinValue = "";
            this.cmbTOCT.Modified = false;
            this.cmbTOCT.Name = "cmbTOCT";
            this.cmbTOCT.OptControlValue = "";
            this.cmbTOCT.OptValueControlType = CommonDtmShared.Common.ValueControlType.WithoutControl;
            this.cmbTOCT.OptValueControlVisible = false;
            this.cmbTOCT.OptValueControlWidth = 20F;
            this.cmbTOCT.Value = "";
            this.cmbTOCT.ValueControlEnabled = true;
            this.cmbTOCT.ValueControlType = CommonDtmShared.Common.ValueControlType.Label;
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
            // MntReport2
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox1);
            this.Name = "MntReport2";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.get;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.get;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.get;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

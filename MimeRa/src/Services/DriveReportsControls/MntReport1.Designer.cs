namespace MimeRa.Services.DriveReportsControls
{
    partial class MntReport1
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
            MimeRaControls.MntReportUserControl ucCustInstalRef;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MntReport1));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.ucInverterType = new MimeRaControls.MntReportUserControl();
            this.ucCreationDate = new MimeRaControls.MntReportUserControl();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mntReportUserControl16 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl15 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl14 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl13 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl12 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl11 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl10 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl9 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl8 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl7 = new MimeRaControls.MntReportUserControl();
            this.mntReportUserControl17 = new MimeRaControls.MntReportUserControl();
            this.ucEndUser = new MimeRaControls.MntReportUserControl();
            ucCustInstalRef = new MimeRaControls.MntReportUserControl();
            MimeRaControls.MntReportUserControl ucCustomer = new MimeRaControls.MntReportUserControl();
            this.ucVsdIdNum = new MimeRaControls.MntReportUserControl();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucCustInstalRef
            // 
            ucCustInstalRef.ComboTextToShowOptValue = null;
            ucCustInstalRef.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucCustInstalRef.EnumItems")));
            resources.ApplyResources(ucCustInstalRef, "ucCustInstalRef");
            ucCustInstalRef.GroupName = null;
            ucCustInstalRef.HideLongLabel = true;
            ucCustInstalRef.IsAcceptDiscard = false;
            ucCustInstalRef.IsDirectMode = false;
            ucCustInstalRef.LabelText = "Customer Installation reference:";
            ucCustInstalRef.LabelWidth = 240F;
            ucCustInstalRef.LinkedParameterName = "CustInstReference";
            ucCustInstalRef.MaxValue = "";
            ucCustInstalRef.MinValue = "";
            ucCustInstalRef.Modified = false;
            ucCustInstalRef.Name = "ucCustInstalRef";
            ucCustInstalRef.OptControlValue = "";
            ucCustInstalRef.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            ucCustInstalRef.OptValueControlVisible = false;
            ucCustInstalRef.OptValueControlWidth = 20F;
            ucCustInstalRef.Value = "";
            ucCustInstalRef.ValueControlEnabled = true;
            ucCustInstalRef.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            ucCustInstalRef.ValueControlWidth = 250F;
            ucCustInstalRef.WTooltipText = "";
            // 
            // ucCustomer
            // 
            ucCustomer.ComboTextToShowOptValue = null;
            ucCustomer.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucCustomer.EnumItems")));
            resources.ApplyResources(ucCustomer, "ucCustomer");
            ucCustomer.GroupName = null;
            ucCustomer.HideLongLabel = true;
            ucCustomer.IsAcceptDiscard = false;
            ucCustomer.IsDirectMode = false;
            ucCustomer.LabelText = "Customer:";
            ucCustomer.LabelWidth = 240F;
            ucCustomer.LinkedParameterName = "Customer";
            ucCustomer.MaxValue = "";
            ucCustomer.MinValue = "";
            ucCustomer.Modified = false;
            ucCustomer.Name = "ucCustomer";
            ucCustomer.OptControlValue = "";
            ucCustomer.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            ucCustomer.OptValueControlVisible = false;
            ucCustomer.OptValueControlWidth = 20F;
            ucCustomer.Value = "";
            ucCustomer.ValueControlEnabled = true;
            ucCustomer.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            ucCustomer.ValueControlWidth = 250F;
            ucCustomer.WTooltipText = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.ucVsdIdNum);
            this.groupBox1.Controls.Add(ucCustInstalRef);
            this.groupBox1.Controls.Add(this.ucInverterType);
            this.groupBox1.Controls.Add(ucCustomer);
            this.groupBox1.Controls.Add(this.ucCreationDate);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Name = "label1";
            // 
            // ucVsdIdNum
            // 
            this.ucVsdIdNum.ComboTextToShowOptValue = null;
            this.ucVsdIdNum.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucVsdIdNum.EnumItems")));
            resources.ApplyResources(this.ucVsdIdNum, "ucVsdIdNum");
            this.ucVsdIdNum.GroupName = null;
            this.ucVsdIdNum.HideLongLabel = true;
            this.ucVsdIdNum.IsAcceptDiscard = false;
            this.ucVsdIdNum.IsDirectMode = false;
            this.ucVsdIdNum.LabelText = "Drive Serial Number :";
            this.ucVsdIdNum.LabelWidth = 240F;
            this.ucVsdIdNum.LinkedParameterName = "VsdIdNumber";
            this.ucVsdIdNum.MaxValue = "";
            this.ucVsdIdNum.MinValue = "";
            this.ucVsdIdNum.Modified = false;
            this.ucVsdIdNum.Name = "ucVsdIdNum";
            this.ucVsdIdNum.OptControlValue = "";
            this.ucVsdIdNum.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.ucVsdIdNum.OptValueControlVisible = false;
            this.ucVsdIdNum.OptValueControlWidth = 20F;
            this.ucVsdIdNum.Value = "";
            this.ucVsdIdNum.ValueControlEnabled = true;
            this.ucVsdIdNum.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.ucVsdIdNum.ValueControlWidth = 250F;
            this.ucVsdIdNum.WTooltipText = "";
            // 
            // ucInverterType
            // 
            this.ucInverterType.ComboTextToShowOptValue = null;
            this.ucInverterType.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucInverterType.EnumItems")));
            resources.ApplyResources(this.ucInverterType, "ucInverterType");
            this.ucInverterType.GroupName = null;
            this.ucInverterType.HideLongLabel = true;
            this.ucInverterType.IsAcceptDiscard = false;
            this.ucInverterType.IsDirectMode = false;
            this.ucInverterType.LabelText = "Inverter Type:";
            this.ucInverterType.LabelWidth = 240F;
            this.ucInverterType.LinkedParameterName = "InverterType";
            this.ucInverterType.MaxValue = "";
            this.ucInverterType.MinValue = "";
            this.ucInverterType.Modified = false;
            this.ucInverterType.Name = "ucInverterType";
            this.ucInverterType.OptControlValue = "";
            this.ucInverterType.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.ucInverterType.OptValueControlVisible = false;
            this.ucInverterType.OptValueControlWidth = 20F;
            this.ucInverterType.Value = "";
            this.ucInverterType.ValueControlEnabled = true;
            this.ucInverterType.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.ucInverterType.ValueControlWidth = 250F;
            this.ucInverterType.WTooltipText = "";
            // 
            // ucCreationDate
            // 
            this.ucCreationDate.ComboTextToShowOptValue = null;
            this.ucCreationDate.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucCreationDate.EnumItems")));
            resources.ApplyResources(this.ucCreationDate, "ucCreationDate");
            this.ucCreationDate.GroupName = null;
            this.ucCreationDate.HideLongLabel = true;
            this.ucCreationDate.IsAcceptDiscard = false;
            this.ucCreationDate.IsDirectMode = false;
            this.ucCreationDate.LabelText = "Creation Date:";
            this.ucCreationDate.LabelWidth = 240F;
            this.ucCreationDate.LinkedParameterName = "CreationDate";
            this.ucCreationDate.MaxValue = "";
            this.ucCreationDate.MinValue = "";
            this.ucCreationDate.Modified = false;
            this.ucCreationDate.Name = "ucCreationDate";
            this.ucCreationDate.OptControlValue = "";
            this.ucCreationDate.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.ucCreationDate.OptValueControlVisible = false;
            this.ucCreationDate.OptValueControlWidth = 20F;
            this.ucCreationDate.Value = new System.DateTime(2016, 3, 15, 11, 10, 30, 177);
            this.ucCreationDate.ValueControlEnabled = true;
            this.ucCreationDate.ValueControlType = CommonDtmShared.Common.ValueControlType.DATETIMEPICKER;
            this.ucCreationDate.ValueControlWidth = 250F;
            this.ucCreationDate.WTooltipText = "";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.mntReportUserControl16);
            this.groupBox2.Controls.Add(this.mntReportUserControl15);
            this.groupBox2.Controls.Add(this.mntReportUserControl14);
            this.groupBox2.Controls.Add(this.mntReportUserControl13);
            this.groupBox2.Controls.Add(this.mntReportUserControl12);
            this.groupBox2.Controls.Add(this.mntReportUserControl11);
            this.groupBox2.Controls.Add(this.mntReportUserControl10);
            this.groupBox2.Controls.Add(this.mntReportUserControl9);
            this.groupBox2.Controls.Add(this.mntReportUserControl8);
            this.groupBox2.Controls.Add(this.mntReportUserControl7);
            this.groupBox2.Controls.Add(this.mntReportUserControl17);
            this.groupBox2.Controls.Add(this.ucEndUser);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(149)))), ((int)(((byte)(48)))));
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Name = "label2";
            // 
            // mntReportUserControl16
            // 
            this.mntReportUserControl16.ComboTextToShowOptValue = null;
            this.mntReportUserControl16.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl16.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl16, "mntReportUserControl16");
            this.mntReportUserControl16.GroupName = null;
            this.mntReportUserControl16.HideLongLabel = true;
            this.mntReportUserControl16.IsAcceptDiscard = false;
            this.mntReportUserControl16.IsDirectMode = false;
            this.mntReportUserControl16.LabelText = "Next Scheduled Maintenance:";
            this.mntReportUserControl16.LabelWidth = 240F;
            this.mntReportUserControl16.LinkedParameterName = "NextSchedMnt";
            this.mntReportUserControl16.MaxValue = "";
            this.mntReportUserControl16.MinValue = "";
            this.mntReportUserControl16.Modified = false;
            this.mntReportUserControl16.Name = "mntReportUserControl16";
            this.mntReportUserControl16.OptControlValue = "";
            this.mntReportUserControl16.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl16.OptValueControlVisible = false;
            this.mntReportUserControl16.OptValueControlWidth = 20F;
            this.mntReportUserControl16.Value = new System.DateTime(2016, 3, 15, 11, 10, 30, 181);
            this.mntReportUserControl16.ValueControlEnabled = true;
            this.mntReportUserControl16.ValueControlType = CommonDtmShared.Common.ValueControlType.DATETIMEPICKER;
            this.mntReportUserControl16.ValueControlWidth = 250F;
            this.mntReportUserControl16.WTooltipText = "";
            // 
            // mntReportUserControl15
            // 
            this.mntReportUserControl15.ComboTextToShowOptValue = null;
            this.mntReportUserControl15.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl15.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl15, "mntReportUserControl15");
            this.mntReportUserControl15.GroupName = null;
            this.mntReportUserControl15.HideLongLabel = true;
            this.mntReportUserControl15.IsAcceptDiscard = false;
            this.mntReportUserControl15.IsDirectMode = false;
            this.mntReportUserControl15.LabelText = "Maintenance Date:";
            this.mntReportUserControl15.LabelWidth = 240F;
            this.mntReportUserControl15.LinkedParameterName = "MaintenanceDate";
            this.mntReportUserControl15.MaxValue = "";
            this.mntReportUserControl15.MinValue = "";
            this.mntReportUserControl15.Modified = false;
            this.mntReportUserControl15.Name = "mntReportUserControl15";
            this.mntReportUserControl15.OptControlValue = "";
            this.mntReportUserControl15.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl15.OptValueControlVisible = false;
            this.mntReportUserControl15.OptValueControlWidth = 20F;
            this.mntReportUserControl15.Value = new System.DateTime(2016, 3, 15, 11, 10, 30, 183);
            this.mntReportUserControl15.ValueControlEnabled = true;
            this.mntReportUserControl15.ValueControlType = CommonDtmShared.Common.ValueControlType.DATETIMEPICKER;
            this.mntReportUserControl15.ValueControlWidth = 0F;
            this.mntReportUserControl15.WTooltipText = "";
            // 
            // mntReportUserControl14
            // 
            this.mntReportUserControl14.ComboTextToShowOptValue = null;
            this.mntReportUserControl14.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl14.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl14, "mntReportUserControl14");
            this.mntReportUserControl14.GroupName = null;
            this.mntReportUserControl14.HideLongLabel = true;
            this.mntReportUserControl14.IsAcceptDiscard = false;
            this.mntReportUserControl14.IsDirectMode = false;
            this.mntReportUserControl14.LabelText = "Field Service Engineer:";
            this.mntReportUserControl14.LabelWidth = 240F;
            this.mntReportUserControl14.LinkedParameterName = "FieldServEng";
            this.mntReportUserControl14.MaxValue = "";
            this.mntReportUserControl14.MinValue = "";
            this.mntReportUserControl14.Modified = false;
            this.mntReportUserControl14.Name = "mntReportUserControl14";
            this.mntReportUserControl14.OptControlValue = "";
            this.mntReportUserControl14.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl14.OptValueControlVisible = false;
            this.mntReportUserControl14.OptValueControlWidth = 20F;
            this.mntReportUserControl14.Value = "";
            this.mntReportUserControl14.ValueControlEnabled = true;
            this.mntReportUserControl14.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl14.ValueControlWidth = 250F;
            this.mntReportUserControl14.WTooltipText = "";
            // 
            // mntReportUserControl13
            // 
            this.mntReportUserControl13.ComboTextToShowOptValue = null;
            this.mntReportUserControl13.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl13.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl13, "mntReportUserControl13");
            this.mntReportUserControl13.GroupName = null;
            this.mntReportUserControl13.HideLongLabel = true;
            this.mntReportUserControl13.IsAcceptDiscard = false;
            this.mntReportUserControl13.IsDirectMode = false;
            this.mntReportUserControl13.LabelText = "Maintenance Company:";
            this.mntReportUserControl13.LabelWidth = 240F;
            this.mntReportUserControl13.LinkedParameterName = "MaintenanceCompany";
            this.mntReportUserControl13.MaxValue = "";
            this.mntReportUserControl13.MinValue = "";
            this.mntReportUserControl13.Modified = false;
            this.mntReportUserControl13.Name = "mntReportUserControl13";
            this.mntReportUserControl13.OptControlValue = "";
            this.mntReportUserControl13.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl13.OptValueControlVisible = false;
            this.mntReportUserControl13.OptValueControlWidth = 20F;
            this.mntReportUserControl13.Value = "";
            this.mntReportUserControl13.ValueControlEnabled = true;
            this.mntReportUserControl13.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl13.ValueControlWidth = 250F;
            this.mntReportUserControl13.WTooltipText = "";
            // 
            // mntReportUserControl12
            // 
            this.mntReportUserControl12.ComboTextToShowOptValue = null;
            this.mntReportUserControl12.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl12.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl12, "mntReportUserControl12");
            this.mntReportUserControl12.GroupName = null;
            this.mntReportUserControl12.HideLongLabel = true;
            this.mntReportUserControl12.IsAcceptDiscard = false;
            this.mntReportUserControl12.IsDirectMode = false;
            this.mntReportUserControl12.LabelText = "Additional Information:";
            this.mntReportUserControl12.LabelWidth = 240F;
            this.mntReportUserControl12.LinkedParameterName = "AdditionalInfo";
            this.mntReportUserControl12.MaxValue = "";
            this.mntReportUserControl12.MinValue = "";
            this.mntReportUserControl12.Modified = false;
            this.mntReportUserControl12.Name = "mntReportUserControl12";
            this.mntReportUserControl12.OptControlValue = "";
            this.mntReportUserControl12.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl12.OptValueControlVisible = false;
            this.mntReportUserControl12.OptValueControlWidth = 20F;
            this.mntReportUserControl12.Value = "";
            this.mntReportUserControl12.ValueControlEnabled = true;
            this.mntReportUserControl12.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl12.ValueControlWidth = 250F;
            this.mntReportUserControl12.WTooltipText = "";
            // 
            // mntReportUserControl11
            // 
            this.mntReportUserControl11.ComboTextToShowOptValue = null;
            this.mntReportUserControl11.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl11.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl11, "mntReportUserControl11");
            this.mntReportUserControl11.GroupName = null;
            this.mntReportUserControl11.HideLongLabel = true;
            this.mntReportUserControl11.IsAcceptDiscard = false;
            this.mntReportUserControl11.IsDirectMode = false;
            this.mntReportUserControl11.LabelText = "Motor ID number:";
            this.mntReportUserControl11.LabelWidth = 240F;
            this.mntReportUserControl11.LinkedParameterName = "MotorId";
            this.mntReportUserControl11.MaxValue = "";
            this.mntReportUserControl11.MinValue = "";
            this.mntReportUserControl11.Modified = false;
            this.mntReportUserControl11.Name = "mntReportUserControl11";
            this.mntReportUserControl11.OptControlValue = "";
            this.mntReportUserControl11.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl11.OptValueControlVisible = false;
            this.mntReportUserControl11.OptValueControlWidth = 20F;
            this.mntReportUserControl11.Value = "";
            this.mntReportUserControl11.ValueControlEnabled = true;
            this.mntReportUserControl11.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl11.ValueControlWidth = 250F;
            this.mntReportUserControl11.WTooltipText = "";
            // 
            // mntReportUserControl10
            // 
            this.mntReportUserControl10.ComboTextToShowOptValue = null;
            this.mntReportUserControl10.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl10.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl10, "mntReportUserControl10");
            this.mntReportUserControl10.GroupName = null;
            this.mntReportUserControl10.HideLongLabel = true;
            this.mntReportUserControl10.IsAcceptDiscard = false;
            this.mntReportUserControl10.IsDirectMode = false;
            this.mntReportUserControl10.LabelText = "Motor Type:";
            this.mntReportUserControl10.LabelWidth = 240F;
            this.mntReportUserControl10.LinkedParameterName = "MotorType";
            this.mntReportUserControl10.MaxValue = "";
            this.mntReportUserControl10.MinValue = "";
            this.mntReportUserControl10.Modified = false;
            this.mntReportUserControl10.Name = "mntReportUserControl10";
            this.mntReportUserControl10.OptControlValue = "";
            this.mntReportUserControl10.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl10.OptValueControlVisible = false;
            this.mntReportUserControl10.OptValueControlWidth = 20F;
            this.mntReportUserControl10.Value = "";
            this.mntReportUserControl10.ValueControlEnabled = true;
            this.mntReportUserControl10.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl10.ValueControlWidth = 250F;
            this.mntReportUserControl10.WTooltipText = "";
            // 
            // mntReportUserControl9
            // 
            this.mntReportUserControl9.ComboTextToShowOptValue = null;
            this.mntReportUserControl9.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl9.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl9, "mntReportUserControl9");
            this.mntReportUserControl9.GroupName = null;
            this.mntReportUserControl9.HideLongLabel = true;
            this.mntReportUserControl9.IsAcceptDiscard = false;
            this.mntReportUserControl9.IsDirectMode = false;
            this.mntReportUserControl9.LabelText = "MotorManufacturer:";
            this.mntReportUserControl9.LabelWidth = 240F;
            this.mntReportUserControl9.LinkedParameterName = "MotorManufacturer";
            this.mntReportUserControl9.MaxValue = "";
            this.mntReportUserControl9.MinValue = "";
            this.mntReportUserControl9.Modified = false;
            this.mntReportUserControl9.Name = "mntReportUserControl9";
            this.mntReportUserControl9.OptControlValue = "";
            this.mntReportUserControl9.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl9.OptValueControlVisible = false;
            this.mntReportUserControl9.OptValueControlWidth = 20F;
            this.mntReportUserControl9.Value = "";
            this.mntReportUserControl9.ValueControlEnabled = true;
            this.mntReportUserControl9.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl9.ValueControlWidth = 250F;
            this.mntReportUserControl9.WTooltipText = "";
            // 
            // mntReportUserControl8
            // 
            this.mntReportUserControl8.ComboTextToShowOptValue = null;
            this.mntReportUserControl8.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl8.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl8, "mntReportUserControl8");
            this.mntReportUserControl8.GroupName = null;
            this.mntReportUserControl8.HideLongLabel = true;
            this.mntReportUserControl8.IsAcceptDiscard = false;
            this.mntReportUserControl8.IsDirectMode = false;
            this.mntReportUserControl8.LabelText = "Application";
            this.mntReportUserControl8.LabelWidth = 240F;
            this.mntReportUserControl8.LinkedParameterName = "Application";
            this.mntReportUserControl8.MaxValue = "";
            this.mntReportUserControl8.MinValue = "";
            this.mntReportUserControl8.Modified = false;
            this.mntReportUserControl8.Name = "mntReportUserControl8";
            this.mntReportUserControl8.OptControlValue = "";
            this.mntReportUserControl8.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl8.OptValueControlVisible = false;
            this.mntReportUserControl8.OptValueControlWidth = 20F;
            this.mntReportUserControl8.Value = "";
            this.mntReportUserControl8.ValueControlEnabled = true;
            this.mntReportUserControl8.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl8.ValueControlWidth = 250F;
            this.mntReportUserControl8.WTooltipText = "";
            // 
            // mntReportUserControl7
            // 
            this.mntReportUserControl7.ComboTextToShowOptValue = null;
            this.mntReportUserControl7.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl7.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl7, "mntReportUserControl7");
            this.mntReportUserControl7.GroupName = null;
            this.mntReportUserControl7.HideLongLabel = true;
            this.mntReportUserControl7.IsAcceptDiscard = false;
            this.mntReportUserControl7.IsDirectMode = false;
            this.mntReportUserControl7.LabelText = "Contractor:";
            this.mntReportUserControl7.LabelWidth = 240F;
            this.mntReportUserControl7.LinkedParameterName = "Contractor";
            this.mntReportUserControl7.MaxValue = "";
            this.mntReportUserControl7.MinValue = "";
            this.mntReportUserControl7.Modified = false;
            this.mntReportUserControl7.Name = "mntReportUserControl7";
            this.mntReportUserControl7.OptControlValue = "";
            this.mntReportUserControl7.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl7.OptValueControlVisible = false;
            this.mntReportUserControl7.OptValueControlWidth = 20F;
            this.mntReportUserControl7.Value = "";
            this.mntReportUserControl7.ValueControlEnabled = true;
            this.mntReportUserControl7.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl7.ValueControlWidth = 250F;
            this.mntReportUserControl7.WTooltipText = "";
            // 
            // mntReportUserControl17
            // 
            this.mntReportUserControl17.ComboTextToShowOptValue = null;
            this.mntReportUserControl17.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mntReportUserControl17.EnumItems")));
            resources.ApplyResources(this.mntReportUserControl17, "mntReportUserControl17");
            this.mntReportUserControl17.GroupName = null;
            this.mntReportUserControl17.HideLongLabel = true;
            this.mntReportUserControl17.IsAcceptDiscard = false;
            this.mntReportUserControl17.IsDirectMode = false;
            this.mntReportUserControl17.LabelText = "Customer/OEM";
            this.mntReportUserControl17.LabelWidth = 240F;
            this.mntReportUserControl17.LinkedParameterName = "CustomerOem";
            this.mntReportUserControl17.MaxValue = "";
            this.mntReportUserControl17.MinValue = "";
            this.mntReportUserControl17.Modified = false;
            this.mntReportUserControl17.Name = "mntReportUserControl17";
            this.mntReportUserControl17.OptControlValue = "";
            this.mntReportUserControl17.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.mntReportUserControl17.OptValueControlVisible = false;
            this.mntReportUserControl17.OptValueControlWidth = 20F;
            this.mntReportUserControl17.Value = "";
            this.mntReportUserControl17.ValueControlEnabled = true;
            this.mntReportUserControl17.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.mntReportUserControl17.ValueControlWidth = 250F;
            this.mntReportUserControl17.WTooltipText = "";
            // 
            // ucEndUser
            // 
            this.ucEndUser.ComboTextToShowOptValue = null;
            this.ucEndUser.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ucEndUser.EnumItems")));
            resources.ApplyResources(this.ucEndUser, "ucEndUser");
            this.ucEndUser.GroupName = null;
            this.ucEndUser.HideLongLabel = true;
            this.ucEndUser.IsAcceptDiscard = false;
            this.ucEndUser.IsDirectMode = false;
            this.ucEndUser.LabelText = "End User:";
            this.ucEndUser.LabelWidth = 240F;
            this.ucEndUser.LinkedParameterName = "EndUser";
            this.ucEndUser.MaxValue = "";
            this.ucEndUser.MinValue = "";
            this.ucEndUser.Modified = false;
            this.ucEndUser.Name = "ucEndUser";
            this.ucEndUser.OptControlValue = "";
            this.ucEndUser.OptValueControlType = CommonDtmShared.Common.ValueControlType.NUMERICUPDOWN;
            this.ucEndUser.OptValueControlVisible = false;
            this.ucEndUser.OptValueControlWidth = 20F;
            this.ucEndUser.Value = "";
            this.ucEndUser.ValueControlEnabled = true;
            this.ucEndUser.ValueControlType = CommonDtmShared.Common.ValueControlType.TEXTBOX;
            this.ucEndUser.ValueControlWidth = 250F;
            this.ucEndUser.WTooltipText = "";
            // 
            // MntReport1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.Name = "MntReport1";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NONE;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private MimeRaControls.MntReportUserControl ucCreationDate;
        private MimeRaControls.MntReportUserControl ucInverterType;
        private MimeRaControls.MntReportUserControl ucEndUser;
        private MimeRaControls.MntReportUserControl mntReportUserControl10;
        private MimeRaControls.MntReportUserControl mntReportUserControl9;
        private MimeRaControls.MntReportUserControl mntReportUserControl8;
        private MimeRaControls.MntReportUserControl mntReportUserControl7;
        private MimeRaControls.MntReportUserControl mntReportUserControl16;
        private MimeRaControls.MntReportUserControl mntReportUserControl15;
        private MimeRaControls.MntReportUserControl mntReportUserControl14;
        private MimeRaControls.MntReportUserControl mntReportUserControl13;
        private MimeRaControls.MntReportUserControl mntReportUserControl12;
        private MimeRaControls.MntReportUserControl mntReportUserControl11;
        private MimeRaControls.MntReportUserControl mntReportUserControl17;
        private MimeRaControls.MntReportUserControl ucVsdIdNum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
    }
}

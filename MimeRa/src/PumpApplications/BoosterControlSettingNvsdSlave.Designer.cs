namespace MimeRa.PumpApplications
{
    partial class BoosterControlSettingNvsdSlave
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
        public override void BuildLayout(string context)
        {
            if (this.layoutBuilt == false)
            {
                this.BindLinkedParameterNames(this.Controls);
                this.BindEventHanders(this.Controls);
            }
            this.PopulateSketchViewControlsList(this.Controls);
            if (this.layoutBuilt == false)
            {
                base.BuildLayout(context);
                this.isTooltipNeeded = true;
            }
        }

        public override GUILibraryInterfaces.UIPresenter.HMIPresenter GetHMIPresenter(string id)
        {
            return base.SketchViewPresenter;
        }
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoosterControlSettingNvsdSlave));
            this.groupBox = new System.Windows.Forms.GroupBox();
            this.accpsketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.mpfsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox
            // 
            this.groupBox.Controls.Add(this.accpsketchviewUserControl);
            this.groupBox.Controls.Add(this.mpfsSketchViewUserControl);
            resources.ApplyResources(this.groupBox, "groupBox");
            this.groupBox.ForeColor = System.Drawing.Color.Black;
            this.groupBox.Name = "groupBox";
            this.groupBox.TabStop = false;
            // 
            // accpsketchviewUserControl
            // 
            this.accpsketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("accpsketchviewUserControl.EnumItems")));
            resources.ApplyResources(this.accpsketchviewUserControl, "accpsketchviewUserControl");
            this.accpsketchviewUserControl.GroupName = null;
            this.accpsketchviewUserControl.HideLongLabel = true;
            this.accpsketchviewUserControl.HideModifySymbol = false;
            this.accpsketchviewUserControl.IsAcceptDiscard = false;
            this.accpsketchviewUserControl.LabelText = "ACCP";
            this.accpsketchviewUserControl.LabelWidth = 360F;
            this.accpsketchviewUserControl.LinkedParameterName = "ACCP";
            this.accpsketchviewUserControl.MaxValue = null;
            this.accpsketchviewUserControl.MinValue = null;
            this.accpsketchviewUserControl.Name = "accpsketchviewUserControl";
            this.accpsketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ComboBox;
            this.accpsketchviewUserControl.Value = "";
            this.accpsketchviewUserControl.ValueControlEnabled = true;
            this.accpsketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDownControl;
            this.accpsketchviewUserControl.ValueControlWidth = ((float)(100F));
            this.accpsketchviewUserControl.WTooltipText = "";
            // 
            // mpfsSketchViewUserControl
            // 
            this.mpfsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("mpfsSketchViewUserControl.EnumItems")));
            resources.ApplyResources(this.mpfsSketchViewUserControl, "mpfsSketchViewUserControl");
            this.mpfsSketchViewUserControl.GroupName = null;
            this.mpfsSketchViewUserControl.HideLongLabel = true;
            this.mpfsSketchViewUserControl.HideModifySymbol = false;
            this.mpfsSketchViewUserControl.IsAcceptDiscard = false;
            this.mpfsSketchViewUserControl.LabelText = "MPFS";
            this.mpfsSketchViewUserControl.LabelWidth = 360F;
            this.mpfsSketchViewUserControl.LinkedParameterName = "MPFS";
            this.mpfsSketchViewUserControl.MaxValue = null;
            this.mpfsSketchViewUserControl.MinValue = null;
            this.mpfsSketchViewUserControl.Name = "mpfsSketchViewUserControl";
            this.mpfsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.ComboBox;
            this.mpfsSketchViewUserControl.Value = "";
            this.mpfsSketchViewUserControl.ValueControlEnabled = true;
            this.mpfsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.NumericUpDownControl;
            this.mpfsSketchViewUserControl.ValueControlWidth = ((float)(100F));
            this.mpfsSketchViewUserControl.WTooltipText = "";
            // 
            // BoosterControlSettingNvsdSlave
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBox);
            this.Name = "BoosterControlSettingNvsdSlave";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.ModifyProperty;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.ModifyProperty;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.ModifyProperty;
            this.groupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox groupBox;
private CommonDtmPanels.Common.SketchviewUserControl mpfsSketchViewUserControl;
private System.Windows.Forms.ToolTip toolTip1;
private CommonDtmPanels.Common.SketchviewUserControl accpsketchviewUserControl;


    }
}

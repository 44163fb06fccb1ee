namespace MimeRa.PumpApplications
{
    partial class BoosterControlSettingVndol
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BoosterControlSettingVndol));
            this.bcmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.groupBoxMethod = new System.Windows.Forms.GroupBox();
            this.bsdmPicPencil = new System.Windows.Forms.PictureBox();
            this.bsdmModifiedFS = new System.Windows.Forms.PictureBox();
            this.flowLayoutPnlBoosterMethodParent = new System.Windows.Forms.FlowLayoutPanel();
            this.panelBasicSpeed = new System.Windows.Forms.Panel();
            this.bsbtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsrdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdbtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdbsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdrdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsbsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.shapeContainer3 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape2 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.panelAdvanced = new System.Windows.Forms.Panel();
            this.labelAdvDes = new System.Windows.Forms.Label();
            this.fftgSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ffgSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ffddSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.ffsdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.shapeContainer2 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.bsdmSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rdoMethodAdvanced = new System.Windows.Forms.RadioButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.rdoMethodBasicPressure = new System.Windows.Forms.RadioButton();
            this.rdoMethodBasicSpeed = new System.Windows.Forms.RadioButton();
            this.label37 = new System.Windows.Forms.Label();
            this.groupBoxCondition = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.bsdcPicPencil = new System.Windows.Forms.PictureBox();
            this.bsdcModifiedFS = new System.Windows.Forms.PictureBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.bcpnSketchviewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bssSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bdsSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bddSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcwaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bcoaSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdtSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.bsdcSketchViewUserControl = new CommonDtmPanels.Common.SketchviewUserControl();
            this.panel13 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.pnlBoosterCondition = new System.Windows.Forms.Panel();
            this.rdoStagingPressure = new System.Windows.Forms.RadioButton();
            this.rdoStagingSpeed = new System.Windows.Forms.RadioButton();
            this.shapeContainer4 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lineShape3 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer5 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rectangleShape4 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxMethod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmModifiedFS)).BeginInit();
            this.flowLayoutPnlBoosterMethodParent.SuspendLayout();
            this.panelBasicSpeed.SuspendLayout();
            this.panelAdvanced.SuspendLayout();
            this.groupBoxCondition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcModifiedFS)).BeginInit();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bcmSketchViewUserControl
            // 
            this.bcmSketchViewUserControl.ControlVisible = true;
            this.bcmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcmSketchViewUserControl.EnumItems")));
            this.bcmSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bcmSketchViewUserControl, "bcmSketchViewUserControl");
            this.bcmSketchViewUserControl.GroupName = null;
            this.bcmSketchViewUserControl.HideModifySymbol = false;
            this.bcmSketchViewUserControl.InfoToolTipText = "";
            this.bcmSketchViewUserControl.IsAcceptDiscard = false;
            this.bcmSketchViewUserControl.IsMandatoryField = false;
            this.bcmSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bcmSketchViewUserControl.LabelText = "BCM";
            this.bcmSketchViewUserControl.LabelWidth = 214F;
            this.bcmSketchViewUserControl.LinkedParameterName = "BCM";
            this.bcmSketchViewUserControl.MaxValue = "";
            this.bcmSketchViewUserControl.MinValue = "";
            this.bcmSketchViewUserControl.Name = "bcmSketchViewUserControl";
            this.bcmSketchViewUserControl.RadioNOTEXT = "";
            this.bcmSketchViewUserControl.RadioYESTEXT = "";
            this.bcmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bcmSketchViewUserControl.ToolTipDelay = 5000;
            this.bcmSketchViewUserControl.Value = "";
            this.bcmSketchViewUserControl.ValueControlEnabled = true;
            this.bcmSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bcmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ERadioYesNo;
            this.bcmSketchViewUserControl.ValueControlWidth = 120F;
            this.bcmSketchViewUserControl.WTooltipText = "";
            // 
            // groupBoxMethod
            // 
            this.groupBoxMethod.Controls.Add(this.bsdmPicPencil);
            this.groupBoxMethod.Controls.Add(this.bsdmModifiedFS);
            this.groupBoxMethod.Controls.Add(this.flowLayoutPnlBoosterMethodParent);
            this.groupBoxMethod.Controls.Add(this.bsdmSketchViewUserControl);
            this.groupBoxMethod.Controls.Add(this.panel12);
            this.groupBoxMethod.Controls.Add(this.panel7);
            this.groupBoxMethod.Controls.Add(this.rdoMethodAdvanced);
            this.groupBoxMethod.Controls.Add(this.panel10);
            this.groupBoxMethod.Controls.Add(this.rdoMethodBasicPressure);
            this.groupBoxMethod.Controls.Add(this.rdoMethodBasicSpeed);
            this.groupBoxMethod.Controls.Add(this.label37);
            resources.ApplyResources(this.groupBoxMethod, "groupBoxMethod");
            this.groupBoxMethod.ForeColor = System.Drawing.Color.Black;
            this.groupBoxMethod.Name = "groupBoxMethod";
            this.groupBoxMethod.TabStop = false;
            // 
            // bsdmPicPencil
            // 
            this.bsdmPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.bsdmPicPencil, "bsdmPicPencil");
            this.bsdmPicPencil.Name = "bsdmPicPencil";
            this.bsdmPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdmPicPencil, resources.GetString("bsdmPicPencil.ToolTip"));
            // 
            // bsdmModifiedFS
            // 
            this.bsdmModifiedFS.Image = global::MimeRa.Properties.Resources.wrench;
            resources.ApplyResources(this.bsdmModifiedFS, "bsdmModifiedFS");
            this.bsdmModifiedFS.Name = "bsdmModifiedFS";
            this.bsdmModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdmModifiedFS, resources.GetString("bsdmModifiedFS.ToolTip"));
            // 
            // flowLayoutPnlBoosterMethodParent
            // 
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.panelBasicSpeed);
            this.flowLayoutPnlBoosterMethodParent.Controls.Add(this.panelAdvanced);
            resources.ApplyResources(this.flowLayoutPnlBoosterMethodParent, "flowLayoutPnlBoosterMethodParent");
            this.flowLayoutPnlBoosterMethodParent.Name = "flowLayoutPnlBoosterMethodParent";
            // 
            // panelBasicSpeed
            // 
            this.panelBasicSpeed.Controls.Add(this.bsbtSketchViewUserControl);
            this.panelBasicSpeed.Controls.Add(this.bsrdSketchViewUserControl);
            this.panelBasicSpeed.Controls.Add(this.bdbtSketchViewUserControl);
            this.panelBasicSpeed.Controls.Add(this.bdbsSketchViewUserControl);
            this.panelBasicSpeed.Controls.Add(this.bdrdSketchViewUserControl);
            this.panelBasicSpeed.Controls.Add(this.bsbsSketchViewUserControl);
            this.panelBasicSpeed.Controls.Add(this.shapeContainer3);
            resources.ApplyResources(this.panelBasicSpeed, "panelBasicSpeed");
            this.panelBasicSpeed.Name = "panelBasicSpeed";
            // 
            // bsbtSketchViewUserControl
            // 
            this.bsbtSketchViewUserControl.ControlVisible = true;
            this.bsbtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsbtSketchViewUserControl.EnumItems")));
            this.bsbtSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bsbtSketchViewUserControl, "bsbtSketchViewUserControl");
            this.bsbtSketchViewUserControl.GroupName = null;
            this.bsbtSketchViewUserControl.HideLongLabel = true;
            this.bsbtSketchViewUserControl.HideModifySymbol = false;
            this.bsbtSketchViewUserControl.InfoToolTipText = "";
            this.bsbtSketchViewUserControl.IsAcceptDiscard = false;
            this.bsbtSketchViewUserControl.IsMandatoryField = false;
            this.bsbtSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bsbtSketchViewUserControl.LabelText = "BSBT";
            this.bsbtSketchViewUserControl.LabelWidth = 290F;
            this.bsbtSketchViewUserControl.LinkedParameterName = "BSBT";
            this.bsbtSketchViewUserControl.MaxValue = null;
            this.bsbtSketchViewUserControl.MinValue = null;
            this.bsbtSketchViewUserControl.Name = "bsbtSketchViewUserControl";
            this.bsbtSketchViewUserControl.RadioNOTEXT = "";
            this.bsbtSketchViewUserControl.RadioYESTEXT = "";
            this.bsbtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bsbtSketchViewUserControl.ToolTipDelay = 5000;
            this.bsbtSketchViewUserControl.Value = "";
            this.bsbtSketchViewUserControl.ValueControlEnabled = true;
            this.bsbtSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bsbtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bsbtSketchViewUserControl.ValueControlWidth = 100F;
            this.bsbtSketchViewUserControl.WTooltipText = "";
            // 
            // bsrdSketchViewUserControl
            // 
            this.bsrdSketchViewUserControl.ControlVisible = true;
            this.bsrdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsrdSketchViewUserControl.EnumItems")));
            this.bsrdSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bsrdSketchViewUserControl, "bsrdSketchViewUserControl");
            this.bsrdSketchViewUserControl.GroupName = null;
            this.bsrdSketchViewUserControl.HideLongLabel = true;
            this.bsrdSketchViewUserControl.HideModifySymbol = false;
            this.bsrdSketchViewUserControl.InfoToolTipText = "";
            this.bsrdSketchViewUserControl.IsAcceptDiscard = false;
            this.bsrdSketchViewUserControl.IsMandatoryField = false;
            this.bsrdSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bsrdSketchViewUserControl.LabelText = "BSRD";
            this.bsrdSketchViewUserControl.LabelWidth = 290F;
            this.bsrdSketchViewUserControl.LinkedParameterName = "BSRD";
            this.bsrdSketchViewUserControl.MaxValue = null;
            this.bsrdSketchViewUserControl.MinValue = null;
            this.bsrdSketchViewUserControl.Name = "bsrdSketchViewUserControl";
            this.bsrdSketchViewUserControl.RadioNOTEXT = "";
            this.bsrdSketchViewUserControl.RadioYESTEXT = "";
            this.bsrdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bsrdSketchViewUserControl.ToolTipDelay = 5000;
            this.bsrdSketchViewUserControl.Value = "";
            this.bsrdSketchViewUserControl.ValueControlEnabled = true;
            this.bsrdSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bsrdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bsrdSketchViewUserControl.ValueControlWidth = 100F;
            this.bsrdSketchViewUserControl.WTooltipText = "";
            // 
            // bdbtSketchViewUserControl
            // 
            this.bdbtSketchViewUserControl.ControlVisible = true;
            this.bdbtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdbtSketchViewUserControl.EnumItems")));
            this.bdbtSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bdbtSketchViewUserControl, "bdbtSketchViewUserControl");
            this.bdbtSketchViewUserControl.GroupName = null;
            this.bdbtSketchViewUserControl.HideLongLabel = true;
            this.bdbtSketchViewUserControl.HideModifySymbol = false;
            this.bdbtSketchViewUserControl.InfoToolTipText = "";
            this.bdbtSketchViewUserControl.IsAcceptDiscard = false;
            this.bdbtSketchViewUserControl.IsMandatoryField = false;
            this.bdbtSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bdbtSketchViewUserControl.LabelText = "BDBT";
            this.bdbtSketchViewUserControl.LabelWidth = 290F;
            this.bdbtSketchViewUserControl.LinkedParameterName = "BDBT";
            this.bdbtSketchViewUserControl.MaxValue = null;
            this.bdbtSketchViewUserControl.MinValue = null;
            this.bdbtSketchViewUserControl.Name = "bdbtSketchViewUserControl";
            this.bdbtSketchViewUserControl.RadioNOTEXT = "";
            this.bdbtSketchViewUserControl.RadioYESTEXT = "";
            this.bdbtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bdbtSketchViewUserControl.ToolTipDelay = 5000;
            this.bdbtSketchViewUserControl.Value = "";
            this.bdbtSketchViewUserControl.ValueControlEnabled = true;
            this.bdbtSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bdbtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bdbtSketchViewUserControl.ValueControlWidth = 100F;
            this.bdbtSketchViewUserControl.WTooltipText = "";
            // 
            // bdbsSketchViewUserControl
            // 
            this.bdbsSketchViewUserControl.ControlVisible = true;
            this.bdbsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdbsSketchViewUserControl.EnumItems")));
            this.bdbsSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bdbsSketchViewUserControl, "bdbsSketchViewUserControl");
            this.bdbsSketchViewUserControl.GroupName = null;
            this.bdbsSketchViewUserControl.HideLongLabel = true;
            this.bdbsSketchViewUserControl.HideModifySymbol = false;
            this.bdbsSketchViewUserControl.InfoToolTipText = "";
            this.bdbsSketchViewUserControl.IsAcceptDiscard = false;
            this.bdbsSketchViewUserControl.IsMandatoryField = false;
            this.bdbsSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bdbsSketchViewUserControl.LabelText = "BDBS";
            this.bdbsSketchViewUserControl.LabelWidth = 290F;
            this.bdbsSketchViewUserControl.LinkedParameterName = "BDBS";
            this.bdbsSketchViewUserControl.MaxValue = null;
            this.bdbsSketchViewUserControl.MinValue = null;
            this.bdbsSketchViewUserControl.Name = "bdbsSketchViewUserControl";
            this.bdbsSketchViewUserControl.RadioNOTEXT = "";
            this.bdbsSketchViewUserControl.RadioYESTEXT = "";
            this.bdbsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bdbsSketchViewUserControl.ToolTipDelay = 5000;
            this.bdbsSketchViewUserControl.Value = "";
            this.bdbsSketchViewUserControl.ValueControlEnabled = true;
            this.bdbsSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bdbsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bdbsSketchViewUserControl.ValueControlWidth = 100F;
            this.bdbsSketchViewUserControl.WTooltipText = "";
            // 
            // bdrdSketchViewUserControl
            // 
            this.bdrdSketchViewUserControl.ControlVisible = true;
            this.bdrdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdrdSketchViewUserControl.EnumItems")));
            this.bdrdSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bdrdSketchViewUserControl, "bdrdSketchViewUserControl");
            this.bdrdSketchViewUserControl.GroupName = null;
            this.bdrdSketchViewUserControl.HideLongLabel = true;
            this.bdrdSketchViewUserControl.HideModifySymbol = false;
            this.bdrdSketchViewUserControl.InfoToolTipText = "";
            this.bdrdSketchViewUserControl.IsAcceptDiscard = false;
            this.bdrdSketchViewUserControl.IsMandatoryField = false;
            this.bdrdSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bdrdSketchViewUserControl.LabelText = "BDRD";
            this.bdrdSketchViewUserControl.LabelWidth = 290F;
            this.bdrdSketchViewUserControl.LinkedParameterName = "BDRD";
            this.bdrdSketchViewUserControl.MaxValue = null;
            this.bdrdSketchViewUserControl.MinValue = null;
            this.bdrdSketchViewUserControl.Name = "bdrdSketchViewUserControl";
            this.bdrdSketchViewUserControl.RadioNOTEXT = "";
            this.bdrdSketchViewUserControl.RadioYESTEXT = "";
            this.bdrdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bdrdSketchViewUserControl.ToolTipDelay = 5000;
            this.bdrdSketchViewUserControl.Value = "";
            this.bdrdSketchViewUserControl.ValueControlEnabled = true;
            this.bdrdSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bdrdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bdrdSketchViewUserControl.ValueControlWidth = 100F;
            this.bdrdSketchViewUserControl.WTooltipText = "";
            // 
            // bsbsSketchViewUserControl
            // 
            this.bsbsSketchViewUserControl.ControlVisible = true;
            this.bsbsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsbsSketchViewUserControl.EnumItems")));
            this.bsbsSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bsbsSketchViewUserControl, "bsbsSketchViewUserControl");
            this.bsbsSketchViewUserControl.GroupName = null;
            this.bsbsSketchViewUserControl.HideLongLabel = true;
            this.bsbsSketchViewUserControl.HideModifySymbol = false;
            this.bsbsSketchViewUserControl.InfoToolTipText = "";
            this.bsbsSketchViewUserControl.IsAcceptDiscard = false;
            this.bsbsSketchViewUserControl.IsMandatoryField = false;
            this.bsbsSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bsbsSketchViewUserControl.LabelText = "BSBS";
            this.bsbsSketchViewUserControl.LabelWidth = 290F;
            this.bsbsSketchViewUserControl.LinkedParameterName = "BSBS";
            this.bsbsSketchViewUserControl.MaxValue = null;
            this.bsbsSketchViewUserControl.MinValue = null;
            this.bsbsSketchViewUserControl.Name = "bsbsSketchViewUserControl";
            this.bsbsSketchViewUserControl.RadioNOTEXT = "";
            this.bsbsSketchViewUserControl.RadioYESTEXT = "";
            this.bsbsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bsbsSketchViewUserControl.ToolTipDelay = 5000;
            this.bsbsSketchViewUserControl.Value = "";
            this.bsbsSketchViewUserControl.ValueControlEnabled = true;
            this.bsbsSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bsbsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bsbsSketchViewUserControl.ValueControlWidth = 100F;
            this.bsbsSketchViewUserControl.WTooltipText = "";
            // 
            // shapeContainer3
            // 
            resources.ApplyResources(this.shapeContainer3, "shapeContainer3");
            this.shapeContainer3.Name = "shapeContainer3";
            this.shapeContainer3.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape2});
            this.shapeContainer3.TabStop = false;
            // 
            // rectangleShape2
            // 
            resources.ApplyResources(this.rectangleShape2, "rectangleShape2");
            this.rectangleShape2.Name = "rectangleShape2";
            // 
            // panelAdvanced
            // 
            this.panelAdvanced.Controls.Add(this.labelAdvDes);
            this.panelAdvanced.Controls.Add(this.fftgSketchViewUserControl);
            this.panelAdvanced.Controls.Add(this.ffgSketchViewUserControl);
            this.panelAdvanced.Controls.Add(this.ffddSketchViewUserControl);
            this.panelAdvanced.Controls.Add(this.ffsdSketchViewUserControl);
            this.panelAdvanced.Controls.Add(this.shapeContainer2);
            resources.ApplyResources(this.panelAdvanced, "panelAdvanced");
            this.panelAdvanced.Name = "panelAdvanced";
            // 
            // labelAdvDes
            // 
            resources.ApplyResources(this.labelAdvDes, "labelAdvDes");
            this.labelAdvDes.Name = "labelAdvDes";
            // 
            // fftgSketchViewUserControl
            // 
            this.fftgSketchViewUserControl.ControlVisible = true;
            this.fftgSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("fftgSketchViewUserControl.EnumItems")));
            this.fftgSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.fftgSketchViewUserControl, "fftgSketchViewUserControl");
            this.fftgSketchViewUserControl.GroupName = null;
            this.fftgSketchViewUserControl.HideLongLabel = true;
            this.fftgSketchViewUserControl.HideModifySymbol = false;
            this.fftgSketchViewUserControl.InfoToolTipText = "";
            this.fftgSketchViewUserControl.IsAcceptDiscard = false;
            this.fftgSketchViewUserControl.IsMandatoryField = false;
            this.fftgSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.fftgSketchViewUserControl.LabelText = "FFTG";
            this.fftgSketchViewUserControl.LabelWidth = 290F;
            this.fftgSketchViewUserControl.LinkedParameterName = "FFTG";
            this.fftgSketchViewUserControl.MaxValue = null;
            this.fftgSketchViewUserControl.MinValue = null;
            this.fftgSketchViewUserControl.Name = "fftgSketchViewUserControl";
            this.fftgSketchViewUserControl.RadioNOTEXT = "";
            this.fftgSketchViewUserControl.RadioYESTEXT = "";
            this.fftgSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.fftgSketchViewUserControl.ToolTipDelay = 5000;
            this.fftgSketchViewUserControl.Value = "";
            this.fftgSketchViewUserControl.ValueControlEnabled = true;
            this.fftgSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.fftgSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.fftgSketchViewUserControl.ValueControlWidth = 100F;
            this.fftgSketchViewUserControl.WTooltipText = "";
            // 
            // ffgSketchViewUserControl
            // 
            this.ffgSketchViewUserControl.ControlVisible = true;
            this.ffgSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ffgSketchViewUserControl.EnumItems")));
            this.ffgSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ffgSketchViewUserControl, "ffgSketchViewUserControl");
            this.ffgSketchViewUserControl.GroupName = null;
            this.ffgSketchViewUserControl.HideLongLabel = true;
            this.ffgSketchViewUserControl.HideModifySymbol = false;
            this.ffgSketchViewUserControl.InfoToolTipText = "";
            this.ffgSketchViewUserControl.IsAcceptDiscard = false;
            this.ffgSketchViewUserControl.IsMandatoryField = false;
            this.ffgSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ffgSketchViewUserControl.LabelText = "FFG";
            this.ffgSketchViewUserControl.LabelWidth = 290F;
            this.ffgSketchViewUserControl.LinkedParameterName = "FFG";
            this.ffgSketchViewUserControl.MaxValue = null;
            this.ffgSketchViewUserControl.MinValue = null;
            this.ffgSketchViewUserControl.Name = "ffgSketchViewUserControl";
            this.ffgSketchViewUserControl.RadioNOTEXT = "";
            this.ffgSketchViewUserControl.RadioYESTEXT = "";
            this.ffgSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.ffgSketchViewUserControl.ToolTipDelay = 5000;
            this.ffgSketchViewUserControl.Value = "";
            this.ffgSketchViewUserControl.ValueControlEnabled = true;
            this.ffgSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ffgSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.ffgSketchViewUserControl.ValueControlWidth = 100F;
            this.ffgSketchViewUserControl.WTooltipText = "";
            // 
            // ffddSketchViewUserControl
            // 
            this.ffddSketchViewUserControl.ControlVisible = true;
            this.ffddSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ffddSketchViewUserControl.EnumItems")));
            this.ffddSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ffddSketchViewUserControl, "ffddSketchViewUserControl");
            this.ffddSketchViewUserControl.GroupName = null;
            this.ffddSketchViewUserControl.HideLongLabel = true;
            this.ffddSketchViewUserControl.HideModifySymbol = false;
            this.ffddSketchViewUserControl.InfoToolTipText = "";
            this.ffddSketchViewUserControl.IsAcceptDiscard = false;
            this.ffddSketchViewUserControl.IsMandatoryField = false;
            this.ffddSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ffddSketchViewUserControl.LabelText = "FFDD";
            this.ffddSketchViewUserControl.LabelWidth = 290F;
            this.ffddSketchViewUserControl.LinkedParameterName = "FFDD";
            this.ffddSketchViewUserControl.MaxValue = null;
            this.ffddSketchViewUserControl.MinValue = null;
            this.ffddSketchViewUserControl.Name = "ffddSketchViewUserControl";
            this.ffddSketchViewUserControl.RadioNOTEXT = "";
            this.ffddSketchViewUserControl.RadioYESTEXT = "";
            this.ffddSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.ffddSketchViewUserControl.ToolTipDelay = 5000;
            this.ffddSketchViewUserControl.Value = "";
            this.ffddSketchViewUserControl.ValueControlEnabled = true;
            this.ffddSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ffddSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.ffddSketchViewUserControl.ValueControlWidth = 100F;
            this.ffddSketchViewUserControl.WTooltipText = "";
            // 
            // ffsdSketchViewUserControl
            // 
            this.ffsdSketchViewUserControl.ControlVisible = true;
            this.ffsdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("ffsdSketchViewUserControl.EnumItems")));
            this.ffsdSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.ffsdSketchViewUserControl, "ffsdSketchViewUserControl");
            this.ffsdSketchViewUserControl.GroupName = null;
            this.ffsdSketchViewUserControl.HideLongLabel = true;
            this.ffsdSketchViewUserControl.HideModifySymbol = false;
            this.ffsdSketchViewUserControl.InfoToolTipText = "";
            this.ffsdSketchViewUserControl.IsAcceptDiscard = false;
            this.ffsdSketchViewUserControl.IsMandatoryField = false;
            this.ffsdSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.ffsdSketchViewUserControl.LabelText = "FFSD";
            this.ffsdSketchViewUserControl.LabelWidth = 290F;
            this.ffsdSketchViewUserControl.LinkedParameterName = "FFSD";
            this.ffsdSketchViewUserControl.MaxValue = null;
            this.ffsdSketchViewUserControl.MinValue = null;
            this.ffsdSketchViewUserControl.Name = "ffsdSketchViewUserControl";
            this.ffsdSketchViewUserControl.RadioNOTEXT = "";
            this.ffsdSketchViewUserControl.RadioYESTEXT = "";
            this.ffsdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.ffsdSketchViewUserControl.ToolTipDelay = 5000;
            this.ffsdSketchViewUserControl.Value = "";
            this.ffsdSketchViewUserControl.ValueControlEnabled = true;
            this.ffsdSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.ffsdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.ffsdSketchViewUserControl.ValueControlWidth = 100F;
            this.ffsdSketchViewUserControl.WTooltipText = "";
            // 
            // shapeContainer2
            // 
            resources.ApplyResources(this.shapeContainer2, "shapeContainer2");
            this.shapeContainer2.Name = "shapeContainer2";
            this.shapeContainer2.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape3});
            this.shapeContainer2.TabStop = false;
            // 
            // rectangleShape3
            // 
            resources.ApplyResources(this.rectangleShape3, "rectangleShape3");
            this.rectangleShape3.Name = "rectangleShape3";
            // 
            // bsdmSketchViewUserControl
            // 
            this.bsdmSketchViewUserControl.ControlVisible = true;
            this.bsdmSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdmSketchViewUserControl.EnumItems")));
            this.bsdmSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bsdmSketchViewUserControl, "bsdmSketchViewUserControl");
            this.bsdmSketchViewUserControl.GroupName = null;
            this.bsdmSketchViewUserControl.HideModifySymbol = false;
            this.bsdmSketchViewUserControl.InfoToolTipText = "";
            this.bsdmSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdmSketchViewUserControl.IsMandatoryField = false;
            this.bsdmSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bsdmSketchViewUserControl.LabelText = "BSDM";
            this.bsdmSketchViewUserControl.LabelWidth = 214F;
            this.bsdmSketchViewUserControl.LinkedParameterName = "BSDM";
            this.bsdmSketchViewUserControl.MaxValue = "";
            this.bsdmSketchViewUserControl.MinValue = "";
            this.bsdmSketchViewUserControl.Name = "bsdmSketchViewUserControl";
            this.bsdmSketchViewUserControl.RadioNOTEXT = "";
            this.bsdmSketchViewUserControl.RadioYESTEXT = "";
            this.bsdmSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bsdmSketchViewUserControl.ToolTipDelay = 5000;
            this.bsdmSketchViewUserControl.Value = "";
            this.bsdmSketchViewUserControl.ValueControlEnabled = true;
            this.bsdmSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bsdmSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ERadioYesNo;
            this.bsdmSketchViewUserControl.ValueControlWidth = 0F;
            this.bsdmSketchViewUserControl.WTooltipText = "";
            // 
            // panel12
            // 
            this.panel12.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel12, "panel12");
            this.panel12.Name = "panel12";
            this.toolTip1.SetToolTip(this.panel12, resources.GetString("panel12.ToolTip"));
            // 
            // panel7
            // 
            this.panel7.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            this.toolTip1.SetToolTip(this.panel7, resources.GetString("panel7.ToolTip"));
            // 
            // rdoMethodAdvanced
            // 
            resources.ApplyResources(this.rdoMethodAdvanced, "rdoMethodAdvanced");
            this.rdoMethodAdvanced.Name = "rdoMethodAdvanced";
            this.rdoMethodAdvanced.Tag = "ADVC";
            this.rdoMethodAdvanced.UseVisualStyleBackColor = true;
            this.rdoMethodAdvanced.CheckedChanged += new System.EventHandler(this.OnBasdm_CheckedChanged);
            // 
            // panel10
            // 
            this.panel10.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel10, "panel10");
            this.panel10.Name = "panel10";
            this.toolTip1.SetToolTip(this.panel10, resources.GetString("panel10.ToolTip"));
            // 
            // rdoMethodBasicPressure
            // 
            resources.ApplyResources(this.rdoMethodBasicPressure, "rdoMethodBasicPressure");
            this.rdoMethodBasicPressure.Name = "rdoMethodBasicPressure";
            this.rdoMethodBasicPressure.Tag = "BFBK";
            this.rdoMethodBasicPressure.UseVisualStyleBackColor = true;
            this.rdoMethodBasicPressure.CheckedChanged += new System.EventHandler(this.OnBasdm_CheckedChanged);
            // 
            // rdoMethodBasicSpeed
            // 
            resources.ApplyResources(this.rdoMethodBasicSpeed, "rdoMethodBasicSpeed");
            this.rdoMethodBasicSpeed.Name = "rdoMethodBasicSpeed";
            this.rdoMethodBasicSpeed.Tag = "BSPD";
            this.rdoMethodBasicSpeed.UseVisualStyleBackColor = true;
            this.rdoMethodBasicSpeed.CheckedChanged += new System.EventHandler(this.OnBasdm_CheckedChanged);
            // 
            // label37
            // 
            resources.ApplyResources(this.label37, "label37");
            this.label37.BackColor = System.Drawing.Color.White;
            this.label37.ForeColor = System.Drawing.Color.DimGray;
            this.label37.Name = "label37";
            // 
            // groupBoxCondition
            // 
            this.groupBoxCondition.Controls.Add(this.label1);
            this.groupBoxCondition.Controls.Add(this.bsdcPicPencil);
            this.groupBoxCondition.Controls.Add(this.bsdcModifiedFS);
            this.groupBoxCondition.Controls.Add(this.flowLayoutPanel1);
            this.groupBoxCondition.Controls.Add(this.bsdcSketchViewUserControl);
            this.groupBoxCondition.Controls.Add(this.panel13);
            this.groupBoxCondition.Controls.Add(this.panel11);
            this.groupBoxCondition.Controls.Add(this.pnlBoosterCondition);
            this.groupBoxCondition.Controls.Add(this.rdoStagingPressure);
            this.groupBoxCondition.Controls.Add(this.rdoStagingSpeed);
            this.groupBoxCondition.Controls.Add(this.shapeContainer4);
            resources.ApplyResources(this.groupBoxCondition, "groupBoxCondition");
            this.groupBoxCondition.ForeColor = System.Drawing.Color.Black;
            this.groupBoxCondition.Name = "groupBoxCondition";
            this.groupBoxCondition.TabStop = false;
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // bsdcPicPencil
            // 
            this.bsdcPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            resources.ApplyResources(this.bsdcPicPencil, "bsdcPicPencil");
            this.bsdcPicPencil.Name = "bsdcPicPencil";
            this.bsdcPicPencil.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdcPicPencil, resources.GetString("bsdcPicPencil.ToolTip"));
            // 
            // bsdcModifiedFS
            // 
            this.bsdcModifiedFS.Image = global::MimeRa.Properties.Resources.wrench;
            resources.ApplyResources(this.bsdcModifiedFS, "bsdcModifiedFS");
            this.bsdcModifiedFS.Name = "bsdcModifiedFS";
            this.bsdcModifiedFS.TabStop = false;
            this.toolTip1.SetToolTip(this.bsdcModifiedFS, resources.GetString("bsdcModifiedFS.ToolTip"));
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.bcpnSketchviewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bssSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bsdSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bdsSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bddSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bcwaSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bcoaSketchViewUserControl);
            this.flowLayoutPanel1.Controls.Add(this.bsdtSketchViewUserControl);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // bcpnSketchviewUserControl
            // 
            this.bcpnSketchviewUserControl.ControlVisible = true;
            this.bcpnSketchviewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcpnSketchviewUserControl.EnumItems")));
            this.bcpnSketchviewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bcpnSketchviewUserControl, "bcpnSketchviewUserControl");
            this.bcpnSketchviewUserControl.GroupName = null;
            this.bcpnSketchviewUserControl.HideLongLabel = true;
            this.bcpnSketchviewUserControl.HideModifySymbol = false;
            this.bcpnSketchviewUserControl.InfoToolTipText = "";
            this.bcpnSketchviewUserControl.IsAcceptDiscard = false;
            this.bcpnSketchviewUserControl.IsMandatoryField = false;
            this.bcpnSketchviewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bcpnSketchviewUserControl.LabelText = "BCPN";
            this.bcpnSketchviewUserControl.LabelWidth = 280F;
            this.bcpnSketchviewUserControl.LinkedParameterName = "BCPN";
            this.bcpnSketchviewUserControl.MaxValue = null;
            this.bcpnSketchviewUserControl.MinValue = null;
            this.bcpnSketchviewUserControl.Name = "bcpnSketchviewUserControl";
            this.bcpnSketchviewUserControl.RadioNOTEXT = "";
            this.bcpnSketchviewUserControl.RadioYESTEXT = "";
            this.bcpnSketchviewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bcpnSketchviewUserControl.ToolTipDelay = 5000;
            this.bcpnSketchviewUserControl.Value = "";
            this.bcpnSketchviewUserControl.ValueControlEnabled = true;
            this.bcpnSketchviewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bcpnSketchviewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bcpnSketchviewUserControl.ValueControlWidth = 150F;
            this.bcpnSketchviewUserControl.WTooltipText = "";
            // 
            // bssSketchViewUserControl
            // 
            this.bssSketchViewUserControl.ControlVisible = true;
            this.bssSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bssSketchViewUserControl.EnumItems")));
            this.bssSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bssSketchViewUserControl, "bssSketchViewUserControl");
            this.bssSketchViewUserControl.GroupName = null;
            this.bssSketchViewUserControl.HideLongLabel = true;
            this.bssSketchViewUserControl.HideModifySymbol = false;
            this.bssSketchViewUserControl.InfoToolTipText = "";
            this.bssSketchViewUserControl.IsAcceptDiscard = false;
            this.bssSketchViewUserControl.IsMandatoryField = false;
            this.bssSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bssSketchViewUserControl.LabelText = "BSS";
            this.bssSketchViewUserControl.LabelWidth = 280F;
            this.bssSketchViewUserControl.LinkedParameterName = "BSS";
            this.bssSketchViewUserControl.MaxValue = null;
            this.bssSketchViewUserControl.MinValue = null;
            this.bssSketchViewUserControl.Name = "bssSketchViewUserControl";
            this.bssSketchViewUserControl.RadioNOTEXT = "";
            this.bssSketchViewUserControl.RadioYESTEXT = "";
            this.bssSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bssSketchViewUserControl.ToolTipDelay = 5000;
            this.bssSketchViewUserControl.Value = "";
            this.bssSketchViewUserControl.ValueControlEnabled = true;
            this.bssSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bssSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bssSketchViewUserControl.ValueControlWidth = 150F;
            this.bssSketchViewUserControl.WTooltipText = "";
            // 
            // bsdSketchViewUserControl
            // 
            this.bsdSketchViewUserControl.ControlVisible = true;
            this.bsdSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdSketchViewUserControl.EnumItems")));
            this.bsdSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bsdSketchViewUserControl, "bsdSketchViewUserControl");
            this.bsdSketchViewUserControl.GroupName = null;
            this.bsdSketchViewUserControl.HideLongLabel = true;
            this.bsdSketchViewUserControl.HideModifySymbol = false;
            this.bsdSketchViewUserControl.InfoToolTipText = "";
            this.bsdSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdSketchViewUserControl.IsMandatoryField = false;
            this.bsdSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bsdSketchViewUserControl.LabelText = "BSD";
            this.bsdSketchViewUserControl.LabelWidth = 280F;
            this.bsdSketchViewUserControl.LinkedParameterName = "BSD";
            this.bsdSketchViewUserControl.MaxValue = null;
            this.bsdSketchViewUserControl.MinValue = null;
            this.bsdSketchViewUserControl.Name = "bsdSketchViewUserControl";
            this.bsdSketchViewUserControl.RadioNOTEXT = "";
            this.bsdSketchViewUserControl.RadioYESTEXT = "";
            this.bsdSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bsdSketchViewUserControl.ToolTipDelay = 5000;
            this.bsdSketchViewUserControl.Value = "";
            this.bsdSketchViewUserControl.ValueControlEnabled = true;
            this.bsdSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bsdSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bsdSketchViewUserControl.ValueControlWidth = 150F;
            this.bsdSketchViewUserControl.WTooltipText = "";
            // 
            // bdsSketchViewUserControl
            // 
            this.bdsSketchViewUserControl.ControlVisible = true;
            this.bdsSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bdsSketchViewUserControl.EnumItems")));
            this.bdsSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bdsSketchViewUserControl, "bdsSketchViewUserControl");
            this.bdsSketchViewUserControl.GroupName = null;
            this.bdsSketchViewUserControl.HideLongLabel = true;
            this.bdsSketchViewUserControl.HideModifySymbol = false;
            this.bdsSketchViewUserControl.InfoToolTipText = "";
            this.bdsSketchViewUserControl.IsAcceptDiscard = false;
            this.bdsSketchViewUserControl.IsMandatoryField = false;
            this.bdsSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bdsSketchViewUserControl.LabelText = "BDS";
            this.bdsSketchViewUserControl.LabelWidth = 280F;
            this.bdsSketchViewUserControl.LinkedParameterName = "BDS";
            this.bdsSketchViewUserControl.MaxValue = null;
            this.bdsSketchViewUserControl.MinValue = null;
            this.bdsSketchViewUserControl.Name = "bdsSketchViewUserControl";
            this.bdsSketchViewUserControl.RadioNOTEXT = "";
            this.bdsSketchViewUserControl.RadioYESTEXT = "";
            this.bdsSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bdsSketchViewUserControl.ToolTipDelay = 5000;
            this.bdsSketchViewUserControl.Value = "";
            this.bdsSketchViewUserControl.ValueControlEnabled = true;
            this.bdsSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bdsSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bdsSketchViewUserControl.ValueControlWidth = 150F;
            this.bdsSketchViewUserControl.WTooltipText = "";
            // 
            // bddSketchViewUserControl
            // 
            this.bddSketchViewUserControl.ControlVisible = true;
            this.bddSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bddSketchViewUserControl.EnumItems")));
            this.bddSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bddSketchViewUserControl, "bddSketchViewUserControl");
            this.bddSketchViewUserControl.GroupName = null;
            this.bddSketchViewUserControl.HideLongLabel = true;
            this.bddSketchViewUserControl.HideModifySymbol = false;
            this.bddSketchViewUserControl.InfoToolTipText = "";
            this.bddSketchViewUserControl.IsAcceptDiscard = false;
            this.bddSketchViewUserControl.IsMandatoryField = false;
            this.bddSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bddSketchViewUserControl.LabelText = "BDD";
            this.bddSketchViewUserControl.LabelWidth = 280F;
            this.bddSketchViewUserControl.LinkedParameterName = "BDD";
            this.bddSketchViewUserControl.MaxValue = null;
            this.bddSketchViewUserControl.MinValue = null;
            this.bddSketchViewUserControl.Name = "bddSketchViewUserControl";
            this.bddSketchViewUserControl.RadioNOTEXT = "";
            this.bddSketchViewUserControl.RadioYESTEXT = "";
            this.bddSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bddSketchViewUserControl.ToolTipDelay = 5000;
            this.bddSketchViewUserControl.Value = "";
            this.bddSketchViewUserControl.ValueControlEnabled = true;
            this.bddSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bddSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bddSketchViewUserControl.ValueControlWidth = 150F;
            this.bddSketchViewUserControl.WTooltipText = "";
            // 
            // bcwaSketchViewUserControl
            // 
            this.bcwaSketchViewUserControl.ControlVisible = true;
            this.bcwaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcwaSketchViewUserControl.EnumItems")));
            this.bcwaSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bcwaSketchViewUserControl, "bcwaSketchViewUserControl");
            this.bcwaSketchViewUserControl.GroupName = null;
            this.bcwaSketchViewUserControl.HideLongLabel = true;
            this.bcwaSketchViewUserControl.HideModifySymbol = false;
            this.bcwaSketchViewUserControl.InfoToolTipText = "";
            this.bcwaSketchViewUserControl.IsAcceptDiscard = false;
            this.bcwaSketchViewUserControl.IsMandatoryField = false;
            this.bcwaSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bcwaSketchViewUserControl.LabelText = "BCWA";
            this.bcwaSketchViewUserControl.LabelWidth = 280F;
            this.bcwaSketchViewUserControl.LinkedParameterName = "BCWA";
            this.bcwaSketchViewUserControl.MaxValue = null;
            this.bcwaSketchViewUserControl.MinValue = null;
            this.bcwaSketchViewUserControl.Name = "bcwaSketchViewUserControl";
            this.bcwaSketchViewUserControl.RadioNOTEXT = "";
            this.bcwaSketchViewUserControl.RadioYESTEXT = "";
            this.bcwaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bcwaSketchViewUserControl.ToolTipDelay = 5000;
            this.bcwaSketchViewUserControl.Value = "";
            this.bcwaSketchViewUserControl.ValueControlEnabled = true;
            this.bcwaSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bcwaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bcwaSketchViewUserControl.ValueControlWidth = 150F;
            this.bcwaSketchViewUserControl.WTooltipText = "";
            // 
            // bcoaSketchViewUserControl
            // 
            this.bcoaSketchViewUserControl.ControlVisible = true;
            this.bcoaSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bcoaSketchViewUserControl.EnumItems")));
            this.bcoaSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bcoaSketchViewUserControl, "bcoaSketchViewUserControl");
            this.bcoaSketchViewUserControl.GroupName = null;
            this.bcoaSketchViewUserControl.HideModifySymbol = false;
            this.bcoaSketchViewUserControl.InfoToolTipText = "";
            this.bcoaSketchViewUserControl.IsAcceptDiscard = false;
            this.bcoaSketchViewUserControl.IsMandatoryField = false;
            this.bcoaSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bcoaSketchViewUserControl.LabelText = "BCOA";
            this.bcoaSketchViewUserControl.LabelWidth = 280F;
            this.bcoaSketchViewUserControl.LinkedParameterName = "BCOA";
            this.bcoaSketchViewUserControl.MaxValue = null;
            this.bcoaSketchViewUserControl.MinValue = null;
            this.bcoaSketchViewUserControl.Name = "bcoaSketchViewUserControl";
            this.bcoaSketchViewUserControl.RadioNOTEXT = "";
            this.bcoaSketchViewUserControl.RadioYESTEXT = "";
            this.bcoaSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bcoaSketchViewUserControl.ToolTipDelay = 5000;
            this.bcoaSketchViewUserControl.Value = "";
            this.bcoaSketchViewUserControl.ValueControlEnabled = true;
            this.bcoaSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bcoaSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bcoaSketchViewUserControl.ValueControlWidth = 150F;
            this.bcoaSketchViewUserControl.WTooltipText = "";
            // 
            // bsdtSketchViewUserControl
            // 
            this.bsdtSketchViewUserControl.ControlVisible = true;
            this.bsdtSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdtSketchViewUserControl.EnumItems")));
            this.bsdtSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bsdtSketchViewUserControl, "bsdtSketchViewUserControl");
            this.bsdtSketchViewUserControl.GroupName = null;
            this.bsdtSketchViewUserControl.HideLongLabel = true;
            this.bsdtSketchViewUserControl.HideModifySymbol = false;
            this.bsdtSketchViewUserControl.InfoToolTipText = "";
            this.bsdtSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdtSketchViewUserControl.IsMandatoryField = false;
            this.bsdtSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bsdtSketchViewUserControl.LabelText = "BSDT";
            this.bsdtSketchViewUserControl.LabelWidth = 280F;
            this.bsdtSketchViewUserControl.LinkedParameterName = "BSDT";
            this.bsdtSketchViewUserControl.MaxValue = null;
            this.bsdtSketchViewUserControl.MinValue = null;
            this.bsdtSketchViewUserControl.Name = "bsdtSketchViewUserControl";
            this.bsdtSketchViewUserControl.RadioNOTEXT = "";
            this.bsdtSketchViewUserControl.RadioYESTEXT = "";
            this.bsdtSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bsdtSketchViewUserControl.ToolTipDelay = 5000;
            this.bsdtSketchViewUserControl.Value = "";
            this.bsdtSketchViewUserControl.ValueControlEnabled = true;
            this.bsdtSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bsdtSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ENoCombo;
            this.bsdtSketchViewUserControl.ValueControlWidth = 150F;
            this.bsdtSketchViewUserControl.WTooltipText = "";
            // 
            // bsdcSketchViewUserControl
            // 
            this.bsdcSketchViewUserControl.ControlVisible = true;
            this.bsdcSketchViewUserControl.EnumItems = ((System.Collections.ObjectModel.Collection<string>)(resources.GetObject("bsdcSketchViewUserControl.EnumItems")));
            this.bsdcSketchViewUserControl.ErrorInfoToolTipText = "";
            resources.ApplyResources(this.bsdcSketchViewUserControl, "bsdcSketchViewUserControl");
            this.bsdcSketchViewUserControl.GroupName = null;
            this.bsdcSketchViewUserControl.HideModifySymbol = false;
            this.bsdcSketchViewUserControl.InfoToolTipText = "";
            this.bsdcSketchViewUserControl.IsAcceptDiscard = false;
            this.bsdcSketchViewUserControl.IsMandatoryField = false;
            this.bsdcSketchViewUserControl.LabelNameOrientation = System.Windows.Forms.RightToLeft.No;
            this.bsdcSketchViewUserControl.LabelText = "BSDC";
            this.bsdcSketchViewUserControl.LabelWidth = 214F;
            this.bsdcSketchViewUserControl.LinkedParameterName = "BSDC";
            this.bsdcSketchViewUserControl.MaxValue = "";
            this.bsdcSketchViewUserControl.MinValue = "";
            this.bsdcSketchViewUserControl.Name = "bsdcSketchViewUserControl";
            this.bsdcSketchViewUserControl.RadioNOTEXT = "";
            this.bsdcSketchViewUserControl.RadioYESTEXT = "";
            this.bsdcSketchViewUserControl.SketchviewUserControlType = CommonDtmShared.Common.SketchviewUserControlType.EEnumCombo;
            this.bsdcSketchViewUserControl.ToolTipDelay = 5000;
            this.bsdcSketchViewUserControl.Value = "";
            this.bsdcSketchViewUserControl.ValueControlEnabled = true;
            this.bsdcSketchViewUserControl.ValueControlTextAlignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.bsdcSketchViewUserControl.ValueControlType = CommonDtmShared.Common.ValueControlType.ERadioYesNo;
            this.bsdcSketchViewUserControl.ValueControlWidth = 0F;
            this.bsdcSketchViewUserControl.WTooltipText = "";
            // 
            // panel13
            // 
            this.panel13.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel13, "panel13");
            this.panel13.Name = "panel13";
            this.toolTip1.SetToolTip(this.panel13, resources.GetString("panel13.ToolTip"));
            // 
            // panel11
            // 
            this.panel11.BackgroundImage = global::MimeRa.Properties.Resources.Help_gray;
            resources.ApplyResources(this.panel11, "panel11");
            this.panel11.Name = "panel11";
            this.toolTip1.SetToolTip(this.panel11, resources.GetString("panel11.ToolTip"));
            // 
            // pnlBoosterCondition
            // 
            resources.ApplyResources(this.pnlBoosterCondition, "pnlBoosterCondition");
            this.pnlBoosterCondition.Name = "pnlBoosterCondition";
            // 
            // rdoStagingPressure
            // 
            resources.ApplyResources(this.rdoStagingPressure, "rdoStagingPressure");
            this.rdoStagingPressure.Name = "rdoStagingPressure";
            this.rdoStagingPressure.Tag = "FBK";
            this.rdoStagingPressure.UseVisualStyleBackColor = true;
            this.rdoStagingPressure.CheckedChanged += new System.EventHandler(this.OnBsdc_CheckedChanged);
            // 
            // rdoStagingSpeed
            // 
            resources.ApplyResources(this.rdoStagingSpeed, "rdoStagingSpeed");
            this.rdoStagingSpeed.Name = "rdoStagingSpeed";
            this.rdoStagingSpeed.Tag = "SPD";
            this.rdoStagingSpeed.UseVisualStyleBackColor = true;
            this.rdoStagingSpeed.CheckedChanged += new System.EventHandler(this.OnBsdc_CheckedChanged);
            // 
            // shapeContainer4
            // 
            resources.ApplyResources(this.shapeContainer4, "shapeContainer4");
            this.shapeContainer4.Name = "shapeContainer4";
            this.shapeContainer4.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape3});
            this.shapeContainer4.TabStop = false;
            // 
            // lineShape3
            // 
            resources.ApplyResources(this.lineShape3, "lineShape3");
            this.lineShape3.Name = "lineShape3";
            // 
            // shapeContainer5
            // 
            resources.ApplyResources(this.shapeContainer5, "shapeContainer5");
            this.shapeContainer5.Name = "shapeContainer5";
            this.shapeContainer5.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape4});
            this.shapeContainer5.TabStop = false;
            // 
            // rectangleShape4
            // 
            resources.ApplyResources(this.rectangleShape4, "rectangleShape4");
            this.rectangleShape4.Name = "rectangleShape4";
            // 
            // BoosterControlSettingVndol
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.groupBoxMethod);
            this.Controls.Add(this.groupBoxCondition);
            this.Controls.Add(this.bcmSketchViewUserControl);
            this.Controls.Add(this.shapeContainer5);
            this.Name = "BoosterControlSettingVndol";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.eOper_None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.eOper_None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.eOper_None;
            this.groupBoxMethod.ResumeLayout(false);
            this.groupBoxMethod.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdmModifiedFS)).EndInit();
            this.flowLayoutPnlBoosterMethodParent.ResumeLayout(false);
            this.panelBasicSpeed.ResumeLayout(false);
            this.panelAdvanced.ResumeLayout(false);
            this.panelAdvanced.PerformLayout();
            this.groupBoxCondition.ResumeLayout(false);
            this.groupBoxCondition.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsdcModifiedFS)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBoxMethod;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rdoMethodAdvanced;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.RadioButton rdoMethodBasicPressure;
        private System.Windows.Forms.RadioButton rdoMethodBasicSpeed;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.GroupBox groupBoxCondition;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel pnlBoosterCondition;
        private System.Windows.Forms.RadioButton rdoStagingPressure;
        private System.Windows.Forms.RadioButton rdoStagingSpeed;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer4;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape3;
        private CommonDtmPanels.Common.SketchviewUserControl bsdcSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdmSketchViewUserControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPnlBoosterMethodParent;
        private System.Windows.Forms.Panel panelBasicSpeed;
        private System.Windows.Forms.Panel panelAdvanced;
        private CommonDtmPanels.Common.SketchviewUserControl bsdtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsbsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsbtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsrdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdbtSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdbsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdrdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ffddSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ffsdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl fftgSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl ffgSketchViewUserControl;
        private System.Windows.Forms.Label labelAdvDes;
        private CommonDtmPanels.Common.SketchviewUserControl bssSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bcwaSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bdsSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bsdSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bddSketchViewUserControl;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer2;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer3;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer5;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape4;
        private CommonDtmPanels.Common.SketchviewUserControl bcmSketchViewUserControl;
        private CommonDtmPanels.Common.SketchviewUserControl bcoaSketchViewUserControl;
        private System.Windows.Forms.PictureBox bsdcModifiedFS;
        private System.Windows.Forms.PictureBox bsdcPicPencil;
        private System.Windows.Forms.PictureBox bsdmPicPencil;
        private System.Windows.Forms.PictureBox bsdmModifiedFS;
        private System.Windows.Forms.Label label1;
        private CommonDtmPanels.Common.SketchviewUserControl bcpnSketchviewUserControl;
    }
}

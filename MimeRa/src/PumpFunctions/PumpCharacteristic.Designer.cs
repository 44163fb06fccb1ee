namespace MimeRa.PumpFunctions
{
    partial class PumpCharacteristic
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpCharacteristic));
            this.lblPcm = new System.Windows.Forms.Label();
            this.cbActivationMode = new System.Windows.Forms.ComboBox();
            this.chartspanel = new System.Windows.Forms.Panel();
            this.chart1 = new CommonDtmPanels.Common.MyChart();
            this.chart2 = new CommonDtmPanels.Common.MyChart();
            this.chart3 = new CommonDtmPanels.Common.MyChart();
            this.chart4 = new CommonDtmPanels.Common.MyChart();
            this.btnEditCurves = new System.Windows.Forms.Button();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblPca = new System.Windows.Forms.Label();
            this.cbActivate = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.pbRefresh = new System.Windows.Forms.PictureBox();
            this.pcmPicPencil = new System.Windows.Forms.PictureBox();
            this.pcaPicPencil = new System.Windows.Forms.PictureBox();
            this.lblHeading2 = new System.Windows.Forms.Label();
            this.lblHeading1 = new System.Windows.Forms.Label();
            this.rectangleShape3 = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblSts = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.lblPcmDesc = new System.Windows.Forms.Label();
            this.rBYes = new System.Windows.Forms.RadioButton();
            this.rBNo = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.pcmPicPencil_ = new System.Windows.Forms.PictureBox();
            this.pcaPicPencil_ = new System.Windows.Forms.PictureBox();
            this.chartspanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcmPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcaPicPencil)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pcmPicPencil_)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcaPicPencil_)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPcm
            // 
            resources.ApplyResources(this.lblPcm, "lblPcm");
            this.lblPcm.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPcm.Name = "lblPcm";
            // 
            // cbActivationMode
            // 
            this.cbActivationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActivationMode.FormattingEnabled = true;
            resources.ApplyResources(this.cbActivationMode, "cbActivationMode");
            this.cbActivationMode.Name = "cbActivationMode";
            this.cbActivationMode.SelectionChangeCommitted += new System.EventHandler(this.cbActivationMode_SelectionChangeCommitted);
            // 
            // chartspanel
            // 
            resources.ApplyResources(this.chartspanel, "chartspanel");
            this.chartspanel.Controls.Add(this.chart1);
            this.chartspanel.Controls.Add(this.chart2);
            this.chartspanel.Controls.Add(this.chart3);
            this.chartspanel.Controls.Add(this.chart4);
            this.chartspanel.Name = "chartspanel";
            // 
            // chart1
            // 
            this.chart1.ActionId = null;
            resources.ApplyResources(this.chart1, "chart1");
            this.chart1.BackColor = System.Drawing.Color.White;
            this.chart1.CustomTitle = true;
            this.chart1.LegendForeColor = System.Drawing.SystemColors.ControlText;
            this.chart1.LegendItemSize = new System.Drawing.Size(20, 20);
            this.chart1.LegendRepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.SeriesType;
            this.chart1.Name = "chart1";
            this.chart1.ShowLegend = false;
            this.chart1.ShowSpinner = false;
            this.chart1.ShowTooltip = true;
            this.chart1.Title = "";
            this.chart1.XAxisDateTimeFormat = "g";
            this.chart1.XAxisRange = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0D, 1.2D, 0.2D);
            this.chart1.XAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart1.XAxisRangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
            this.chart1.XAxisTitle = "";
            this.chart1.XAxisValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            this.chart1.YAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart1.YAxisTitle = "";
            // 
            // chart2
            // 
            this.chart2.ActionId = null;
            resources.ApplyResources(this.chart2, "chart2");
            this.chart2.BackColor = System.Drawing.Color.White;
            this.chart2.CustomTitle = true;
            this.chart2.LegendForeColor = System.Drawing.SystemColors.ControlText;
            this.chart2.LegendItemSize = new System.Drawing.Size(20, 20);
            this.chart2.LegendRepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.SeriesType;
            this.chart2.Name = "chart2";
            this.chart2.ShowLegend = false;
            this.chart2.ShowSpinner = false;
            this.chart2.ShowTooltip = true;
            this.chart2.Title = "";
            this.chart2.XAxisDateTimeFormat = "g";
            this.chart2.XAxisRange = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0D, 1.2D, 0.2D);
            this.chart2.XAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart2.XAxisRangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
            this.chart2.XAxisTitle = "";
            this.chart2.XAxisValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            this.chart2.YAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart2.YAxisTitle = "";
            // 
            // chart3
            // 
            this.chart3.ActionId = null;
            resources.ApplyResources(this.chart3, "chart3");
            this.chart3.BackColor = System.Drawing.Color.White;
            this.chart3.CustomTitle = true;
            this.chart3.LegendForeColor = System.Drawing.SystemColors.ControlText;
            this.chart3.LegendItemSize = new System.Drawing.Size(20, 20);
            this.chart3.LegendRepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.SeriesType;
            this.chart3.Name = "chart3";
            this.chart3.ShowLegend = false;
            this.chart3.ShowSpinner = false;
            this.chart3.ShowTooltip = true;
            this.chart3.Title = "";
            this.chart3.XAxisDateTimeFormat = "g";
            this.chart3.XAxisRange = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0D, 1.2D, 0.2D);
            this.chart3.XAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart3.XAxisRangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
            this.chart3.XAxisTitle = "";
            this.chart3.XAxisValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            this.chart3.YAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart3.YAxisTitle = "";
            // 
            // chart4
            // 
            this.chart4.ActionId = null;
            resources.ApplyResources(this.chart4, "chart4");
            this.chart4.BackColor = System.Drawing.Color.White;
            this.chart4.CustomTitle = true;
            this.chart4.LegendForeColor = System.Drawing.SystemColors.ControlText;
            this.chart4.LegendItemSize = new System.Drawing.Size(20, 20);
            this.chart4.LegendRepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.SeriesType;
            this.chart4.Name = "chart4";
            this.chart4.ShowLegend = false;
            this.chart4.ShowSpinner = false;
            this.chart4.ShowTooltip = true;
            this.chart4.Title = "";
            this.chart4.XAxisDateTimeFormat = "g";
            this.chart4.XAxisRange = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0D, 1.2D, 0.2D);
            this.chart4.XAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart4.XAxisRangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
            this.chart4.XAxisTitle = "";
            this.chart4.XAxisValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            this.chart4.YAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.chart4.YAxisTitle = "";
            // 
            // btnEditCurves
            // 
            resources.ApplyResources(this.btnEditCurves, "btnEditCurves");
            this.btnEditCurves.Name = "btnEditCurves";
            this.btnEditCurves.UseVisualStyleBackColor = true;
            this.btnEditCurves.Click += new System.EventHandler(this.btnEditCurves_Click);
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblStatus.Name = "lblStatus";
            // 
            // lblPca
            // 
            resources.ApplyResources(this.lblPca, "lblPca");
            this.lblPca.Name = "lblPca";
            // 
            // cbActivate
            // 
            this.cbActivate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbActivate.FormattingEnabled = true;
            resources.ApplyResources(this.cbActivate, "cbActivate");
            this.cbActivate.Name = "cbActivate";
            this.cbActivate.SelectionChangeCommitted += new System.EventHandler(this.cbActivate_SelectionChangeCommitted);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // pbRefresh
            // 
            this.pbRefresh.Image = global::MimeRa.Properties.Resources.spinner;
            resources.ApplyResources(this.pbRefresh, "pbRefresh");
            this.pbRefresh.Name = "pbRefresh";
            this.pbRefresh.TabStop = false;
            // 
            // pcmPicPencil
            // 
            resources.ApplyResources(this.pcmPicPencil, "pcmPicPencil");
            this.pcmPicPencil.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pcmPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            this.pcmPicPencil.Name = "pcmPicPencil";
            this.pcmPicPencil.TabStop = false;
            // 
            // pcaPicPencil
            // 
            resources.ApplyResources(this.pcaPicPencil, "pcaPicPencil");
            this.pcaPicPencil.Image = global::MimeRa.Properties.Resources.Pencil;
            this.pcaPicPencil.Name = "pcaPicPencil";
            this.pcaPicPencil.TabStop = false;
            // 
            // lblHeading2
            // 
            resources.ApplyResources(this.lblHeading2, "lblHeading2");
            this.lblHeading2.Name = "lblHeading2";
            // 
            // lblHeading1
            // 
            resources.ApplyResources(this.lblHeading1, "lblHeading1");
            this.lblHeading1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.lblHeading1.Name = "lblHeading1";
            // 
            // rectangleShape3
            // 
            this.rectangleShape3.BackColor = System.Drawing.Color.WhiteSmoke;
            resources.ApplyResources(this.rectangleShape3, "rectangleShape3");
            this.rectangleShape3.Name = "rectangleShape3";
            // 
            // shapeContainer1
            // 
            resources.ApplyResources(this.shapeContainer1, "shapeContainer1");
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rectangleShape3});
            this.shapeContainer1.TabStop = false;
            // 
            // lblSts
            // 
            resources.ApplyResources(this.lblSts, "lblSts");
            this.lblSts.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblSts.Name = "lblSts";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Image = global::MimeRa.Properties.Resources.Info_Blue;
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            this.toolTip.SetToolTip(this.pictureBox1, resources.GetString("pictureBox1.ToolTip"));
            // 
            // lblPcmDesc
            // 
            resources.ApplyResources(this.lblPcmDesc, "lblPcmDesc");
            this.lblPcmDesc.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblPcmDesc.Name = "lblPcmDesc";
            // 
            // rBYes
            // 
            resources.ApplyResources(this.rBYes, "rBYes");
            this.rBYes.Name = "rBYes";
            this.rBYes.TabStop = true;
            this.rBYes.Tag = "YES";
            this.rBYes.UseVisualStyleBackColor = true;
            this.rBYes.CheckedChanged += new System.EventHandler(this.OnPcaYesRadioCheckedChanged);
            // 
            // rBNo
            // 
            resources.ApplyResources(this.rBNo, "rBNo");
            this.rBNo.Name = "rBNo";
            this.rBNo.TabStop = true;
            this.rBNo.Tag = "NO";
            this.rBNo.UseVisualStyleBackColor = true;
            this.rBNo.CheckedChanged += new System.EventHandler(this.OnPcaNoRadioCheckedChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // pcmPicPencil_
            // 
            resources.ApplyResources(this.pcmPicPencil_, "pcmPicPencil_");
            this.pcmPicPencil_.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pcmPicPencil_.Name = "pcmPicPencil_";
            this.pcmPicPencil_.TabStop = false;
            // 
            // pcaPicPencil_
            // 
            resources.ApplyResources(this.pcaPicPencil_, "pcaPicPencil_");
            this.pcaPicPencil_.Name = "pcaPicPencil_";
            this.pcaPicPencil_.TabStop = false;
            // 
            // PumpCharacteristic
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pcaPicPencil_);
            this.Controls.Add(this.pcmPicPencil_);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.rBNo);
            this.Controls.Add(this.rBYes);
            this.Controls.Add(this.lblPcmDesc);
            this.Controls.Add(this.lblSts);
            this.Controls.Add(this.lblHeading1);
            this.Controls.Add(this.lblHeading2);
            this.Controls.Add(this.pcaPicPencil);
            this.Controls.Add(this.pcmPicPencil);
            this.Controls.Add(this.pbRefresh);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.btnEditCurves);
            this.Controls.Add(this.chartspanel);
            this.Controls.Add(this.cbActivate);
            this.Controls.Add(this.lblPca);
            this.Controls.Add(this.cbActivationMode);
            this.Controls.Add(this.lblPcm);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "PumpCharacteristic";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.None;
            this.chartspanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbRefresh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcmPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcaPicPencil)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pcmPicPencil_)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pcaPicPencil_)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblPcm;
        private System.Windows.Forms.ComboBox cbActivationMode;
        private System.Windows.Forms.Panel chartspanel;
        private System.Windows.Forms.Button btnEditCurves;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblPca;
        private System.Windows.Forms.ComboBox cbActivate;
        private CommonDtmPanels.Common.MyChart chart1;
        private CommonDtmPanels.Common.MyChart chart2;
        private CommonDtmPanels.Common.MyChart chart3;
        private CommonDtmPanels.Common.MyChart chart4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox pbRefresh;
        private System.Windows.Forms.PictureBox pcmPicPencil;
        private System.Windows.Forms.PictureBox pcaPicPencil;
        private System.Windows.Forms.Label lblHeading2;
        private System.Windows.Forms.Label lblHeading1;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rectangleShape3;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblSts;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label lblPcmDesc;
        private System.Windows.Forms.RadioButton rBYes;
        private System.Windows.Forms.RadioButton rBNo;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.PictureBox pcmPicPencil_;
        private System.Windows.Forms.PictureBox pcaPicPencil_;
    }
}

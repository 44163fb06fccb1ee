namespace MimeRa.PumpFunctions
{
    partial class PumpCurvePoints
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PumpCurvePoints));
            this.label1 = new System.Windows.Forms.Label();
            this.lblRefSpeedUnit = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbPoints = new System.Windows.Forms.ComboBox();
            this.rdUserProvided = new System.Windows.Forms.RadioButton();
            this.rdSelectPointsForBEP = new System.Windows.Forms.RadioButton();
            this.txtPCBHP = new MimeRaControls.SpinEditControlEx();
            this.lblPCBQ = new System.Windows.Forms.Label();
            this.lblPCBP = new System.Windows.Forms.Label();
            this.txtPCBQ = new MimeRaControls.SpinEditControlEx();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txtP5 = new MimeRaControls.SpinEditControlEx();
            this.txtP4 = new MimeRaControls.SpinEditControlEx();
            this.txtP3 = new MimeRaControls.SpinEditControlEx();
            this.txtP2 = new MimeRaControls.SpinEditControlEx();
            this.txtP1 = new MimeRaControls.SpinEditControlEx();
            this.txtQ5 = new MimeRaControls.SpinEditControlEx();
            this.label6 = new System.Windows.Forms.Label();
            this.txtQ4 = new MimeRaControls.SpinEditControlEx();
            this.label5 = new System.Windows.Forms.Label();
            this.txtQ3 = new MimeRaControls.SpinEditControlEx();
            this.label4 = new System.Windows.Forms.Label();
            this.txtQ2 = new MimeRaControls.SpinEditControlEx();
            this.label3 = new System.Windows.Forms.Label();
            this.txtQ1 = new MimeRaControls.SpinEditControlEx();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStatus = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.myChart = new CommonDtmPanels.Common.MyChart();
            this.txtRefSpeed = new MimeRaControls.SpinEditControlEx();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // lblRefSpeedUnit
            // 
            resources.ApplyResources(this.lblRefSpeedUnit, "lblRefSpeedUnit");
            this.lblRefSpeedUnit.Name = "lblRefSpeedUnit";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbPoints);
            this.groupBox1.Controls.Add(this.rdUserProvided);
            this.groupBox1.Controls.Add(this.rdSelectPointsForBEP);
            this.groupBox1.Controls.Add(this.txtPCBHP);
            this.groupBox1.Controls.Add(this.lblPCBQ);
            this.groupBox1.Controls.Add(this.lblPCBP);
            this.groupBox1.Controls.Add(this.txtPCBQ);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // cbPoints
            // 
            this.cbPoints.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.cbPoints, "cbPoints");
            this.cbPoints.FormattingEnabled = true;
            this.cbPoints.Items.AddRange(new object[] {
            resources.GetString("cbPoints.Items"),
            resources.GetString("cbPoints.Items1"),
            resources.GetString("cbPoints.Items2"),
            resources.GetString("cbPoints.Items3"),
            resources.GetString("cbPoints.Items4")});
            this.cbPoints.Name = "cbPoints";
            this.cbPoints.SelectionChangeCommitted += new System.EventHandler(this.cbPoints_SelectionChangeCommitted);
            // 
            // rdUserProvided
            // 
            this.rdUserProvided.Checked = true;
            resources.ApplyResources(this.rdUserProvided, "rdUserProvided");
            this.rdUserProvided.Name = "rdUserProvided";
            this.rdUserProvided.TabStop = true;
            this.rdUserProvided.UseVisualStyleBackColor = true;
            this.rdUserProvided.CheckedChanged += new System.EventHandler(this.rdUserProvided_CheckedChanged);
            // 
            // rdSelectPointsForBEP
            // 
            resources.ApplyResources(this.rdSelectPointsForBEP, "rdSelectPointsForBEP");
            this.rdSelectPointsForBEP.Name = "rdSelectPointsForBEP";
            this.rdSelectPointsForBEP.UseVisualStyleBackColor = true;
            this.rdSelectPointsForBEP.CheckedChanged += new System.EventHandler(this.rdSelectPointsForBEP_CheckedChanged);
            // 
            // txtPCBHP
            // 
            resources.ApplyResources(this.txtPCBHP, "txtPCBHP");
            this.txtPCBHP.GroupName = null;
            this.txtPCBHP.IsDirectMode = true;
            this.txtPCBHP.MaxValue = "";
            this.txtPCBHP.MinValue = "";
            this.txtPCBHP.Modified = false;
            this.txtPCBHP.ModifiedCv = false;
            this.txtPCBHP.Name = "txtPCBHP";
            this.txtPCBHP.ParameterName = null;
            this.txtPCBHP.Value = "";
            this.txtPCBHP.ValueControlEnabled = true;
            // 
            // lblPCBQ
            // 
            resources.ApplyResources(this.lblPCBQ, "lblPCBQ");
            this.lblPCBQ.Name = "lblPCBQ";
            // 
            // lblPCBP
            // 
            resources.ApplyResources(this.lblPCBP, "lblPCBP");
            this.lblPCBP.Name = "lblPCBP";
            // 
            // txtPCBQ
            // 
            resources.ApplyResources(this.txtPCBQ, "txtPCBQ");
            this.txtPCBQ.GroupName = null;
            this.txtPCBQ.IsDirectMode = true;
            this.txtPCBQ.MaxValue = "";
            this.txtPCBQ.MinValue = "";
            this.txtPCBQ.Modified = true;
            this.txtPCBQ.ModifiedCv = true;
            this.txtPCBQ.Name = "txtPCBQ";
            this.txtPCBQ.ParameterName = null;
            this.txtPCBQ.Value = "";
            this.txtPCBQ.ValueControlEnabled = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txtP5);
            this.groupBox2.Controls.Add(this.txtP4);
            this.groupBox2.Controls.Add(this.txtP3);
            this.groupBox2.Controls.Add(this.txtP2);
            this.groupBox2.Controls.Add(this.txtP1);
            this.groupBox2.Controls.Add(this.txtQ5);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtQ4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txtQ3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtQ2);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtQ1);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // txtP5
            // 
            resources.ApplyResources(this.txtP5, "txtP5");
            this.txtP5.GroupName = null;
            this.txtP5.IsDirectMode = true;
            this.txtP5.MaxValue = "";
            this.txtP5.MinValue = "";
            this.txtP5.Modified = false;
            this.txtP5.ModifiedCv = false;
            this.txtP5.Name = "txtP5";
            this.txtP5.ParameterName = null;
            this.txtP5.Value = "";
            this.txtP5.ValueControlEnabled = true;
            // 
            // txtP4
            // 
            resources.ApplyResources(this.txtP4, "txtP4");
            this.txtP4.GroupName = null;
            this.txtP4.IsDirectMode = true;
            this.txtP4.MaxValue = "";
            this.txtP4.MinValue = "";
            this.txtP4.Modified = false;
            this.txtP4.ModifiedCv = false;
            this.txtP4.Name = "txtP4";
            this.txtP4.ParameterName = "";
            this.txtP4.Value = "";
            this.txtP4.ValueControlEnabled = true;
            // 
            // txtP3
            // 
            resources.ApplyResources(this.txtP3, "txtP3");
            this.txtP3.GroupName = null;
            this.txtP3.IsDirectMode = true;
            this.txtP3.MaxValue = "";
            this.txtP3.MinValue = "";
            this.txtP3.Modified = false;
            this.txtP3.ModifiedCv = false;
            this.txtP3.Name = "txtP3";
            this.txtP3.ParameterName = null;
            this.txtP3.Value = "";
            this.txtP3.ValueControlEnabled = true;
            // 
            // txtP2
            // 
            resources.ApplyResources(this.txtP2, "txtP2");
            this.txtP2.GroupName = null;
            this.txtP2.IsDirectMode = true;
            this.txtP2.MaxValue = "";
            this.txtP2.MinValue = "";
            this.txtP2.Modified = false;
            this.txtP2.ModifiedCv = false;
            this.txtP2.Name = "txtP2";
            this.txtP2.ParameterName = null;
            this.txtP2.Value = "";
            this.txtP2.ValueControlEnabled = true;
            // 
            // txtP1
            // 
            resources.ApplyResources(this.txtP1, "txtP1");
            this.txtP1.GroupName = null;
            this.txtP1.IsDirectMode = true;
            this.txtP1.MaxValue = "";
            this.txtP1.MinValue = "";
            this.txtP1.Modified = false;
            this.txtP1.ModifiedCv = false;
            this.txtP1.Name = "txtP1";
            this.txtP1.ParameterName = null;
            this.txtP1.Value = "";
            this.txtP1.ValueControlEnabled = true;
            // 
            // txtQ5
            // 
            resources.ApplyResources(this.txtQ5, "txtQ5");
            this.txtQ5.GroupName = null;
            this.txtQ5.IsDirectMode = true;
            this.txtQ5.MaxValue = "";
            this.txtQ5.MinValue = "";
            this.txtQ5.Modified = false;
            this.txtQ5.ModifiedCv = false;
            this.txtQ5.Name = "txtQ5";
            this.txtQ5.ParameterName = null;
            this.txtQ5.Value = "";
            this.txtQ5.ValueControlEnabled = true;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // txtQ4
            // 
            resources.ApplyResources(this.txtQ4, "txtQ4");
            this.txtQ4.GroupName = null;
            this.txtQ4.IsDirectMode = true;
            this.txtQ4.MaxValue = "";
            this.txtQ4.MinValue = "";
            this.txtQ4.Modified = false;
            this.txtQ4.ModifiedCv = false;
            this.txtQ4.Name = "txtQ4";
            this.txtQ4.ParameterName = null;
            this.txtQ4.Value = "";
            this.txtQ4.ValueControlEnabled = true;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // txtQ3
            // 
            resources.ApplyResources(this.txtQ3, "txtQ3");
            this.txtQ3.GroupName = null;
            this.txtQ3.IsDirectMode = true;
            this.txtQ3.MaxValue = "";
            this.txtQ3.MinValue = "";
            this.txtQ3.Modified = false;
            this.txtQ3.ModifiedCv = false;
            this.txtQ3.Name = "txtQ3";
            this.txtQ3.ParameterName = null;
            this.txtQ3.Value = "";
            this.txtQ3.ValueControlEnabled = true;
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // txtQ2
            // 
            resources.ApplyResources(this.txtQ2, "txtQ2");
            this.txtQ2.GroupName = null;
            this.txtQ2.IsDirectMode = true;
            this.txtQ2.MaxValue = "";
            this.txtQ2.MinValue = "";
            this.txtQ2.Modified = false;
            this.txtQ2.ModifiedCv = false;
            this.txtQ2.Name = "txtQ2";
            this.txtQ2.ParameterName = null;
            this.txtQ2.Value = "";
            this.txtQ2.ValueControlEnabled = true;
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // txtQ1
            // 
            resources.ApplyResources(this.txtQ1, "txtQ1");
            this.txtQ1.GroupName = null;
            this.txtQ1.IsDirectMode = true;
            this.txtQ1.MaxValue = "";
            this.txtQ1.MinValue = "";
            this.txtQ1.Modified = true;
            this.txtQ1.ModifiedCv = true;
            this.txtQ1.Name = "txtQ1";
            this.txtQ1.ParameterName = null;
            this.txtQ1.Value = "";
            this.txtQ1.ValueControlEnabled = true;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.ForeColor = System.Drawing.Color.Red;
            this.lblStatus.Name = "lblStatus";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // myChart
            // 
            this.myChart.ActionId = null;
            resources.ApplyResources(this.myChart, "myChart");
            this.myChart.LegendForeColor = System.Drawing.SystemColors.ControlText;
            this.myChart.LegendItemSize = new System.Drawing.Size(20, 20);
            this.myChart.LegendRepresentationType = Syncfusion.Windows.Forms.Chart.ChartLegendRepresentationType.SeriesType;
            this.myChart.Name = "myChart";
            this.myChart.ShowLegend = false;
            this.myChart.ShowSpinner = false;
            this.myChart.ShowTooltip = true;
            this.myChart.Title = "";
            this.myChart.XAxisDateTimeFormat = "g";
            this.myChart.XAxisRange = new Syncfusion.Windows.Forms.Chart.MinMaxInfo(0D, 1.2D, 0.2D);
            this.myChart.XAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.myChart.XAxisRangeType = Syncfusion.Windows.Forms.Chart.ChartAxisRangeType.Auto;
            this.myChart.XAxisTitle = "";
            this.myChart.XAxisValueType = Syncfusion.Windows.Forms.Chart.ChartValueType.Double;
            this.myChart.YAxisRangePaddingType = Syncfusion.Windows.Forms.Chart.ChartAxisRangePaddingType.Calculate;
            this.myChart.YAxisTitle = "";
            // 
            // txtRefSpeed
            // 
            resources.ApplyResources(this.txtRefSpeed, "txtRefSpeed");
            this.txtRefSpeed.GroupName = null;
            this.txtRefSpeed.IsDirectMode = true;
            this.txtRefSpeed.MaxValue = "";
            this.txtRefSpeed.MinValue = "";
            this.txtRefSpeed.Modified = true;
            this.txtRefSpeed.ModifiedCv = true;
            this.txtRefSpeed.Name = "txtRefSpeed";
            this.txtRefSpeed.ParameterName = null;
            this.txtRefSpeed.Value = "";
            this.txtRefSpeed.ValueControlEnabled = true;
            // 
            // PumpCurvePoints
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.label9);
            this.Controls.Add(this.myChart);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.lblRefSpeedUnit);
            this.Controls.Add(this.txtRefSpeed);
            this.Controls.Add(this.label1);
            resources.ApplyResources(this, "$this");
            this.Name = "PumpCurvePoints";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private MimeRaControls.SpinEditControlEx txtRefSpeed;
        private System.Windows.Forms.Label lblRefSpeedUnit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private MimeRaControls.SpinEditControlEx txtP5;
        private MimeRaControls.SpinEditControlEx txtP4;
        private MimeRaControls.SpinEditControlEx txtP3;
        private MimeRaControls.SpinEditControlEx txtP2;
        private MimeRaControls.SpinEditControlEx txtP1;
        private MimeRaControls.SpinEditControlEx txtQ5;
        private System.Windows.Forms.Label label6;
        private MimeRaControls.SpinEditControlEx txtQ4;
        private System.Windows.Forms.Label label5;
        private MimeRaControls.SpinEditControlEx txtQ3;
        private System.Windows.Forms.Label label4;
        private MimeRaControls.SpinEditControlEx txtQ2;
        private System.Windows.Forms.Label label3;
        private MimeRaControls.SpinEditControlEx txtQ1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.RadioButton rdSelectPointsForBEP;
        private System.Windows.Forms.RadioButton rdUserProvided;
        private MimeRaControls.SpinEditControlEx txtPCBHP;
        private System.Windows.Forms.Label lblPCBQ;
        private System.Windows.Forms.Label lblPCBP;
        private MimeRaControls.SpinEditControlEx txtPCBQ;
        private System.Windows.Forms.ComboBox cbPoints;
        private CommonDtmPanels.Common.MyChart myChart;
        private System.Windows.Forms.Label label9;
    }
}

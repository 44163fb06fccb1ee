using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using CommonFmkHmiLib.FlatGridPanel;
using GUILibrary.Controls.WindowsForms.CollapsablePanel;
using GUILibraryInterfaces;
using HMIDeviceLibrary.SketchView;
using MimeRa.Properties;

namespace MimeRa.ParameterList
{
    partial class ModbusTCPIPPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusTCPIPPanel));
            this.panel1 = new System.Windows.Forms.Panel();
            this.picBoxSEPInfo = new System.Windows.Forms.PictureBox();
            this.lblSEPInformation = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.cPanel1 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cPanel5 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblInput = new System.Windows.Forms.Label();
            this.cPanel2 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.cPanel7 = new GUILibrary.Controls.WindowsForms.CollapsablePanel.CustomPanel();
            this.lblOutput = new System.Windows.Forms.Label();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSEPInfo)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cPanel1.SuspendLayout();
            this.cPanel5.SuspendLayout();
            this.cPanel2.SuspendLayout();
            this.cPanel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picBoxSEPInfo);
            this.panel1.Controls.Add(this.lblSEPInformation);
            this.panel1.Controls.Add(this.splitContainer1);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.panel9);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // picBoxSEPInfo
            // 
            resources.ApplyResources(this.picBoxSEPInfo, "picBoxSEPInfo");
            this.picBoxSEPInfo.Name = "picBoxSEPInfo";
            this.picBoxSEPInfo.TabStop = false;
            // 
            // lblSEPInformation
            // 
            resources.ApplyResources(this.lblSEPInformation, "lblSEPInformation");
            this.lblSEPInformation.Name = "lblSEPInformation";
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.cPanel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.cPanel2);
            // 
            // cPanel1
            // 
            this.cPanel1.Controls.Add(this.panel5);
            this.cPanel1.Controls.Add(this.cPanel5);
            this.cPanel1.Curvature = 5;
            this.cPanel1.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopRightBottomLeft;
            resources.ApplyResources(this.cPanel1, "cPanel1");
            this.cPanel1.Name = "cPanel1";
            // 
            // panel5
            // 
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // cPanel5
            // 
            this.cPanel5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cPanel5.BackColor2 = System.Drawing.Color.Silver;
            this.cPanel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cPanel5.Controls.Add(this.lblInput);
            this.cPanel5.Curvature = 5;
            this.cPanel5.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopRightBottomLeft;
            resources.ApplyResources(this.cPanel5, "cPanel5");
            this.cPanel5.GradientMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.LinearGradientMode.Vertical;
            this.cPanel5.Name = "cPanel5";
            // 
            // lblInput
            // 
            resources.ApplyResources(this.lblInput, "lblInput");
            this.lblInput.Name = "lblInput";
            // 
            // cPanel2
            // 
            this.cPanel2.Controls.Add(this.panel6);
            this.cPanel2.Controls.Add(this.cPanel7);
            this.cPanel2.Curvature = 5;
            this.cPanel2.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopRightBottomLeft;
            resources.ApplyResources(this.cPanel2, "cPanel2");
            this.cPanel2.Name = "cPanel2";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // cPanel7
            // 
            this.cPanel7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cPanel7.BackColor2 = System.Drawing.Color.Silver;
            this.cPanel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cPanel7.Controls.Add(this.lblOutput);
            this.cPanel7.Curvature = 5;
            this.cPanel7.CurveMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.CornerCurveMode.TopRightBottomLeft;
            resources.ApplyResources(this.cPanel7, "cPanel7");
            this.cPanel7.GradientMode = GUILibrary.Controls.WindowsForms.CollapsablePanel.LinearGradientMode.Vertical;
            this.cPanel7.Name = "cPanel7";
            // 
            // lblOutput
            // 
            resources.ApplyResources(this.lblOutput, "lblOutput");
            this.lblOutput.Name = "lblOutput";
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::MimeRa.Properties.Resources.Collapse_Gray;
            resources.ApplyResources(this.pictureBox2, "pictureBox2");
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Click += new System.EventHandler(this.pictureBox2_Click);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.label1.Name = "label1";
            // 
            // panel9
            // 
            this.panel9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            this.panel9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(100)))), ((int)(((byte)(105)))));
            resources.ApplyResources(this.panel9, "panel9");
            this.panel9.Name = "panel9";
            // 
            // toolTip1
            // 
            this.toolTip1.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip1.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // toolTip2
            // 
            this.toolTip2.BackColor = System.Drawing.Color.LemonChiffon;
            this.toolTip2.ShowAlways = true;
            this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            // 
            // ModbusTCPIPPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panel1);
            this.Name = "ModbusTCPIPPanel";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NoChild;
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NoChild;
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.NoChild;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBoxSEPInfo)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.cPanel1.ResumeLayout(false);
            this.cPanel5.ResumeLayout(false);
            this.cPanel5.PerformLayout();
            this.cPanel2.ResumeLayout(false);
            this.cPanel7.ResumeLayout(false);
            this.cPanel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

       private Panel panel1;
        private Label label1;
        private Panel panel9;
        private ToolTip toolTip1;
        private ToolTip toolTip2;
       private PictureBox pictureBox2;
        private SplitContainer splitContainer1;
       private CustomPanel cPanel1;
        private Panel panel5;
        private CustomPanel cPanel5;
        private Label lblInput;
        private CustomPanel cPanel2;
        private Panel panel6;
        private CustomPanel cPanel7;
        private Label lblOutput;
        private PictureBox picBoxSEPInfo;
        private Label lblSEPInformation;

    }
}

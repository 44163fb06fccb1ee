/*
 * Shows a borderless warning dialog with OK and Cancel buttons and records the user's choice in
 * the first slot of the inherited Result array. Layout, texts and sizes come from the form's
 * resources, while the header colour, icon and text colours are set in code.
 */
using System;
using System.Windows.Forms;
using ParametersManager.Valorizations.Attributes;
using ValteLix.Properties;
using System.Drawing;
using GUILibraryInterfaces.DialogBox;
using GUILibraryInterfaces.Common.PropertyModel;

namespace ValteLix.Identification
{
    public class CompatibilityErrorDialog : PSDialogBoxGeneric
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblHeader;
        private Panel panel2;
        private GroupBox groupBox2;
        private PictureBox pbInformationImage;
        private FlowLayoutPanel flowLayoutPanel1;
        private Button btnOk;
        private Button btnCancel;
        private Panel panel1;
        private Label lblInformation;

        public CompatibilityErrorDialog()
            : base()
        {
            InitializeComponent();
        }        

        void curvedBtnYES_Click(object sender, EventArgs e)
        {
            // The dialog closes before the choice is stored. Result must already be an object[]
            // with at least one element, or the cast or index throws.
            CloseDialogBox();
            ((object[])Result)[0] = DialogBoxResult.Ok;
        }

        public override void SetUserData(params object[] userData)
        {
            base.SetUserData(userData);
            // Runs after the base class has taken the data, so the title bar stays hidden whatever
            // that data contains.
            ShowTitleBar = false;
        }

        void curvedBtnCancel_Click(object sender, EventArgs e)
        {
            CloseDialogBox();
            ((object[])Result)[0] = DialogBoxResult.Cancel;
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompatibilityErrorDialog));
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnOk = new Button();
            this.btnCancel = new Button();
            this.pbInformationImage = new PictureBox();
            this.lblHeader = new Label();
            this.panel2 = new Panel();
            this.groupBox2 = new GroupBox();
            this.panel1 = new Panel();
            this.lblInformation = new Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInformationImage)).BeginInit();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btnOk);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // btnOk
            // 
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new EventHandler(this.curvedBtnYES_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.curvedBtnCancel_Click);
            // 
            // pbInformationImage
            // 
            this.pbInformationImage.Image = Resources.Warning_New;
            resources.ApplyResources(this.pbInformationImage, "pbInformationImage");
            this.pbInformationImage.Name = "pbInformationImage";
            this.pbInformationImage.TabStop = false;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = Color.FromArgb(50, 173, 60);
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.FlatStyle = FlatStyle.Flat;
            this.lblHeader.ForeColor = Color.White;
            this.lblHeader.Name = "lblHeader";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // groupBox2
            // 
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.White;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lblInformation);
            this.panel1.Controls.Add(this.pbInformationImage);
            this.panel1.Controls.Add(this.lblHeader);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblInformation
            // 
            this.lblInformation.AutoEllipsis = true;
            resources.ApplyResources(this.lblInformation, "lblInformation");
            this.lblInformation.ForeColor = Color.FromArgb(51, 51, 51);
            this.lblInformation.Name = "lblInformation";
            // 
            // CompatibilityErrorDialog
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.panel1);
            resources.ApplyResources(this, "$this");
            this.Name = "CompatibilityErrorDialog";
            this.PSBackColor.AttributeName = "";
            this.PSBackColor.AttributeType = "";
            this.PSBackColor.Operation = default(OperationValue);
            this.PSVisible.AttributeName = "";
            this.PSVisible.AttributeType = "";
            this.PSVisible.Operation = default(OperationValue);
            this.PSWidgetIdentifer.AttributeName = "";
            this.PSWidgetIdentifer.AttributeType = "";
            this.PSWidgetIdentifer.Operation = default(OperationValue);
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbInformationImage)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

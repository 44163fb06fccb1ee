using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.VisualBasic.PowerPacks;
using MimeRa.Properties;

namespace MimeRa.Services
{
    partial class DriveIdentificationChange
    {
        private IContainer components = null;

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
            var resources = new ComponentResourceManager(typeof(DriveIdentificationChange));
            rectangleShape1 = new RectangleShape();
            rectangleShape2 = new RectangleShape();
            rectangleShape3 = new RectangleShape();
            shapeContainer1 = new ShapeContainer();
            panel2 = new Panel();
            label1 = new Label();
            comboBox1 = new ComboBox();
            panel3 = new Panel();
            panel4 = new Panel();
            rdo630 = new RadioButton();
            rdo650 = new RadioButton();
            panel1 = new Panel();
            btnFwUpdate = new Button();
            rdb610 = new RadioButton();
            rdb690 = new RadioButton();
            lblMessage = new Label();
            lblpostreference = new Label();
            lblprereference = new Label();
            label3 = new Label();
            label2 = new Label();
            btnApply = new Button();
            panel1.SuspendLayout();
            SuspendLayout();
            //
            // rectangleShape1
            //
            rectangleShape1.BackColor = System.Drawing.Color.FromArgb(98, 100, 105);
            resources.ApplyResources(rectangleShape1, "rectangleShape1");
            rectangleShape1.Name = "rectangleShape1";
            //
            // rectangleShape2
            //
            rectangleShape2.BackColor = System.Drawing.Color.FromArgb(79, 166, 0);
            resources.ApplyResources(rectangleShape2, "rectangleShape2");
            rectangleShape2.Name = "rectangleShape2";
            //
            // rectangleShape3
            //
            resources.ApplyResources(rectangleShape3, "rectangleShape3");
            rectangleShape3.Cursor = System.Windows.Forms.Cursors.Default;
            rectangleShape3.Name = "rectangleShape3";
            rectangleShape3.Click += new System.EventHandler(rectangleShape3_Click);
            //
            // shapeContainer1
            //
            resources.ApplyResources(shapeContainer1, "shapeContainer1");
            shapeContainer1.Name = "shapeContainer1";
            shapeContainer1.Shapes.AddRange(new Shape[] { rectangleShape3, rectangleShape2, rectangleShape1 });
            shapeContainer1.TabStop = false;
            //
            // panel2
            //
            panel2.BackColor = System.Drawing.Color.FromArgb(0, 149, 48);
            resources.ApplyResources(panel2, "panel2");
            panel2.Name = "panel2";
            //
            // label1
            //
            resources.ApplyResources(label1, "label1");
            label1.ForeColor = System.Drawing.Color.FromArgb(0, 148, 49);
            label1.Name = "label1";
            //
            // comboBox1
            //
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FormattingEnabled = true;
            resources.ApplyResources(comboBox1, "comboBox1");
            comboBox1.Name = "comboBox1";
            comboBox1.SelectedIndexChanged += new System.EventHandler(comboBox1_SelectedIndexChanged);
            //
            // panel3
            //
            panel3.BackColor = System.Drawing.Color.White;
            panel3.BackgroundImage = Resources.Right_arrow_green;
            resources.ApplyResources(panel3, "panel3");
            panel3.Name = "panel3";
            //
            // panel4
            //
            panel4.BackColor = System.Drawing.Color.White;
            panel4.BackgroundImage = Resources.Right_arrow_gray;
            resources.ApplyResources(panel4, "panel4");
            panel4.Name = "panel4";
            //
            // rdo630
            //
            resources.ApplyResources(rdo630, "rdo630");
            rdo630.Checked = true;
            rdo630.Name = "rdo630";
            rdo630.TabStop = true;
            rdo630.UseVisualStyleBackColor = true;
            rdo630.CheckedChanged +=new System.EventHandler(radioButton_CheckedChanged);
            //
            // rdo650
            //
            resources.ApplyResources(rdo650, "rdo650");
            rdo650.Name = "rdo650";
            rdo650.UseVisualStyleBackColor = true;
            rdo650.CheckedChanged +=new System.EventHandler(radioButton_CheckedChanged);
            //
            // panel1
            //
            panel1.Controls.Add(btnFwUpdate);
            panel1.Controls.Add(rdb610);
            panel1.Controls.Add(rdb690);
            panel1.Controls.Add(lblMessage);
            panel1.Controls.Add(lblpostreference);
            panel1.Controls.Add(lblprereference);
            panel1.Controls.Add(label3);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(btnApply);
            panel1.Controls.Add(rdo650);
            panel1.Controls.Add(rdo630);
            panel1.Controls.Add(panel4);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(comboBox1);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(panel2);
            panel1.Controls.Add(shapeContainer1);
            resources.ApplyResources(panel1, "panel1");
            panel1.Name = "panel1";
            //
            // btnFwUpdate
            //
            resources.ApplyResources(btnFwUpdate, "btnFwUpdate");
            btnFwUpdate.Name = "btnFwUpdate";
            btnFwUpdate.UseVisualStyleBackColor = true;
            btnFwUpdate.Click += new System.EventHandler(btnFwUpdate_Click);
            //
            // rdb610
            //
            resources.ApplyResources(rdb610, "rdb610");
            rdb610.Name = "rdb610";
            rdb610.UseVisualStyleBackColor = true;
            //
            // rdb690
            //
            resources.ApplyResources(rdb690, "rdb690");
            rdb690.Name = "rdb690";
            rdb690.UseVisualStyleBackColor = true;
            //
            // lblMessage
            //
            resources.ApplyResources(lblMessage, "lblMessage");
            lblMessage.Name = "lblMessage";
            //
            // lblpostreference
            //
            resources.ApplyResources(lblpostreference, "lblpostreference");
            lblpostreference.BackColor = System.Drawing.Color.FromArgb(79, 166, 0);
            lblpostreference.ForeColor = System.Drawing.Color.White;
            lblpostreference.Name = "lblpostreference";
            //
            // lblprereference
            //
            resources.ApplyResources(lblprereference, "lblprereference");
            lblprereference.BackColor = System.Drawing.Color.FromArgb(98, 100, 105);
            lblprereference.ForeColor = System.Drawing.Color.White;
            lblprereference.Name = "lblprereference";
            //
            // label3
            //
            resources.ApplyResources(label3, "label3");
            label3.ForeColor = System.Drawing.Color.FromArgb(98, 100, 105);
            label3.Name = "label3";
            label3.Tag = "";
            //
            // label2
            //
            resources.ApplyResources(label2, "label2");
            label2.ForeColor = System.Drawing.Color.FromArgb(98, 100, 105);
            label2.Name = "label2";
            label2.Tag = "";
            //
            // btnApply
            //
            resources.ApplyResources(btnApply, "btnApply");
            btnApply.Name = "btnApply";
            btnApply.UseVisualStyleBackColor = true;
            btnApply.Click += new System.EventHandler(btnApply_Click);
            //
            // DriveIdentificationChange
            //
            AutoScaleMode = AutoScaleMode.Inherit;
            Controls.Add(panel1);
            Name = "DriveIdentificationChange";
            PSBackColor.AttributeName = "";
            PSBackColor.AttributeType = "";
            PSBackColor.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Write;
            PSVisible.AttributeName = "";
            PSVisible.AttributeType = "";
            PSVisible.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Write;
            PSWidgetIdentifer.AttributeName = "";
            PSWidgetIdentifer.AttributeType = "";
            PSWidgetIdentifer.Operation = GUILibraryInterfaces.Common.PropertyModel.OperationValue.Write;
            resources.ApplyResources(this, "$this");
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);

        }

        private RectangleShape rectangleShape1;
        private RectangleShape rectangleShape2;
        private RectangleShape rectangleShape3;
        private ShapeContainer shapeContainer1;
        private Panel panel2;
        private Label label1;
        private ComboBox comboBox1;
        private Panel panel3;
        private Panel panel4;
        private RadioButton rdo630;
        private RadioButton rdo650;
        private Panel panel1;
        private Label label3;
        private Label label2;
        private Button btnApply;
        private Label lblprereference;
        private Label lblpostreference;
        private Label lblMessage;
        private RadioButton rdb610;
        private RadioButton rdb690;
        private Button btnFwUpdate;
    }
}

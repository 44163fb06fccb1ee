/*
 * Lets the user edit four label and link pairs and preview any link as a QR code. The owning
 * screen reads and writes the pairs through the Label and Link properties, which go straight to
 * the text boxes. Each of the four buttons renders its own link with RenderQRCode and shows the
 * bitmap as the preview box's background image. An empty link clears the preview.
 */
namespace NeraDriveFunctionsPanels.V3.Personalisation
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using QRCoder;

    public class QRCodeCustomization : UserControl
    {
        private IContainer components;
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private Label label1;
        private PictureBox pbPreview;
        private Label label2;
        private TextBox txtLabel1;
        private TextBox txtLink1;
        private Button btnQRCode1;
        private Label label4;
        private Label label3;
        private Label label13;
        private Label label10;
        private Label label7;
        private Label label12;
        private Label label9;
        private Label label6;
        private Button btnQRCode4;
        private Button btnQRCode3;
        private Button btnQRCode2;
        private TextBox txtLabel4;
        private TextBox txtLink4;
        private TextBox txtLabel3;
        private TextBox txtLink3;
        private TextBox txtLabel2;
        private Label label11;
        private TextBox txtLink2;
        private Label label8;
        private Label label5;
        private Label label14;
        private Label label15;
        private Label label17;

        public QRCodeCustomization()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Each accessor reads or writes its text box directly on the calling thread with no
        /// marshalling, so callers must be on the UI thread.
        /// </summary>
        public string Link1
        {
            get { return this.txtLink1.Text; }
            set { this.txtLink1.Text = value; }
        }

        public string Label1
        {
            get { return this.txtLabel1.Text; }
            set { this.txtLabel1.Text = value; }
        }

        public string Link2
        {
            get { return this.txtLink2.Text; }
            set { this.txtLink2.Text = value; }
        }

        public string Label2
        {
            get { return this.txtLabel2.Text; }
            set { this.txtLabel2.Text = value; }
        }

        public string Link3
        {
            get { return this.txtLink3.Text; }
            set { this.txtLink3.Text = value; }
        }

        public string Label3
        {
            get { return this.txtLabel3.Text; }
            set { this.txtLabel3.Text = value; }
        }

        public string Link4
        {
            get { return this.txtLink4.Text; }
            set { this.txtLink4.Text = value; }
        }

        public string Label4
        {
            get { return this.txtLabel4.Text; }
            set { this.txtLabel4.Text = value; }
        }

        private void btnQRCode1_Click(object sender, EventArgs e)
        {
            // The preview shows the link text at the moment of the click; later edits do not
            // redraw it until a button is pressed again.
            this.pbPreview.BackgroundImage = this.RenderQRCode(this.txtLink1.Text);
        }

        private void btnQRCode2_Click(object sender, EventArgs e)
        {
            this.pbPreview.BackgroundImage = this.RenderQRCode(this.txtLink2.Text);
        }

        private void btnQRCode3_Click(object sender, EventArgs e)
        {
            this.pbPreview.BackgroundImage = this.RenderQRCode(this.txtLink3.Text);
        }

        private void btnQRCode4_Click(object sender, EventArgs e)
        {
            this.pbPreview.BackgroundImage = this.RenderQRCode(this.txtLink4.Text);
        }

        private Bitmap RenderQRCode(string text)
        {
            // Null or empty text returns null, which removes the background image from the
            // preview.
            if (!string.IsNullOrEmpty(text))
            {
                QRCodeGenerator qrGenerator = new QRCodeGenerator();
                // ECC level H is the highest QR error-correction level, so the symbol can still be
                // read with about 30% of it damaged, at the cost of a larger code for the same
                // text.
                var qrCode = qrGenerator.CreateQrCode(text, QRCodeGenerator.ECCLevel.H);
                // Each module is drawn 20 pixels square; a 21-module symbol, the smallest QR size,
                // becomes 420 pixels across before any quiet-zone border is added.
                return qrCode.GetGraphic(20);
            }

            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: texts, positions and sizes come from the resource file, and only the
        /// four buttons get event handlers.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QRCodeCustomization));
            this.groupBox1 = new GroupBox();
            this.label13 = new Label();
            this.label10 = new Label();
            this.label7 = new Label();
            this.label4 = new Label();
            this.label12 = new Label();
            this.label9 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.btnQRCode4 = new Button();
            this.btnQRCode3 = new Button();
            this.btnQRCode2 = new Button();
            this.btnQRCode1 = new Button();
            this.txtLabel4 = new TextBox();
            this.txtLink4 = new TextBox();
            this.txtLabel3 = new TextBox();
            this.txtLink3 = new TextBox();
            this.txtLabel2 = new TextBox();
            this.label11 = new Label();
            this.txtLink2 = new TextBox();
            this.label8 = new Label();
            this.txtLabel1 = new TextBox();
            this.label5 = new Label();
            this.txtLink1 = new TextBox();
            this.label2 = new Label();
            this.groupBox2 = new GroupBox();
            this.pbPreview = new PictureBox();
            this.label1 = new Label();
            this.label14 = new Label();
            this.label15 = new Label();
            this.label17 = new Label();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.pbPreview).BeginInit();
            this.SuspendLayout();
            // groupBox1
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.btnQRCode4);
            this.groupBox1.Controls.Add(this.btnQRCode3);
            this.groupBox1.Controls.Add(this.btnQRCode2);
            this.groupBox1.Controls.Add(this.btnQRCode1);
            this.groupBox1.Controls.Add(this.txtLabel4);
            this.groupBox1.Controls.Add(this.txtLink4);
            this.groupBox1.Controls.Add(this.txtLabel3);
            this.groupBox1.Controls.Add(this.txtLink3);
            this.groupBox1.Controls.Add(this.txtLabel2);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.txtLink2);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtLabel1);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.txtLink1);
            this.groupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // label13
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // label10
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // label7
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // label4
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // label12
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // label9
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // label6
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // label3
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // btnQRCode4
            resources.ApplyResources(this.btnQRCode4, "btnQRCode4");
            this.btnQRCode4.Name = "btnQRCode4";
            this.btnQRCode4.UseVisualStyleBackColor = true;
            this.btnQRCode4.Click += new EventHandler(this.btnQRCode4_Click);
            // btnQRCode3
            resources.ApplyResources(this.btnQRCode3, "btnQRCode3");
            this.btnQRCode3.Name = "btnQRCode3";
            this.btnQRCode3.UseVisualStyleBackColor = true;
            this.btnQRCode3.Click += new EventHandler(this.btnQRCode3_Click);
            // btnQRCode2
            resources.ApplyResources(this.btnQRCode2, "btnQRCode2");
            this.btnQRCode2.Name = "btnQRCode2";
            this.btnQRCode2.UseVisualStyleBackColor = true;
            this.btnQRCode2.Click += new EventHandler(this.btnQRCode2_Click);
            // btnQRCode1
            resources.ApplyResources(this.btnQRCode1, "btnQRCode1");
            this.btnQRCode1.Name = "btnQRCode1";
            this.btnQRCode1.UseVisualStyleBackColor = true;
            this.btnQRCode1.Click += new EventHandler(this.btnQRCode1_Click);
            // txtLabel4
            resources.ApplyResources(this.txtLabel4, "txtLabel4");
            this.txtLabel4.Name = "txtLabel4";
            // txtLink4
            resources.ApplyResources(this.txtLink4, "txtLink4");
            this.txtLink4.Name = "txtLink4";
            // txtLabel3
            resources.ApplyResources(this.txtLabel3, "txtLabel3");
            this.txtLabel3.Name = "txtLabel3";
            // txtLink3
            resources.ApplyResources(this.txtLink3, "txtLink3");
            this.txtLink3.Name = "txtLink3";
            // txtLabel2
            resources.ApplyResources(this.txtLabel2, "txtLabel2");
            this.txtLabel2.Name = "txtLabel2";
            // label11
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // txtLink2
            resources.ApplyResources(this.txtLink2, "txtLink2");
            this.txtLink2.Name = "txtLink2";
            // label8
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // txtLabel1
            resources.ApplyResources(this.txtLabel1, "txtLabel1");
            this.txtLabel1.Name = "txtLabel1";
            // label5
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // txtLink1
            resources.ApplyResources(this.txtLink1, "txtLink1");
            this.txtLink1.Name = "txtLink1";
            // label2
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // groupBox2
            this.groupBox2.Controls.Add(this.pbPreview);
            this.groupBox2.Controls.Add(this.label1);
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // pbPreview
            resources.ApplyResources(this.pbPreview, "pbPreview");
            this.pbPreview.Name = "pbPreview";
            this.pbPreview.TabStop = false;
            // label1
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // label14
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // label15
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // label17
            resources.ApplyResources(this.label17, "label17");
            this.label17.Image = NeraDriveFunctionsPanels.V3.Properties.Resources.Info_icon;
            this.label17.Name = "label17";
            // QRCodeCustomization
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.Controls.Add(this.label17);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "QRCodeCustomization";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((ISupportInitialize)this.pbPreview).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

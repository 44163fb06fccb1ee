using System;
using System.Drawing;
using System.Windows.Forms;

namespace MimeRaControls.Services.SketchView
{
    /// <summary>
    /// A power module tile (rectifier, inverter, AFE, fan...): a coloured box with a border and
    /// three lines of text (kind, number, state or value). Clicks and mouse moves on the tile or its
    /// texts are raised as OnClicked/OnMouseEnter/OnMouseLeave with the tile as sender.
    /// </summary>
    public class CommonBrickControl : UserControl
    {
        private readonly Label label1 = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
        private readonly Label label2 = new Label { Dock = DockStyle.Top, Height = 18, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
        private readonly Label label3 = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BackColor = Color.Transparent };
        private readonly Panel inner = new Panel { Dock = DockStyle.Fill };
        private Color _borderColor = Color.ForestGreen;

        public event EventHandler OnClicked;
        public new event EventHandler OnMouseEnter;
        public new event EventHandler OnMouseLeave;

        public CommonBrickControl()
        {
            Size = new Size(70, 64);
            Padding = new Padding(2);
            base.BackColor = _borderColor;
            inner.BackColor = Color.FromArgb(0, 192, 0);
            inner.Controls.Add(label3);
            inner.Controls.Add(label2);
            inner.Controls.Add(label1);
            Controls.Add(inner);
            foreach (Control c in new Control[] { this, inner, label1, label2, label3 })
            {
                c.Click += (s, e) => OnClicked?.Invoke(this, e);
                c.MouseEnter += (s, e) => OnMouseEnter?.Invoke(this, e);
                c.MouseLeave += (s, e) => OnMouseLeave?.Invoke(this, e);
            }
        }

        /// <summary>Colour of the tile's border.</summary>
        public Color BorderlColor
        {
            get { return _borderColor; }
            set { _borderColor = value; base.BackColor = value; }
        }

        /// <summary>Fill colour of the tile.</summary>
        public Color ControlColor
        {
            get { return inner.BackColor; }
            set { inner.BackColor = value; }
        }

        public string Label1Text
        {
            get { return label1.Text; }
            set { label1.Text = value; }
        }

        public string Label2Text
        {
            get { return label2.Text; }
            set { label2.Text = value; }
        }

        public string Label3Text
        {
            get { return label3.Text; }
            set { label3.Text = value; }
        }

        /// <summary>The tile's own background shows its border colour; this keeps what callers set apart.</summary>
        public override Color BackColor { get; set; }
    }
}

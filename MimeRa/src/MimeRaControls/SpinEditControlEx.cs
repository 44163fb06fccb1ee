using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using NeraSketchViewCommon;

namespace MimeRaControls
{
    /// <summary>
    /// Text box with up and down buttons for one parameter value. The buttons raise
    /// NumericIncremented/NumericDecremented (the owner computes the new value); Enter and Escape
    /// end the edit by raising Validated with the key; typing marks the value as not validated
    /// until it is validated.
    /// </summary>
    public class SpinEditControlEx : UserControl
    {
        private readonly TextBox textBox = new TextBox();
        private readonly Button btnUp = new Button { Text = "\u25B2", TabStop = false, FlatStyle = FlatStyle.Flat };
        private readonly Button btnDown = new Button { Text = "\u25BC", TabStop = false, FlatStyle = FlatStyle.Flat };
        private bool _controlNotValidated;
        private bool _modified;
        private bool _settingValue;

        public event EventHandler<EventArgs<string>> NumericIncremented;
        public event EventHandler<EventArgs<string>> NumericDecremented;
        public event EventHandler ControlNotValidatedChanged;

        public SpinEditControlEx()
        {
            Size = new Size(100, 22);
            btnUp.Font = btnDown.Font = new Font(FontFamily.GenericSansSerif, 5f);
            btnUp.Dock = btnDown.Dock = DockStyle.None;
            var buttons = new Panel { Dock = DockStyle.Right, Width = 18 };
            btnUp.SetBounds(0, 0, 18, 11);
            btnDown.SetBounds(0, 11, 18, 11);
            buttons.Controls.Add(btnUp);
            buttons.Controls.Add(btnDown);
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
            Controls.Add(buttons);
            btnUp.Click += (s, e) => NumericIncremented?.Invoke(this, new EventArgs<string>(textBox.Text));
            btnDown.Click += (s, e) => NumericDecremented?.Invoke(this, new EventArgs<string>(textBox.Text));
            textBox.TextChanged += (s, e) => { if (!_settingValue) ControlNotValidated = true; };
            textBox.KeyDown += TextBox_KeyDown;
            textBox.GotFocus += (s, e) => OnGotFocus(e);
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Escape)
            {
                e.SuppressKeyPress = true;
                OnValidated(new KeyEventArgs(e.KeyData));
            }
            else if (e.KeyCode == Keys.Up)
            {
                NumericIncremented?.Invoke(this, new EventArgs<string>(textBox.Text));
            }
            else if (e.KeyCode == Keys.Down)
            {
                NumericDecremented?.Invoke(this, new EventArgs<string>(textBox.Text));
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            base.OnValidated(e);
            ControlNotValidated = false;
        }

        [Browsable(false)]
        public object Value
        {
            get { return textBox.Text; }
            set
            {
                _settingValue = true;
                textBox.Text = value == null ? string.Empty : value.ToString();
                _settingValue = false;
            }
        }

        public string ParameterName { get; set; }
        public string GroupName { get; set; }
        public bool IsDirectMode { get; set; }
        public string MaxValue { get; set; }
        public string MinValue { get; set; }
        public bool ModifiedCv { get; set; }

        /// <summary>A value that differs from the default is shown in bold.</summary>
        public bool Modified
        {
            get { return _modified; }
            set
            {
                _modified = value;
                textBox.Font = new Font(textBox.Font, value ? FontStyle.Bold : FontStyle.Regular);
            }
        }

        public bool ValueControlEnabled
        {
            get { return textBox.Enabled; }
            set { textBox.Enabled = btnUp.Enabled = btnDown.Enabled = value; }
        }

        [Browsable(false)]
        public bool ControlNotValidated
        {
            get { return _controlNotValidated; }
            private set
            {
                if (_controlNotValidated == value) return;
                _controlNotValidated = value;
                ControlNotValidatedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;
using CommonDtmPanels.Common;

namespace MimeRaControls
{
    /// <summary>
    /// A labelled value of a drive report page (customer, installation, drive data...): the
    /// parameter value control of the sketch views, bound by its LinkedParameterName to a report
    /// element, with an optional second value (e.g. the date of an action) shown beside the value
    /// while the value's text is ComboTextToShowOptValue, or when the page shows it.
    /// </summary>
    public class MntReportUserControl : SketchviewUserControl
    {
        private readonly TextBox optValueBox = new TextBox { Dock = DockStyle.Right, Visible = false };
        private bool optValueControlVisible;
        private float optValueControlWidth = 20F;

        /// <summary>Raised when the control is entered; the report page takes it as the start of an edit.</summary>
        public new event CancelEventHandler Enter;

        public MntReportUserControl()
        {
            Controls.Add(optValueBox);
            optValueBox.TextChanged += (s, e) => { if (optValueBox.Visible) OptControlValue = optValueBox.Text; };
        }

        /// <summary>Text of the value for which the optional value is shown (null: only as the page says).</summary>
        public string ComboTextToShowOptValue { get; set; }

        /// <summary>Whether the optional value is shown.</summary>
        public bool OptValueControlVisible
        {
            get { return optValueControlVisible; }
            set
            {
                optValueControlVisible = value;
                if (value)
                {
                    optValueBox.Text = OptControlValue == null ? string.Empty : OptControlValue.ToString();
                }
                optValueBox.Visible = value;
            }
        }

        /// <summary>Width of the optional value, in pixels.</summary>
        public float OptValueControlWidth
        {
            get { return optValueControlWidth; }
            set
            {
                optValueControlWidth = value;
                optValueBox.Width = Math.Max(20, (int)value);
            }
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            Enter?.Invoke(this, new CancelEventArgs());
        }

        protected override void OnValidated(EventArgs e)
        {
            if (ComboTextToShowOptValue != null)
            {
                OptValueControlVisible = string.Equals(Convert.ToString(Value), ComboTextToShowOptValue);
            }
            base.OnValidated(e);
        }
    }
}

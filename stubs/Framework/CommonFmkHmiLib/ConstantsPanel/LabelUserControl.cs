// Stand-in for the maker's DTM framework: a notification that is one line of text.
using System.Drawing;
using System.Windows.Forms;

namespace CommonFmkHmiLib.ConstantsPanel
{
    public class LabelUserControl : UserControl, INotificationControl
    {
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public LabelUserControl()
        {
            Height = 32;
            Controls.Add(label);
        }

        public string Id { get; set; }

        public string LabelText
        {
            get { return label.Text; }
            set { label.Text = value; }
        }

        public Font LabelFont
        {
            get { return label.Font; }
            set { label.Font = value; }
        }

        public Color LabelForeColor
        {
            get { return label.ForeColor; }
            set { label.ForeColor = value; }
        }
    }
}

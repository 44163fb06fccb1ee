// Stand-in for the maker's DTM framework: an IPv4 address field ("a.b.c.d"), here a text box that takes digits and dots.
using System.Windows.Forms;

namespace GUILibrary.Controls.IPAddress
{
    public class IPAddressControl : TextBox
    {
        /// <summary>Tab moves between the address's four fields (one text here).</summary>
        public bool AllowInternalTab { get; set; }

        /// <summary>The height follows the font.</summary>
        public bool AutoHeight { get; set; }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.')
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }
    }
}

/*
 * A fixed-size row made of a code label, a description label and a read-only value box, placed by
 * explicit bounds. The three properties read and write those texts.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.Services
{
    /// <summary>
    /// One counter row of the drive counters panel: the parameter's code, its description and its
    /// value (txtBoxParamValue, read only; the panel writes the value the drive reports).
    /// </summary>
    public class CommonServiceUC : UserControl
    {
        private readonly Label lblParamCode = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label lblParamDesc = new Label { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
        /// <summary>
        /// Public, so the box can be reached directly as well as through ParamValue.
        /// </summary>
        public TextBox txtBoxParamValue = new TextBox { ReadOnly = true, BackColor = Color.White };

        public CommonServiceUC()
        {
            Size = new Size(520, 26);
            lblParamCode.SetBounds(2, 2, 50, 22);
            lblParamDesc.SetBounds(56, 2, 330, 22);
            txtBoxParamValue.SetBounds(390, 2, 120, 22);
            // With these anchors the description stretches and the value box stays at the right
            // edge when the row is widened.
            lblParamDesc.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
            txtBoxParamValue.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            Controls.Add(lblParamCode);
            Controls.Add(lblParamDesc);
            Controls.Add(txtBoxParamValue);
        }

        public string ParamCode
        {
            get { return lblParamCode.Text; }
            set { lblParamCode.Text = value; }
        }

        public string ParamDesc
        {
            get { return lblParamDesc.Text; }
            set { lblParamDesc.Text = value; }
        }

        public string ParamValue
        {
            get { return txtBoxParamValue.Text; }
            set { txtBoxParamValue.Text = value; }
        }
    }
}

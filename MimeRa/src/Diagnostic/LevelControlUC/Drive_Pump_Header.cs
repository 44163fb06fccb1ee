/*
 * Stacks one fixed-size caption label per entry, 24 pixels apart, on a white control; derived
 * headers pass their own caption list through the protected constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>
    /// Row captions beside the drive pump views of the booster and level control displays.
    /// </summary>
    public class Drive_Pump_Header : UserControl
    {
        public Drive_Pump_Header() : this(new[] { "Drive status", "Reference", "Actual speed", "Pump flow", "Pump speed", "Number of starts", "Operating time" })
        {
        }

        protected Drive_Pump_Header(string[] captions)
        {
            BackColor = Color.White;
            // Height is 24 per caption plus 8, so seven captions give 176 pixels.
            Size = new Size(110, 24 * captions.Length + 8);
            for (int i = 0; i < captions.Length; i++)
            {
                // Each 22-pixel label leaves a 2-pixel gap before the next row.
                Controls.Add(new Label { Text = captions[i], AutoSize = false, Bounds = new Rectangle(2, 4 + 24 * i, 106, 22), TextAlign = ContentAlignment.MiddleLeft });
            }
        }
    }
}

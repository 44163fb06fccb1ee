using System.Drawing;
using System.Windows.Forms;
using MimeRa.Properties;

namespace MimeRaControls.src
{
    /// <summary>
    /// One level switch of the switch sensor display: the switch's name and an icon showing
    /// whether the switch is active.
    /// </summary>
    public class SwitchControlForDisplay : UserControl
    {
        private readonly PictureBox pbState = new PictureBox { SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(2, 2, 16, 16) };
        private readonly Label lblName = new Label { AutoSize = true, Location = new Point(22, 3) };
        private bool _sensorActiveState;

        public SwitchControlForDisplay()
        {
            Size = new Size(150, 20);
            Controls.Add(pbState);
            Controls.Add(lblName);
            SensorActiveState = false;
        }

        public string SwitchName
        {
            get { return lblName.Text; }
            set { lblName.Text = value; }
        }

        public bool SensorActiveState
        {
            get { return _sensorActiveState; }
            set
            {
                _sensorActiveState = value;
                pbState.Image = value ? Resources.SensorActive : Resources.SensorInactive;
            }
        }
    }
}

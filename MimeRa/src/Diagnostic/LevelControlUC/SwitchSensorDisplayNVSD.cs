/*
 * Adds red low and high level labels to the switch sensor display, hidden until the matching alarm
 * property is set true; each setter stores the flag and shows or hides its label.
 */
using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>
    /// Switch sensor display of the multi-drive level control display: the switch display with the
    /// low and high level alarms.
    /// </summary>
    public class SwitchSensorDisplayNVSD : SwitchSensorDisplay
    {
        private readonly Label lblHighLevel = new Label { Text = "High level", ForeColor = Color.Red, AutoSize = true, Visible = false };
        private readonly Label lblLowLevel = new Label { Text = "Low level", ForeColor = Color.Red, AutoSize = true, Visible = false };
        private bool _minLevelAlarm;
        private bool _maxLevelAlarm;

        public SwitchSensorDisplayNVSD(decimal level) : base(level)
        {
            // The labels are placed 80 pixels from the right edge, using the width and height the
            // control has at this point, and anchored so they stay in the top-right and
            // bottom-right corners on resize; bringing them to the front keeps the base display's
            // controls from covering them.
            lblHighLevel.Location = new Point(Width - 80, 2);
            lblLowLevel.Location = new Point(Width - 80, Height - 18);
            lblHighLevel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblLowLevel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            Controls.Add(lblHighLevel);
            Controls.Add(lblLowLevel);
            lblHighLevel.BringToFront();
            lblLowLevel.BringToFront();
        }

        public bool LowLevelAlarm
        {
            get { return _minLevelAlarm; }
            set { _minLevelAlarm = value; lblLowLevel.Visible = value; }
        }

        public bool HighLevelAlarm
        {
            get { return _maxLevelAlarm; }
            set { _maxLevelAlarm = value; lblHighLevel.Visible = value; }
        }
    }
}

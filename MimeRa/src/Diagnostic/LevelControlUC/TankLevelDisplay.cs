/*
 * Draws a tank whose blue bar rises from the bottom with the level, with the percent shown on the
 * bar, a grey sensor value text, and alarm icons with labels for low and high level. The
 * constructor lays out the controls and draws the starting level. LevelHeight redraws the bar from
 * any thread, and each alarm setter shows or hides its icon and label together.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using MimeRa.Properties;

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>
    /// Tank picture with a level bar (percent of a 150-pixel bar), the level in percent, the analog
    /// sensor value and the low/high level alarms: the part that the level and pressure sensor
    /// displays share. Laid out in code.
    /// </summary>
    public class TankLevelDisplay : UserControl
    {
        private readonly Panel pnlTank = new Panel();
        private readonly Panel pnlLevelAdjuster = new Panel();
        private readonly Label lblLevelValue = new Label();
        private readonly Label labelSensorValue = new Label();
        private readonly Label lblHighLevel = new Label();
        private readonly Label lblLowLevel = new Label();
        private readonly PictureBox pbAlarmMax = new PictureBox();
        private readonly PictureBox pbAlarmMin = new PictureBox();
        private decimal _level;
        private bool _minLevelAlarm;
        private bool _maxLevelAlarm;
        private string _analogSensorValue = string.Empty;

        protected TankLevelDisplay(decimal level, Image tankImage)
        {
            BackColor = Color.White;
            Size = new Size(260, 200);
            pnlTank.SetBounds(20, 10, 120, 170);
            pnlTank.BackgroundImage = tankImage;
            pnlTank.BackgroundImageLayout = ImageLayout.Stretch;
            pnlTank.BorderStyle = BorderStyle.FixedSingle;
            pnlLevelAdjuster.BackColor = Color.FromArgb(66, 180, 230);
            // The bar is docked to the bottom of the tank panel, so raising its height fills the
            // tank upward; the level text is docked to the bar's top.
            pnlLevelAdjuster.Dock = DockStyle.Bottom;
            lblLevelValue.ForeColor = Color.White;
            lblLevelValue.Dock = DockStyle.Top;
            lblLevelValue.TextAlign = ContentAlignment.MiddleCenter;
            pnlLevelAdjuster.Controls.Add(lblLevelValue);
            pnlTank.Controls.Add(pnlLevelAdjuster);
            pbAlarmMax.Image = Resources.Alarm;
            pbAlarmMax.SizeMode = PictureBoxSizeMode.Zoom;
            pbAlarmMax.SetBounds(145, 10, 20, 20);
            lblHighLevel.SetBounds(168, 12, 90, 18);
            lblHighLevel.Text = "High level";
            pbAlarmMin.Image = Resources.Alarm;
            pbAlarmMin.SizeMode = PictureBoxSizeMode.Zoom;
            pbAlarmMin.SetBounds(145, 160, 20, 20);
            lblLowLevel.SetBounds(168, 162, 90, 18);
            lblLowLevel.Text = "Low level";
            labelSensorValue.ForeColor = Color.Gray;
            labelSensorValue.SetBounds(145, 85, 110, 18);
            Controls.AddRange(new Control[] { pnlTank, pbAlarmMax, lblHighLevel, pbAlarmMin, lblLowLevel, labelSensorValue });
            // The alarm flags are still false here, so the first draw hides both alarm icons and
            // their labels.
            _level = level;
            LevelHeight(_level);
        }

        public bool LowLevelAlarm
        {
            get { return _minLevelAlarm; }
            set { _minLevelAlarm = value; EnableLowLevelAlarm(value); }
        }

        public bool HighLevelAlarm
        {
            get { return _maxLevelAlarm; }
            set { _maxLevelAlarm = value; EnableHighLevelAlarm(value); }
        }

        public string AnalogSensorValue
        {
            get { return _analogSensorValue; }
            set { labelSensorValue.Text = value; _analogSensorValue = value; }
        }

        private void EnableLowLevelAlarm(bool enable)
        {
            lblLowLevel.Visible = enable;
            pbAlarmMin.Visible = enable;
        }

        private void EnableHighLevelAlarm(bool enable)
        {
            lblHighLevel.Visible = enable;
            pbAlarmMax.Visible = enable;
        }

        public void LevelHeight(decimal levelval)
        {
            // When called off the UI thread, the method queues itself onto the UI thread and
            // returns at once, so the bar is redrawn later, not before the call returns.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(delegate { LevelHeight(levelval); }));
                return;
            }
            _level = levelval;
            // The height is the percent of a 150-pixel bar, rounded to the nearest pixel: 40 gives
            // 60, and 33.3 gives 49.95, which rounds to 50.
            pnlLevelAdjuster.Height = Convert.ToInt32((_level / 100) * 150);
            // The invariant culture keeps a decimal point whatever the user's culture, so 12.5
            // shows as "12.5%".
            lblLevelValue.Text = _level.ToString(CultureInfo.InvariantCulture) + "%";
            // Reapplies the stored alarm flags so that the icons and labels match them after every
            // redraw.
            EnableLowLevelAlarm(_minLevelAlarm);
            EnableHighLevelAlarm(_maxLevelAlarm);
        }
    }
}

/*
 * Shows a tank level as a filled panel with a percent label, plus low and high alarm indicators
 * and a text value. The constructor draws the starting level. LevelHeight redraws the level and
 * reapplies both stored alarm states. Each alarm property shows or hides its label and picture
 * pair as soon as it is set.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace MimeRa.Diagnostic.LevelControlUC
{
    public partial class PressureSensorDisplayNVSD : UserControl
    {
        private string _analogSensorValue = string.Empty;
        private decimal _level;
        private bool _minLevelAlarm;
        private bool _maxLevelAlarm;

        public PressureSensorDisplayNVSD(decimal level)
        {
            InitializeComponent();

            // Set starting level
            _level = level;
            LevelHeight(_level);
        }

        public bool LowLevelAlarm
        {
            get
            {
                return _minLevelAlarm;
            }
            set
            {
                _minLevelAlarm = value;
                // Takes effect at once, and LevelHeight reapplies this stored flag on every
                // redraw.
                EnableLowLevelAlarm(_minLevelAlarm);
            }
        }

        public bool HighLevelAlarm
        {
            get
            {
                return _maxLevelAlarm;
            }
            set
            {
                _maxLevelAlarm = value;
                EnableHighLevelAlarm(_maxLevelAlarm);
            }
        }

        public string AnalogSensorValue
        {
            get { return _analogSensorValue; }
            set
            {
                labelSensorValue.Text = value;
                _analogSensorValue = value;
            }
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
            _level = levelval;
            // Maps 0–100 percent onto a 0–150 pixel height, so 40 gives 60 and 100 gives 150.
            decimal level = (_level / 100) * 150;
            // Convert.ToInt32 rounds halves to the even integer, so 3 percent (4.5) gives 4 and 1
            // percent (1.5) gives 2.
            pnlLevelAdjuster.Height = System.Convert.ToInt32(level);
            lblLevelValue.Text = _level.ToString(CultureInfo.InvariantCulture) + "%";

            EnableLowLevelAlarm(_minLevelAlarm);
            EnableHighLevelAlarm(_maxLevelAlarm);
        }
    }
}

/*
 * Shows a tank level as a filled panel with a percent label, beside a column of eight switch
 * indicators: a high switch, a low switch and six numbered ones. Each Sw...Activated setter passes
 * its flag to the matching indicator's SensorActiveState. Each Sw...Configured setter shows or
 * hides that indicator. IsFillOrEmpty reorders the numbered switches between the high and low
 * entries, which stay fixed. LevelHeight and the reorder step move calls from other threads onto
 * the control's own thread with BeginInvoke before they touch any control.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using MimeRaControls.src;
using MimeRa.Properties;

namespace MimeRa.Diagnostic.LevelControlUC
{
    public partial class SwitchSensorDisplay : UserControl
    {
        private decimal _level;
        private uint _noOfSwitches;
        private string _isFillOrEmpty;
        /// <summary>
        /// These Activated and Configured flags only record the last value passed to each setter.
        /// The properties have no getters, so the indicator controls hold the displayed state.
        /// </summary>
        private bool _sw1Activated = false;
        private bool _sw2Activated = false;
        private bool _sw3Activated = false;
        private bool _sw4Activated = false;
        private bool _sw5Activated = false;
        private bool _sw6Activated = false;
        private bool _swLowActivated = false;
        private bool _swHighActivated = false;

        private bool _sw1Configured = false;
        private bool _sw2Configured = false;
        private bool _sw3Configured = false;
        private bool _sw4Configured = false;
        private bool _sw5Configured = false;
        private bool _sw6Configured = false;
        private bool _swLowConfigured = false;
        private bool _swHighConfigured = false;

        public SwitchSensorDisplay(decimal level)
        {
            InitializeComponent();

            // Set starting level
            _level = level;
            // Must follow InitializeComponent, because it resizes pnlLevelAdjuster and writes
            // lblLevelValue, and both are created there.
            LevelHeight(_level);
        }

        public string IsFillOrEmpty
        {
            get
            {
                return _isFillOrEmpty;
            }
            set
            {
                // Stored exactly as given, even when it is neither "EMPTY" nor "FILL"; such values
                // leave the switch order unchanged.
                _isFillOrEmpty = value;
                // selects wether to set the levels from top to bottom or from bottom to top
                SetSwitchesOrder(value);
            }
        }

        /// <summary>
        /// function for setting the ordering of switches from top to bottom or vice versa
        /// It does also handle cross thread calls
        /// </summary>
        /// <param name="value">"EMPTY" or "FILL"</param>
        private void SetSwitchesOrder(string value)
        {
            //Handle cross threaded operation
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the caller does not wait,
                // and the reorder happens later on the control's thread.
                this.BeginInvoke(new MethodInvoker(delegate { SetSwitchesOrder(value); }));
                return;
            }

            // Matching is exact and case-sensitive, so "Fill" or "empty" fall through with no
            // change.
            switch (value)
            {
                // if the string value is EMPTY, it sets the the transition switches from top to bottom
                case ("EMPTY"):
                    // SetChildIndex sets the order in which flowLayoutPanel1 lays out its
                    // children, index 0 first. SwitchHigh stays first and SwitchLow stays last in
                    // both cases; only Switch1–Switch6 reverse. For EMPTY the order is SwitchHigh,
                    // 6, 5, 4, 3, 2, 1, SwitchLow.
                    flowLayoutPanel1.Controls.SetChildIndex(SwitchHigh, 0);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch6, 1);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch5, 2);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch4, 3);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch3, 4);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch2, 5);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch1, 6);
                    flowLayoutPanel1.Controls.SetChildIndex(SwitchLow, 7);
                    break;
                // if the string value is full it sets the the transition switches from bottom to top
                case ("FILL"):
                    // For FILL the numbered switches run 1 to 6 after SwitchHigh, the same order
                    // in which the designer adds them.
                    flowLayoutPanel1.Controls.SetChildIndex(SwitchHigh, 0);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch1, 1);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch2, 2);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch3, 3);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch4, 4);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch5, 5);
                    flowLayoutPanel1.Controls.SetChildIndex(Switch6, 6);
                    flowLayoutPanel1.Controls.SetChildIndex(SwitchLow, 7);
                    break;
            }
        }

        public void LevelHeight(decimal levelval)
        {
            // If the calling thread is different from the thread that created this control,
            // this method pushes this request to the owner thread.
            // This prevents Cross-thread exceptions
            if (InvokeRequired)
            {
                // The delegate captures levelval, so the queued redraw uses this call's value even
                // when later calls queue behind it.
                this.BeginInvoke(new MethodInvoker(delegate { LevelHeight(levelval); }));
                return;
            }

            _level = levelval;
            // Maps 0–100 percent onto a 0–150 pixel height. For example, 80 gives 120, and 50
            // gives 75.
            decimal level = (_level / 100) * 150;
            pnlLevelAdjuster.Height = System.Convert.ToInt32(level);
            // InvariantCulture keeps a dot as the decimal separator on any locale, so 12.5 shows
            // as "12.5%".
            lblLevelValue.Text = _level.ToString(CultureInfo.InvariantCulture) + "%";
        }

        public uint NoOfSwitches
        {
            get
            {
                return _noOfSwitches;
            }
            set
            {
                SetSwitchesVisibility(value);
            }
        }

        /// <summary>
        /// It does handle cross thread calls
        /// </summary>
        private void SetSwitchesVisibility(uint value)
        {
            //Handle cross threaded operation
            if (InvokeRequired)
            {
                this.BeginInvoke(new MethodInvoker(delegate { SetSwitchesVisibility(value); }));
                return;
            }
        }

        /// <summary>
        /// Unlike LevelHeight, these setters touch their indicator directly without BeginInvoke, so
        /// they must be called on the control's own thread.
        /// </summary>
        public bool Sw1Activated
        {
            set
            {
                _sw1Activated = value;
                Switch1.SensorActiveState = _sw1Activated;
            }
        }

        public bool Sw2Activated
        {
            set
            {
                _sw2Activated = value;
                Switch2.SensorActiveState = _sw2Activated;
            }
        }

        public bool Sw3Activated
        {
            set
            {
                _sw3Activated = value;
                Switch3.SensorActiveState = _sw3Activated;
            }
        }

        public bool Sw4Activated
        {
            set
            {
                _sw4Activated = value;
                Switch4.SensorActiveState = _sw4Activated;
            }
        }

        public bool Sw5Activated
        {
            set
            {
                _sw5Activated = value;
                Switch5.SensorActiveState = _sw5Activated;
            }
        }

        public bool Sw6Activated
        {
            set
            {
                _sw6Activated = value;
                Switch6.SensorActiveState = _sw6Activated;
            }
        }

        public bool SwLowActivated
        {
            set
            {
                _swLowActivated = value;
                SwitchLow.SensorActiveState = _swLowActivated;
            }
        }

        public bool SwHighActivated
        {
            set
            {
                _swHighActivated = value;
                SwitchHigh.SensorActiveState = _swHighActivated;
            }
        }

        /// <summary>
        /// Visibility does not depend on the order set by IsFillOrEmpty. A hidden switch keeps its
        /// child index, and the flow layout closes the gap it leaves.
        /// </summary>
        public bool Sw1Configured
        {
            set
            {
                _sw1Configured = value;
                Switch1.Visible = _sw1Configured;
            }
        }

        public bool Sw2Configured
        {
            set
            {
                _sw2Configured = value;
                Switch2.Visible = _sw2Configured;
            }
        }

        public bool Sw3Configured
        {
            set
            {
                _sw3Configured = value;
                Switch3.Visible = _sw3Configured;
            }
        }

        public bool Sw4Configured
        {
            set
            {
                _sw4Configured = value;
                Switch4.Visible = _sw4Configured;
            }
        }

        public bool Sw5Configured
        {
            set
            {
                _sw5Configured = value;
                Switch5.Visible = _sw5Configured;
            }
        }

        public bool Sw6Configured
        {
            set
            {
                _sw6Configured = value;
                Switch6.Visible = _sw6Configured;
            }
        }

        public bool SwLowConfigured
        {
            set
            {
                _swLowConfigured = value;
                SwitchLow.Visible = _swLowConfigured;
            }
        }

        /// <summary>
        /// SwitchHigh and SwitchLow are hidden the same way as the numbered switches, and none of
        /// these setters is linked to the level drawn by LevelHeight.
        /// </summary>
        public bool SwHighConfigured
        {
            set
            {
                _swHighConfigured = value;
                SwitchHigh.Visible = _swHighConfigured;
            }
        }
    }
}

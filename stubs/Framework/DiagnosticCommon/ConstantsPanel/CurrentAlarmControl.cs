// Stand-in for the maker's DTM framework: a notification showing one alarm: its date and time, code and label.
using System.Drawing;
using System.Windows.Forms;
using CommonFmkHmiLib.ConstantsPanel;

namespace DiagnosticCommon.ConstantsPanel
{
    public class CurrentAlarmControl : UserControl, INotificationControl
    {
        private readonly Label time = new Label { Dock = DockStyle.Left, Width = 160, TextAlign = ContentAlignment.MiddleLeft };
        private readonly Label code = new Label { Dock = DockStyle.Left, Width = 80, TextAlign = ContentAlignment.MiddleLeft, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft };

        public CurrentAlarmControl()
        {
            Height = 28;
            Controls.Add(label);
            Controls.Add(code);
            Controls.Add(time);
        }

        public string Id { get; private set; }

        public void UpdateControl(string id, string alarmCode, string longLabel, string date, string timeStamp)
        {
            Id = id;
            code.Text = alarmCode;
            label.Text = longLabel;
            time.Text = (date + " " + timeStamp).Trim();
        }
    }
}

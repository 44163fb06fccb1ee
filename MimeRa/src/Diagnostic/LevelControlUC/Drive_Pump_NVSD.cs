using System.Drawing;
using System.Windows.Forms;

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>
    /// One drive and its pump in the multi-drive level control display: the drive pump view with
    /// the drive's application state.
    /// </summary>
    public class Drive_Pump_NVSD : DrivePump
    {
        private readonly Label lblApplicationState = new Label { AutoSize = false, Height = 16, Dock = DockStyle.Bottom, TextAlign = ContentAlignment.MiddleCenter };
        private string _applicationState;

        public Drive_Pump_NVSD()
        {
            Controls.Add(lblApplicationState);
        }

        public string ApplicationState
        {
            get { return _applicationState; }
            set
            {
                _applicationState = value;
                lblApplicationState.Text = value;
            }
        }
    }
}

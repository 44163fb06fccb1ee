/*
 * Shows the booster speed-regulation picture with labels laid over it. The constructor builds the
 * controls from the designer layout, then fills each label's text from resource strings.
 */
using System.Windows.Forms;


namespace MimeRa.Diagnostic.LevelControlUC
{
    public partial class Booster_SpeedGraph : UserControl
    {
        public Booster_SpeedGraph()
        {
            InitializeComponent();

            // These assignments run after InitializeComponent, so these strings replace any text
            // the layout resources applied.
            lbl_OFF.Text = Properties.Resources.Graph_BoosterOffTime;
            lbl_ON.Text = Properties.Resources.Graph_BoosterOnTime;
            lbl_Speed_Yaxis.Text = Properties.Resources.Graph_BoosterSpeed_Y_Axis;
            lbl_Speed_Xaxis.Text = Properties.Resources.Graph_BoosterSpeed_X_Axis;
            lbl_StagingSpeed.Text = Properties.Resources.Graph_BoosterSpeed;
            lbl_StagingSpeedOffset.Text = Properties.Resources.Graph_BoosterSpeedOffset;
            lbl_StagingBypassSpeed.Text = Properties.Resources.Graph_BoosterSpeedBypass;
            lbl_StagingDelay.Text = Properties.Resources.Graph_BoosterStagingDelay;
            lbl_StagingBypassTime.Text = Properties.Resources.Graph_BoosterStagingBypassTime;
            lbl_DOLpump.Text = Properties.Resources.Graph_BoosterDOL;
        }
    }
}

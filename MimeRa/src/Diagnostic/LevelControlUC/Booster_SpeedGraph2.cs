/*
 * Shows the same picture and labels as Booster_SpeedGraph, but without the bypass-time label. The
 * constructor lays out the controls, then sets each label's text from resource strings.
 */
using System.Windows.Forms;

namespace MimeRa.Diagnostic.LevelControlUC
{
    public partial class Booster_SpeedGraph2 : UserControl
    {
        public Booster_SpeedGraph2()
        {
            InitializeComponent();

            // These run after InitializeComponent, so the resource strings override layout text.
            // No StagingBypassTime label exists in this variant.
            lbl_OFF.Text = Properties.Resources.Graph_BoosterOffTime;
            lbl_ON.Text = Properties.Resources.Graph_BoosterOnTime;
            lbl_Speed_Yaxis.Text = Properties.Resources.Graph_BoosterSpeed_Y_Axis;
            lbl_Speed_Xaxis.Text = Properties.Resources.Graph_BoosterSpeed_X_Axis;
            lbl_StagingSpeed.Text = Properties.Resources.Graph_BoosterSpeed;
            lbl_StagingSpeedOffset.Text = Properties.Resources.Graph_BoosterSpeedOffset;
            lbl_StagingBypassSpeed.Text = Properties.Resources.Graph_BoosterSpeedBypass;
            lbl_StagingDelay.Text = Properties.Resources.Graph_BoosterStagingDelay;
            lbl_DOLpump.Text = Properties.Resources.Graph_BoosterDOL;
        }        
    }
}

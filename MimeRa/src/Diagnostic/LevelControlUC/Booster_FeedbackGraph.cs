/*
 * Shows the booster pressure regulation picture with five captions under it; at 18 pixels per
 * caption the control ends 274 pixels high.
 */
namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Booster condition diagram: staging by feedback.</summary>
    public class Booster_FeedbackGraph : DiagramPicture
    {
        public Booster_FeedbackGraph() : base(Properties.Resources.Booster_PressureRegulation, Properties.Resources.Graph_BoosterPres_Y_Axis, Properties.Resources.Graph_BoosterPressSetpoint, Properties.Resources.Graph_BoosterPressure, Properties.Resources.Graph_BoosterStagingDelay)
        {
        }
    }
}

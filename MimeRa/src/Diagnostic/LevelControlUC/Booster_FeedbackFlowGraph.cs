/*
 * Shows the booster pressure regulation picture with five captions listed under it in the order
 * passed, the same five as the feedback-only diagram.
 */
namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Booster condition diagram: staging by feedback and flow.</summary>
    public class Booster_FeedbackFlowGraph : DiagramPicture
    {
        /// <summary>
        /// Each caption adds 18 pixels under the 182-pixel picture area, so five captions end the
        /// control at 182 + 90 + 2 = 274 pixels.
        /// </summary>
        public Booster_FeedbackFlowGraph() : base(Properties.Resources.Booster_PressureRegulation, Properties.Resources.Graph_BoosterPres_Y_Axis, Properties.Resources.Graph_BoosterPressSetpoint, Properties.Resources.Graph_BoosterPressure, Properties.Resources.Graph_BoosterStagingDelay)
        {
        }
    }
}

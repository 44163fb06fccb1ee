/*
 * Shows the booster speed regulation picture with five captions: the speed Y axis and X axis, the
 * speed, the speed offset and the staging delay.
 */
namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Booster condition diagram: staging by speed and flow.</summary>
    public class Booster_SpeedFlowGraph : DiagramPicture
    {
        /// <summary>
        /// Five captions give the same 274-pixel height as the feedback diagrams.
        /// </summary>
        public Booster_SpeedFlowGraph() : base(Properties.Resources.Booster_SpeedRegulation_new, Properties.Resources.Graph_BoosterSpeed_Y_Axis, Properties.Resources.Graph_BoosterSpeed_X_Axis, Properties.Resources.Graph_BoosterSpeed, Properties.Resources.Graph_BoosterSpeedOffset, Properties.Resources.Graph_BoosterStagingDelay)
        {
        }
    }
}

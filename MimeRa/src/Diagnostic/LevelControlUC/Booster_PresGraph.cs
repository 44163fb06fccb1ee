/*
 * Shows the booster pressure regulation picture with seven captions, adding the speed X axis and
 * the working area to the feedback diagrams' five.
 */
namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Booster condition diagram: pressure regulation (staging by pressure).</summary>
    public class Booster_PresGraph : DiagramPicture
    {
        /// <summary>
        /// Seven captions at 18 pixels each start at 182, so the control ends at 182 + 126 + 2 =
        /// 310 pixels high.
        /// </summary>
        public Booster_PresGraph() : base(Properties.Resources.Booster_PressureRegulation, Properties.Resources.Graph_BoosterPres_Y_Axis, Properties.Resources.Graph_BoosterSpeed_X_Axis, Properties.Resources.Graph_BoosterPressSetpoint, Properties.Resources.Graph_BoosterPressure, Properties.Resources.Graph_BoosterWorkingArea, Properties.Resources.Graph_BoosterStagingDelay)
        {
        }
    }
}

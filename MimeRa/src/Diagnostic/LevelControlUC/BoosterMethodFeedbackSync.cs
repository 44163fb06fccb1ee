namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Booster method diagram: the pumps follow the feedback in synchronized mode (SYNC).</summary>
    public class BoosterMethodFeedbackSync : DiagramPicture
    {
        public BoosterMethodFeedbackSync() : base(Properties.Resources.BoosterDiagram)
        {
        }
    }
}

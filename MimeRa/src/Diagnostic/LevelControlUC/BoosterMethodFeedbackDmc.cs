namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Booster method diagram: the pumps follow the feedback in direct mode (DMC).</summary>
    public class BoosterMethodFeedbackDmc : DiagramPicture
    {
        public BoosterMethodFeedbackDmc() : base(Properties.Resources.BoosterDiagram)
        {
        }
    }
}

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Level control mode diagram: filling the tank.</summary>
    public class LevelControlModeFill : DiagramPicture
    {
        public LevelControlModeFill() : base(Properties.Resources.Level_Fillingflow)
        {
        }
    }
}

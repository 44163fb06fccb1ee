namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Level control mode diagram: emptying the tank.</summary>
    public class LevelControlEmpty : DiagramPicture
    {
        public LevelControlEmpty() : base(Properties.Resources.Level_Emptyingflow)
        {
        }
    }
}

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Lead pump diagram: one variable speed drive per pump.</summary>
    public class NVSD : DiagramPicture
    {
        public NVSD() : base(Properties.Resources.NVSD)
        {
        }
    }
}

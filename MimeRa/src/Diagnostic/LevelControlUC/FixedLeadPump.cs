namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Lead pump diagram: fixed lead pump (no lead pump alternation).</summary>
    public class FixedLeadPump : DiagramPicture
    {
        public FixedLeadPump() : base(Properties.Resources._1VFD_NDOL_1Lead)
        {
        }
    }
}

namespace MimeRa.Diagnostic.LevelControlUC
{
    /// <summary>Lead pump diagram: variable lead pump (lead pump alternation).</summary>
    public class VariableLeadPump : DiagramPicture
    {
        public VariableLeadPump() : base(Properties.Resources._1VFD_NDOL_NLead)
        {
        }
    }
}

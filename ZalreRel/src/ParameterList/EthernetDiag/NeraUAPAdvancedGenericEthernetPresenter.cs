using CommonDtmPresenter.Diag;

namespace ZalreRel.ParameterList.EthernetDiag
{
    /// <summary>
    /// Classe du presenter du DTM Général Ethernet Avancé.
    /// </summary>
    public class NeraUAPAdvancedGenericEthernetPresenter : AdvancedGenericEthernetPresenter
    {
        /// <summary>
        /// Get the path on the file system for getting the diagnostic.
        /// </summary>
        /// <returns>The complete path.</returns>
        protected override string GetFilePath()
        {
            // The UAP variant reads the same basic diagnostic file name from the UAP0 branch
            // instead of IPCL.
            return @"Proc:/Mod/Diag/A/ADV/UAP0/DiagBasic0.bin";

        }
    }
}

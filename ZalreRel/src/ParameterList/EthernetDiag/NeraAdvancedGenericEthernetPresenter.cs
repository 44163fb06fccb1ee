using CommonDtmPresenter.Diag;

namespace ZalreRel.ParameterList.EthernetDiag
{
    /// <summary>
    /// Classe du presenter du DTM Général Ethernet Avancé.
    /// </summary>
    public class NeraAdvancedGenericEthernetPresenter : AdvancedGenericEthernetPresenter
    {
        /// <summary>
        /// Get the path on the file system for getting the diagnostic.
        /// </summary>
        /// <returns>The complete path.</returns>
        protected override string GetFilePath()
        {
            // Diagnostic file read by the advanced generic Ethernet view, under the IPCL branch of
            // the module tree.
            return @"Proc:/Mod/Diag/A/ADV/IPCL/DiagBasic0.bin";

        }
    }
}

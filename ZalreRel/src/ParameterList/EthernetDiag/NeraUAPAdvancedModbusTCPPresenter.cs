using CommonDtmPresenter.Diag;

namespace ZalreRel.ParameterList.EthernetDiag
{
    /// <summary>
    /// Classe du presenter du DTM Modbus UAP.
    /// </summary>
    public class NeraUAPAdvancedModbusTCPPresenter : ModbusTCPPresenter
    {
        /// <summary>
        /// Get the path on the file system for getting the diagnostic.
        /// </summary>
        /// <returns>The complete path.</returns>
        protected override string GetFilePath()
        {
            // This uses the same UAP0 file as the UAP generic Ethernet presenter, so both views
            // read one source.
            return @"Proc:/Mod/Diag/A/ADV/UAP0/DiagBasic0.bin";

        }
    }
}

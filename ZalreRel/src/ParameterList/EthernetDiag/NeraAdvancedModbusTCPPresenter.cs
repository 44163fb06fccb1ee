using CommonDtmPresenter.Diag;

namespace ZalreRel.ParameterList.EthernetDiag
{
    /// <summary>
    /// Classe du presenter du DTM Modbus IPCL.
    /// </summary>
    public class NeraAdvancedModbusTCPPresenter : ModbusTCPPresenter
    {
        /// <summary>
        /// Get the path on the file system for getting the diagnostic.
        /// </summary>
        /// <returns>The complete path.</returns>
        protected override string GetFilePath()
        {
            // This uses the same IPCL file as the generic Ethernet presenter, so both views read
            // one source.
            return @"Proc:/Mod/Diag/A/ADV/IPCL/DiagBasic0.bin";

        }
    }
}

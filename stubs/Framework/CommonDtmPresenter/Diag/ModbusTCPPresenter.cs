// Stand-in for the maker's DTM framework: the business presenter of the Modbus TCP diagnostic view of an option module: the
// same basic diagnostic file as the generic Ethernet view, asked with "ModbusTCPDiagnosticInfo".
namespace CommonDtmPresenter.Diag
{
    public abstract class ModbusTCPPresenter : AdvancedGenericEthernetPresenter
    {
        protected override string DiagnosticInfoId
        {
            get { return "ModbusTCPDiagnosticInfo"; }
        }
    }
}

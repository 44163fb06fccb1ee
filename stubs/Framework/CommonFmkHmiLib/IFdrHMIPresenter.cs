// Stand-in for the maker's DTM framework: what the FDR settings panel (FDRPanel) asks of its HMI presenter, the framework's
// FdrHMIPresenter or the one a DTM's FDR panel creates (MimeRa's FDRPanelPresenter): the settings' values ("GetFdrInfo"), a
// user's change of a setting, the transfer action.
namespace CommonFmkHmiLib
{
    public interface IFdrHMIPresenter
    {
        object GetInfo();

        bool UpdateControlValueToModel(string id, object value);

        void ExecuteFdrAction(string infoId, uint transferVal);
    }
}

// Stand-in for the maker's DTM framework: the business presenter of a dialog-box panel: every request goes to
// TreatCurrentExternalRequest.
using KernelInterfaces.Techno;

namespace GUILibraryInterfaces.UIPresenter
{
    public class PSDialogBoxGenericPresenter : BusinessPresenter
    {
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            return TreatCurrentExternalRequest(request);
        }
    }
}

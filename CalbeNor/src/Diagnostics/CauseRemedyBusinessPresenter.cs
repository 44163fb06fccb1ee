/*
 * Replaces the base cause/remedy presenter with no-ops: TreatCurrentRequest returns null for every
 * request, and initialization and release report success without doing any work.
 */
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;
using CauseRemedyBusinessPresenterBase = CommonFmkBusinessLib.CauseRemedy.CauseRemedyBusinessPresenter;

namespace CalbeNor.Diagnostics
{
    public class CauseRemedyBusinessPresenter : CauseRemedyBusinessPresenterBase
    {
        public override UiResponseMessage TreatCurrentRequest(UiRequestMessage request)
        {
            return null;
        }

        public override bool InitializePresenter(string paramPanelId)
        {
            return true;
        }

        public override bool ReleasePresenter()
        {
            return true;
        }
    }
}

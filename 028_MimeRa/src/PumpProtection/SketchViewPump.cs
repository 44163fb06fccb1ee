using System.ComponentModel;
using CommonDtmPanels.Common;

namespace MimeRa.PumpProtection
{
    /// <summary>
    /// Base of the pump protection pages that the pump protection home page docks: a sketch view
    /// settings page that tells the home page, through PageCancelled, when the page is left (home,
    /// apply or cancel).
    /// </summary>
    public class SketchViewPump : SketchViewCommonPanel
    {
        /// <summary>Raised when the page is left, to go back to the home page.</summary>
        public event CancelEventHandler PageCancelled;

        /// <summary>Leaves the page: raises PageCancelled, with Cancel set as given.</summary>
        public void PageCancelledMeth(bool cancel)
        {
            PageCancelled?.Invoke(this, new CancelEventArgs(cancel));
        }
    }
}

using System;
using System.ComponentModel;
using System.Linq;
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

        /// <summary>
        /// The home page builds a page's layout before it docks it, so the page's values arrive
        /// before it has a handle and its mode-dependent settings skip them: they are set again
        /// once the page is shown.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            foreach (var controlInfo in controlsInfo.Values.Where(c => c.Value != null).ToList())
            {
                SetControlValue(controlInfo);
            }
        }

        /// <summary>Leaves the page: raises PageCancelled, with Cancel set as given.</summary>
        public void PageCancelledMeth(bool cancel)
        {
            PageCancelled?.Invoke(this, new CancelEventArgs(cancel));
        }
    }
}

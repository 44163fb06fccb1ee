using CommonDtmPanels.Common;
using GUILibraryInterfaces.UIPresenter;

namespace MimeRa.Diagnostic
{
    /// <summary>
    /// The booster control display of the common sketch view kind, with its own HMI presenter;
    /// the values it shows are the linked sketch view controls placed on it.
    /// </summary>
    public class BoosterControlDisplay : SketchViewCommonPanel
    {
        public override HMIPresenter CreateHMIPresenter(string id)
        {
            if (hmiPresenter == null)
            {
                hmiPresenter = new BoosterControlDisplayHmiPresenter(id, this);
            }
            return hmiPresenter;
        }

        public override HMIPresenter GetHMIPresenter(string id)
        {
            return hmiPresenter;
        }
    }
}

using CommonDtmPanels.Common;
using GUILibraryInterfaces.BaseClassContainer;

namespace MimeRa.AntiJam
{
    /// <summary>
    /// HMI presenter of the anti-jam page: the common sketch view presenter (values, writes,
    /// apply/discard) of the page's parameters.
    /// </summary>
    public class AntiJamHmiPresenter : SketchViewCommonHMIPresenter
    {
        public AntiJamHmiPresenter(string panelId, PanelContainer panelContainer)
            : base(panelId, panelContainer)
        {
        }
    }
}

// Stand-in for the maker's DTM framework: what the GUI manager holds for an open panel: the panel, its HMI presenter and its
// business presenter.
using DD.SysDev.Architecture;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;

namespace GUIManager.Common
{
    public class PanelData
    {
        public string PanelId { get; set; }

        public string Text { get; set; }

        public IDeviceBrick Device { get; set; }

        public PanelContainer Panel { get; set; }

        public HMIPresenter HMIPresenter { get; set; }

        /// <summary>The panel's business presenter (null when its entry names none).</summary>
        public BusinessPresenter Presenter { get; set; }
    }
}

using HMIDeviceLibrary.SketchView;

namespace MimeRa.FDR
{
    class FDRStatusPresenter : SketchViewBasePresenter
    {
        private FDRStatus _fdrPanel;

        /// <summary>
        /// Constructor of Presenter class
        /// </summary>
        /// <param name="panelId">PanelId</param>
        /// <param name="panelContainer">Reference of Panel Container</param>
        public FDRStatusPresenter(string panelId, FDRStatus panelContainer)
          : base(panelId, panelContainer)
        {
            // Keeps the typed view so FDRStatus members are reachable without casting the base
            // container.
            _fdrPanel = panelContainer;
        }
    }
}

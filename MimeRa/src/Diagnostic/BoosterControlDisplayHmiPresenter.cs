/*
 * Presenter for a BoosterControlDisplay: it passes the panel id and container to the base
 * presenter and keeps a typed reference to the container.
 */
using CommonDtmPanels.Common;
using GUILibraryInterfaces;
using HMIDeviceLibrary.SketchView;
using CommonDtmPanels;

namespace MimeRa.Diagnostic
{
	public class BoosterControlDisplayHmiPresenter : SketchViewCommonHMIPresenter
	{
        private readonly BoosterControlDisplay _BoosterControlDisplay;

        public BoosterControlDisplayHmiPresenter(string panelId, BoosterControlDisplay panelContainer)
			: base(panelId, panelContainer)
		{
			_BoosterControlDisplay = panelContainer;
		}
	}
}

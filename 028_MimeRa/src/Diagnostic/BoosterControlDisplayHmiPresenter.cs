using CommonDtmPanels.Common;
using CommonDtmPanels.Common.PropertyMap;
using GUILibraryInterfaces;
using GUILibraryInterfaces.Common.DtmArea;
using HMIDeviceLibrary.GUI;
using HMIDeviceLibrary.PropertyChain;
using HMIDeviceLibrary.SketchView;
using CommonDtmPanels;
using HMIDeviceLibrary.PanelEngine;

namespace MimeRa.Diagnostic
{
	/// <summary>
	/// Presenter for the booster-control display; it keeps a typed reference to its container
	/// alongside the base one.
	/// </summary>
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

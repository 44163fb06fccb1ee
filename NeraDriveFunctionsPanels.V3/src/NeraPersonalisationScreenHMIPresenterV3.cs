/*
 * Presenter for the V3 personalisation screen; it passes the panel id and container to the base
 * presenter and keeps the container as a NeraPersonalisationScreenV3, or null if it is another
 * type.
 */
namespace NeraDriveFunctionsPanels.V3.Personalisation
{
    using NeraDriveFunctionsPanels.Personalisation;
    using GUILibraryInterfaces.BaseClassContainer;

    public class NeraPersonalisationScreenHMIPresenterV3 : NeraPersonalisationScreenHMIPresenter
    {
        private NeraPersonalisationScreenV3 panelControl;

        public NeraPersonalisationScreenHMIPresenterV3(string panelId, PanelContainer panelContainer )
            : base( panelId, panelContainer )
        {
            panelControl = panelContainer as NeraPersonalisationScreenV3;
        }
    }
}

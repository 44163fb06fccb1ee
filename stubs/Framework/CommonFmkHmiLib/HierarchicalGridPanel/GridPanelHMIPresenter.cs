// Stand-in for the maker's DTM framework: the HMI presenter of the hierarchical grid panel: the business presenter's events
// (HMIEventMessage) go to the panel.
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonFmkHmiLib.HierarchicalGridPanel
{
    public class GridPanelHMIPresenter : HMIPresenter
    {
        public GridPanelHMIPresenter(string panelId, GridPanel panel)
            : base(panelId, panel)
        {
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            foreach (var message in eventMessages)
            {
                var hmiEvent = message as HMIEventMessage;
                if (hmiEvent != null)
                {
                    ((GridPanel)Panel).OnEvent(hmiEvent.HmiEvent, hmiEvent.Value);
                }
            }
        }
    }
}

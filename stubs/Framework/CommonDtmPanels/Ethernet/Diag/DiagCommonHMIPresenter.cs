// Stand-in for the maker's DTM framework: the HMI presenter of a diagnostic display panel (DiagCommonPanel): "SetSynchronizedState"
// events give the online state, every other EventInfo goes to the panel's SetControlValue.
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonDtmPanels.Ethernet.Diag
{
    public class DiagCommonHMIPresenter : SketchViewBasePresenter
    {
        public DiagCommonHMIPresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            var panel = Panel as DiagCommonPanel;
            if (panel == null || eventMessages == null)
            {
                return;
            }
            foreach (var message in eventMessages)
            {
                var eventInfo = message as EventInfo;
                if (eventInfo == null)
                {
                    continue;
                }
                if (eventInfo.InfoId == "SetSynchronizedState" && eventInfo.Value is bool)
                {
                    panel.SetSynchronizedState((bool)eventInfo.Value);
                }
                else
                {
                    panel.SetControlValue(eventInfo.InfoId, eventInfo.Value);
                }
            }
        }
    }
}

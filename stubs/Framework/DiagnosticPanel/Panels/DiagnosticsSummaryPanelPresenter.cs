// Stand-in for the maker's DTM framework: the HMI presenter of the diagnostics summary view: its business presenter's
// "DiagnosticsSummaryChange" events (HMIEventMessage, the whole summary) go to the view.
using GUILibraryInterfaces.BaseClassContainer;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace DiagnosticPanel.Panels
{
    public class DiagnosticsSummaryPanelPresenter : SketchViewBasePresenter
    {
        public DiagnosticsSummaryPanelPresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            foreach (var message in eventMessages)
            {
                var hmiEvent = message as HMIEventMessage;
                if (hmiEvent != null && hmiEvent.HmiEvent == "DiagnosticsSummaryChange")
                {
                    (Panel as DiagnosticsSummaryPanel)?.ShowSummary(hmiEvent.Value);
                }
            }
        }
    }
}

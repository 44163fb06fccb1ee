// Stand-in for the maker's DTM framework: the HMI presenter of a flat grid panel: it asks for the grid's settings and gives the
// grid the events its business presenter pushes ("Reload" with a DataTable, "ValueChange" with a RowFilter).
using System.Data;
using System.Linq;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.DataObjects.FlatGridModel;
using GUILibraryInterfaces.UIPresenter;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace CommonFmkHmiLib.FlatGridPanel
{
    public class FlatGridHMIPresenter : HMIPresenter
    {
        public FlatGridHMIPresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        public FlatGridSetting GetGridSettings()
        {
            var response = SendRequestsSync(new GetFlatGridSettingsRequest(panelId)).FirstOrDefault() as GetFlatGridSettingsResponse;
            return response?.FlatGridSettings;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            var grid = Panel as FlatGridPanel;
            if (grid == null || eventMessages == null)
            {
                return;
            }
            foreach (var message in eventMessages.OfType<HMIEventMessage>())
            {
                if (message.HmiEvent == "Reload" && message.Value is DataTable)
                {
                    grid.Reload((DataTable)message.Value);
                }
                else if (message.HmiEvent == "ValueChange" && message.Value is RowFilter)
                {
                    grid.ApplyRowFilter((RowFilter)message.Value);
                }
            }
        }
    }
}

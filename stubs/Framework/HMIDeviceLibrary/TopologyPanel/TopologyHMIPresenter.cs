// Stand-in for the maker's DTM framework: the HMI presenter of a topology panel; it asks the
// business presenter to show the panel's help.
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.UIPresenter;
using UIMessagesLibrary.UISpecificMessages;

namespace HMIDeviceLibrary.TopologyPanel
{
    public class TopologyHMIPresenter : HMIPresenter
    {
        public const string ShowHelpAction = "ShowHelp";

        public TopologyHMIPresenter(string panelId, PanelContainer panel)
            : base(panelId, panel)
        {
        }

        /// <summary>Whether the frame is the maker's PS3 FDT frame (asked of the business presenter).</summary>
        public bool IsPS3FDT()
        {
            var answer = SendRequestsSync(new GetInfoRqst(panelId) { InfoId = "IsPS3FDT" });
            var response = answer != null && answer.Length > 0 ? answer[0] as GetInfoRsp : null;
            return response?.Value is bool && (bool)response.Value;
        }

        /// <summary>Asks for the help of the panel's topic.</summary>
        public void ShowHelp(string topic)
        {
            SendRequestsSync(new PerformActionRqst(panelId) { ActionId = ShowHelpAction, Arguments = topic });
        }
    }
}

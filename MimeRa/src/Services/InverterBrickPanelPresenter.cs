using System.Data;
using HMIDeviceLibrary.SketchView;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace MimeRa.Services
{
    /// <summary>
    /// Presenter of the power modules (inverter, rectifier, AFE bricks) panel: asks the brick
    /// business presenter for the selected node's table and column count, and routes its events
    /// (brick order, online state) back to the panel.
    /// </summary>
    public class InverterBrickPanelPresenter : SketchViewBasePresenter
    {
        /// <summary>Info id under which the business presenter takes the selected tree node.</summary>
        private const string DataSourceDataset = "DATA_SOURCE_DATASET";

        private readonly InverterBrickPanel brickPanel;
        private string currentSelectedNode;

        public InverterBrickPanelPresenter(string panelId, InverterBrickPanel panelContainer)
            : base(panelId, panelContainer)
        {
            brickPanel = panelContainer;
        }

        /// <summary>The tree node the panel shows; setting it tells the business presenter.</summary>
        public string CurrentSelectedNode
        {
            get { return currentSelectedNode; }
            set
            {
                currentSelectedNode = value;
                SendRequestsSync(new SetInfoRqst(panelId) { InfoId = DataSourceDataset, Value = value });
            }
        }

        public object SendGetInfoRequest(string infoId)
        {
            var responses = SendRequestsSync(new GetInfoRqst(panelId) { InfoId = infoId });
            var response = responses != null && responses.Length > 0 ? responses[0] as GetInfoRsp : null;
            return response != null ? response.Value : null;
        }

        public object SendPerformActionRequest(string actionId, object arguments)
        {
            var responses = SendRequestsSync(new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments });
            var response = responses != null && responses.Length > 0 ? responses[0] as PerformActionRspExt : null;
            return response != null ? response.Result : null;
        }

        /// <summary>Number of brick columns of the node (0 when the business presenter gives none).</summary>
        public ushort GetNoOfColumnRequired(string selectedNode)
        {
            object result = SendPerformActionRequest("GetNoOfCoulmns", selectedNode);
            return result is ushort ? (ushort)result : (ushort)0;
        }

        /// <summary>The brick parameters of the selected node, as a table.</summary>
        public DataTable GetBrickDataTable()
        {
            return SendGetInfoRequest("GetBrickParameters") as DataTable;
        }

        public override void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
            if (eventMessages == null || eventMessages.Length == 0)
            {
                return;
            }
            base.SetMessagesFromExternal(eventMessages);
            foreach (UiEventMessage message in eventMessages)
            {
                var eventInfo = message as EventInfo;
                if (eventInfo == null || brickPanel == null)
                {
                    continue;
                }
                switch (eventInfo.InfoId)
                {
                    case "RearrangeBrick":
                        brickPanel.RearrangeBrick(eventInfo.Value as string);
                        break;
                    case "OnlineStateChanged":
                        if (eventInfo.Value is bool)
                        {
                            brickPanel.UpdateControl((bool)eventInfo.Value);
                        }
                        break;
                }
            }
        }
    }
}

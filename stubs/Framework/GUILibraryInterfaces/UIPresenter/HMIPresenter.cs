// Stand-in for the maker's DTM framework: the HMI side of a panel's presenters: it carries the panel's requests to the panel's
// business presenter (synchronously, or on a worker thread) and receives the events the business presenter pushes.
using System.Linq;
using System.Threading;
using GUILibraryInterfaces.BaseClassContainer;
using KernelInterfaces.Techno;
using UIMessagesLibrary.UISpecificMessages;

namespace GUILibraryInterfaces.UIPresenter
{
    public class HMIPresenter
    {
        protected string panelId;

        public HMIPresenter(string panelId, PanelContainer panel)
        {
            this.panelId = panelId;
            Panel = panel;
        }

        public string PanelId
        {
            get { return panelId; }
        }

        public PanelContainer Panel { get; }

        /// <summary>The business presenter that answers this presenter's requests (wired by the GUI manager).</summary>
        public BusinessPresenter BusinessPresenter { get; set; }

        /// <summary>Sends the requests to the business presenter and returns its answers, in order.</summary>
        public UiResponseMessage[] SendRequestsSync(params UiRequestMessage[] requests)
        {
            var businessPresenter = BusinessPresenter;
            if (businessPresenter == null || requests == null)
            {
                return new UiResponseMessage[0];
            }
            return requests.Where(r => r != null)
                .Select(r => businessPresenter.TreatCurrentRequest(r))
                .Where(r => r != null)
                .ToArray();
        }

        /// <summary>Sends the requests on a worker thread; the answers come to NotifyAsyncRequestFinish.</summary>
        public void SendRequestAsync(params UiRequestMessage[] requests)
        {
            ThreadPool.QueueUserWorkItem(state => NotifyAsyncRequestFinish(SendRequestsSync(requests)));
        }

        /// <summary>The value of an information id (GetInfoRsp.Value).</summary>
        public object GetInfo(string infoId)
        {
            var response = SendRequestsSync(new GetInfoRqst(panelId) { InfoId = infoId }).FirstOrDefault() as GetInfoRsp;
            return response?.Value;
        }

        /// <summary>Sets the value of an information id; true when the business presenter accepted it.</summary>
        public object SetInfo(string infoId, object value)
        {
            var response = SendRequestsSync(new SetInfoRqst(panelId) { InfoId = infoId, Value = value }).FirstOrDefault() as SetInfoRsp;
            return response?.Success;
        }

        /// <summary>Performs an action; its result (PerformActionRspExt.Result).</summary>
        public object PerformAction(string actionId, object arguments)
        {
            var response = SendRequestsSync(new PerformActionRqst(panelId) { ActionId = actionId, Arguments = arguments }).FirstOrDefault() as PerformActionRspExt;
            return response?.Result;
        }

        /// <summary>Asks the frame to show the help at a topic (a "ShowHelp" event of the kernel).</summary>
        public void ShowHelp(string topic)
        {
            Panel?.ShowHelp(topic);
        }

        protected virtual void NotifyAsyncRequestFinish(UiResponseMessage[] responseMessages)
        {
        }

        /// <summary>Receives the events the business presenter pushes.</summary>
        public virtual void SetMessagesFromExternal(UiEventMessage[] eventMessages)
        {
        }
    }
}

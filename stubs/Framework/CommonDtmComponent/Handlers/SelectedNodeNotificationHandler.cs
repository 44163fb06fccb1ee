// Stand-in for the maker's DTM framework: a message shown when the user selects a node of the
// parameter list, once or each time as the message says.
using System.Collections.Generic;
using CommonDtmInterfaces;
using CommonDtmShared.ParameterList;

namespace CommonDtmComponent.Handlers
{
    public abstract class SelectedNodeNotificationHandler : DtmHandler
    {
        protected SelectedNodeNotificationHandler(IBaseHandlerManager baseHandlerManager)
            : base(baseHandlerManager)
        {
        }

        protected abstract Dictionary<string, NodeNotificationMessageModel> MessageDictionary { get; }

        protected virtual bool ShouldShowMessage(string nodeValue, NodeNotificationMessageModel messageModel)
        {
            return messageModel != null && !(messageModel.ShowMessageOnlyOnce && messageModel.IsMessageShown);
        }
    }
}

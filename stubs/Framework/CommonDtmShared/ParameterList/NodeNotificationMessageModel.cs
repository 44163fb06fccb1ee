// Stand-in for the maker's DTM framework: a message tied to a node of the parameter list.
namespace CommonDtmShared.ParameterList
{
    public class NodeNotificationMessageModel
    {
        public string NodeId { get; set; }

        public string Message { get; set; }

        public bool ShowMessageOnlyOnce { get; set; }

        public bool IsMessageShown { get; set; }
    }
}

// Stand-in for the maker's DTM framework: a request to perform an action, with its arguments.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class PerformActionRqst : UiRequestMessage
    {
        public PerformActionRqst(string panelId)
            : base(panelId)
        {
        }

        public string ActionId { get; set; }

        public object Arguments { get; set; }
    }
}

// Stand-in for the maker's DTM framework: the answer to a PerformActionRqst.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class PerformActionRsp : UiResponseMessage
    {
        public PerformActionRsp(string panelId)
            : base(panelId)
        {
        }

        public string ActionId { get; set; }

        public bool Success { get; set; }
    }
}

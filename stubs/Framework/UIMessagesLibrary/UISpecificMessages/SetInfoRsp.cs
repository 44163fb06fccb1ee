// Stand-in for the maker's DTM framework: the answer to a SetInfoRqst.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class SetInfoRsp : UiResponseMessage
    {
        public SetInfoRsp(string panelId)
            : base(panelId)
        {
        }

        public string InfoId { get; set; }

        public bool Success { get; set; }
    }
}

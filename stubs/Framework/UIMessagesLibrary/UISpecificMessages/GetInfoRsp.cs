// Stand-in for the maker's DTM framework: the value of an information id.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class GetInfoRsp : UiResponseMessage
    {
        public GetInfoRsp(string panelId)
            : base(panelId)
        {
        }

        public string InfoId { get; set; }

        public object Value { get; set; }
    }
}

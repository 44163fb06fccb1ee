// Stand-in for the maker's DTM framework: a request to set the value of an information id.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class SetInfoRqst : UiRequestMessage
    {
        public SetInfoRqst(string panelId)
            : base(panelId)
        {
        }

        public string InfoId { get; set; }

        public object Value { get; set; }
    }
}

// Stand-in for the maker's DTM framework: an information id whose value changed, pushed to the panel.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class EventInfo : UiEventMessage
    {
        public EventInfo(string panelId)
            : base(panelId)
        {
        }

        public string InfoId { get; set; }

        public object Value { get; set; }
    }
}

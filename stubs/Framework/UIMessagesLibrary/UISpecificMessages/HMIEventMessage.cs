// Stand-in for the maker's DTM framework: an event pushed to the panel, with its id and value.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class HMIEventMessage : UiEventMessage
    {
        public HMIEventMessage(string panelId)
            : base(panelId)
        {
        }

        public HMIEventMessage(string panelId, string hmiEvent, object value)
            : base(panelId)
        {
            HmiEvent = hmiEvent;
            Value = value;
        }

        public string HmiEvent { get; set; }

        public object Value { get; set; }
    }
}

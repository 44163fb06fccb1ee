// Stand-in for the maker's DTM framework: a flat grid panel's request for its settings and data.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class GetFlatGridSettingsRequest : UiRequestMessage
    {
        public GetFlatGridSettingsRequest(string panelId)
            : base(panelId)
        {
        }
    }
}

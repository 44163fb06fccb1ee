// Stand-in for the maker's DTM framework: the business presenter's answer to a request.
using System;

namespace KernelInterfaces.Techno
{
    [Serializable]
    public abstract class UiResponseMessage
    {
        protected UiResponseMessage(string panelId)
        {
            PanelId = panelId;
        }

        /// <summary>The id of the panel the message belongs to.</summary>
        public string PanelId { get; set; }
    }
}

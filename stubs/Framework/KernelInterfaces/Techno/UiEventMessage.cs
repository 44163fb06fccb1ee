// Stand-in for the maker's DTM framework: an event a business presenter pushes to its panel's HMI presenters.
using System;

namespace KernelInterfaces.Techno
{
    [Serializable]
    public abstract class UiEventMessage
    {
        protected UiEventMessage(string panelId)
        {
            PanelId = panelId;
        }

        /// <summary>The id of the panel the message belongs to.</summary>
        public string PanelId { get; set; }
    }
}

// Stand-in for the maker's DTM framework: a request an HMI presenter sends to its panel's business presenter.
using System;

namespace KernelInterfaces.Techno
{
    [Serializable]
    public abstract class UiRequestMessage
    {
        protected UiRequestMessage(string panelId)
        {
            PanelId = panelId;
        }

        /// <summary>The id of the panel the message belongs to.</summary>
        public string PanelId { get; set; }
    }
}

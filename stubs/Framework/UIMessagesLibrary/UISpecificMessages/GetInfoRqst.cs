// Stand-in for the maker's DTM framework: a request for the value of an information id.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class GetInfoRqst : UiRequestMessage
    {
        public GetInfoRqst(string panelId)
            : base(panelId)
        {
        }

        public string InfoId { get; set; }

        /// <summary>The request's arguments (if the information id needs any).</summary>
        public object[] arguments;
    }
}

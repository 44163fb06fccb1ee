// Stand-in for the maker's DTM framework: the answer to a PerformActionRqst with the action's result.
using System;
using KernelInterfaces.Techno;

namespace UIMessagesLibrary.UISpecificMessages
{
    [Serializable]
    public class PerformActionRspExt : PerformActionRsp
    {
        public PerformActionRspExt(string panelId)
            : base(panelId)
        {
        }

        public object Result { get; set; }
    }
}

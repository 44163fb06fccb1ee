// Stand-in for the maker's DTM framework (scope): a channel's traces by index (their names) and the index of
// the trace the channel's samples go to.
using System.Collections.Generic;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeTraceChannelLinkAttributes
    {
        public Int32Attribute ActiveTraceAttr { get; } = new Int32Attribute("ActiveTrace", new Int32Type(), 0);

        public Dictionary<int, StringAttribute> TracesAttrsDic { get; } = new Dictionary<int, StringAttribute>();
    }
}

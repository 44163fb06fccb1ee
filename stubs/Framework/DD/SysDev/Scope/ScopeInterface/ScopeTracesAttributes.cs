// Stand-in for the maker's DTM framework (scope): the scope's traces by name.
using System.Collections.Generic;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeTracesAttributes
    {
        public Dictionary<string, ScopeTraceAttributes> TracesDic { get; } = new Dictionary<string, ScopeTraceAttributes>();
    }
}

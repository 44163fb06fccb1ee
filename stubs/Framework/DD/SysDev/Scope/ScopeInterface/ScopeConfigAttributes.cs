// Stand-in for the maker's DTM framework (scope): the scope selected ("FastScope" or "SlowScope") and the
// configuration of each scope by its name.
using System.Collections.Generic;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeConfigAttributes
    {
        public StringAttribute SelectedScopeAttr { get; } = new StringAttribute("SelectedScope", new StringType(), string.Empty);

        public Dictionary<string, ScopeSubConfigAttributes> ScopeSubConfigDic { get; } = new Dictionary<string, ScopeSubConfigAttributes>();
    }
}

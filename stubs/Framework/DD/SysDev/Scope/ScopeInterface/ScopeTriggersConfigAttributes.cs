// Stand-in for the maker's DTM framework (scope): the trigger settings shown (by name) and each one by name.
using System.Collections.Generic;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeTriggersConfigAttributes
    {
        public StringAttribute SelectedDisplayAttr { get; } = new StringAttribute("SelectedDisplay", new StringType(), string.Empty);

        public Dictionary<string, ScopeTriggersSubConfigAttributes> TriggersSubConfigDic { get; } = new Dictionary<string, ScopeTriggersSubConfigAttributes>();
    }
}

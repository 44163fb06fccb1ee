// Stand-in for the maker's DTM framework (scope): one trigger setting: its mode ("Single", "StartStop", ...)
// and its two triggers, [0] the start trigger and [1] the stop trigger.
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeTriggersSubConfigAttributes
    {
        public StringAttribute SelectedModeAttr { get; } = new StringAttribute("SelectedMode", new StringType(), "Single");

        public ScopeTriggerAttributes[] ScopeTriggersArray { get; } = { new ScopeTriggerAttributes(), new ScopeTriggerAttributes() };
    }
}

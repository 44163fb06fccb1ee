// Stand-in for the maker's DTM framework (scope): one trigger: its delay and filter (µs) and its ten
// conditions.
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeTriggerAttributes
    {
        public const int NumberOfConditions = 10;

        public ScopeTriggerAttributes()
        {
            for (int i = 0; i < TriggerConditionsArray.Length; i++)
            {
                TriggerConditionsArray[i] = new TriggerConditionAttributes();
            }
        }

        public DoubleAttribute SelectedDelayAttr { get; } = new DoubleAttribute("SelectedDelay", new DoubleType(), 0d);

        public DoubleAttribute SelectedFilterAttr { get; } = new DoubleAttribute("SelectedFilter", new DoubleType(), 0d);

        public TriggerConditionAttributes[] TriggerConditionsArray { get; } = new TriggerConditionAttributes[NumberOfConditions];
    }
}

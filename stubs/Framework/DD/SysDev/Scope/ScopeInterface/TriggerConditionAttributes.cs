// Stand-in for the maker's DTM framework (scope): one trigger condition: the parameter it watches (device
// name, model path), its type ("RisingEdge", "FallingEdge", "LimitCrossing", "WindowsOut", "WindowsIn", ...),
// its levels (raw values as text), whether it is selected, its link with the next one ("And", "Or") and
// whether it has triggered.
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class TriggerConditionAttributes
    {
        public StringAttribute ParameterDeviceName { get; } = new StringAttribute("ParameterDeviceName", new StringType(), string.Empty);

        public StringAttribute ParameterPath { get; } = new StringAttribute("ParameterPath", new StringType(), string.Empty);

        public StringAttribute TypeAttr { get; } = new StringAttribute("Type", new StringType(), string.Empty);

        public StringAttribute Value1Attr { get; } = new StringAttribute("Value1", new StringType(), string.Empty);

        public StringAttribute Value2Attr { get; } = new StringAttribute("Value2", new StringType(), string.Empty);

        public BooleanAttribute SelectedAttr { get; } = new BooleanAttribute("Selected", new BooleanType(), false);

        public StringAttribute LinkWithNextConditionAttr { get; } = new StringAttribute("LinkWithNextCondition", new StringType(), string.Empty);

        public BooleanAttribute TriggeredAttr { get; } = new BooleanAttribute("Triggered", new BooleanType(), false);
    }
}

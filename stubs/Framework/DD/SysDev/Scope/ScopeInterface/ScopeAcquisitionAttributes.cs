// Stand-in for the maker's DTM framework (scope): the acquisition's state. A service asks for a new state
// (ScopeStateNew: NONE, STOPPED, WAITING, TRIGGERING, READY); the scope then takes it: the current state
// becomes the last one and the new one the current one.
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Descriptors.DataTypes.Enums;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeAcquisitionAttributes
    {
        public ScopeAcquisitionAttributes()
        {
            ScopeStateNewAttr = new Int32EnumAttribute("ScopeStateNew", States(), 0);
            ScopeStateCurrentAttr = new Int32EnumAttribute("ScopeStateCurrent", States(), 0);
            ScopeStateLastAttr = new Int32EnumAttribute("ScopeStateLast", States(), 0);
            ScopeStateNewAttr.ValueChanged += (sender, attribute) =>
            {
                ScopeStateLastAttr.ChangeFrom(this, ScopeStateCurrentAttr.AsObject());
                ScopeStateCurrentAttr.ChangeFrom(this, attribute.AsObject());
            };
        }

        public BooleanAttribute ScopeConfigChangedAttr { get; } = new BooleanAttribute("ScopeConfigChanged", new BooleanType(), false);

        public Int32EnumAttribute ScopeStateNewAttr { get; }

        public Int32EnumAttribute ScopeStateCurrentAttr { get; }

        public Int32EnumAttribute ScopeStateLastAttr { get; }

        /// <summary>The part of the acquisition done, in percent.</summary>
        public DoubleAttribute RemainingRecordingTimeAttr { get; } = new DoubleAttribute("RemainingRecordingTime", new DoubleType(), 0d);

        /// <summary>The text the scope shows about the acquisition.</summary>
        public StringAttribute StatusAttr { get; } = new StringAttribute("Status", new StringType(), string.Empty);

        private static EnumType<int> States()
        {
            var states = new EnumType<int>();
            states.AddValue("NONE", -1, null);
            states.AddValue("STOPPED", 0, null);
            states.AddValue("WAITING", 1, null);
            states.AddValue("TRIGGERING", 2, null);
            states.AddValue("READY", 3, null);
            return states;
        }
    }
}

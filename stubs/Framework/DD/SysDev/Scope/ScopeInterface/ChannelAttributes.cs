// Stand-in for the maker's DTM framework (scope): one channel slot: the device (its DeviceId) and the model
// path of the parameter it records; empty when the slot is not used.
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ChannelAttributes
    {
        public StringAttribute ParameterDeviceName { get; } = new StringAttribute("ParameterDeviceName", new StringType(), string.Empty);

        public StringAttribute ParameterPath { get; } = new StringAttribute("ParameterPath", new StringType(), string.Empty);
    }
}

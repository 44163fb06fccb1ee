// Stand-in for the maker's DTM framework (device access structures): a capture datum of a scope record: a
// parameter recorded once, at the trigger, with its raw value.
namespace PMDeviceAccessMS.AccessStructures
{
    public class ScopeUserData
    {
        public ScopeVariableConfiguration Config { get; set; } = new ScopeVariableConfiguration();

        public uint ParameterValue { get; set; }
    }
}

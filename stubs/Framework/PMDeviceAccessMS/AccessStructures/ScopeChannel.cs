// Stand-in for the maker's DTM framework (device access structures): a channel of a scope record: the
// parameter recorded and its points (raw values, in time order).
namespace PMDeviceAccessMS.AccessStructures
{
    public class ScopeChannel
    {
        public ScopeVariableConfiguration Config { get; set; } = new ScopeVariableConfiguration();

        public uint[] Points { get; set; } = new uint[0];
    }
}

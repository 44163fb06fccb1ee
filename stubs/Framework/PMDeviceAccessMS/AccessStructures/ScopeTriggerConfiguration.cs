// Stand-in for the maker's DTM framework (device access structures): how a scope record was triggered: the
// trigger delay, the trigger's position in the table of points, and the sampling time (µs).
namespace PMDeviceAccessMS.AccessStructures
{
    public class ScopeTriggerConfiguration
    {
        public short TriggerDelay { get; set; }

        public ushort TriggerPositionInTable { get; set; }

        public uint SamplingTime { get; set; }
    }
}

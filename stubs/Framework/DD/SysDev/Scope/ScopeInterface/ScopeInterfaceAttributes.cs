// Stand-in for the maker's DTM framework (scope): the settings and state of the scope panel that it hands
// a device's "DeviceGetScopeData" service: acquisition state, configuration (fast or slow scope, channels,
// triggers, capture data), the links from channels to traces, and the traces the samples are drawn on.
namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeInterfaceAttributes
    {
        public ScopeAcquisitionAttributes ScopeAcquisition { get; } = new ScopeAcquisitionAttributes();

        public ScopeConfigAttributes ScopeConfig { get; } = new ScopeConfigAttributes();

        public ScopeTraceChannelLinksAttributes ScopeTraceChannelLinks { get; } = new ScopeTraceChannelLinksAttributes();

        public ScopeTracesAttributes ScopeTraces { get; } = new ScopeTracesAttributes();
    }
}

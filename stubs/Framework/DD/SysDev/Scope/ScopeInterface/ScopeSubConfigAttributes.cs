// Stand-in for the maker's DTM framework (scope): one scope's configuration: sampling rate and duration (µs),
// its channels and triggers, and the capture data (parameters recorded once, by device name and model path,
// with their values as text).
using System.Collections.Generic;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeSubConfigAttributes
    {
        public DoubleAttribute SelectedRateAttr { get; } = new DoubleAttribute("SelectedRate", new DoubleType(), 0d);

        public DoubleAttribute SelectedDurationAttr { get; } = new DoubleAttribute("SelectedDuration", new DoubleType(), 0d);

        public ScopeChannelsConfigAttributes ChannelsConfig { get; } = new ScopeChannelsConfigAttributes();

        public ScopeTriggersConfigAttributes TriggersConfig { get; } = new ScopeTriggersConfigAttributes();

        public ListOfStringsAttribute CaptureDataDeviceNamesAttr { get; } = new ListOfStringsAttribute("CaptureDataDeviceNames", null, new List<string>());

        public ListOfStringsAttribute CaptureDataPathsAttr { get; } = new ListOfStringsAttribute("CaptureDataPaths", null, new List<string>());

        public ListOfStringsAttribute CaptureDataValuesAttr { get; } = new ListOfStringsAttribute("CaptureDataValues", null, new List<string>());
    }
}

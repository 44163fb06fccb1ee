// Stand-in for the maker's shared DTM components (device conversion): the conversion's report by configuration.
namespace CommonDtmShared.DeviceConversion.ConversionSummary
{
    public class ConfigurationReport
    {
        public int ApplicableNonModifiedParameters { get; set; }
    }
}

// Stand-in for the maker's shared DTM components (device conversion): the names of the files the conversion reads from
// the binaries' folder: the ATV61's parameters, code to long label (the same file ValteLix's ConversionSystemConvert reads).
namespace CommonDtmShared.DeviceConversion
{
    public static class GenerateAppSettingsFile
    {
        public const string Atv61ParametersFileName = "ATV61Paramaters.json";
    }
}

// Stand-in for the maker's DTM framework (parameter model): one pending modification as the "ParametersManagerServices"
// lists it for the properties pane (code, label, current and persisted values).
namespace ParametersManager.Services
{
    public class ModifiedParametersInfo
    {
        public string Code { get; set; }

        public string LongLabel { get; set; }

        public string CurrentValue { get; set; }

        public string PersistedValue { get; set; }
    }
}

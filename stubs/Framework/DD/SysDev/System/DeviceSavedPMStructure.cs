// Stand-in for the maker's DTM framework (device conversion): one saved parameter model of the source device
// of a conversion (its topology or its device parameters), as the conversion receives it.
using ParametersManager.Valorizations.Model;

namespace DD.SysDev.System
{
    public class DeviceSavedPMStructure
    {
        public IModel Model { get; set; }

        /// <summary>The id of the saved model (e.g. "DeviceParameters").</summary>
        public string ModelId { get; set; }

        /// <summary>The id of the source device that held it (e.g. "ATV61#DEV#Drive").</summary>
        public string DeviceId { get; set; }
    }
}

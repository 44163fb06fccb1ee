// Stand-in for the maker's DTM framework (device conversion): one saved parameter model of the source device
// of a conversion (its topology or its device parameters), as the conversion receives it.
using ParametersManager.Valorizations.Model;

namespace DD.SysDev.System
{
    public class DeviceSavedPMStructure
    {
        public IModel Model { get; set; }
    }
}

// Stand-in for the maker's DTM framework (the drive's parameter templates): a parameter of a
// fault's context, with its displayed value at each of the ten samples (2 ms to 20 ms).
using CommonParameterTemplates;

namespace NeraParameterTemplates
{
    public class FaultContextParameter : DeviceParameter
    {
        public FaultContextParameter(string id)
            : base(id)
        {
        }

        public string DisplayedVaue2ms { get; set; }

        public string DisplayedVaue4ms { get; set; }

        public string DisplayedVaue6ms { get; set; }

        public string DisplayedVaue8ms { get; set; }

        public string DisplayedVaue10ms { get; set; }

        public string DisplayedVaue12ms { get; set; }

        public string DisplayedVaue14ms { get; set; }

        public string DisplayedVaue16ms { get; set; }

        public string DisplayedVaue18ms { get; set; }

        public string DisplayedVaue20ms { get; set; }
    }
}

using System.Collections.Generic;
using ElviLia.TopologyPanel;

namespace ValteLix.DeviceConversion.TopologyModel
{
    /// <summary>
    /// What the topology conversion dialog box offers: the target references of the source drive, each with its
    /// firmwares, its current and its power.
    /// </summary>
    public class TopologyInformations
    {
        public Dictionary<ReferenceInfo, List<string>> ReferenceFirmwareMapping { get; } = new Dictionary<ReferenceInfo, List<string>>();

        public Dictionary<string, string> ReferenceCurrentMapping { get; } = new Dictionary<string, string>();

        public Dictionary<string, string> ReferencePowerMapping { get; } = new Dictionary<string, string>();

        public void ClearTopologyInformations()
        {
            ReferenceFirmwareMapping.Clear();
            ReferenceCurrentMapping.Clear();
            ReferencePowerMapping.Clear();
        }
    }
}

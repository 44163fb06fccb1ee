// Stand-in for the maker's DTM framework: the drive's monitored parameters and groups (second version).

using System.Collections.Generic;

namespace CommonDtmInterfaces.ParameterManagerInterfaces
{
    public interface IDtmMonitoringParameterHandlerV2
    {
        List<string> ListOfIOGroups { get; }

        List<string> MonitoringParameterGroups { get; }

        string MonitoringParametersForDisplayTab { get; }
    }
}

// Stand-in for the maker's DTM framework: the drive's monitored parameters and groups.

using System.Collections.Generic;

namespace CommonDtmInterfaces
{
    public interface IDtmMonitoringParameterHandler
    {
        List<string> ListOfMonitoredSettingsParameters { get; }

        List<string> GetMonitoredParameters();
    }
}

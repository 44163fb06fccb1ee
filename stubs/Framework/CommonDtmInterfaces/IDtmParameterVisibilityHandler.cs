// Stand-in for the maker's DTM framework: the visibility of the drive's parameters.

using System.Collections.Generic;
using CommonParameterTemplates;

namespace CommonDtmInterfaces
{
    public interface IDtmParameterVisibilityHandler
    {
        List<string> MonitoringParametersGroups { get; }

        void InitializeParameterForVisibilityMgmt(DeviceParameter parameter);

        void UpdateParametersVisibility(object sender, List<string> mnemos);
    }
}

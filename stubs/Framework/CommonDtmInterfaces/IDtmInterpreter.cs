// Stand-in for the maker's DTM framework: a drive's parameter interpreter as the framework's
// handlers reach it.
using System.Collections.Generic;
using CommonParameterTemplates;

namespace CommonDtmInterfaces
{
    public interface IDtmInterpreter
    {
        DtmParameter GetParameterInfo(string sMnemo);

        long GetParameterCurrentValue(string sMnemo);

        List<string> GetParametersVisibilityThatHaveBeenModified();

        bool GetParameterVisibility(string hmiId);

        void SetMonitoredSettingsParameters(List<string> parameterList);

        bool DisableConsistency();

        bool EnableConsistency();
    }
}

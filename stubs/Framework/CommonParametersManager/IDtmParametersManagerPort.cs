// Stand-in for the maker's DTM framework (common parameters manager): the port of a DTM's device
// parameters manager, with the DTM-specific operations (consistency, value transformations,
// factory settings, configurations, parameter lists).
using System.Collections.Generic;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace CommonParametersManager
{
    public interface IDtmParametersManagerPort : IParametersManagerPort
    {
        bool Released { get; }

        List<string> GetEthernetAdvanceList { get; }

        List<string> GetEthernetBasicList { get; }

        List<string> GetPumpProtectionList { get; }

        List<string> GetProfinetParametersList { get; }

        List<string> GetPumpFunctionsList { get; }

        List<string> GetEthernetDeviceParametersBasicList { get; }

        List<string> GetSecurityParams { get; }

        void DisableConfigurationUpdate(bool value);

        bool DisableConsistency();

        bool EnableConsistency();

        string GetDiagnosticsFilePath();

        bool IsMutableParameter(IAttribute attribute);

        string TransformRealValueToDisplayedValue(IAttribute relatedAttribute, string realValue);

        string TransformDisplayedValueToRealValue(IAttribute relatedAttribute, string displayedValue);

        string TransformDisplayedValueToRealValue(ICustomParameter deviceParameter, string attributeId, string displayedValue);

        string GetPercentageModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId);

        string GetRawValueOfAttribute(ICustomParameter deviceParameter, string attributeId);

        string GetEditModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId);

        void UpdateDeviceNameToEnvModel();

        void UpdateReadOnlyPropertyOfParameters();

        void UpdateGattingOffStatus();

        void ResetToFactorySettings();

        void ExecuteEthernetFCS();

        void ExecuteAdvancedEthernetFCS();

        void CustomizeOemFactorySettings();

        void CustomizeZallanexFactorySettings();

        void ExecuteOemFactorySettings();

        bool IsSavedProject();

        void CopyConfiguration(string targetConfName);

        void CopyConfiguration(string sourceAttribute, string targetAttribute, IConfiguration sourceConf, IConfiguration targetConf);

        void RestoreConfiguration(string SourceConfName);

        void ClearMyMenuGroup();

        void UpdatePresetParameter();

        void UpdateContinueLockModeStatus();

        void UpdateServiceSparepartManagementStatus();

        uint GetParameterNumberOfDecimal(string sMnemo);

        void UpdateSignValue();

        void ChangeGridColumnHeaderName(string columnName);

        void ChangeGridColumnHeaderName(string columnName, string confName);

        void UpdateMultiConfigStatus(string multiConf);

        void UpdateGridColumnHeaderFromTheModel();

        void UpdateGridColumnHeaderFromTheModel(string columnName);

        void UpdateParameters(List<string> listofParameters);

        void EnableDisableTreeNodeofApmTabs(string tabName);

        string GetParameterUnitId(IParameter parameter);
    }
}

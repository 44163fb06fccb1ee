/*
 * String constants naming preset and configuration operations, each value spelled exactly like its
 * identifier. The class has no state and no members besides these constants, so changing a value
 * changes the name that other code sees.
 */
namespace NeraSketchViewCommon
{
    public class PresetSettingInfo
    {
        public const string GetParameterList = "GetParameterList";

        public const string UpdatePresetData = "UpdatePresetData";

        public const string UpdatePresetParam = "UpdatePresetParam";

        public const string ShowDialog = "ShowDialog";
        public const string MotorRunning = "MotorRunning";
        public const string ConfigurationActive = "ConfigurationActive";
        public const string GetConfigStatus = "GetConfigStatus";
        public const string DeleteConfiguration = "DeleteConfiguration";
        public const string GetPresetStatus = "GetPresetStatus";
        public const string ImportPresetConfig = "ImportPresetConfig";
        public const string ExportPresetConfig = "ExportPresetConfig";
        public const string DeletePreset = "DeletePreset";
    }
}

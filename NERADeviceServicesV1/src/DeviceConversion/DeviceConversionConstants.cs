/*
 * String keys that the conversion code matches against parameter models: the target model and its
 * RAM configuration, the saved source configuration names, source parameter IDs, and the template
 * IDs that decide which target parameters get a default-value check.
 */
namespace NeraDeviceServicesV1.DeviceConversion
{
    internal class DeviceConversionConstants
    {
        public const string DeviceParameters = "DeviceParameters";
        public const string ConversionDriveService = "ConversionDriveService";
        public const string AllParameters = "AllParameters";
        public const string DeviceConversionSummaryReport = "ConversionSummaryReportService";
        public const string DeviceConversionSummary = "DeviceConversionSummary";
        public const string ModifiedFS = "ModifiedFS";
        public const string ModifiedGroupId = "Modified";
        public const string DeviceParameterDrive = "ATV61#DEV#Drive";
        public const string SourceDtm = "ATV61";
        public const string TargetDtm = "ATV6xx";
        public const string RamConfig = "RAM";
        public const string MultiConf1 = "CNF1";
        public const string MultiConf2 = "CNF2";
        public const string Motor = "CHM";
        public const string ActiveConf = "1";
        public const string MultiConfStatus = "2";
        public const string MultiMotorStatus = "3";
        /// <summary>
        /// Compared with a target parameter's TemplateId; only parameters with one of these two
        /// templates get the factory-default check when the source configuration lacks them.
        /// </summary>
        public const string DisplayedDeviceParameter = "displayed device parameter";
        public const string DisplayedEnumDeviceParameter = "enumerate displayed parameter";
        /// <summary>
        /// Names of the three configurations read from the saved source model; the conversion code
        /// reaches them by their position in one list, so their order matters.
        /// </summary>
        public const string Conf0 = "Conf0";
        public const string Conf1 = "Conf1";
        public const string Conf2 = "Conf2";
    }
}

/*
 * Shared string identifiers for the service helpers: service ids grouped into the lists of
 * services to pause and continue or to start and stop, the ReadObjects protocol action, and
 * parameter model names and paths. DeviceNameDataHandler and ActionRequestHandler combine the
 * model constants with the kernel DomainId and read the current operation attribute to avoid drive
 * reads during downloads.
 */
using System.Collections.Generic;
namespace ValteLix.ServiceHelper
{
    public static class ServicesConstants
    {
        #region Services
        /// <summary>
        /// The individual service ids are private, so outside code can reach them only through
        /// ServicesToPauseAndContinue.
        /// </summary>
        private const string GetSessionInfoServiceId = "GetSessionInfoService";
        private const string EthernetDiagnosticsServiceId = "EthernetDiagnosticsService";
        private const string DeviceConfigStateServiceId = "DeviceConfigurationStateService";
        private const string EthernetConfigSignatureServiceId = "EthernetConfigSignatureService";
        private const string MonitorParametersServiceId = "MonitorParametersService";
        private const string DiagnosticServiceId = "DiagnosticService";
        private const string SketchViewMonitoringServiceId = "SketchViewMonitoringService";
        private const string BoosterMonitoringServiceId = "BoosterMonitoringService";

        #endregion

        #region Protocol mnaanger services Id
        /// <summary>
        /// Passed to ExecuteCommunicationService by DeviceNameDataHandler to read the device name
        /// from the drive.
        /// </summary>
        internal const string ReadObjectsActionId = "ReadObjects";
        #endregion

        #region Services to Unregister on Drive online state.
        /// <summary>
        /// 1. Session info Service
        /// 2. Ethernet Diag Service
        /// 3. Device Logical state service
        /// 4. Ethernet config signature service
        /// 5. Monitor Parameters service
        /// 6. Diagnostics Service
        /// 7. Sketch View service
        /// 8. Booster Monitoring service
        /// </summary>
        public static string[] ServicesToPauseAndContinue = new string[] { GetSessionInfoServiceId, EthernetDiagnosticsServiceId, DeviceConfigStateServiceId, EthernetConfigSignatureServiceId, MonitorParametersServiceId,
                                                                               DiagnosticServiceId, SketchViewMonitoringServiceId, BoosterMonitoringServiceId};

        /// <summary>
        /// Public static and not readonly, like the array above, so any caller can replace or
        /// modify the list that every user shares.
        /// </summary>
        public static List<string> ServicesToStartAndStop = new List<string> { "OperateInputOutputMonitoringServiceLauncher" };

        #endregion

        #region Paramters Model
        /// <summary>
        /// Appended to the kernel DomainId to form the parameter model element path;
        /// DeviceNameDataHandler holds the same text in ParameterModelPath.
        /// </summary>
        internal const string DeviceModuleElementId = "#DEV#Drive#DeviceModule.CD.ParameterModel";
        internal const string DeviceParameters = "DeviceParameters";
        /// <summary>
        /// Name of the configuration that holds the PAN0 to PAN7 device name words.
        /// </summary>
        internal const string RamConfiguration = "RAM";
        /// <summary>
        /// Compared with DownloadOperation to skip reading the name from the drive while a download
        /// is running.
        /// </summary>
        internal const string CurrentDtmOperation = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#CurrentDtmOperation";
        internal const string ValueAttribute = "Value";
        internal const string DownloadOperation = "Download";
        #endregion
    }
}

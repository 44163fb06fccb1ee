/*
 * Runs the ATV61 to ATV6xx parameter conversion and shows its summary. Before conversion, a JSON
 * file of discontinued ATV61 parameter codes and long labels is loaded, and this map is appended
 * to five-argument calls. The code takes the first sub-device of the system device, runs its
 * conversion service and copies the conversion figures out of the returned result object. It then
 * asks that device for a configuration report. A summary dialog is shown with the failed data, the
 * report and the total count, and the dialog's first output replaces the conversion status as the
 * service result.
 */
#region Using Directives
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using Atv61Interpreter;
using CommonDtmShared.DeviceConversion.ConversionSummary;
using DD.FM;
using DD.FM.Architecture;
using Newtonsoft.Json;
using ElviLia.TopologyPanel;
using NERADeviceServicesV1.DeviceConversion;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.IO;
using DD.SysDev.System;
using CommonDtmShared.DeviceConversion;
using Convert = System.Convert;
using ConversionResult = CommonDtmShared.DeviceConversion.ConversionSummary.ConversionResult;
#endregion

namespace ValteLix.DeviceConversion
{
    /// <summary>
    /// This service used in topology conversion
    /// </summary>
    public class ConversionSystemConvert : SynchronousService
    {
        #region Fields
        /// <summary>
        /// System device agent brick.
        /// </summary>
        private readonly DD.SysDev.Architecture.IDeviceBrick _systemDeviceBrick;
        private readonly AtvReferenceMapping _atvReferenceMapping;
        /// <summary>
        /// Sub-device service that performs the parameter conversion; it must be initialised,
        /// executed and ended in that order.
        /// </summary>
        private readonly string ConversionDriveServiceId = "ConversionDriveService";
        /// <summary>
        /// Sub-device service that builds the ConfigurationReport shown in the summary.
        /// </summary>
        private readonly string ConversionSummaryReportServiceId = "ConversionSummaryReportService";
        private Dictionary<string, string> _atv61WhiteListParam = new Dictionary<string, string>();
        /// <summary>
        /// Maps a parameter code to its long label; it stays empty unless the JSON file holds
        /// exactly one object.
        /// </summary>
        private Dictionary<string, string> _atv61DiscontinuedParam = new Dictionary<string, string>();
        #endregion

        #region Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        /// <param name="serviceOwner">The service owner</param>
        public ConversionSystemConvert(IArchitectureElement serviceOwner)
            : base("DeviceConversion.SystemConvert", serviceOwner)
        {
            _systemDeviceBrick = serviceOwner as DD.SysDev.Architecture.IDeviceBrick;
            _atvReferenceMapping = new AtvReferenceMapping();
        }
        #endregion

        #region Instance Members
        /// <summary>
        /// Execution of this brick
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            var dd = kernel.ElementsProvider.GetElement<FunctionsManagerBrick>("NERA#FunctionModule#FunctionModule.DD.UserFunctions");
            bool result = false;
            int totalConvertedParamterCount = 0;
            Dictionary<string, List<FailedConversionData>> failedDataList = new Dictionary<string, List<FailedConversionData>>();
            try
            {
                var nonModifiedParametersdict = new Dictionary<string, List<string>>();
                var sourceParameters = new Dictionary<string, List<ParameterSummary>>(); 
                InitializeAtv61Parameters();
                // A five-argument call gets the discontinued map appended as a sixth argument, so
                // the drive service receives it; other lengths pass through unchanged.
                arguments = arguments.Length == 5 ? new object[] { arguments[0], arguments[1], arguments[2], arguments[3], arguments[4], _atv61DiscontinuedParam } : arguments;
                var configurationReport = new ConfigurationReport();
                var convertedParameters = new Dictionary<string, List<string>>();
                Atv61ParametersManager atv61ParametersManager = null;
                

                if (dd != null)
                {
                    if (_systemDeviceBrick?.SubDevices != null && _systemDeviceBrick.SubDevices.Count > 0)
                    {
                        // Only the first sub-device is processed, because the loop ends with an
                        // unconditional break.
                        foreach (var deviceBrick in _systemDeviceBrick.SubDevices.Values)
                        {
                            // The conversion runs only when the service exists and its
                            // initialisation succeeds; otherwise the defaults (false, zero count,
                            // empty dictionaries) go into the report and summary.
                            if (deviceBrick.SynchronousServiceExists(ConversionDriveServiceId)
                                && deviceBrick.InitSynchronousDeviceService(ConversionDriveServiceId, arguments))
                            {
                                var executionResult = deviceBrick.ExecuteSynchronousDeviceService(ConversionDriveServiceId, arguments);
                                if (executionResult?.Length > 0)
                                {
                                    if (executionResult[0] is NeraDeviceConversionResult conversionResult)
                                    {
                                        result = conversionResult.ConversionStatus;
                                        failedDataList = conversionResult.FailedConversionData;
                                        totalConvertedParamterCount = conversionResult.TotalConversion;
                                        nonModifiedParametersdict = conversionResult.NonModifiedParametersdict;
                                        sourceParameters = conversionResult.TargetParameters;
                                        convertedParameters = conversionResult.ConvertedParameters;
                                        atv61ParametersManager = conversionResult.SourceParametersManager as Atv61ParametersManager;
                                    }
                                }
                                deviceBrick.EndSynchronousDeviceService(ConversionDriveServiceId);
                            }
                            // Long labels are filled in before the failed data is placed in the
                            // report, which also uses it as the discontinued list.
                            UpdateFailedConversionData(failedDataList);

                            if (deviceBrick.SynchronousServiceExists(ConversionSummaryReportServiceId))
                            {
                                // Arguments 3 and 4 are required here; fewer than five arguments
                                // makes indexing throw, and the catch returns the result so far.
                                var topologyPM = arguments[3] as IList<DeviceSavedPMStructure>;
                                var sourcePM = arguments[4] as IList<DeviceSavedPMStructure>;
                                var data = new NeraSummaryReport()
                                               {
                                                   DevicePmStructureList = topologyPM,
                                                   TopologyPmStructureList = sourcePM,
                                                   FailedConversionList = failedDataList,
                                                   SourceCurrentRating = _atvReferenceMapping.GetSourceCurrent(GetSourceReference(sourcePM)),
                                                   DiscontinuedParameters = failedDataList,
                                                   NonModifiedParametersdict = nonModifiedParametersdict,
                                                   TargetParameters = sourceParameters,
                                                   ConvertedParametersWhithScaled = convertedParameters
                                               };
                                // An unexpected return type leaves the report null, which the
                                // total below tolerates.
                                configurationReport = deviceBrick.ExecuteSynchronousDeviceService(ConversionSummaryReportServiceId, data, atv61ParametersManager)[0] as ConfigurationReport;
                            }
                            break;
                        }

                        // Shown once SubDevices is non-empty, whether or not any conversion ran.
                        var output = dd.DisplayComplexDialogBoxNoBorder("DeviceConversionSummary",
                            new object[]
                                {
                                    new SummaryScreenInputs()
                                        {
                                            FailedConversionData = failedDataList,
                                            SourceDtm = "ATV61",
                                            TargetDtm = "ATV6xx",
                                            TotalConversion = System.Convert.ToInt32(totalConvertedParamterCount + configurationReport?.ApplicableNonModifiedParameters),
                                            ConfigurationReport = configurationReport
                                        }
                                });
                        if (output?.Length > 0)
                        {
                            var modified = Convert.ToBoolean(output[0]);
                            // The dialog's answer overrides the conversion status.
                            result = modified;
                        }
                    }
                }
            }

            catch (Exception)
            {
                // Any failure returns the status as last set, defaulting to false.
                return new object[] { result };
            }
            return new object[] { result };
        }
        /// <summary>
        /// Sets the long labels of the failed parameters that are discontinued
        /// </summary>
        /// <param name="failedConversionData">The failedParameterList</param>
        private void UpdateFailedConversionData(Dictionary<string, List<FailedConversionData>> failedConversionData)
        {
            // Overwrites LongLabel for each failed entry whose code is in the discontinued map,
            // leaving the other entries unchanged.
            foreach (KeyValuePair<string, List<FailedConversionData>> entry in failedConversionData)
            {
                foreach (var fData in failedConversionData[entry.Key])
                {
                    if (_atv61DiscontinuedParam.ContainsKey(fData.ParameterCode))
                    {
                        fData.LongLabel = _atv61DiscontinuedParam[fData.ParameterCode];
                    }
                }
            }
        }
        /// <summary>
        /// Initialize discontinued parameters from the file
        /// </summary>
        private void InitializeAtv61Parameters()
        {
            const int bitIndex = 0;
            var _atv61Parameters = new List<Dictionary<string, string>>();
            // Reads ATV61Paramaters.json from the binary folder; the file is expected to hold a
            // JSON array of string-to-string objects.
            var absoluteBinFilePath = kernel.GetFullAbsoluteBinPath("ATV61Paramaters.json");
            if (File.Exists(absoluteBinFilePath))
            {
                using (var streamReader = new StreamReader(absoluteBinFilePath))
                {
                    var jsonSerializer = new JsonSerializer();
                    _atv61Parameters = (jsonSerializer.Deserialize(streamReader, typeof(List<Dictionary<string, string>>)) as List<Dictionary<string, string>>);
                }
            }
            // Only an array with exactly one object is accepted; a missing file, a null
            // deserialisation or any other count keeps the current map.
            if (_atv61Parameters?.Count == 1)
            {
                _atv61DiscontinuedParam = _atv61Parameters[bitIndex];
            }
        }

        /// <summary>
        /// Returns the first entry's Drive_Reference as displayed, an empty string for an empty
        /// list, or null when any level is missing. A null list throws, and the caller's catch
        /// handles it.
        /// </summary>
        private string GetSourceReference(IList<DeviceSavedPMStructure> topologyList)
        {
            var sourceReference = string.Empty;
            if (topologyList.Count > 0)
            {
                sourceReference = topologyList[0]?.Model.GetConfiguration("Drive_Current")?.GetParameter("Drive_Identification")?.GetAttribute("Drive_Reference")?.AsDisplayedValue();
            }

            return sourceReference;
        }


        #endregion
    }
}

/*
 * Runs a device parameter conversion as a synchronous service and packs its outcome into a single
 * result object. BeforeExecute builds a fresh model dictionary holding one converter under
 * "DeviceParameters", and DoExecute then depends on that dictionary existing. DoExecute checks the
 * arguments, has the converter convert the saved source structure, and on success regroups the
 * converter's failure lists by configuration. The model dictionary and the failure dictionary are
 * fields shared between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using NERADeviceServicesV1.DeviceConversion;
using NeraDeviceServicesV1.DeviceConversion.DeviceModelConversion;
using CommonDtmShared.DeviceConversion;

namespace NeraDeviceServicesV1.DeviceConversion
{
    public class ConversionDriveService : SynchronousService
    {
        /// <summary>
        /// Null when the service owner does not implement IDeviceBrick; it is passed unchanged to
        /// the converter.
        /// </summary>
        private readonly IDeviceBrick _deviceBrick;
        /// <summary>
        /// Rebuilt by each BeforeExecute call, so every execution starts from a new converter; the
        /// only key ever added is "DeviceParameters".
        /// </summary>
        private Dictionary<string, NeraDeviceConversionModel> _deviceModelParameter;
        /// <summary>
        /// Replaced only after a successful conversion, so a failed run leaves the previous value
        /// in place but never returns it.
        /// </summary>
        private Dictionary<string, List<FailedConversionData>> _failedConversionData;

        public ConversionDriveService(IServiceOwner serviceOwner) : base("ConversionDriveService", serviceOwner)
        {
            _deviceBrick = serviceOwner as IDeviceBrick;
        }

        public override bool BeforeExecute()
        {
            // Must come before DoExecute: if the dictionary was never built, DoExecute hits a null
            // reference, catches it and returns a null result.
            InitializeDeviceModel();
            return base.BeforeExecute();
        }

        /// <summary>
        /// Returns a one-element array whose item is null on any failure, including too few
        /// arguments or an exception anywhere in the conversion.
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            var deviceConversionStatus = false;
            NeraDeviceConversionResult conversionResult = null;
            try
            {
                // Fewer than 3 arguments skips conversion entirely, although StartDeviceConversion
                // itself only proceeds with exactly 6.
                if (arguments.Length >= 3)
                {
                    deviceConversionStatus = StartDeviceConversion(arguments);
                }
                if (deviceConversionStatus)
                {
                    conversionResult = new NeraDeviceConversionResult
                    {
                        ConversionStatus = deviceConversionStatus,
                        FailedConversionData = _failedConversionData,
                        TotalConversion =
                            _deviceModelParameter["DeviceParameters"].TotalConversionParameters,
                        NonModifiedParametersdict =
                            _deviceModelParameter["DeviceParameters"].NonModifiedParametersList,
                        TargetParameters = _deviceModelParameter["DeviceParameters"].TargetParameters,
                        SourceParametersManager =
                            _deviceModelParameter["DeviceParameters"].Atv61ParametersManager,
                        ConvertedParameters =
                            _deviceModelParameter["DeviceParameters"].ParametersConvertedWithScaled
                    };
                }
            }
            catch (Exception)
            {
                // ignored
            }
            // The array always has one element, so callers must check that element rather than the
            // array length.
            return new object[] {conversionResult};
        }

        /// <summary>
        /// Expects arg 0 "ATV61", arg 3 the saved structures, arg 4 topology structures and arg 5
        /// the long-label dictionary; any other shape returns false without converting.
        /// </summary>
        private bool StartDeviceConversion(object[] deviceConversionArgs)
        {
            var deviceConversionStatus = false;
            var deviceRefModelIdIndex = 0;
            // A non-string arg 0 throws InvalidCastException here, which DoExecute catches, giving
            // a null result.
            if (((string) deviceConversionArgs[deviceRefModelIdIndex]) == "ATV61" &&
                deviceConversionArgs.Length == 6 && _deviceModelParameter.ContainsKey("DeviceParameters"))
            {
                if (deviceConversionArgs[3] is IList<DeviceSavedPMStructure> isDeviceStructure)
                {
                    if (deviceConversionArgs[5] is Dictionary<string, string> getDiscontinuedParammetersLongLabelDict)
                    {
                        //Select Device PM Structure
                        var sourceDeviceStructure = isDeviceStructure.FirstOrDefault(x =>
                            x.ModelId == "DeviceParameters" && x.DeviceId == "ATV61#DEV#Drive");
                        // Only the first topology structure is used; a missing or mistyped arg 4
                        // falls back to an empty list, so this becomes null instead of throwing.
                        _deviceModelParameter["DeviceParameters"].TopologyDeviceSavedPmStructure =
                            (deviceConversionArgs[4] as IList<DeviceSavedPMStructure> ??
                             new List<DeviceSavedPMStructure>())
                            .FirstOrDefault();

                        // Without a matching "ATV61#DEV#Drive" entry the status stays false,
                        // though the topology structure has already been assigned.
                        if (sourceDeviceStructure != null)
                        {
                            _deviceModelParameter["DeviceParameters"].DiscontinuedParametersLongLabel =
                                getDiscontinuedParammetersLongLabelDict;
                            deviceConversionStatus =
                                _deviceModelParameter["DeviceParameters"].ConvertModelParameter(sourceDeviceStructure);
                            if (deviceConversionStatus)
                            {
                                InitializeFailureConversionList();
                            }
                        }
                    }
                }
            }
            return deviceConversionStatus;
        }


        /// <summary>
        /// For each configuration, keeps the first entry per ParameterCode and then sorts by
        /// FailureRemark. Example: entries (P1,"b"), (P1,"a"), (P2,"a") become (P1,"b"), (P2,"a"),
        /// then sort to (P2,"a"), (P1,"b").
        /// </summary>
        private void InitializeFailureConversionList()
        {
            _failedConversionData = new Dictionary<string, List<FailedConversionData>>();

            var failedConversionDataResult = new List<FailedConversionData>();
            var failedConversionDataConf1 = new List<FailedConversionData>();
            var failedConversionDataConf2 = new List<FailedConversionData>();

            // The configuration-0 list is always added, with no null check on it.
            failedConversionDataResult.AddRange(_deviceModelParameter["DeviceParameters"].FailedConversionList);
            failedConversionDataResult = failedConversionDataResult
                .GroupBy(x => x.ParameterCode)
                .Select(y => y.First()).ToList();

            _failedConversionData.Add("CusConf0Value", failedConversionDataResult
                .OrderBy(x => x.FailureRemark).ToList());

            // The "CusConf1Value" key appears only when the converter's list is non-null, so
            // consumers must not assume it is present.
            if (_deviceModelParameter["DeviceParameters"].FailedConf1ConversionList != null &&
                _deviceModelParameter["DeviceParameters"].FailedConf1ConversionList.Count >= 0)
            {
                failedConversionDataConf1.AddRange(_deviceModelParameter["DeviceParameters"]
                    .FailedConf1ConversionList);
                failedConversionDataConf1 = failedConversionDataConf1
                    .GroupBy(x => x.ParameterCode)
                    .Select(y => y.First()).ToList();
                _failedConversionData.Add("CusConf1Value", failedConversionDataConf1
                    .OrderBy(x => x.FailureRemark).ToList());
            }

            // Same rule for "CusConf2Value": a null list leaves the key out.
            if (_deviceModelParameter["DeviceParameters"].FailedConf2ConversionList != null &&
                _deviceModelParameter["DeviceParameters"].FailedConf2ConversionList.Count >= 0)
            {
                failedConversionDataConf2.AddRange(_deviceModelParameter["DeviceParameters"]
                    .FailedConf2ConversionList);
                failedConversionDataConf2 = failedConversionDataConf2
                    .GroupBy(x => x.ParameterCode)
                    .Select(y => y.First()).ToList();
                _failedConversionData.Add("CusConf2Value", failedConversionDataConf2
                    .OrderBy(x => x.FailureRemark).ToList());
            }
        }
        private void InitializeDeviceModel()
        {
            // Replaces any earlier model, discarding results and failure lists from a previous
            // run.
            _deviceModelParameter = new Dictionary<string, NeraDeviceConversionModel>
            {
                {"DeviceParameters", new DeviceParameterConversion(_deviceBrick, "ATV6xx", kernel)}
            };
        }
    }
}

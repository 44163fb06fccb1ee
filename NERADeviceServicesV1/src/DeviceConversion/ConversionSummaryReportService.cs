/*
 * Builds a conversion summary report that compares a source drive's saved parameter configurations
 * with the converted target device's parameters. DoExecute takes a NeraSummaryReport and an
 * Atv61ParametersManager, copies the summary's dictionaries into fields, loads a JSON label table
 * and the source Conf0/Conf1/Conf2 configurations, then walks the "DeviceConversionSummary" group
 * tree once per configuration. Each parameter becomes a ParameterSummary that pairs a source
 * display value with a converted value and a remark taken from failure lists, scaled-conversion
 * lists and unit or enum checks. Validation failures are written back into the shared failure
 * dictionary. Header dictionaries describing the source and target drives complete the
 * ConfigurationReport, and every helper depends on the fields DoExecute sets first.
 */
using ArchitectureLayer.Architecture;
using ArchitectureLayer.GeneratedArchitecture.CommonPorts;
using ArchitectureLayer.Services;
using Atv61Interpreter;
using CommonParameterTemplates;
using CommonParametersManager;
using CommonDtmComponent.CommonDtmParameterManager;
using CommonDtmShared.DeviceConversion;
using CommonDtmShared.DeviceConversion.ConversionSummary;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using Newtonsoft.Json;
using NERADeviceServicesV1.DeviceConversion;
using NERADeviceServicesV1.Properties;
using NeraParametersManager;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Principal;

#nullable disable

namespace NeraDeviceServicesV1.DeviceConversion
{
    /// <summary>
    /// All working state lives in fields that each DoExecute call overwrites, so the private
    /// helpers are meaningful only during a DoExecute run.
    /// </summary>
    public class ConversionSummaryReportService : SynchronousService
    {
        /// <summary>
        /// Null when the owner is not an IDeviceBrick; the constructor then also leaves the
        /// parameters-manager fields null.
        /// </summary>
        private readonly IDeviceBrick _deviceBrick;
        /// <summary>
        /// Keyed by configuration attribute name such as "CusConf1Value". GetParameterSummary
        /// indexes it directly, so every configuration name it is called with must be a key.
        /// </summary>
        private Dictionary<string, List<ParameterSummary>> _targetParameters;
        /// <summary>
        /// Keyed by configuration attribute name. UpdateFailedParameter appends out-of-range
        /// entries to these lists while the report is built, so later lookups in the same call see
        /// those additions.
        /// </summary>
        private Dictionary<string, List<FailedConversionData>> _failedConversionData;
        private Dictionary<string, List<FailedConversionData>> _discontinuedParameterWithLongLabel;
        /// <summary>
        /// GetSourceConfig reads only the first entry of this list.
        /// </summary>
        private IList<DeviceSavedPMStructure> _topologyList;
        private IList<DeviceSavedPMStructure> _devicePmList;
        /// <summary>
        /// Keyed by "Conf0", "Conf1" and "Conf2", not by the "CusConfN" names used elsewhere;
        /// CheckForNonModified translates between the two.
        /// </summary>
        private Dictionary<string, List<string>> _nonModifiedParametersdist;
        /// <summary>
        /// Keyed by target attribute names ("Value", "Value1", "Value2", reached through
        /// _AllconfigMapping). Holds the source parameter ids that were converted with scaling.
        /// </summary>
        private Dictionary<string, List<string>> _convertedParameters;
        /// <summary>
        /// The RAM configuration, used only when a configuration name is none of the three
        /// "CusConfN" names.
        /// </summary>
        private IConfiguration _sourceConfiguration;
        private IConfiguration _sourceConf0;
        private IConfiguration _sourceConf1;
        private IConfiguration _sourceConf2;
        /// <summary>
        /// Shown as the nominal current in the source header, because that header has no current
        /// attribute of its own.
        /// </summary>
        private string _sourceCurrentRating;
        private const string MODEL_PATH = "NERA#DEV#Drive#DeviceModule.CD.ParameterModel";
        /// <summary>
        /// Parameters whose parent group has this id, compared ignoring case, are identified by
        /// mnemonic instead of id.
        /// </summary>
        private const string _visibilityConfigurationId = "ParameterVisibility";
        private NeraParametersManagerBrick neraParametersManagerBrick;
        private Atv61ParametersManager _atv61ParametersManager;
        /// <summary>
        /// Maps a parameter id to a label. It supplies the LongLabel of the failure entries that
        /// UpdateFailedParameter adds.
        /// </summary>
        private Dictionary<string, string> _atv61JsonParam = new Dictionary<string, string>();
        private readonly IDtmParametersManagerPort _parametersManagerPort;
        /// <summary>
        /// Reset at the start of each GetConfigurationSettingsParameters call and incremented once
        /// per non-modified parameter. DoExecute builds Conf0 last, so the report carries the Conf0
        /// count.
        /// </summary>
        private int _applicableNonModifiedParameters;
        /// <summary>
        /// Picks the target attribute whose displayed value becomes the source column. All three
        /// names map to "Value".
        /// </summary>
        private readonly Dictionary<string, string> _configMapping = new Dictionary<string, string>
        {
            { "CusConf0Value", "Value" },
            { "CusConf1Value", "Value" },
            { "CusConf2Value", "Value" }
        };
        /// <summary>
        /// Turns a configuration name into the key of _convertedParameters, for example
        /// "CusConf2Value" to "Value2".
        /// </summary>
        private readonly Dictionary<string, string> _AllconfigMapping = new Dictionary<string, string>
        {
            { "CusConf0Value", "Value" },
            { "CusConf1Value", "Value1" },
            { "CusConf2Value", "Value2" }
        };
        /// <summary>
        /// Translates a remark into the conversion-state text shown in the report. Several remarks
        /// share the same text.
        /// </summary>
        private readonly Dictionary<FailureRemarkOptions, string> _failureRemarkMapping = new Dictionary<FailureRemarkOptions, string>
        {
            { FailureRemarkOptions.NoConvertedValue, Resources.ConversionNotConverted },
            { FailureRemarkOptions.UnsupportedValue, Resources.ConversionNotConverted },
            { FailureRemarkOptions.Converted, Resources.ConversionOkRemark },
            { FailureRemarkOptions.ValueNotFound, Resources.ConversionNewParameter },
            { FailureRemarkOptions.NoRemarks, Resources.ConversionOkRemark },
            { FailureRemarkOptions.ValueNotTransformed, Resources.ConversionNewParameter }
        };        
        private readonly Dictionary<string, string> _brhParameterControlSource = new Dictionary<string, string>();
        private readonly Dictionary<string, string> _brhParameterControlTarget = new Dictionary<string, string>();
        /// <summary>
        /// The target model's RAM configuration. It supplies the converted value when the target
        /// summary list has none.
        /// </summary>
        private IConfiguration _targetConf;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConversionSummaryReportService"/> class.
        /// </summary>
        public ConversionSummaryReportService(IServiceOwner serviceOwner) : base("ConversionSummaryReportService", serviceOwner)
        {
            _deviceBrick = serviceOwner as IDeviceBrick;
            if (_deviceBrick != null)
            {
                // The same manager is kept both as the DTM port, which is used for
                // value-to-display transforms, and as the model brick found at MODEL_PATH, which
                // is used for unit ids.
                _parametersManagerPort = _deviceBrick.ParametersManager as IDtmParametersManagerPort;
                neraParametersManagerBrick = _deviceBrick?.Kernel?.ElementsProvider.GetElement<DtmParameterManagerBrick>(MODEL_PATH) as NeraParametersManagerBrick;
            }
        }

        /// <summary>
        /// make the summary of a converted device configuration
        /// </summary>
        protected override object[] DoExecute(params object[] arguments)
        {
            // Starts out as an empty report, so callers always receive a one-element array even
            // when the arguments do not match.
            ConfigurationReport report = new ConfigurationReport();
            try
            {              

                // Expects exactly the summary data and the source parameters manager. Any other
                // argument shape yields the empty report.
                if (arguments != null && arguments.Length == 2)
                {
                    if (arguments[0] is NeraSummaryReport conversionSummaryData)
                    {

                        _devicePmList = conversionSummaryData.DevicePmStructureList;
                        _topologyList = conversionSummaryData.TopologyPmStructureList;
                        _failedConversionData = conversionSummaryData.FailedConversionList;
                        _sourceCurrentRating = conversionSummaryData.SourceCurrentRating;
                        _nonModifiedParametersdist = conversionSummaryData.NonModifiedParametersdict;
                        _targetParameters = conversionSummaryData.TargetParameters;
                        _discontinuedParameterWithLongLabel = conversionSummaryData.DiscontinuedParameters;
                        _convertedParameters = conversionSummaryData.ConvertedParametersWhithScaled;
                        // The label table and source configurations must be loaded before any
                        // summary is built, because GetParameterSummary reads them.
                        InitializeAtv61Parameters();
                        InitSourceConfiguration();                       
                        // A missing "DeviceParameters" model leaves _targetConf null.
                        _targetConf = _deviceBrick.ParametersManager.GetModel("DeviceParameters")?.GetConfiguration("RAM");
                        this._atv61ParametersManager = arguments[1] as Atv61ParametersManager;
                        if (this._atv61ParametersManager != null)
                        {
                            // Each configuration's parameters are pushed into the source manager
                            // right before that configuration's summaries are built, so defaults
                            // and units match it. The 2, 1, 0 order leaves the manager on Conf0
                            // when the loop ends.
                            this._atv61ParametersManager.UpdateGpBasedOnConfiguration(_sourceConf2.GetParameters());
                            var configuration2Settings = GetConfigurationSettingsParameters("CusConf2Value");
                            this._atv61ParametersManager.UpdateGpBasedOnConfiguration(_sourceConf1.GetParameters());
                            var configuration1Settings = GetConfigurationSettingsParameters("CusConf1Value");
                            this._atv61ParametersManager.UpdateGpBasedOnConfiguration(_sourceConf0.GetParameters());
                            var configuration0Settings = GetConfigurationSettingsParameters("CusConf0Value");
                            // Indexed by display name. The insertion order differs from the order
                            // in which the three configurations were computed.
                            var configurationMap = new Dictionary<string, LinkedList<GroupSettings>>
                            {
                                { "Configuration0", configuration0Settings },
                                { "Configuration1", configuration1Settings },
                                { "Configuration2", configuration2Settings }
                            };

                            // The initializer finishes before the assignment, so an exception
                            // thrown while building a header leaves report as the earlier empty
                            // instance.
                            report = new ConfigurationReport
                            {
                                HeaderSourceConfiguration = GetSourceConfig(),
                                HeaderTargetConfiguration = GetTargetConfig(),
                                Configurations = configurationMap,
                                ApplicableNonModifiedParameters = _applicableNonModifiedParameters
                            };
                        }
                        // Runs only when no exception occurred earlier in the try block.
                        this._atv61ParametersManager?.FinalizePam();
                    }
                }                
            }
            catch(Exception)
            {
                // Exceptions are swallowed, and the caller receives whatever report holds at that
                // point.
                return new object[] { report };
            }

            return new object[] { report };
        }

        /// <summary>
        /// Reads the JSON file next to the binaries as a list of string dictionaries. The table is
        /// taken only when the list has exactly one element. Otherwise, or when the file is
        /// missing, the table from earlier calls, initially empty, is kept.
        /// </summary>
        private void InitializeAtv61Parameters()
        {
            int _defaultCase = 0;
            List<Dictionary<string, string>> _atv61_All_Parameters = new List<Dictionary<string, string>>();
            string sessionPath = Kernel.GetFullAbsoluteBinPath(GenerateAppSettingsFile.Atv61ParametersFileName);
            if (File.Exists(sessionPath))
            {
                using (StreamReader file = new StreamReader(sessionPath))
                {
                    _atv61_All_Parameters = new JsonSerializer().Deserialize(file, typeof(List<Dictionary<string, string>>)) as List<Dictionary<string, string>>;
                }
            }
            if (_atv61_All_Parameters != null && _atv61_All_Parameters.Count == 1)
            {
                this._atv61JsonParam = _atv61_All_Parameters[_defaultCase];
            }
        }

        /// <summary>
        /// Produces the ordered groups for one configuration. There is one GroupSettings per
        /// top-level subgroup of "DeviceConversionSummary", followed by a "Discontinued" group.
        /// UpdateModifiedParameters then inserts a "Modified" group after "MyMenu".
        /// </summary>
        private LinkedList<GroupSettings> GetConfigurationSettingsParameters(string confName)
        {
            var model = _deviceBrick.ParametersManager.GetModel("DeviceParameters");            
            var allParameters = model.GetGroup("AllParameters");

            var deviceVisibilityFile = new LinkedList<GroupSettings>();
            // The counter is per configuration, because GetParameterSummary increments it for each
            // non-modified parameter found in this call.
            this._applicableNonModifiedParameters = 0;
            foreach (var mainGroup in model.GetGroup("DeviceConversionSummary").GetSubgroups())
            {
                var groupSettings = new GroupSettings();
                var groupParametersSummary = new List<ParameterSummary>();
                // Parameters attached directly to the main group come first, before any header row
                // for its subgroups.
                if (mainGroup.GetParameters().Count > 0)
                {
                    foreach (var param in mainGroup.GetParameters())
                    {
                        var parameter = GetParameterSummary(param, mainGroup.Id, confName);
                        groupParametersSummary.Add(parameter);
                    }
                }
                // Only the ids of the main group's direct children are collected. The recursion
                // uses them to tell group header rows from deeper subgroup header rows.
                var mainGroups = mainGroup.GetSubgroups().Select(x => x.Id).ToList();
                GetSubGroupParametersRecursively(mainGroup.GetSubgroups(), confName, groupParametersSummary, mainGroups);
                groupSettings.Parameters = groupParametersSummary;
                groupSettings.GroupId = mainGroup.Id;
                groupSettings.DiscontinuedParameters = new List<FailedConversionData>();
                deviceVisibilityFile.AddLast(groupSettings);
            }

            var discontinuedParameters = new List<FailedConversionData>();          
            // When no discontinued entry exists for this configuration, the "Discontinued" group
            // is still added, with an empty list.
            if (this._discontinuedParameterWithLongLabel.ContainsKey(confName))
            {
                discontinuedParameters = this._discontinuedParameterWithLongLabel[confName];
            }

            var discontinuedGroupSettings = new GroupSettings
            {
                GroupId = "Discontinued",
                DiscontinuedParameters = discontinuedParameters,
                Parameters = new List<ParameterSummary>()
            };
            deviceVisibilityFile.AddLast(discontinuedGroupSettings);

            // Runs after the main groups, so failures recorded while those groups were built
            // already show in the "Modified" rows of the same configuration.
            UpdateModifiedParameters(confName, allParameters, deviceVisibilityFile);
            return deviceVisibilityFile;
        }

        /// <summary>
        /// Depth-first, pre-order traversal that flattens the tree into one list. Example: main
        /// group A with child B, and B with child C, gives A's parameters, a row {Group=B}, B's
        /// parameters, a row {SubGroup=C}, then C's parameters.
        /// </summary>
        private void GetSubGroupParametersRecursively(IList<IGroup> group, string confName, List<ParameterSummary> parameters, List<string> mainGroups)
        {
            foreach (var subGroup in group)
            {
                // A header row carries only a group or subgroup id. A deeper subgroup gets a Group
                // row only if its id equals the id of one of the direct children.
                parameters.Add(mainGroups.Contains(subGroup.Id) ? new ParameterSummary { Group = subGroup.Id } : new ParameterSummary { SubGroup = subGroup.Id });
                foreach (var param in subGroup.GetParameters())
                {
                    var parameter = GetParameterSummary(param, subGroup.Id, confName);
                    parameters.Add(parameter);
                }
                GetSubGroupParametersRecursively(subGroup.GetSubgroups(), confName, parameters, mainGroups);
            }
        }

        /// <summary>
        /// Collects every "AllParameters" parameter whose Value attribute has the ModifiedFS
        /// property set to true. It builds them under the "ModifiedParameters" group name.
        /// </summary>
        private void UpdateModifiedParameters(string confName, IGroup allParameters, LinkedList<GroupSettings> groupSettingsCollection)
        {
            var modifiedParameters = new List<ParameterSummary>();
            foreach (var parameter in allParameters.GetParameters())
            {
                if (parameter.GetAttribute("Value").GetProperty("ModifiedFS").AsBoolean())
                {                   
                    var targetPortParam = GetParameterSummary(parameter, "ModifiedParameters", confName);
                    modifiedParameters.Add(targetPortParam);
                }
            }

            var modifiedGroupSettings = new GroupSettings();
            modifiedGroupSettings.Parameters = modifiedParameters;
            modifiedGroupSettings.GroupId = "Modified";
            modifiedGroupSettings.DiscontinuedParameters = new List<FailedConversionData>();

            // When there is no "MyMenu" group, FirstOrDefault yields null, Find(null) returns
            // null, and the "Modified" group is not inserted.
            var insertionPoint = groupSettingsCollection.Find(groupSettingsCollection.FirstOrDefault(x => x.GroupId == "MyMenu"));
            if (insertionPoint != null)
            {
                groupSettingsCollection.AddAfter(insertionPoint, modifiedGroupSettings);
            }
        }

        /// <summary>
        /// Returns the mnemonic for parameters with linked attributes and the id otherwise. The
        /// result is null when the argument is not a DeviceParameter.
        /// </summary>
        private string GetParameterId(DeviceParameter deviceParameter)
        {
            string paramCode = deviceParameter?.Id;
            if (deviceParameter != null && deviceParameter.HasLinkedAttributes())
            {
                paramCode = deviceParameter.Mnemo;
            }
            return paramCode;
        }

        /// <summary>
        /// Builds one report row. It resolves the code, finds the source parameter in the matching
        /// configuration, finds the converted value, picks a remark, and then picks the source
        /// display value, which may override the remark.
        /// </summary>
        private ParameterSummary GetParameterSummary(IParameter parameter, string group, string confName)
        {
            var paramCode = parameter?.Id;
            // Only parameters under the visibility group switch to the mnemonic. Every later
            // lookup (source, target list, failure list) uses this paramCode.
            if (string.Equals(parameter?.Parent?.Id, _visibilityConfigurationId, StringComparison.InvariantCultureIgnoreCase))
            {
                paramCode = GetParameterId(parameter as DeviceParameter);
            }
            IParameter sourceParam;
            // The chosen source configuration follows the configuration name. Any other name falls
            // back to the RAM configuration.
            if(confName == "CusConf2Value")
            {
               sourceParam = this._sourceConf2.GetParameter(paramCode);
            }
            else if (confName == "CusConf1Value")
            {
                sourceParam = this._sourceConf1.GetParameter(paramCode);
            }
            else if (confName == "CusConf0Value")
            {
                sourceParam = this._sourceConf0.GetParameter(paramCode);
            }
            else
            {
                sourceParam = _sourceConfiguration.GetParameter(paramCode);
            }
            // Matches by Code. When no target summary matches, the default, min and max columns
            // stay null.
            var paramTarget = _targetParameters[confName].FirstOrDefault(x => x.Code == paramCode);
            var remarks = FailureRemarkOptions.NoRemarks;
            var resultConfig = paramTarget?.ConvertedConfiguration; // The converted value taken from the pcrt file.
            if (resultConfig == null) // Manual conversion (assuming certain conditions are met); the target value obtained from the RAM values.
            {
                // Reads the RAM attribute named after the configuration itself, for example
                // "CusConf1Value".
                resultConfig = _targetConf.GetParameter(paramCode).GetAttributeValue(confName);
            }
            // Example: for "CusConf1Value" it checks whether the source parameter's id is listed
            // under _convertedParameters["Value1"]. A missing source parameter passes a null id.
            bool IsconvertedWithScaled = IsParameterConvertedWithScaled(_AllconfigMapping[confName], sourceParam?.Id);

            //Params with Identical IDs
            if (paramCode != null )
            {
                // A recorded failure's reason wins. Without one, a parameter absent from the
                // source configuration is marked ValueNotTransformed. With no failure list for
                // this configuration, the remark stays NoRemarks.
                if (_failedConversionData.ContainsKey(confName))
                {
                   var FailedParameter = _failedConversionData[confName].FirstOrDefault(x => x.ParameterCode == paramCode);
                    if(FailedParameter != null)
                    {
                        remarks = FailedParameter.FailureReason;
                    }
                    else
                    {
                        if(sourceParam == null)
                        {
                            remarks = FailureRemarkOptions.ValueNotTransformed;
                        }
                    }
                }
            }
            else if (sourceParam != null && !IsconvertedWithScaled)
            {
                // Reached only when paramCode is null and a source parameter was still found.
                remarks = FailureRemarkOptions.NoConvertedValue;
            }

            string sourceValue;
            if(sourceParam != null)
            {
                // A parameter converted with scaling and with no recorded failure shows its
                // converted value in the original column too.
                if (IsconvertedWithScaled && (_failedConversionData.ContainsKey(confName)) 
                    && _failedConversionData[confName].FirstOrDefault(x => x.ParameterCode == paramCode) == null)
                { 
                   sourceValue = paramTarget?.ConvertedConfiguration;
                }
                else
                { 
                    // Any other parameter found in the source shows the displayed value and unit
                    // of the parameter's "Value" attribute.
                    sourceValue = this.GetSourceDisplayedValue(parameter, confName, sourceParam); 
                }
            }
            else if (CheckForNonModified(parameter, confName))
            {
                // A parameter absent from the source but listed as non-modified shows the source
                // manager's numeric default, turned into display text.
                sourceValue = _atv61ParametersManager.GetNumericalParameterDefaultValue(paramCode).ToString();
                sourceValue = _atv61ParametersManager.TransformRealValueToDisplayedValueNonModifiedParameters(sourceValue, parameter);
                var parameterValue = parameter.GetAttribute("Value");
                var parameterDataFormat = parameterValue as IEnumerableAttribute;               

                // && binds tighter than ||, so this condition holds for any UInt16MixedAttribute,
                // Int16EnumAttribute or UInt32MixedAttribute. Those go through enum validation,
                // and everything else goes through the unit check.
                if (parameterDataFormat != null && parameterDataFormat is UInt16MixedAttribute || parameterDataFormat is Int16EnumAttribute || parameterDataFormat is UInt32MixedAttribute)
                {
                    // For these attribute types, the default computed above is replaced by the
                    // target Value attribute's displayed value.
                    sourceValue = _parametersManagerPort.TransformRealValueToDisplayedValue(parameterValue, parameterValue.AsDisplayedValue());               
                    remarks = ValidateEnumParameter(parameter, confName, parameterDataFormat, resultConfig, sourceValue);
                }
                else
                {
                    remarks = ValidateSimpleParameter(parameter, confName, resultConfig, sourceValue);
                }
                // Counted whatever the validation remark is, including out-of-range results.
                _applicableNonModifiedParameters++;
            }
            else
            {
                // Neither found in the source nor non-modified, so the row shows the placeholder
                // for an empty value.
                sourceValue = Resources.ConversionSummaryReportServiceEmptyValue;
            }

            // ConversionState is the remark's text from _failureRemarkMapping. SubGroup holds the
            // group name passed in, for example "ModifiedParameters" for the modified rows.
            var result = new ParameterSummary
            {
                Code = paramCode,
                OriginalConfiguration = sourceValue,
                ConvertedConfiguration = resultConfig,
                LongLabel = parameter.GetAttributeValue("LongLabel"),
                DefaultValue = paramTarget?.DefaultValue,
                ConversionState = this._failureRemarkMapping[remarks],
                SubGroup = group,
                LogicalAddress = parameter.GetAttributeValue("mbAddress"),
                MaxValue = paramTarget?.MaxValue,
                MinValue = paramTarget?.MinValue,
                Remarks = remarks
            };
            return result;
        }

        /// <summary>
        /// Compares the source manager's unit for the parameter id with the target unit. A null
        /// source unit means no check and NoRemarks. A mismatch records a failure and returns
        /// OutOfRange.
        /// </summary>
        private FailureRemarkOptions ValidateSimpleParameter(IParameter parameter, string confName, string targetValue, string sourceValue)
        {
            FailureRemarkOptions remarks = FailureRemarkOptions.NoRemarks;
            var unitId = this._atv61ParametersManager.GetParameterUnitId(parameter.Id);
            if (unitId != null && !IsParameterCompatible(unitId, parameter))
            {
                UpdateFailedParameter(parameter, confName, sourceValue, targetValue);
                remarks = FailureRemarkOptions.OutOfRange;

            }
            return remarks;
        }

        /// <summary>
        /// Checks that the target enum knows the source's first possible value. When the source
        /// gives no possible values, the result is OutOfRange, and a unit check may also record a
        /// failure. Any exception is swallowed, and the remark set before it is returned.
        /// </summary>
        private FailureRemarkOptions ValidateEnumParameter(IParameter parameter, string confName, IEnumerableAttribute iEnumerableAttribute, string targetValue, string sourceValue)
        {
            FailureRemarkOptions remarks = FailureRemarkOptions.NoRemarks;
            try
            {                
                var labelValues = this._atv61ParametersManager.GetParameterPossibleValues(parameter);
                if (labelValues == null)
                {
                    remarks = FailureRemarkOptions.OutOfRange;
                    // Called only to record a failure entry when units differ. Its return value is
                    // not used, because the remark is already OutOfRange.
                    ValidateSimpleParameter(parameter,confName, targetValue, sourceValue);
                }
                else
                {
                    // Only the value of the first entry returned for the parameter is checked
                    // against the target attribute's codes.
                    var enumeratedValue = labelValues[labelValues.FirstOrDefault().Key];
                    // An empty raw value means the target enum has no entry for that code, so the
                    // failure is recorded with the code as the source value.
                    if (string.IsNullOrEmpty(iEnumerableAttribute.GetRawValueByCode(enumeratedValue))) //case where label does not exist : out of range
                    {
                        UpdateFailedParameter(parameter, confName, enumeratedValue, targetValue);
                        remarks = FailureRemarkOptions.OutOfRange;
                    }
                }
            }
            catch (Exception)
            {
            }
            return remarks;
        }

        private string GetSourceDisplayedValue(IParameter parameter, string confName, IParameter sourceParameter)
        {
            // _configMapping maps every configuration to "Value", so the text comes from the
            // parameter's own Value attribute.
            var sourceValueAttribute = parameter.GetAttribute(_configMapping[confName]);
            var unitId = neraParametersManagerBrick.GetParametersUnitId(parameter);
            var sourceValue = _parametersManagerPort.TransformRealValueToDisplayedValue(sourceValueAttribute, sourceValueAttribute.AsDisplayedValue());
            // Unit text is appended after a space, for example "50" and "Hz" give "50 Hz". A null
            // unit leaves a trailing space.
            return sourceValue + " " + unitId;
        }

        /// <summary>
        /// Translates "CusConf2Value" and "CusConf1Value" to "Conf2" and "Conf1", and any other
        /// name to "Conf0". The parameter must be in that list, must exist in the source manager,
        /// and must use one of the two displayed-parameter templates.
        /// </summary>
        private bool CheckForNonModified(IParameter parameter, string confName)
        {
            bool exist;
            if(confName == "CusConf2Value")
            {
                exist = _nonModifiedParametersdist["Conf2"].Contains(parameter.Id);
            }
            else if (confName == "CusConf1Value")
            {
                exist = _nonModifiedParametersdist["Conf1"].Contains(parameter.Id);
            }
            else
            {
                exist = _nonModifiedParametersdist["Conf0"].Contains(parameter.Id);
            }

            return exist && _atv61ParametersManager.IsParameterExists(parameter.Id) 
                && (parameter.TemplateId == "displayed device parameter" || 
                      parameter.TemplateId == "enumerate displayed parameter");
        }

        /// <summary>
        /// False when the attribute has no list. A null parameter id gives true only if the list
        /// contains null.
        /// </summary>
        private bool IsParameterConvertedWithScaled(string attribute, string parameterId)
        {
            return _convertedParameters.ContainsKey(attribute) && _convertedParameters[attribute].Contains(parameterId);
        }

        /// <summary>
        /// Compatible when the target unit id equals the source unit by ordinal string comparison.
        /// A null target or an empty source unit counts as compatible.
        /// </summary>
        private bool IsParameterCompatible(string sourceUnit, IParameter targetParameter)
        {
            // by default the unit id parameter should be compatible 
            if (targetParameter != null && !string.IsNullOrEmpty(sourceUnit))
            {
                var unitId = neraParametersManagerBrick.GetParametersUnitId(targetParameter);

                if(unitId == sourceUnit)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
            return true;
        }

        /// <summary>
        /// Adds at most one out-of-range entry per parameter code to the configuration's failure
        /// list. The list for confName must already exist. Its label comes from the JSON table, or
        /// is empty when the id is absent.
        /// </summary>
        private void UpdateFailedParameter(IParameter parameter, string confName, string enumCodeSource, string targetValue)
        {
            var atv61Value = String.Empty;          
            if (_atv61JsonParam.ContainsKey(parameter.Id))
            {
                atv61Value = this._atv61JsonParam[parameter.Id];
            }
            // Deduplicates by code, so the first recorded source and target values are kept when
            // validation runs again.
            if (this._failedConversionData[confName].FirstOrDefault(x => x.ParameterCode == parameter.Id) == null)
            {
                _failedConversionData[confName].Add(new FailedConversionData()
                {
                    LongLabel = atv61Value,
                    ParameterCode = parameter.Id,
                    SourceValue = enumCodeSource,
                    TargetValue = targetValue,
                    FailureRemark = Resources.DeviceConversionOutOfRange,
                    FailureReason = FailureRemarkOptions.OutOfRange
                });
            }
        }

        /// <summary>
        /// Reads the target drive's identification attributes from the parent device's parameters
        /// manager using fixed attribute paths. Dictionary.Add throws on duplicate keys, so the
        /// resource keys must all be distinct.
        /// </summary>
        private Dictionary<string, string> GetTargetConfig()
        {
            var headerConfiguaration = new Dictionary<string, string>();
            var parentParametersManager = _deviceBrick.ParentDevice.ParametersManager;
            var driveRef = parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Reference")?.AsDisplayedValue();
            var firmwareVersion = parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Firmware Version").AsDisplayedValue();
            parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Displayed Reference").AsDisplayedValue();
            var nominalCurrent = parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Current").AsDisplayedValue();
            parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Family").AsDisplayedValue();
            var supplyVoltage = parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Supply Voltage").AsDisplayedValue();
            var nominalPower = parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_Nominal Power").AsDisplayedValue();
            var hardwareType = parentParametersManager.GetAttribute("MDL#Topology|CFG#System_Temp|CFG#Drive_Temp|PRM#Drive_Identification|ATB#Drive_HardwareType").AsDisplayedValue();
            IFunctionalPort parametersManagerFunctionalPort = parentParametersManager;
            // The owning element's version fills both the software-release row and the DTM-version
            // row.
            var softwareVersion = parametersManagerFunctionalPort.Owner.ElementVersion.ToString();

            headerConfiguaration.Add(Resources.ConversionReportReference, driveRef);
            headerConfiguaration.Add(Resources.ConversionReportHardwareType, hardwareType);
            headerConfiguaration.Add(Resources.ConversionReportSupplyVoltage, supplyVoltage);
            headerConfiguaration.Add(Resources.ConversionReportNominalPower, nominalPower);
            headerConfiguaration.Add(Resources.ConversionReportNominalCurrent, nominalCurrent);
            headerConfiguaration.Add(Resources.ConversionReportVersion, firmwareVersion);
            headerConfiguaration.Add(Resources.ConversionReportSoftwareRelease, softwareVersion);
            headerConfiguaration.Add(Resources.ConversionReportDTMVersion, softwareVersion);
            // The converted-by entry is the Windows account running the process, not a value
            // stored with the configuration.
            headerConfiguaration.Add(Resources.ConversionReportConvertedBy, WindowsIdentity.GetCurrent().Name);
            return headerConfiguaration;
        }

        /// <summary>
        /// Reads source identification from the first topology entry's "Drive_Current"
        /// configuration. Nominal current comes from the summary data, and the release and DTM rows
        /// are fixed to "NA". Returns an empty dictionary when no topology list was given.
        /// </summary>
        private Dictionary<string, string> GetSourceConfig()
        {
            var headerConfiguaration = new Dictionary<string, string>();
            if (_topologyList != null)
            {
                var topologyConfig = _topologyList[0]?.Model.GetConfiguration("Drive_Current");
                var driveIdParams = topologyConfig?.GetParameter("Drive_Identification");
                var driveRef = driveIdParams?.GetAttribute("Drive_Reference")?.AsDisplayedValue();
                var nominalPower = driveIdParams?.GetAttribute("Drive_Power")?.AsDisplayedValue();
                var supplyVoltage = driveIdParams?.GetAttribute("Drive_Voltage")?.AsDisplayedValue();
                var hardwareType = driveIdParams?.GetAttribute("Drive_HardwareType")?.AsDisplayedValue();                
                var driveReleaseAttribute = driveIdParams?.GetAttribute("Drive_Version")?.AsDisplayedValue();
                // Any missing attribute along the null-conditional chain leaves the corresponding
                // row null rather than failing.
                var driveVersion = driveReleaseAttribute;

                headerConfiguaration.Add(Resources.ConversionReportReference, driveRef);
                headerConfiguaration.Add(Resources.ConversionReportHardwareType, hardwareType);
                headerConfiguaration.Add(Resources.ConversionReportSupplyVoltage, supplyVoltage);
                headerConfiguaration.Add(Resources.ConversionReportNominalPower, nominalPower);
                headerConfiguaration.Add(Resources.ConversionReportNominalCurrent, _sourceCurrentRating);
                headerConfiguaration.Add(Resources.ConversionReportVersion, driveVersion);
                headerConfiguaration.Add(Resources.ConversionReportSoftwareRelease, "NA");
                headerConfiguaration.Add(Resources.ConversionReportDTMVersion, "NA");
                headerConfiguaration.Add(Resources.ConversionReportConvertedBy, WindowsIdentity.GetCurrent().Name);
            }
            return headerConfiguaration;
        }

        /// <summary>
        /// Initialize device source configuration
        /// </summary>
        private void InitSourceConfiguration()
        {
            // Picks the first saved model whose model and device ids both match the fixed values.
            // If none matches, all four source configuration fields become null.
            var DevicePm = _devicePmList?.FirstOrDefault(x => x.ModelId == "DeviceParameters" && x.DeviceId == "ATV61#DEV#Drive");
            _sourceConfiguration = DevicePm?.Model.GetConfiguration("RAM");
            _sourceConf0 = DevicePm?.Model.GetConfiguration("Conf0");
            _sourceConf1 = DevicePm?.Model.GetConfiguration("Conf1");
            _sourceConf2 = DevicePm?.Model.GetConfiguration("Conf2");
        }
    }
}

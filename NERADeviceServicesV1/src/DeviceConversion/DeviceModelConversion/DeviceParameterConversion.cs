/*
 * Converts a saved source parameter model into the device's target parameter model, writing each
 * value into the target RAM configuration. ConvertModelParameter reads the Conf0, Conf1 and Conf2
 * configurations from the saved model, builds a source parameter manager, and lists per
 * configuration the target parameters the source lacks. PreTreatmentConversion then converts Conf1
 * and Conf2 in turn through the RAM values, copying each result into its custom-configuration
 * attribute, and ConvertDefaultConfiguration converts Conf0 so the RAM values end as the default
 * configuration. Each pass disables consistency, converts INR first, checks parameters missing
 * from the source, re-enables consistency and validates, collecting failures and summaries per
 * configuration.
 */
using System.Collections.Generic;
using System.Linq;
using Atv61Interpreter;
using CommonDtmShared;
using CommonDtmShared.DeviceConversion;
using CommonDtmShared.DeviceConversion.ConversionSummary;
using CommonParameterTemplates;
using CommonParametersManager;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using NeraParametersManager;
using NERADeviceServicesV1.Properties;
using ParametersManager.Architecture;
using ParametersManager.Tools;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Enum;
using ParametersManager.Valorizations.Attributes.Mixed;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Model;
using ParametersManager.Valorizations.Parameters;

namespace NeraDeviceServicesV1.DeviceConversion.DeviceModelConversion
{
    internal class DeviceParameterConversion : NeraDeviceConversionModel
    {
        /// <summary>
        /// Filled in the order Conf0, Conf1, Conf2; the other methods index it as [0], [1] and [2],
        /// so that order must hold.
        /// </summary>
        private readonly List<IConfiguration> _SourceConfList = new List<IConfiguration>();
        /// <summary>
        /// Names returned by ValidateParameterToBeScaled for Conf0 parameters; published under the
        /// Value key of ParametersConvertedWithScaled.
        /// </summary>
        private readonly List<string> _convertedDefaultParametersWithScaled = new List<string>();
        /// <summary>
        /// Scaled parameter names from the Conf1 pass, published under the Value1 key.
        /// </summary>
        private readonly List<string> _convertedConf1ParametersWithScaled = new List<string>();
        /// <summary>
        /// Scaled parameter names from the Conf2 pass, published under the Value2 key.
        /// </summary>
        private readonly List<string> _convertedConf2ParametersWithScaled = new List<string>();
        private IConfiguration _sourceConf;
        private IConfiguration _sourceConf1;
        private IConfiguration _sourceConf2;
        private readonly DriveFunctionsUtility _driveFunctionsUtility;
        /// <summary>
        /// Element path used to look up the target parameters-manager brick through the device
        /// kernel.
        /// </summary>
        private const string MODEL_PATH = "NERA#DEV#Drive#DeviceModule.CD.ParameterModel";
        private readonly ArchitectureLayer.Architecture.IKernel _kernel;
        /// <summary>
        /// Null when the kernel chain is null or the found brick is not a
        /// NeraParametersManagerBrick; IsParameterCompatible reads target unit IDs from it.
        /// </summary>
        private NeraParametersManagerBrick neraParametersManagerBrick;

        public DeviceParameterConversion(IDeviceBrick deviceBrick, string dtmName, ArchitectureLayer.Architecture.IKernel kernel) : base(deviceBrick)
        {
            TargetDtmName = dtmName;
            _driveFunctionsUtility = new DriveFunctionsUtility();
            _kernel = kernel;
            // The null-conditional chain together with the "as" cast yields null instead of
            // throwing when the kernel is absent or the brick type differs.
            neraParametersManagerBrick = (deviceBrick?.Kernel?.ElementsProvider.GetElement<ParametersManagerBrick>(MODEL_PATH)) as NeraParametersManagerBrick;
        }

        public sealed override string TargetDtmName { get; protected set; }

        public override int TotalConversionParameters { get; protected set; }

        /// <summary>
        /// Method to perform the conversion of parameters from ATV61 model to target dtm 
        /// </summary>
        /// <returns>returns true if conversion is successful</returns>
        public override bool ConvertModelParameter(DeviceSavedPMStructure deviceSavedPmStructure)
        {
            // Stays false unless every step up to the summary runs; any exception thrown inside
            // the try leaves it false.
            var result = false;
            try
            {
                // Rebuilt on every call so the three Add calls further down never meet an existing
                // key.
                ParametersConvertedWithScaled = new Dictionary<string, List<string>>();
                IConfiguration sourceConf;
                var targetModel = deviceBrick.ParametersManager.GetModel(DeviceConversionConstants.DeviceParameters);
                ParametersManagerPort = deviceBrick.ParametersManager as IDtmParametersManagerPort;
                // Copies the first two custom configurations before any values are converted,
                // without updating device state.
                EnableDisableConfigBasedOnMultiConfig(DeviceParameterConstants.CusConf1Value, false, true);
                EnableDisableConfigBasedOnMultiConfig(DeviceParameterConstants.CusConf2Value, false, true);
                var sourceModel = deviceSavedPmStructure.Model;
                // Without a saved model nothing is converted and the method returns false.
                if (sourceModel != null)
                {
                    // All three configurations must exist: a null one makes GetParameters throw
                    // inside the try and the method returns false.
                    sourceConf = sourceModel.GetConfiguration(DeviceConversionConstants.Conf0);
                    _sourceConf1 = sourceModel.GetConfiguration
                         (DeviceConversionConstants.Conf1);
                    _sourceConf2 = sourceModel.GetConfiguration
                         (DeviceConversionConstants.Conf2);
                    _SourceConfList.Add(sourceConf);
                    _SourceConfList.Add(_sourceConf1);
                    _SourceConfList.Add(_sourceConf2);
                    var targetConf = targetModel?.GetConfiguration(DeviceConversionConstants.RamConfig);
                    var confStatus = sourceConf.GetParameter(DeviceConversionConstants.MultiConf1);
                    var confInd2 = sourceConf.GetParameter(DeviceConversionConstants.MultiConf2);
                    var motStatus = sourceConf.GetParameter(DeviceConversionConstants.Motor);
                    // Reset on every call; becomes true only when the source motor parameter's
                    // value, upper-cased, equals "YES", so "yes" and "Yes" also match.
                    isMultiMotorActive = false;
                    if (motStatus != null && motStatus.GetAttributeValue(DeviceParameterConstants.Value).ToUpper() == "YES")
                    {
                        isMultiMotorActive = true;
                    }
                    var sourceParams = sourceConf.GetParameters();
                    // Counts only the Conf0 parameters, not those of Conf1 or Conf2.
                    TotalConversionParameters = sourceParams.Count;
                    // Built from the drive identification parameter of the topology structure,
                    // which may be null when that configuration is missing.
                    Atv61ParametersManager = new Atv61ParametersManager(_kernel, GetSourceIdentificationParameter());
                    // Conversion and summaries run only when the source manager can instantiate
                    // its configuration; otherwise the method returns false.
                    if (Atv61ParametersManager.InstantiateConfigurationGp())
                    {
                        if (targetConf != null)
                        {
                             // Must run before the passes below, because each pass looks up its
                             // own list in NonModifiedParametersList by source configuration Id.
                             GetNonModifiedParameters(_SourceConfList, targetConf);
                             // Converts Conf1 and Conf2 and creates TargetParameters, which
                             // InitializeDefaultConfigParameterSummary adds to later.
                             PreTreatmentConversion(_SourceConfList, targetConf);
                             ConvertDefaultConfiguration(targetConf, sourceParams);
                        }

                        // Runs only when both multi-configuration parameters exist in Conf0: the
                        // default configuration is converted again, device state is updated for
                        // each custom configuration, the third is also copied, and each allowed
                        // parameter then goes through ConvertConfThreeParameter.
                        if (confStatus != null && confInd2 != null && targetConf != null)
                        {
                          ConvertDefaultConfiguration(targetConf,sourceParams);
                          EnableDisableConfigBasedOnMultiConfig(DeviceParameterConstants.CusConf1Value, true, false);
                          EnableDisableConfigBasedOnMultiConfig(DeviceParameterConstants.CusConf2Value, true, false);
                          EnableDisableConfigBasedOnMultiConfig(DeviceParameterConstants.CusConf3Value, true, true);
                          ConvertAllConfiguration(targetConf, sourceParams);
                        }
                        // Keys Value, Value1 and Value2 hold the scaled parameter names of the
                        // default, Conf1 and Conf2 passes.
                        ParametersConvertedWithScaled.Add(DeviceParameterConstants.Value, _convertedDefaultParametersWithScaled);
                        ParametersConvertedWithScaled.Add(DeviceParameterConstants.Value1, _convertedConf1ParametersWithScaled);
                        ParametersConvertedWithScaled.Add(DeviceParameterConstants.Value2, _convertedConf2ParametersWithScaled);
                        if (targetConf != null)
                        {
                            InitializeDefaultConfigParameterSummary(targetConf);
                        }
                        result = true;
                    }
                }
            }
            catch (System.Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// Does nothing when the target manager is not an IDtmParametersManagerPort; otherwise
        /// copyConfig copies the named configuration and multiConfig updates the offline device
        /// state for it, copy first.
        /// </summary>
        private void EnableDisableConfigBasedOnMultiConfig(string attributeName,bool multiConfig, bool copyConfig)
        {
            if (ParametersManagerPort != null)
            {

                if (copyConfig)
                {
                    ParametersManagerPort.CopyConfiguration(attributeName);
                }
                if (multiConfig)
                {
                    _driveFunctionsUtility.UpdateDeviceStateParamOffline(deviceBrick, attributeName);
                }
            }
        }

        /// <summary>
        /// Only allowed parameters are looked up; a target parameter that is missing reaches
        /// ConvertConfThreeParameter as null.
        /// </summary>
        private void ConvertAllConfiguration(IConfiguration targetConf, IList<IParameter> sourceParams)
        {
            foreach (var parameter in sourceParams)
            {
                if (IsParameterAllowed(parameter))
                {
                    var targetParam = targetConf?.GetParameter(parameter.Id);
                    ConvertConfThreeParameter(targetParam);
                }
            }
        }

        /// <summary>
        /// Summarises the RAM configuration as it stands after the Conf0 pass: only parameters that
        /// have a Value attribute and are DeviceParameter instances are listed.
        /// </summary>
        private void InitializeDefaultConfigParameterSummary(IConfiguration targetConfiguration)
        {
            var defaultList= new List<ParameterSummary>();
            if (targetConfiguration != null)
            {
                foreach (var param in targetConfiguration.GetParameters())
                {
                    if (param.GetAttribute(DeviceParameterConstants.Value) != null)
                    {
                        var deviceParam = param as DeviceParameter;
                        if (deviceParam != null)
                        {
                            var paramSummary =GetParameterSummary(param,deviceParam);
                             defaultList.Add(paramSummary);
                        }
                    }
                }
            }
            // TargetParameters must already exist (PreTreatmentConversion creates it), and the
            // CusConf0Value key must be new, since Dictionary.Add throws on a duplicate key.
            TargetParameters.Add(DeviceParameterConstants.CusConf0Value, defaultList);
        }
        private void ConvertDefaultConfiguration(IConfiguration targetConf, IList<IParameter> sourceParams)
        {
            // Points the source manager at the Conf0 values so its lookups, such as unit IDs and
            // displayed values, match this pass.
            Atv61ParametersManager.UpdateGpBasedOnConfiguration(_SourceConfList[0].GetParameters());
            // Consistency stays off while values are written one by one and is switched on again
            // only after the non-modified check below.
            ParametersManagerPort.DisableConsistency();
            // INR is converted ahead of the loop; the loop reaches it again and, if allowed and
            // compatible, copies it a second time.
            var inrParam = sourceParams.FirstOrDefault(x => x.Id == DeviceParameterConstants.Inr);
            if (inrParam != null)
            {
                ConvertDefaultParameter(inrParam, targetConf?.GetParameter(inrParam.Id));
            }
            foreach (var parameter in sourceParams)
            {
                var targetParam = targetConf?.GetParameter(parameter.Id);
                if (targetParam == null)
                {
                      // Source parameters the target lacks are reported as not found; parameters
                      // that are not allowed are skipped without a record.
                      FailedConversionList.Add(GetFailedConversionData(parameter, DeviceParameterConstants.Value));
                }
                else if(IsParameterAllowed(parameter)
                        && IsParameterCompatible(parameter, targetParam, DeviceParameterConstants.Value0))
                 {
                     var converterWithScaledParam=ValidateParameterToBeScaled(parameter, targetParam, DeviceParameterConstants.Value);
                     if (!string.IsNullOrEmpty(converterWithScaledParam))
                     {
                         // A non-empty name means the parameter was flagged for scaling; it is
                         // still converted below.
                         _convertedDefaultParametersWithScaled.Add(converterWithScaledParam);
                     }
                     ConvertDefaultParameter(parameter, targetParam);
                 }
            }
            if (targetConf != null)
            {
                // Takes the IDs present in RAM but absent from Conf0, computed earlier by
                // GetNonModifiedParameters.
                NonModifiedParameters = NonModifiedParametersList[_SourceConfList[0].Id];
                CheckForNonModified(targetConf, DeviceParameterConstants.Value);
                ParametersManagerPort.EnableConsistency();
                // Validation runs after consistency is back on, so its failures reflect the final
                // RAM state of this pass.
                FailedConversionList.AddRange(ValidateParametersAfterConversion(targetConf, sourceParams, DeviceParameterConstants.Value, DeviceParameterConstants.Value));
            }
        }
        /// <summary>
        /// Copies only the Value attribute from source to target; a null target yields a not-found
        /// failure whose remark carries TargetDtmName.
        /// </summary>
        protected override void ConvertDefaultParameter(IParameter sourceParameter, IParameter targetParameter)
        {
            try
            {
                var copier = new ParametersManagerElementCopier();
                 copier.AddAttributeToCopy(DeviceParameterConstants.Value, DeviceParameterConstants.Value);
                var displayedValue = sourceParameter.GetAttributeValue(DeviceParameterConstants.Value);
                if (targetParameter != null)
                {
                    copier.CopyParameter(sourceParameter, targetParameter, true);
                }
                else
                {
                    FailedConversionList.Add(new FailedConversionData
                    {
                        ParameterCode = sourceParameter.Id,
                        SourceValue = displayedValue,
                        TargetValue = Resources.DeviceConversionNotApplicable,
                        FailureRemark = string.Format(Resources.DeviceConversionParameterNotFound, TargetDtmName),
                        FailureReason = FailureRemarkOptions.ProhibitiveOptions
                    });
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// For each ID in NonModifiedParameters that exists in the target and in the source
        /// manager, is allowed and has a displayed template, passes the source manager's numerical
        /// default, as a string, to ValidateNonModifiedParameter.
        /// </summary>
        private void CheckForNonModified(IConfiguration targetConf, string attributeName)
        {
            foreach (var parameterId in NonModifiedParameters)
            {
                var targetParam = targetConf?.GetParameter(parameterId);
                if (targetParam != null)
                {
                    if (Atv61ParametersManager.IsParameterExists(parameterId) &&
                        IsParameterAllowed(targetParam))
                    {
                        if (targetParam.TemplateId==DeviceConversionConstants.DisplayedDeviceParameter||targetParam.TemplateId==DeviceConversionConstants.DisplayedEnumDeviceParameter)
                        {
                            var defaultValue = Atv61ParametersManager.GetNumericalParameterDefaultValue(targetParam.Id).ToString();
                            ValidateNonModifiedParameter(defaultValue,targetParam, attributeName);  
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns true when the target is null or nothing shows a mismatch. With a source unit ID,
        /// the target unit ID must equal it. Without one, a target value attribute of type
        /// UInt16Mixed, Int16Enum or UInt32Mixed is incompatible only when the source value neither
        /// parses as an int nor maps to a raw value: "5" passes even without a code, while a
        /// non-numeric value with no mapping fails.
        /// </summary>
        private bool IsParameterCompatible(IParameter sourceParameter, IParameter targetParameter, string confName)
        {
            var isCompatible = true;
            if (targetParameter != null)
            {
                var sourceUnitId = Atv61ParametersManager.GetParameterUnitId(sourceParameter.Id);
                var targetValueAttribute = targetParameter.GetAttribute(DeviceParameterConstants.Value);

                if (!string.IsNullOrEmpty(sourceUnitId))
                {
                    isCompatible = neraParametersManagerBrick.GetParametersUnitId(targetParameter) == sourceUnitId;
                }
                else if (targetValueAttribute is IEnumerableAttribute enumAttribute)
                {
                    string strValue;
                    if (enumAttribute is UInt16MixedAttribute || enumAttribute is Int16EnumAttribute || enumAttribute is UInt32MixedAttribute)
                    {
                        var attributeValue = sourceParameter.GetAttributeValue(DeviceParameterConstants.Value);
                        var parsed = int.TryParse(attributeValue, out int _);
                        strValue = enumAttribute.GetRawValueByCode(attributeValue);
                        if (!parsed && string.IsNullOrEmpty(strValue))
                            isCompatible = false;
                    }
                }

                // The failure goes to the list for confName, and its source value is read from the
                // attribute of that same name; any other confName records nothing.
                if (!isCompatible)
                {
                    switch (confName)
                    {
                        case DeviceParameterConstants.Value0:
                            FailedConversionList.Add(GetNotConvertedFailedConversionData(sourceParameter, DeviceParameterConstants.Value0));
                            break;
                        case DeviceParameterConstants.Value1:
                            FailedConf1ConversionList.Add(GetNotConvertedFailedConversionData(sourceParameter, DeviceParameterConstants.Value1));
                            break;
                        case DeviceParameterConstants.Value2:
                            FailedConf2ConversionList.Add(GetNotConvertedFailedConversionData(sourceParameter, DeviceParameterConstants.Value2));
                            break;
                    }
                }
            }

            return isCompatible;
        }

        /// <summary>
        /// Converts Conf1 and then Conf2 through the same RAM Value attribute. After each pass the
        /// RAM values are summarised and copied into CusConf1Value or CusConf2Value, so the next
        /// pass can overwrite Value without losing them.
        /// </summary>
        private void PreTreatmentConversion(List<IConfiguration> sourceConfList, IConfiguration targetConf)
        {
            // Recreated here, so summaries of any earlier run are discarded.
            TargetParameters = new Dictionary<string, List<ParameterSummary>>();
            Atv61ParametersManager.UpdateGpBasedOnConfiguration(sourceConfList[1].GetParameters());
            ParametersManagerPort.DisableConsistency();
            var inrParam = sourceConfList[1].GetParameter(DeviceParameterConstants.Inr);
            if (inrParam != null)
            {
                // Conf1's INR is converted before the loop so it is set before the other Conf1
                // values.
                ConvertMultiConfigurationParameter(inrParam, targetConf?.GetParameter(inrParam.Id), DeviceParameterConstants.Value, DeviceParameterConstants.Value);
            }
            foreach (var parameter in sourceConfList[1].GetParameters())
            {
                var targetParam = targetConf?.GetParameter(parameter.Id);
                if (targetParam == null)
                {
                    // Missing target parameters are logged against Conf1, although their source
                    // value is read from the Value attribute.
                    FailedConf1ConversionList.Add(GetFailedConversionData(parameter, DeviceParameterConstants.Value));
                }
               else if(IsParameterAllowed(parameter)
                         && IsParameterCompatible(parameter, targetConf?.GetParameter(parameter.Id), DeviceParameterConstants.Value1))
                {
                    var converterWithScaledParam=ValidateParameterToBeScaled(parameter, targetConf?.GetParameter(parameter.Id), DeviceParameterConstants.Value);
                    if (!string.IsNullOrEmpty(converterWithScaledParam))
                    {
                        _convertedConf1ParametersWithScaled.Add(converterWithScaledParam);
                    }
                  // ConvertMultiConfigurationParameter returns a failure record or null; only
                  // non-null records are kept.
                  var failedConversionData= ConvertMultiConfigurationParameter(parameter, targetConf?.GetParameter(parameter.Id), DeviceParameterConstants.Value, DeviceParameterConstants.Value);
                    if (failedConversionData!=null)
                    {
                        FailedConf1ConversionList.Add(failedConversionData);
                    }
                }
            }

            if (targetConf != null)
            {
                NonModifiedParameters = NonModifiedParametersList[sourceConfList[1].Id];
                CheckForNonModified(targetConf,DeviceParameterConstants.Value);
                ParametersManagerPort.EnableConsistency();
                // Validation runs before the copy below, so it checks the Conf1 values while they
                // are still in Value.
                FailedConf1ConversionList.AddRange(ValidateParametersAfterConversion(targetConf, sourceConfList[1].GetParameters(), DeviceParameterConstants.Value, DeviceParameterConstants.Value));
                var conf1List = new List<ParameterSummary>();
                foreach (var param in targetConf.GetParameters())
                {
                    if (param.GetAttribute(DeviceParameterConstants.Value) != null)
                    {
                        if (param is DeviceParameter deviceParam)
                        {
                            conf1List.Add(GetParameterSummary(param, deviceParam));
                        }
                    }

                    // Source and target are the same parameter here: its current Value is stored
                    // into CusConf1Value.
                    CopyConfiguration(param, targetConf?.GetParameter(param.Id), DeviceParameterConstants.Value, DeviceParameterConstants.CusConf1Value);
                }
                TargetParameters.Add(DeviceParameterConstants.CusConf1Value, conf1List);
                ParametersManagerPort.DisableConsistency();
                // Consistency is turned off again and the source manager is switched to Conf2
                // before its values overwrite RAM.
                Atv61ParametersManager.UpdateGpBasedOnConfiguration(sourceConfList[2].GetParameters());
                if (inrParam != null)
                {
                    // The INR parameter taken from Conf1 is converted again ahead of the Conf2
                    // loop.
                    ConvertMultiConfigurationParameter(inrParam, targetConf?.GetParameter(inrParam.Id), DeviceParameterConstants.Value, DeviceParameterConstants.Value);
                }
                foreach (var parameter in sourceConfList[2].GetParameters())
                {
                    // Unlike the Conf1 loop, this one calls targetConf directly; it runs only
                    // inside the targetConf null check.
                    var targetParam = targetConf.GetParameter(parameter.Id);
                    if (targetParam == null)
                    {
                        FailedConf2ConversionList.Add(GetFailedConversionData(parameter, DeviceParameterConstants.Value));
                    }
                    else if (IsParameterAllowed(parameter)
                          && IsParameterCompatible(parameter, targetParam, DeviceParameterConstants.Value2))
                    {
                        var converterWithScaledParam=ValidateParameterToBeScaled(parameter, targetConf.GetParameter(parameter.Id), DeviceParameterConstants.Value);
                        if (!string.IsNullOrEmpty(converterWithScaledParam))
                        {
                            _convertedConf2ParametersWithScaled.Add(converterWithScaledParam);
                        }
                        var failedConversionData=ConvertMultiConfigurationParameter(parameter, targetConf.GetParameter(parameter.Id), DeviceParameterConstants.Value, DeviceParameterConstants.Value);
                        if (failedConversionData!=null)
                        {
                            FailedConf2ConversionList.Add(failedConversionData);
                        }
                    }
                }
                NonModifiedParameters = NonModifiedParametersList[sourceConfList[2].Id];
                CheckForNonModified(targetConf, DeviceParameterConstants.Value);
                ParametersManagerPort.EnableConsistency();
                var conf2List = new List<ParameterSummary>();
                foreach (var param in targetConf.GetParameters())
                {
                    if (param.GetAttribute(DeviceParameterConstants.Value) != null)
                    {
                        if (param is DeviceParameter deviceParam)
                        {
                            conf2List.Add(GetParameterSummary(param, deviceParam));
                        }
                    }

                    // Saves each RAM Value into CusConf2Value, after which
                    // ConvertDefaultConfiguration may overwrite Value with Conf0.
                    CopyConfiguration(param, targetConf.GetParameter(param.Id), DeviceParameterConstants.Value, DeviceParameterConstants.CusConf2Value);
                }
                TargetParameters.Add(DeviceParameterConstants.CusConf2Value, conf2List);
                // Conf2 validation runs after the copy, once the summary and CusConf2Value are
                // already set.
                FailedConf2ConversionList.AddRange(ValidateParametersAfterConversion(targetConf, sourceConfList[2].GetParameters(), DeviceParameterConstants.Value, DeviceParameterConstants.Value));
            }
        }
        /// <summary>
        /// Builds a not-found record with a long label only for IDs in
        /// DiscontinuedParametersLongLabel (empty otherwise) and the source value shown as
        /// displayed; the source value is null when no source manager exists.
        /// </summary>
        private FailedConversionData GetFailedConversionData(IParameter parameter, string attributeName)
        {
            var paramLongLabel = DiscontinuedParametersLongLabel.ContainsKey(parameter.Id) ? DiscontinuedParametersLongLabel[parameter.Id] : string.Empty;
            return new FailedConversionData
            {
               FailureReason = FailureRemarkOptions.ProhibitiveOptions,
                ParameterCode = parameter.Id,
                LongLabel = paramLongLabel,
                SourceValue = Atv61ParametersManager?.TransformRealValueToDisplayedValue(parameter, parameter.GetAttributeValue(attributeName)),
                TargetValue = Resources.DeviceConversionNotApplicable,
                FailureRemark = Resources.DeviceConversionParameterNotFound
            };
        }
        /// <summary>
        /// Copies a single attribute from source to target; nothing happens when the target is
        /// null.
        /// </summary>
        private void CopyConfiguration(IParameter sourceParameter, IParameter targetParameter, string sourceAttribute,string targetAttribute)
        {
            var copier = new ParametersManagerElementCopier();
            copier.AddAttributeToCopy(sourceAttribute, targetAttribute);
            if (targetParameter != null)
            {
                copier.CopyParameter(sourceParameter, targetParameter, true);
            }
        }
        /// <summary>
        /// For each source configuration, keys by its Id the IDs in the target but not in the
        /// source, e.g. target {A, B, C} and source {A, C} give [B]. A repeated configuration Id
        /// makes Dictionary.Add throw.
        /// </summary>
        private void GetNonModifiedParameters(List<IConfiguration> sourceListConf,IConfiguration targetConf)
        {
            NonModifiedParametersList =new Dictionary<string, List<string>>();
            foreach (var sourceConf in sourceListConf)
            {
                var sourceItems = sourceConf.GetParameters().Select(x => x.Id).ToList();
                if (targetConf != null)
                {
                 var targetItems = targetConf.GetParameters().Select(x => x.Id).ToList();
                 // Overwritten on each iteration; each conversion pass sets it again from
                 // NonModifiedParametersList.
                 NonModifiedParameters=targetItems.Except(sourceItems).ToList();
                 NonModifiedParametersList.Add(sourceConf.Id,targetItems.Except(sourceItems).ToList());

                }
            }
       
        }
        /// <summary>
        /// Reports the converted value from DeviceParameter.DisplayedValue and the label, factory
        /// value, address and limits from the parameter's displayed attributes.
        /// </summary>
        private ParameterSummary GetParameterSummary(IParameter parameter,DeviceParameter deviceParam)
        {
            return new ParameterSummary
            {
                Code = parameter.Id,
                ConvertedConfiguration = deviceParam.DisplayedValue,  
                LongLabel = parameter.GetAttributeValue(DeviceParameterConstants.LongLabel),
                DefaultValue = parameter.GetAttributeValue(DeviceParameterConstants.DisplayedFactoryValue),
                LogicalAddress = parameter.GetAttributeValue(DeviceParameterConstants.MBAddress),
                MaxValue = parameter.GetAttributeValue(DeviceParameterConstants.DisplayedMaxValue),
                MinValue = parameter.GetAttributeValue(DeviceParameterConstants.DisplayedMinValue)
            
            };
        }

        /// <summary>
        /// Like GetFailedConversionData but marked NonConvertableOptions; the source manager must
        /// exist, since it is called without a null check.
        /// </summary>
        private FailedConversionData GetNotConvertedFailedConversionData(IParameter parameter, string attributeName)
        {
            var paramLongLabel = DiscontinuedParametersLongLabel.ContainsKey(parameter.Id) ? DiscontinuedParametersLongLabel[parameter.Id] : string.Empty;
            return new FailedConversionData
            {
                FailureReason = FailureRemarkOptions.NonConvertableOptions,
                ParameterCode = parameter.Id,
                LongLabel = paramLongLabel, 
                SourceValue = Atv61ParametersManager.TransformRealValueToDisplayedValue(parameter, parameter.GetAttributeValue(attributeName)),
                TargetValue = Resources.DeviceConversionNotApplicable,
                FailureRemark = Resources.DeviceConversionParameterNotFound
            };
        }
        /// <summary>
        /// Returns null when the topology structure or its "Drive_Current" configuration is absent,
        /// and Atv61ParametersManager then gets a null identification parameter.
        /// </summary>
        private IParameter GetSourceIdentificationParameter()
        {
            var driveIdentificationConfiguration = TopologyDeviceSavedPmStructure?.Model.GetConfiguration("Drive_Current");
            if (driveIdentificationConfiguration == null)
                return null;

            return driveIdentificationConfiguration.GetParameter(DeviceParameterConstants.DRIVE_IDENTIFICATION);
        }
    }
}

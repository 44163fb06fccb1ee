using System;
using System.Collections.Generic;
using System.Globalization;
using Atv61Interpreter;
using CommonDtmShared.DeviceConversion;
using CommonParametersManager;
using DD.SysDev.Architecture;
using DD.SysDev.System;
using NERADeviceServicesV1.Properties;
using ParametersManager.Tools;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace NeraDeviceServicesV1.DeviceConversion.DeviceModelConversion
{
    /// <summary>
    /// Base of the conversion of one of the drive's models from a saved ATV61 model: the ATV61's parameters manager gives
    /// the source values (units, decimals, defaults), the drive's parameters manager port holds the target; the results
    /// (failures by configuration, parameters scaled, parameters the source does not have, the target's summary) are
    /// kept for the conversion service.
    /// </summary>
    public abstract class NeraDeviceConversionModel
    {
        /// <summary>The drive whose model is the target.</summary>
        protected readonly IDeviceBrick deviceBrick;

        /// <summary>Whether the source has its multi-motor function on (its CHM is YES).</summary>
        protected bool isMultiMotorActive;

        protected NeraDeviceConversionModel(IDeviceBrick deviceBrick)
        {
            this.deviceBrick = deviceBrick;
        }

        public abstract string TargetDtmName { get; protected set; }

        /// <summary>The number of the source's parameters converted.</summary>
        public abstract int TotalConversionParameters { get; protected set; }

        /// <summary>The ATV61's parameter model, the source's values.</summary>
        public Atv61ParametersManager Atv61ParametersManager { get; protected set; }

        /// <summary>The drive's parameters manager, the target.</summary>
        public IDtmParametersManagerPort ParametersManagerPort { get; protected set; }

        /// <summary>The source's saved topology (its identification).</summary>
        public DeviceSavedPMStructure TopologyDeviceSavedPmStructure { get; set; }

        /// <summary>The long labels of the ATV61's parameters the drive does not have, by code.</summary>
        public Dictionary<string, string> DiscontinuedParametersLongLabel { get; set; } = new Dictionary<string, string>();

        /// <summary>The failures of the source's default configuration, then of its first and second extra ones.</summary>
        public List<FailedConversionData> FailedConversionList { get; } = new List<FailedConversionData>();

        public List<FailedConversionData> FailedConf1ConversionList { get; } = new List<FailedConversionData>();

        public List<FailedConversionData> FailedConf2ConversionList { get; } = new List<FailedConversionData>();

        /// <summary>The target's parameters the source does not have: of the last source configuration compared, then by
        /// source configuration id.</summary>
        public List<string> NonModifiedParameters { get; protected set; } = new List<string>();

        public Dictionary<string, List<string>> NonModifiedParametersList { get; protected set; }

        /// <summary>The target's parameters after the conversion, by configuration slot.</summary>
        public Dictionary<string, List<ParameterSummary>> TargetParameters { get; protected set; }

        /// <summary>The parameters converted with a scaling, by configuration.</summary>
        public Dictionary<string, List<string>> ParametersConvertedWithScaled { get; protected set; }

        public abstract bool ConvertModelParameter(DeviceSavedPMStructure deviceSavedPmStructure);

        protected abstract void ConvertDefaultParameter(IParameter sourceParameter, IParameter targetParameter);

        /// <summary>
        /// Whether a parameter takes part in the conversion: it has a value to carry over. (No other rule shows in the code.)
        /// </summary>
        protected bool IsParameterAllowed(IParameter parameter)
        {
            return parameter?.GetAttribute(DeviceParameterConstants.Value) != null;
        }

        /// <summary>
        /// When the source and the target count a numeric parameter with different decimals, the source's value is
        /// rescaled to the target's (e.g. 500 with one decimal, 50.0, becomes 5000 with two) before it is copied; returns
        /// the parameter's code when it was scaled, else an empty string.
        /// </summary>
        protected string ValidateParameterToBeScaled(IParameter sourceParameter, IParameter targetParameter, string attributeName)
        {
            var targetAttribute = targetParameter?.GetAttribute(attributeName);
            if (sourceParameter == null || ParametersManagerPort == null || Atv61ParametersManager == null
                || !(targetAttribute is Int16Attribute || targetAttribute is Int32Attribute || targetAttribute is UInt16Attribute || targetAttribute is UInt32Attribute)
                || !long.TryParse(sourceParameter.GetAttributeValue(attributeName), out var realValue))
            {
                return string.Empty;
            }
            var sourceDecimals = (int)Atv61ParametersManager.GetParameterNumberOfDecimal(sourceParameter.Id);
            var targetDecimals = (int)ParametersManagerPort.GetParameterNumberOfDecimal(targetParameter.Id);
            if (sourceDecimals == targetDecimals)
            {
                return string.Empty;
            }
            var scaled = decimal.Round(realValue * (decimal)Math.Pow(10, targetDecimals - sourceDecimals));
            sourceParameter.SetAttributeValue(attributeName, scaled.ToString(CultureInfo.InvariantCulture));
            return sourceParameter.Id;
        }

        /// <summary>
        /// Copies the source's attribute into the target's; returns the failure when the target is missing or refuses the
        /// value, else null.
        /// </summary>
        protected FailedConversionData ConvertMultiConfigurationParameter(IParameter sourceParameter, IParameter targetParameter, string sourceAttribute, string targetAttribute)
        {
            var sourceValue = sourceParameter.GetAttributeValue(sourceAttribute);
            if (targetParameter == null)
            {
                return new FailedConversionData
                {
                    ParameterCode = sourceParameter.Id,
                    SourceValue = sourceValue,
                    TargetValue = Resources.DeviceConversionNotApplicable,
                    FailureRemark = string.Format(Resources.DeviceConversionParameterNotFound, TargetDtmName),
                    FailureReason = FailureRemarkOptions.ProhibitiveOptions
                };
            }
            try
            {
                var copier = new ParametersManagerElementCopier();
                copier.AddAttributeToCopy(sourceAttribute, targetAttribute);
                copier.CopyParameter(sourceParameter, targetParameter, true);
                return null;
            }
            catch (Exception)
            {
                return new FailedConversionData
                {
                    ParameterCode = sourceParameter.Id,
                    SourceValue = Atv61ParametersManager?.TransformRealValueToDisplayedValue(sourceParameter, sourceValue),
                    TargetValue = Resources.DeviceConversionNotApplicable,
                    FailureRemark = Resources.ConversionNotConverted,
                    FailureReason = FailureRemarkOptions.UnsupportedValue
                };
            }
        }

        /// <summary>
        /// The drive's configuration 3 takes the converted (default) value of the parameter.
        /// </summary>
        protected void ConvertConfThreeParameter(IParameter targetParameter)
        {
            if (targetParameter?.GetAttribute(DeviceParameterConstants.Value) != null)
            {
                var copier = new ParametersManagerElementCopier();
                copier.AddAttributeToCopy(DeviceParameterConstants.Value, DeviceParameterConstants.CusConf3Value);
                copier.CopyParameter(targetParameter, targetParameter, true);
            }
        }

        /// <summary>
        /// After the consistency has run again: each source parameter whose numeric value the target did not keep (out of
        /// its range) is a failure, with the value written and the one kept. A parameter already recorded as failed for
        /// its configuration (Conf0, Conf1, Conf2) was not written and is not checked again.
        /// </summary>
        protected List<FailedConversionData> ValidateParametersAfterConversion(IConfiguration targetConf, IList<IParameter> sourceParams, string sourceAttribute, string targetAttribute)
        {
            var failures = new List<FailedConversionData>();
            foreach (var sourceParameter in sourceParams)
            {
                var configurationId = sourceParameter.Parent?.Id;
                var recorded = configurationId == "Conf1" ? FailedConf1ConversionList : configurationId == "Conf2" ? FailedConf2ConversionList : FailedConversionList;
                var targetParameter = targetConf?.GetParameter(sourceParameter.Id);
                if (targetParameter == null || !IsParameterAllowed(sourceParameter) || recorded.Exists(f => f.ParameterCode == sourceParameter.Id))
                {
                    continue;
                }
                var sourceValue = sourceParameter.GetAttributeValue(sourceAttribute);
                var targetValue = targetParameter.GetAttributeValue(targetAttribute);
                if (long.TryParse(sourceValue, out var written) && long.TryParse(targetValue, out var kept) && written != kept)
                {
                    var displayedSource = Atv61ParametersManager?.TransformRealValueToDisplayedValue(sourceParameter, sourceValue) ?? sourceValue;
                    var displayedTarget = ParametersManagerPort?.TransformRealValueToDisplayedValue(targetParameter.GetAttribute(targetAttribute), targetValue) ?? targetValue;
                    failures.Add(new FailedConversionData
                    {
                        ParameterCode = sourceParameter.Id,
                        LongLabel = DiscontinuedParametersLongLabel != null && DiscontinuedParametersLongLabel.ContainsKey(sourceParameter.Id) ? DiscontinuedParametersLongLabel[sourceParameter.Id] : string.Empty,
                        SourceValue = displayedSource,
                        TargetValue = displayedTarget,
                        FailureRemark = string.Format(Resources.DeviceConversionOutOfRange, displayedSource, displayedTarget),
                        FailureReason = FailureRemarkOptions.OutOfRange
                    });
                }
            }
            return failures;
        }

        /// <summary>
        /// A target parameter the source does not have takes the source drive's default value (as the ATV61 would have it).
        /// </summary>
        protected void ValidateNonModifiedParameter(string defaultValue, IParameter targetParameter, string attributeName)
        {
            targetParameter?.GetAttribute(attributeName)?.ChangeFromString(this, defaultValue, true);
        }
    }
}

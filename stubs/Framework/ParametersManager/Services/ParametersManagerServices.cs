// Stand-in for the maker's DTM framework (parameter model): the "ParametersManagerServices" internal service. Its
// request (a PMServicesType, then the attribute and the value) is dispatched to the conversions between an
// attribute's raw, edit mode and display mode values, which a DTM overrides for its technology; it also runs the
// apply / cancel of the pending modifications of the parameter models of its owner device and its sub-devices.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ArchitectureLayer.Services;
using DD.SysDev.Architecture;
using KernelInterfaces.Architecture;
using KernelInterfaces.Techno;
using ParametersManager.Architecture;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Services
{
    public class ParametersManagerServices : SynchronousService
    {
        public const string ServiceId = "ParametersManagerServices";

        private const string SynchronizedPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|PRM#Synchronized|ATB#value";
        /// <summary>The Environment's state saying the DTM holds pending edits.</summary>
        public const string IsEditingPath = "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#IsEditing";
        private static readonly string[] AllowModificationPaths =
        {
            "MDL#Environment|CFG#ApplicativeStates|ATB#AllowModification",
            "MDL#Environment|CFG#States|CFG#ApplicativeStates|ATB#AllowModification",
        };

        protected IServiceOwner owner;

        /// <summary>Set while the container is not to be told of each change; a change then only marks this flag.</summary>
        protected bool valueChangedWhenNotificationDelayed;

        private readonly HashSet<ICustomParameter> modifiedCustomParameters = new HashSet<ICustomParameter>();

        public ParametersManagerServices(IServiceOwner serviceOwner)
            : base(ServiceId, serviceOwner)
        {
            owner = serviceOwner;
            // Each change of an attribute of the owner's (and sub-devices') parameter models reaches OnAttributeValueChanged.
            // Online the project follows the drive: a change (an upload, the monitoring, a value written to the drive) is
            // the persisted value at once, not a pending edit. So is a file's content read into the model (an imported
            // package: its file encoder's changes) and what the parameters manager derives from values not pending.
            foreach (var attribute in Attributes())
            {
                attribute.ValueChanged += (sender, changed) =>
                {
                    var persisted = dtmMode == "ONLINE_MODE" || sender is Valorizations.Files.FileEncoder
                        || (sender is Architecture.ParametersManagerBrick && (changed.Parent as IParameter)?.GetAttribute("Value")?.Modified == false);
                    if (persisted)
                    {
                        changed.ApplyChanges();
                    }
                    OnAttributeValueChanged(sender, changed, persisted);
                };
            }
        }

        /// <summary>The current values of the parameter models become the persisted ones: no edit is pending.</summary>
        public void MarkAsSaved()
        {
            foreach (var attribute in Attributes())
            {
                attribute.ApplyChanges();
            }
            ManageBlockedMode(null);
        }

        /// <summary>The attributes of the parameter models of the owner device and its sub-devices.</summary>
        private IEnumerable<IAttribute> Attributes()
        {
            return ParameterPorts().SelectMany(p => p.GetModels()).SelectMany(m => m.GetConfigurations()).SelectMany(AttributesOf);
        }

        private static IEnumerable<IAttribute> AttributesOf(IConfiguration configuration)
        {
            return configuration.GetParameters().SelectMany(p => p.GetAttributes().Values).Concat(configuration.GetConfigurations().SelectMany(AttributesOf));
        }

        public bool DelayNotificationsToContainer { get; set; }

        /// <summary>The kernel's mode as the DTM names it: DIRECT_MODE, ONLINE_MODE or OFFLINE_MODE.</summary>
        protected string dtmMode
        {
            get
            {
                switch (kernel?.DtmMode ?? DtmMode.Offline)
                {
                    case DtmMode.Direct: return "DIRECT_MODE";
                    case DtmMode.Online: return "ONLINE_MODE";
                    default: return "OFFLINE_MODE";
                }
            }
        }

        /// <summary>The owner device's "Synchronized" state (YES once synchronized with the drive).</summary>
        protected IAttribute synchroModeAttr
        {
            get { return ExtraData?.GetAttribute(SynchronizedPath); }
        }

        private IParametersManagerPort ExtraData
        {
            get { return (owner as IDeviceBrick)?.ExtraDataParametersManager; }
        }

        protected override object[] DoExecute(params object[] arguments)
        {
            if (arguments == null || arguments.Length == 0 || !(arguments[0] is PMServicesType))
            {
                return null;
            }
            var attribute = arguments.Length > 1 ? arguments[1] as IAttribute : null;
            var value = arguments.Length > 2 ? arguments[2]?.ToString() : null;
            switch ((PMServicesType)arguments[0])
            {
                case PMServicesType.GetDisplayModeValue:
                case PMServicesType.DisplayModeValueService:
                case PMServicesType.GET_DISPLAY_MODE:
                case PMServicesType.GET_F_X_FOR_DISPLAY:
                case PMServicesType.CanConvertAgain:
                case PMServicesType.GetEnumValue:
                    return attribute == null ? null : new object[] { GetDisplayModeValueOfAttribute(attribute) };
                case PMServicesType.GetDisplayedValue:
                    if (attribute == null) return null;
                    return new object[] { value == null ? GetDisplayModeValueOfAttribute(attribute) : GetDisplayModeValueFromRawValue(attribute, value) };
                case PMServicesType.GetEditModeValue:
                case PMServicesType.GetEditModeValueService:
                case PMServicesType.GetUpdatedValue:
                case PMServicesType.WritableValue:
                    return attribute == null ? null : new object[] { GetEditModeValueOfAttribute(attribute) };
                case PMServicesType.GetDisplayModeValueFromRawValue:
                case PMServicesType.Raw2DispWithUnit:
                case PMServicesType.ConvertValueFromRawValueToUI:
                case PMServicesType.AttributeDisplayedValueWF:
                case PMServicesType.AttributeMaskedValue:
                case PMServicesType.GetEnumOrRegisterValue:
                case PMServicesType.RAWVALUE:
                case PMServicesType.GetNumeralValueWithoutPrecisionRounding:
                    return attribute == null || value == null ? null : new object[] { GetDisplayModeValueFromRawValue(attribute, value) };
                case PMServicesType.Raw2Disp:
                case PMServicesType.TranslateFrom:
                    return attribute == null || value == null ? null : new object[] { GetEditModeValueFromRawValue(attribute, value) };
                case PMServicesType.GetRawValueFromEditModeValue:
                case PMServicesType.GetInvariantCultureRawValueFromEditValueService:
                    return attribute == null || value == null ? null : new object[] { GetRawValueFromEditModeValue(attribute, value) };
                case PMServicesType.GetNumeralValue:
                    return attribute == null || value == null ? null : new object[] { GetRawValueFromDisplayModeValue(attribute, value) };
                case PMServicesType.GetFormatStringFromDisplayedValue:
                    if (attribute == null || value == null) return null;
                    var raw = GetRawValueFromDisplayModeValue(attribute, value);
                    return new object[] { raw == null ? null : GetEditModeValueFromRawValue(attribute, raw) };
                case PMServicesType.GetDisplayedValueFromStringToConvert:
                    if (attribute == null || value == null) return null;
                    var rawOfEdit = GetRawValueFromEditModeValue(attribute, value);
                    return new object[] { rawOfEdit == null ? null : DisplayedStringOfRawValue(attribute, rawOfEdit) };
                case PMServicesType.GetIncrementedEditModeValue:
                    return attribute == null || value == null ? null : new object[] { GetEditModeIncrementedValue(attribute, value) };
                case PMServicesType.GetDecrementedEditModeValue:
                    return attribute == null || value == null ? null : new object[] { GetEditModeDecrementedValue(attribute, value) };
                case PMServicesType.SetVisualString:
                    return attribute == null || value == null ? null : new object[] { WriteEditModeValueToAttribute(this, attribute, value) };
                case PMServicesType.ValidateTypeOfDatasetChange:
                case PMServicesType.TestRefreshInExtradataModels:
                    return new object[] { ValidateTypeOfDatasetChange(arguments.Length > 1 && arguments[1] is TypeOfDatasetChange change ? change : TypeOfDatasetChange.Modification) };
                default:
                    return null;
            }
        }

        #region Conversions a DTM overrides for its technology

        protected virtual string GetDisplayModeValueOfAttribute(IAttribute relatedAttribute)
        {
            return relatedAttribute?.AsDisplayedValue();
        }

        protected virtual string GetDisplayModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            var attribute = deviceParameter?.GetAttribute(attributeId);
            return attribute == null ? null : GetDisplayModeValueOfAttribute(attribute);
        }

        protected virtual string GetEditModeValueOfAttribute(IAttribute relatedAttribute)
        {
            return relatedAttribute?.AsDisplayedValue();
        }

        protected virtual string GetEditModeValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            var attribute = deviceParameter?.GetAttribute(attributeId);
            return attribute == null ? null : GetEditModeValueOfAttribute(attribute);
        }

        protected virtual string GetRawValueOfAttribute(ICustomParameter deviceParameter, string attributeId)
        {
            return deviceParameter?.GetAttribute(attributeId)?.AsString();
        }

        /// <summary>The value one step (1) above, kept within the attribute's range; null when not numeric.</summary>
        protected virtual string GetEditModeIncrementedValue(IAttribute relatedAttribute, string oldEditModeValue)
        {
            return Step(relatedAttribute, oldEditModeValue, 1);
        }

        /// <summary>The value one step (1) below, kept within the attribute's range; null when not numeric.</summary>
        protected virtual string GetEditModeDecrementedValue(IAttribute relatedAttribute, string oldEditModeValue)
        {
            return Step(relatedAttribute, oldEditModeValue, -1);
        }

        protected virtual bool IsValueInRangeOfAttribute(IAttribute relatedAttribute, string editModeValueToCheck)
        {
            if (relatedAttribute == null || editModeValueToCheck == null)
            {
                return false;
            }
            object parsed;
            try
            {
                parsed = relatedAttribute.DataType.Parse(editModeValueToCheck);
            }
            catch (Exception)
            {
                return false;
            }
            var range = relatedAttribute.Range;
            if (range != null && range.OwnRange && range.CheckRangeEnabled)
            {
                try
                {
                    return range.Contains(Convert.ToDecimal(parsed, CultureInfo.InvariantCulture));
                }
                catch (Exception)
                {
                    return true;
                }
            }
            return relatedAttribute.DataType.IsInRange(parsed);
        }

        protected virtual bool WriteEditModeValueToAttribute(object sender, IAttribute relatedAttribute, string newEditModeValue)
        {
            return relatedAttribute != null && relatedAttribute.ChangeFromDisplayedString(sender, newEditModeValue);
        }

        protected virtual string GetDisplayModeValueFromRawValue(IAttribute relatedAttribute, string rawValue)
        {
            return DisplayedStringOfRawValue(relatedAttribute, rawValue);
        }

        protected virtual string GetEditModeValueFromRawValue(IAttribute relatedAttribute, string rawValue)
        {
            return DisplayedStringOfRawValue(relatedAttribute, rawValue);
        }

        protected virtual string GetRawValueFromDisplayModeValue(IAttribute relatedAttribute, string displayModeValue)
        {
            return RawValueOfDisplayedString(relatedAttribute, displayModeValue);
        }

        protected virtual string GetRawValueFromDisplayModeValue(ICustomParameter customParameter, string attributeId, string displayModeValue)
        {
            var attribute = customParameter?.GetAttribute(attributeId);
            return attribute == null ? null : GetRawValueFromDisplayModeValue(attribute, displayModeValue);
        }

        protected virtual string GetRawValueFromEditModeValue(IAttribute relatedAttribute, string editModeValue)
        {
            return RawValueOfDisplayedString(relatedAttribute, editModeValue);
        }

        protected virtual string GetRawValueFromEditModeValue(ICustomParameter deviceParameter, string attributeId, string editModeValue)
        {
            var attribute = deviceParameter?.GetAttribute(attributeId);
            return attribute == null ? null : GetRawValueFromEditModeValue(attribute, editModeValue);
        }

        /// <summary>Where the value lies in the attribute's range, in percent; null without a numeric range.</summary>
        protected virtual string GetPercentageModeValueOfAttribute(IAttribute relatedAttribute)
        {
            var type = relatedAttribute?.DataType as DataType;
            if (type?.Min == null || type.Max == null)
            {
                return null;
            }
            try
            {
                var min = Convert.ToDecimal(type.Min, CultureInfo.InvariantCulture);
                var max = Convert.ToDecimal(type.Max, CultureInfo.InvariantCulture);
                var current = Convert.ToDecimal(relatedAttribute.AsObject(), CultureInfo.InvariantCulture);
                return max == min ? null : ((current - min) * 100m / (max - min)).ToString("0.##", CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                return null;
            }
        }

        protected virtual string GetPercentageModeValueOfAttribute(ICustomParameter parameter, string attributeId)
        {
            var attribute = parameter?.GetAttribute(attributeId);
            return attribute == null ? null : GetPercentageModeValueOfAttribute(attribute);
        }

        private string Step(IAttribute attribute, string editModeValue, int direction)
        {
            if (attribute == null || !decimal.TryParse(editModeValue, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
            {
                return null;
            }
            number += direction;
            var type = attribute.DataType as DataType;
            if (type?.Max != null) number = Math.Min(number, Convert.ToDecimal(type.Max, CultureInfo.InvariantCulture));
            if (type?.Min != null) number = Math.Max(number, Convert.ToDecimal(type.Min, CultureInfo.InvariantCulture));
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>A raw value (the stored form) as the attribute's type displays it; the raw value itself when it doesn't parse.</summary>
        private static string DisplayedStringOfRawValue(IAttribute attribute, string rawValue)
        {
            if (attribute?.DataType == null || rawValue == null)
            {
                return rawValue;
            }
            try
            {
                return attribute.DataType.Display(attribute.DataType.Parse(rawValue));
            }
            catch (Exception)
            {
                return rawValue;
            }
        }

        /// <summary>A displayed value (an enumeration's label or the value as text) as its raw form; null when it isn't one.</summary>
        private static string RawValueOfDisplayedString(IAttribute attribute, string displayedValue)
        {
            if (attribute?.DataType == null || displayedValue == null)
            {
                return null;
            }
            if (attribute is Valorizations.Attributes.Enum.IEnumerableAttribute enumerable)
            {
                var code = enumerable.GetCodeValueFromDisplayedValue(displayedValue);
                if (!string.IsNullOrEmpty(code))
                {
                    return enumerable.GetRawValueByCode(code) ?? code;
                }
            }
            try
            {
                return attribute.DataType.Format(attribute.DataType.Parse(displayedValue));
            }
            catch (Exception)
            {
                return null;
            }
        }

        #endregion

        #region Pending modifications: apply and cancel

        /// <summary>Runs an apply: before, apply, after; false when a step refuses.</summary>
        public bool ApplyActionRequest()
        {
            return OnBeforeApplyActionRequest() && OnApplyActionRequest() && OnAfterApplyActionRequest();
        }

        /// <summary>Runs a cancel of every pending modification.</summary>
        public bool CancelActionRequest()
        {
            return OnCancelActionRequest();
        }

        protected virtual bool OnBeforeApplyActionRequest()
        {
            return true;
        }

        /// <summary>The pending modifications become the persisted values; the container is told of the change.</summary>
        protected virtual bool OnApplyActionRequest()
        {
            var modified = GetListOfModifiedParameters();
            foreach (var attribute in modified)
            {
                attribute.ApplyChanges();
            }
            RemoveAppliedParametersFromModifiedList(GetListOfModifiedCustomParameters());
            if (modified.Count > 0)
            {
                NotifyDatasetChanged(GetTypeOfDatasetChange());
            }
            return true;
        }

        /// <summary>Editing (IsEditing) stays set: the caller of the apply clears it.</summary>
        protected virtual bool OnAfterApplyActionRequest()
        {
            return true;
        }

        protected virtual bool OnCancelActionRequest()
        {
            foreach (var attribute in GetListOfModifiedParameters())
            {
                attribute.CancelChanges();
            }
            CancelCustomParametersModification(GetListOfModifiedCustomParameters());
            ManageBlockedMode(null);
            return true;
        }

        /// <summary>What the pending modifications change in the data set.</summary>
        protected virtual TypeOfDatasetChange GetTypeOfDatasetChange()
        {
            return GetListOfModifiedParameters().Count > 0 || modifiedCustomParameters.Count > 0
                ? TypeOfDatasetChange.Modification
                : TypeOfDatasetChange.NoChange;
        }

        /// <summary>Writing the applied values to the device failed for these attributes (the DTM shows them).</summary>
        protected virtual void ShowErrorMessageWhenParametersWritingToTheDeviceFailed(List<IAttribute> failedAttributes)
        {
            if (failedAttributes != null && failedAttributes.Count > 0)
            {
                kernel?.ServicesManager?.NotifyError(ErrorLevel.Error, "Writing to the device failed: " + string.Join(", ", failedAttributes.Select(a => a.Parent?.Id ?? a.Id)));
            }
        }

        /// <summary>A change of one of the owner's parameter attributes.</summary>
        protected virtual void OnAttributeValueChanged(object sender, IAttribute relatedAttribute, bool persistedValueChanged)
        {
            // In the project (offline) an edit is pending until applied or cancelled; online it goes to the drive
            // (in direct mode the DTM says which are pending).
            if (dtmMode == "OFFLINE_MODE" && !persistedValueChanged)
            {
                ManageBlockedMode(relatedAttribute);
            }
            if (DelayNotificationsToContainer)
            {
                valueChangedWhenNotificationDelayed = true;
            }
            else if (relatedAttribute != null && relatedAttribute.Modified)
            {
                NotifyDatasetChanged(TypeOfDatasetChange.Modification);
            }
        }

        /// <summary>A change of an attribute of a custom parameter (one that keeps its own modifications).</summary>
        protected virtual void OnAttributeValueChanged(ICustomParameter customParameter, string attributeId)
        {
            if (customParameter != null)
            {
                modifiedCustomParameters.Add(customParameter);
            }
            OnAttributeValueChanged(this, customParameter?.GetAttribute(attributeId), false);
        }

        /// <summary>Whether an attribute id is kept when a configuration is saved (a persistent one with no list keeps all).</summary>
        protected bool IsPersistable(string attributeId, IConfiguration configuration)
        {
            if (configuration == null || !configuration.IsPersistent)
            {
                return false;
            }
            return configuration.PersistentParameterAttributes == null || configuration.PersistentParameterAttributes.Contains(attributeId);
        }

        /// <summary>While modifications are pending, the DTM is editing (Environment's IsEditing).</summary>
        protected virtual void ManageBlockedMode(IAttribute relatedAttribute)
        {
            ExtraData?.GetAttribute(IsEditingPath)?.ChangeFrom(this, (relatedAttribute != null && relatedAttribute.Modified) || modifiedCustomParameters.Count > 0 || GetListOfModifiedParameters().Count > 0);
        }

        protected virtual void ManageBlockedMode(ICustomParameter customParameter, string attributeId, bool isModified)
        {
            if (customParameter != null)
            {
                if (isModified) modifiedCustomParameters.Add(customParameter);
                else modifiedCustomParameters.Remove(customParameter);
            }
            ManageBlockedMode(customParameter?.GetAttribute(attributeId));
        }

        /// <summary>The modified attributes of the parameter models of the owner device and its sub-devices.</summary>
        protected List<IAttribute> GetListOfModifiedParameters()
        {
            var result = new List<IAttribute>();
            foreach (var port in ParameterPorts())
            {
                foreach (var model in port.GetModels())
                {
                    foreach (var configuration in model.GetConfigurations())
                    {
                        CollectModified(configuration, result);
                    }
                }
            }
            return result;
        }

        protected List<ICustomParameter> GetListOfModifiedCustomParameters()
        {
            return modifiedCustomParameters.ToList();
        }

        protected void RemoveAppliedParametersFromModifiedList(List<ICustomParameter> appliedParameters)
        {
            foreach (var parameter in appliedParameters ?? new List<ICustomParameter>())
            {
                modifiedCustomParameters.Remove(parameter);
            }
        }

        protected void CancelCustomParametersModification(List<ICustomParameter> parameters)
        {
            foreach (var parameter in parameters ?? new List<ICustomParameter>())
            {
                foreach (var attribute in parameter.GetAttributes().Values)
                {
                    attribute.CancelChanges();
                }
                modifiedCustomParameters.Remove(parameter);
            }
        }

        /// <summary>[true, list of ModifiedParametersInfo] of the pending modifications.</summary>
        public virtual object[] GetListOfModifiedParametersInfo()
        {
            var infos = GetListOfModifiedParameters().Select(attribute => new ModifiedParametersInfo
            {
                Code = attribute.Parent?.Id,
                CurrentValue = attribute.AsDisplayedValue(),
                PersistedValue = attribute.PersistedValueAsDisplayedValue(),
            }).ToList();
            return new object[] { true, infos };
        }

        private static void CollectModified(IConfiguration configuration, List<IAttribute> result)
        {
            foreach (var parameter in configuration.GetParameters())
            {
                result.AddRange(parameter.GetAttributes().Values.Where(a => a.Modified));
            }
            foreach (var inner in configuration.GetConfigurations())
            {
                CollectModified(inner, result);
            }
        }

        private IEnumerable<IParametersManagerPort> ParameterPorts()
        {
            var devices = new List<IDeviceBrick>();
            if (owner is IDeviceBrick device)
            {
                devices.Add(device);
                devices.AddRange(device.SubDevices.Values);
            }
            return devices.Select(d => d.ParametersManager).Where(p => p != null).Distinct();
        }

        /// <summary>A data set change may go ahead while the DTM allows modification (Environment's AllowModification).</summary>
        protected virtual bool ValidateTypeOfDatasetChange(TypeOfDatasetChange typeOfDatasetChange)
        {
            foreach (var path in AllowModificationPaths)
            {
                var allow = ExtraData?.GetAttribute(path);
                if (allow != null && !allow.AsBoolean())
                {
                    return false;
                }
            }
            return true;
        }

        private void NotifyDatasetChanged(TypeOfDatasetChange change)
        {
            kernel?.ServicesManager?.NotifyEvent("OnDatasetChanged", change);
        }

        #endregion
    }
}

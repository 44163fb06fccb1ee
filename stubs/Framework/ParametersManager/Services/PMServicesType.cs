// Stand-in for the maker's DTM framework (parameter model): the requests the "ParametersManagerServices" internal
// service answers (every name the code uses).
namespace ParametersManager.Services
{
    public enum PMServicesType
    {
        AttributeDisplayedValueWF,
        AttributeMaskedValue,
        BackupPM_AutosavingModel,
        CanConvertAgain,
        ConvertValueFromRawValueToUI,
        DisplayModeValueService,
        GET_ATTRIBUTE_DISPLAY_VALUE_OF_SPECIFIC_VALUE,
        GET_DICT_IND_OF_SPECIFIC_VALUE,
        GET_DISPLAY_MODE,
        GET_F_X_FOR_DISPLAY,
        GetDecrementedEditModeValue,
        GetDisplayModeValue,
        GetDisplayModeValueFromRawValue,
        GetDisplayedValue,
        GetDisplayedValueFromStringToConvert,
        GetEditModeValue,
        GetEditModeValueService,
        GetEnumOrRegisterValue,
        GetEnumValue,
        GetFormatStringFromDisplayedValue,
        GetIncrementedEditModeValue,
        GetInvariantCultureRawValueFromEditValueService,
        GetNumeralValue,
        GetNumeralValueWithoutPrecisionRounding,
        GetRawValueFromEditModeValue,
        GetUpdatedValue,
        RAWVALUE,
        Raw2Disp,
        Raw2DispWithUnit,
        RefreshAttributeStates,
        SetVisualString,
        TestRefreshInExtradataModels,
        TranslateFrom,
        ValidateTypeOfDatasetChange,
        WritableValue,
    }
}

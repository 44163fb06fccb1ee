// Stand-in for the maker's shared DTM components (device conversion): why a parameter's conversion failed, or how it
// went, as the conversion and its summary report record it for each parameter. The code spells some under two names
// (the report's remark texts are mapped only for one of each): a value that could not be converted
// (NonConvertableOptions = NoConvertedValue), a value out of the target's range (OutOfRange = UnsupportedValue).
namespace CommonDtmShared.DeviceConversion
{
    public enum FailureRemarkOptions
    {
        NoRemarks = 0,
        Converted = 1,
        NoConvertedValue = 2,
        NonConvertableOptions = 2,
        UnsupportedValue = 3,
        OutOfRange = 3,
        ValueNotFound = 4,
        ValueNotTransformed = 5,
        /// <summary>The parameter does not exist in the target.</summary>
        ProhibitiveOptions = 6
    }
}

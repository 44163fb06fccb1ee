// Stand-in for the maker's DTM framework: one parameter as an interpreter describes it (type,
// range, default, current value, decimals, unit, possible values).
using System.Collections.Generic;

namespace CommonParameterTemplates
{
    public class DtmParameter
    {
        /// <summary>
        /// Every spelling the code uses, from the framework's versions of this enum: the same kind,
        /// or the same place in the list, has the same value (a simple numerical parameter is
        /// numerical, number, Alpha and BIT).
        /// </summary>
        public enum EnumType
        {
            undefined = 0,
            NONE = undefined,
            numerical = 1,
            number = numerical,
            Alpha = numerical,
            BIT = numerical,
            enumeration = 2,
            Enum = enumeration,
            BITFIELD = enumeration,
            mixed = 3,
            Mixed = mixed,
            ENUM = mixed,
            stringType = 4,
            ENUM_BITFIELD = stringType,
            bitEnumeration = 5,
            ENUM_IEC = bitEnumeration,
            threshold = 6,
            Time = 7,
            Register = 8,
        }

        public enum EnumValueType
        {
            integer = 0,
            unsigned = 1,
        }

        public string Mnemo { get; set; } = string.Empty;

        public EnumType Type { get; set; }

        public EnumValueType ValueType { get; set; }

        public bool IsSigned { get; set; }

        public long MinimumValue { get; set; }

        public long MaximumValue { get; set; }

        public long DefaultValue { get; set; }

        public long CurrentValue { get; set; }

        public uint NbDecimal { get; set; }

        public string Unit { get; set; }

        public Dictionary<string, int> PossibleValues { get; set; }

        public string PossibleValuesDicoName { get; set; }
    }
}

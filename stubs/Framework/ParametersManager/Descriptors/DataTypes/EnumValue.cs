// Stand-in for the maker's DTM framework (parameter model): one value of an enumeration: its code (mnemonic), its
// value and its displayed label.
using System.Globalization;

namespace ParametersManager.Descriptors.DataTypes
{
    public class EnumValue
    {
        public EnumValue(string code, object value, string displayedValue)
        {
            Code = code;
            Value = value;
            DisplayedValue = displayedValue;
        }

        public string Code { get; }

        public object Value { get; }

        public string DisplayedValue { get; }

        public string AsString()
        {
            return System.Convert.ToString(Value, CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return DisplayedValue;
        }
    }
}

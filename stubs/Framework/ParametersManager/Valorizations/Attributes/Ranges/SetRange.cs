// Stand-in for the maker's DTM framework (parameter model): a set of values ("{v1;v2}"), numbers or
// the codes of an enumeration ("{2C§3C}"), a code standing for its value.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ParametersManager.Valorizations.Attributes.Ranges
{
    public class SetRange : ISetRange
    {
        private readonly List<object> values;
        private readonly Func<string, object> codeValue;

        public SetRange(IEnumerable<object> values, Func<string, object> codeValue = null)
        {
            this.values = values.ToList();
            this.codeValue = codeValue;
        }

        public object Values { get { return values; } }

        public bool Contains(decimal value)
        {
            foreach (var item in values)
            {
                var number = item is string code && codeValue != null ? codeValue(code) ?? item : item;
                if (decimal.TryParse(System.Convert.ToString(number, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out var parsed)
                    && parsed == value)
                {
                    return true;
                }
            }
            return false;
        }
    }
}

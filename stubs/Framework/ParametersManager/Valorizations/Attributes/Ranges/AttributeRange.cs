// Stand-in for the maker's DTM framework (parameter model): the range of an attribute's values as
// text, "+[min;max]" and "+{v1;v2}" (or "+{code1§code2}") for allowed intervals and sets, "-[..]" and "-{..}" for
// forbidden ones; its check can be turned off.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace ParametersManager.Valorizations.Attributes.Ranges
{
    public class AttributeRange
    {
        public AttributeRange(string text, bool ownRange)
            : this(text, ownRange, null)
        {
        }

        /// <param name="codeValue">The value an enumeration code stands for, for sets of codes ("+{2C§3C}").</param>
        public AttributeRange(string text, bool ownRange, System.Func<string, object> codeValue)
        {
            Text = text;
            OwnRange = ownRange;
            AllowedValues = new List<IValueRange>();
            ForbiddenValues = new List<IValueRange>();
            foreach (Match part in Regex.Matches(text ?? string.Empty, @"([+-])(\[([^\]]*)\]|\{([^}]*)\})"))
            {
                var target = part.Groups[1].Value == "+" ? AllowedValues : ForbiddenValues;
                if (part.Groups[3].Success)
                {
                    var bounds = part.Groups[3].Value.Split(';');
                    if (bounds.Length == 2 && decimal.TryParse(bounds[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var min)
                        && decimal.TryParse(bounds[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var max))
                    {
                        target.Add(new IntervalRange(min, max));
                    }
                }
                else
                {
                    target.Add(new SetRange(part.Groups[4].Value.Split(';', '\u00A7').Where(v => v.Length > 0)
                        .Select(v => decimal.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out var number) ? (object)number : v), codeValue));
                }
            }
        }

        public string Text { get; }

        /// <summary>True when set on the attribute (UpdateRange), false when it is the data type's.</summary>
        public bool OwnRange { get; }

        public bool CheckRangeEnabled { get; set; } = true;

        public IList<IValueRange> AllowedValues { get; }

        public IList<IValueRange> ForbiddenValues { get; }

        /// <summary>In an allowed part (or no allowed part given) and in no forbidden part.</summary>
        public bool Contains(decimal value)
        {
            return (AllowedValues.Count == 0 || AllowedValues.Any(r => r.Contains(value))) && !ForbiddenValues.Any(r => r.Contains(value));
        }

        public override string ToString()
        {
            return Text;
        }
    }
}

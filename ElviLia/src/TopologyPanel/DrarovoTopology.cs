/*
 * Sorts strings for the topology panel by the numbers they contain. StringCompare ranks two
 * strings by the first number in each. ReferenceCompare first ranks strings by an "ATV" code with
 * three digits. It then checks a chain of longer code patterns. Every comparison it makes goes
 * through the comparer passed to its constructor, such as StringCompare.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

using System.Globalization;
namespace ElviLia.TopologyPanel
{
    public partial class NeraTopology
    {
        public class StringCompare : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                // Matches digits, an optional single dot, then more digits, so the first match in
                // "R12.5a" is "12.5".
                var rx = new Regex(@"\d+[.]{0,1}\d*");

                var cutx = rx.Match(x);
                var cuty = rx.Match(y);

                double fx = 0;
                double fy = 0;
                // A string with no digits gives an empty match, TryParse fails and the value stays
                // 0, so "abc" ties with "R0".
                double.TryParse(cutx.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fx);
                double.TryParse(cuty.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out fy);

                // Only the numbers count: "A7" and "B7" return 0, and "R9" sorts before "R10"
                // because 9 < 10.
                if (fx < fy)
                    return -1;

                if (fx > fy)
                    return 1;

                return 0;
            }
        }
        public class ReferenceCompare : IComparer<string>
        {
            private readonly IComparer<string> _baseComparer;

            public ReferenceCompare(IComparer<string> baseComparer)
            {
                _baseComparer = baseComparer;
            }

            public int Compare(string x, string y)
            {
                // The match value is empty when a string holds no such code.
                var cutx = Regex.Match(x, @"ATV[0-9][0-9][0-9]");
                var cuty = Regex.Match(y, @"ATV[0-9][0-9][0-9]");

                if (_baseComparer.Compare(cutx.Value, cuty.Value) == -1)
                    return -1;

                if (_baseComparer.Compare(cutx.Value, cuty.Value) == 1)
                    return 1;

                // Here the codes tie. Each pattern below is tried in turn, and the first one that
                // either string fits decides the order. The string that fits comes first, and if
                // both fit, the whole strings are compared.
                if (_baseComparer.Compare(cutx.Value, cuty.Value) == 0)
                {
                    var HV = Regex.Match(x, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]M[0-9]");
                    var HVy = Regex.Match(y, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]M[0-9]");

                    // A string "fits" when the base comparer ranks it equal to its own match. With
                    // no match, the string is compared against an empty value.
                    if (_baseComparer.Compare(x, HV.Value) == 0 && _baseComparer.Compare(y, HVy.Value) == 0)
                        return _baseComparer.Compare(x, y);

                    if (_baseComparer.Compare(x, HV.Value) == 0)
                        return -1;

                    if (_baseComparer.Compare(y, HVy.Value) == 0)
                        return 1;


                    var KPS = Regex.Match(x, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]N[0-9]");
                    var KPSy = Regex.Match(y, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]N[0-9]");

                    if (_baseComparer.Compare(x, KPS.Value) == 0 && _baseComparer.Compare(y, KPSy.Value) == 0)
                        return _baseComparer.Compare(x, y);

                    if (_baseComparer.Compare(x, KPS.Value) == 0)
                        return -1;

                    if (_baseComparer.Compare(y, KPSy.Value) == 0)
                        return 1;

                    // Each later pattern extends the one before it, so any string it matches also
                    // has a match for the earlier patterns.
                    var KPD = Regex.Match(x, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]N[0-9][a-zA-Z]");
                    var KPDy = Regex.Match(y, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]N[0-9][a-zA-Z]");

                    if (_baseComparer.Compare(x, KPD.Value) == 0 && _baseComparer.Compare(y, KPDy.Value) == 0)
                        return _baseComparer.Compare(x, y);

                    if (_baseComparer.Compare(x, KPD.Value) == 0)
                        return -1;

                    if (_baseComparer.Compare(y, KPDy.Value) == 0)
                        return 1;

                    var NON = Regex.Match(x, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]N[0-9][a-zA-Z][a-zA-Z]");
                    var NONy = Regex.Match(y, @"ATV[0-9][0-9][0-9][a-zA-Z][0-9][0-9]N[0-9][a-zA-Z][a-zA-Z]");

                    if (_baseComparer.Compare(x, NON.Value) == 0 && _baseComparer.Compare(y, NONy.Value) == 0)
                        return _baseComparer.Compare(x, y);

                    if (_baseComparer.Compare(x, NON.Value) == 0)
                        return -1;

                    if (_baseComparer.Compare(y, NONy.Value) == 0)
                        return 1;
                    
                }

                // Reached when no earlier step returned, so the base comparer ranks the whole
                // strings.
                return _baseComparer.Compare(x, y);

            }
        }
    }
}

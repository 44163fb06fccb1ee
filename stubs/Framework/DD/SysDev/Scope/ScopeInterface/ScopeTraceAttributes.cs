// Stand-in for the maker's DTM framework (scope): one trace. A service sends it points through TraceAttr as
// text, "{(x;y)§(x;y)...}" (x the time in ms), with a leading "+" to add them after the points it has; the
// trace keeps every point it is sent, in order.
using System;
using System.Collections.Generic;
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;

namespace DD.SysDev.Scope.ScopeInterface
{
    public class ScopeTraceAttributes
    {
        private readonly List<KeyValuePair<double, string>> points = new List<KeyValuePair<double, string>>();

        public ScopeTraceAttributes()
        {
            TraceAttr.ValueChanged += (sender, attribute) => AddPoints(attribute.AsString());
        }

        public StringAttribute TraceAttr { get; } = new StringAttribute("Trace", new StringType(), string.Empty);

        /// <summary>The trace's points (time in ms, value as text), in the order they came.</summary>
        public IList<KeyValuePair<double, string>> Points
        {
            get { lock (points) return points.ToArray(); }
        }

        private void AddPoints(string text)
        {
            text = (text ?? string.Empty).TrimStart('+').Trim();
            if (text.StartsWith("{", StringComparison.Ordinal) && text.EndsWith("}", StringComparison.Ordinal))
            {
                text = text.Substring(1, text.Length - 2);
            }
            foreach (var point in text.Split(new[] { '§' }, StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = point.Trim().TrimStart('(').TrimEnd(')').Split(';');
                if (parts.Length == 2 && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out var time))
                {
                    lock (points) points.Add(new KeyValuePair<double, string>(time, parts[1]));
                }
            }
        }
    }
}

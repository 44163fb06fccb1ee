// Stand-in for the maker's DTM framework: one row of the printed topology: a label and its value, or (with a background
// colour) a section header.
namespace DD.SysDev.System
{
    public class TopologyDescriptor
    {
        public TopologyDescriptor(string label, string value)
            : this(label, value, null)
        {
        }

        public TopologyDescriptor(string label, string value, string backgroundColor)
        {
            Label = label;
            Value = value;
            BackgroundColor = backgroundColor;
        }

        public string Label { get; }

        public string Value { get; }

        public string BackgroundColor { get; }
    }
}

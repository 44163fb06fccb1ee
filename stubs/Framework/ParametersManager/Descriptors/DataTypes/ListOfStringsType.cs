// Stand-in for the maker's DTM framework (parameter model): a list of strings ("a;b;c" as text).
using System.Collections.Generic;
using System.Linq;

namespace ParametersManager.Descriptors.DataTypes
{
    public class ListOfStringsType : DataType
    {
        public ListOfStringsType()
            : base(typeof(List<string>))
        {
        }

        public override object DefaultValue { get { return new List<string>(); } }

        public override object Convert(object value)
        {
            if (value is string text) return Parse(text);
            if (value is IEnumerable<string> items) return items.ToList();
            return base.Convert(value);
        }

        public override object Parse(string text)
        {
            return string.IsNullOrEmpty(text) ? new List<string>() : text.Split(';').ToList();
        }

        public override string Format(object value)
        {
            return value is IEnumerable<string> items ? string.Join(";", items) : base.Format(value);
        }

        /// <summary>A list has no range: any list is valid.</summary>
        public override bool IsInRange(object value)
        {
            return true;
        }

        public override byte[] GetBytes(object value)
        {
            return System.Text.Encoding.UTF8.GetBytes(Format(value));
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): base of the data types that hold an
// enumeration of values (enumerations and mixed types).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ParametersManager.Descriptors.DataTypes
{
    public abstract class EnumeratedDataType : DataType
    {
        private readonly List<EnumValue> values = new List<EnumValue>();

        protected EnumeratedDataType(Type valueType)
            : base(valueType)
        {
        }

        public IList<EnumValue> Values { get { return values; } }

        public void AddValue(string code, object value, string displayedValue)
        {
            values.Add(new EnumValue(code ?? displayedValue, base.Convert(value), displayedValue ?? code));
        }

        /// <summary>The entry whose code, value or label is the given text.</summary>
        public EnumValue Find(string codeOrValue)
        {
            if (codeOrValue == null) return null;
            return values.FirstOrDefault(v => string.Equals(v.Code, codeOrValue, StringComparison.Ordinal))
                ?? values.FirstOrDefault(v => v.AsString() == codeOrValue)
                ?? values.FirstOrDefault(v => string.Equals(v.DisplayedValue, codeOrValue, StringComparison.Ordinal))
                ?? values.FirstOrDefault(v => string.Equals(v.Code, codeOrValue, StringComparison.OrdinalIgnoreCase));
        }

        public EnumValue FindByValue(object value)
        {
            if (value == null) return null;
            object typed;
            try { typed = base.Convert(value); } catch (Exception) { return Find(value.ToString()); }
            return values.FirstOrDefault(v => Equals(v.Value, typed));
        }

        public EnumValue GetValueByCode(string code)
        {
            return Find(code);
        }

        public string GetDisplayedValue(string code)
        {
            return Find(code)?.DisplayedValue ?? string.Empty;
        }

        public string GetCodeFromDisplayedValue(string displayedValue)
        {
            var entry = values.FirstOrDefault(v => v.DisplayedValue == displayedValue) ?? Find(displayedValue);
            return entry?.Code ?? string.Empty;
        }

        public IList<string> GetDisplayedValues()
        {
            return GetPossibleDisplayedValues();
        }

        public override string GetRange()
        {
            var listed = values.Count == 0 ? string.Empty : "+{" + string.Join(";", values.Select(v => v.AsString())) + "}";
            return (this is Enums.AbstractEnumType ? string.Empty : base.GetRange()) + listed;
        }

        public IList<string> GetPossibleDisplayedValues()
        {
            return values.Select(v => v.DisplayedValue).ToList();
        }

        /// <summary>A code, label or number given as text gives the entry's value.</summary>
        public override object Parse(string text)
        {
            var entry = Find(text);
            if (entry != null) return entry.Value;
            return base.Parse(text);
        }

        /// <summary>A listed value as text is its code ("YES", "ONLINE"), as the code compares it.</summary>
        public override string Format(object value)
        {
            var entry = FindByValue(value);
            return entry != null ? entry.Code : base.Format(value);
        }

        public override string Display(object value)
        {
            var entry = FindByValue(value);
            return entry != null ? entry.DisplayedValue : Format(value);
        }

        public override object DefaultValue
        {
            get { return values.Count > 0 ? values[0].Value : base.DefaultValue; }
        }
    }
}

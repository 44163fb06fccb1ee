// Stand-in for the maker's DTM framework (parameter model): base of the data types; values are
// held as the type's .NET value type (ushort, short, uint, int, string, bool, double, ...).
using System;
using System.Globalization;
using System.Text;

namespace ParametersManager.Descriptors.DataTypes
{
    public abstract class DataType : IDataType
    {
        protected DataType(Type valueType)
        {
            ValueType = valueType;
        }

        public virtual string Name { get { return GetType().Name; } }

        public Type ValueType { get; }

        public object Min { get; set; }

        public object Max { get; set; }

        public string Unit { get; set; }

        public virtual object DefaultValue
        {
            get
            {
                if (ValueType == typeof(string)) return string.Empty;
                if (ValueType == typeof(object)) return null;
                return Activator.CreateInstance(ValueType);
            }
        }

        protected bool IsNumeric
        {
            get { return ValueType != typeof(string) && ValueType != typeof(bool) && ValueType != typeof(object) && ValueType != typeof(byte[]); }
        }

        public virtual object Convert(object value)
        {
            if (ValueType == typeof(object)) return value;
            if (value == null) return ValueType == typeof(string) ? string.Empty : throw new InvalidCastException("null value");
            if (value.GetType() == ValueType) return value;
            if (value is string text) return Parse(text);
            if (value is byte[] bytes) return FromBytes(bytes);
            if (ValueType == typeof(string)) return System.Convert.ToString(value, CultureInfo.InvariantCulture);
            if (value is bool flag && IsNumeric) value = flag ? 1 : 0;
            if (value is Enum) value = System.Convert.ToInt64(value, CultureInfo.InvariantCulture);
            return System.Convert.ChangeType(value, ValueType, CultureInfo.InvariantCulture);
        }

        public virtual object Parse(string text)
        {
            text = (text ?? string.Empty).Trim();
            if (ValueType == typeof(string)) return text;
            if (ValueType == typeof(object)) return text;
            if (ValueType == typeof(bool))
            {
                if (text == "1") return true;
                if (text == "0" || text.Length == 0) return false;
                return bool.Parse(text);
            }
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                var raw = ulong.Parse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
                return System.Convert.ChangeType(raw, ValueType, CultureInfo.InvariantCulture);
            }
            if (ValueType == typeof(double) || ValueType == typeof(float) || ValueType == typeof(decimal))
            {
                return System.Convert.ChangeType(double.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture), ValueType, CultureInfo.InvariantCulture);
            }
            return System.Convert.ChangeType(decimal.Parse(text, NumberStyles.Float, CultureInfo.InvariantCulture), ValueType, CultureInfo.InvariantCulture);
        }

        public virtual string Format(object value)
        {
            if (value == null) return string.Empty;
            if (value is byte[] bytes) return Encoding.Default.GetString(bytes);
            return System.Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public virtual string Display(object value)
        {
            return Format(value);
        }

        /// <summary>Little-endian bytes of a numeric value, the text's bytes for a string.</summary>
        public virtual byte[] GetBytes(object value)
        {
            switch (value)
            {
                case null: return new byte[0];
                case byte[] bytes: return bytes;
                case string text: return Encoding.UTF8.GetBytes(text);
                case bool flag: return BitConverter.GetBytes(flag);
                case byte b: return new[] { b };
                case sbyte sb: return new[] { (byte)sb };
                case ushort us: return BitConverter.GetBytes(us);
                case short s: return BitConverter.GetBytes(s);
                case uint ui: return BitConverter.GetBytes(ui);
                case int i: return BitConverter.GetBytes(i);
                case ulong ul: return BitConverter.GetBytes(ul);
                case long l: return BitConverter.GetBytes(l);
                case float f: return BitConverter.GetBytes(f);
                case double d: return BitConverter.GetBytes(d);
                default: return Encoding.UTF8.GetBytes(Format(value));
            }
        }

        /// <summary>Value from little-endian bytes (the text for a string).</summary>
        public virtual object FromBytes(byte[] bytes)
        {
            var full = new byte[Math.Max(8, bytes.Length)];
            Array.Copy(bytes, full, bytes.Length);
            switch (Type.GetTypeCode(ValueType))
            {
                case TypeCode.String: return Encoding.UTF8.GetString(bytes);
                case TypeCode.Boolean: return full[0] != 0;
                case TypeCode.Byte: return full[0];
                case TypeCode.SByte: return (sbyte)full[0];
                case TypeCode.UInt16: return BitConverter.ToUInt16(full, 0);
                case TypeCode.Int16: return BitConverter.ToInt16(full, 0);
                case TypeCode.UInt32: return BitConverter.ToUInt32(full, 0);
                case TypeCode.Int32: return BitConverter.ToInt32(full, 0);
                case TypeCode.UInt64: return BitConverter.ToUInt64(full, 0);
                case TypeCode.Int64: return BitConverter.ToInt64(full, 0);
                case TypeCode.Single: return BitConverter.ToSingle(full, 0);
                case TypeCode.Double: return BitConverter.ToDouble(full, 0);
                default: return bytes;
            }
        }

        public virtual bool IsInRange(object value)
        {
            if (!IsNumeric || value == null) return true;
            var number = System.Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            if (Min != null && number < System.Convert.ToDecimal(Min, CultureInfo.InvariantCulture)) return false;
            if (Max != null && number > System.Convert.ToDecimal(Max, CultureInfo.InvariantCulture)) return false;
            return true;
        }

        /// <summary>A new attribute of this type (not in any model), holding the value given as text.</summary>
        public ParametersManager.Valorizations.Attributes.IExtendedAttribute InstantiateAttribute(string id, bool property, string value)
        {
            var attribute = ParametersManager.ValorizationsImpl.AttributeFactory.Create(id, this, null, property);
            if (value != null) attribute.ChangeFromString(this, value);
            return attribute;
        }

        /// <summary>The type's range as text: "+[min;max]" for its bounds, then "+{v1;v2}" for listed values.</summary>
        public virtual string GetRange()
        {
            if (Min == null || Max == null) return string.Empty;
            return "+[" + Format(Min) + ";" + Format(Max) + "]";
        }

        public override string ToString()
        {
            return Name;
        }
    }
}

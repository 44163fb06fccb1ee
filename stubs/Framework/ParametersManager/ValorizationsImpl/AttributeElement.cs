// Stand-in for the maker's DTM framework (parameter model): an attribute holding a value of its
// data type; a change is converted, checked against the type's range and announced by ValueChanged.
using System;
using System.Globalization;
using System.Linq;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Attributes.Ranges;

namespace ParametersManager.ValorizationsImpl
{
    public class AttributeElement : ParametersManager.Valorizations.Attributes.Attribute, IExtendedAttribute
    {
        private object value;
        private object persistedValue;

        public AttributeElement(string id, IDataType dataType, object initialValue = null)
            : base(id)
        {
            DataType = dataType ?? new StringType();
            value = initialValue == null ? DataType.DefaultValue : DataType.Convert(initialValue);
            DefaultValue = value;
            persistedValue = value;
        }

        public override string Prefix { get { return "ATB"; } }

        public IDataType DataType { get; set; }

        public object DefaultValue { get; set; }

        public event IAttributeValueChangedHandler ValueChanged;

        public object AsObject()
        {
            return value;
        }

        /// <summary>True once the value changed since it was last applied (saved) or cleared.</summary>
        public bool Modified { get; set; }

        /// <summary>The range set on this attribute ("+[min;max]+{v1;v2}"), over the data type's; null when none.</summary>
        public AttributeRange Range
        {
            get
            {
                if (range == null && DataType is DataType typed && !string.IsNullOrEmpty(typed.GetRange()))
                {
                    range = new AttributeRange(typed.GetRange(), false);
                }
                return range;
            }
        }

        private AttributeRange range;

        public string PersistedValueAsString()
        {
            return DataType.Format(persistedValue);
        }

        public object PersistedValueAsObject()
        {
            return persistedValue;
        }

        public string PersistedValueAsDisplayedValue()
        {
            return DataType.Display(persistedValue);
        }

        /// <summary>The current value becomes the persisted one.</summary>
        public void ApplyChanges()
        {
            persistedValue = value;
            Modified = false;
        }

        /// <summary>The value goes back to the persisted one.</summary>
        public void CancelChanges()
        {
            var changed = !Equals(value, persistedValue);
            value = persistedValue;
            Modified = false;
            if (changed) OnValueChanged(this);
        }

        public void UpdateRange(string range)
        {
            this.range = string.IsNullOrEmpty(range) ? null : new AttributeRange(range, true, code => (DataType as EnumeratedDataType)?.Find(code)?.Value) { CheckRangeEnabled = this.range?.CheckRangeEnabled ?? true };
        }

        /// <summary>In the attribute's range when one is set ("+[a;b]" intervals, "+{x;y}" sets), else in the data type's.</summary>
        protected bool IsInRange(object converted)
        {
            if (range != null && !range.CheckRangeEnabled) return true;
            if (range == null || !range.OwnRange) return DataType.IsInRange(converted);
            decimal number;
            try { number = System.Convert.ToDecimal(converted, CultureInfo.InvariantCulture); }
            catch (Exception) { return true; }
            return range.Contains(number);
        }

        public string AsString()
        {
            return DataType.Format(value);
        }

        public bool AsBoolean()
        {
            switch (value)
            {
                case null: return false;
                case bool flag: return flag;
                case string text: return text == "1" || string.Equals(text.Trim(), "true", StringComparison.OrdinalIgnoreCase);
                case IConvertible number when !(number is string):
                    try { return System.Convert.ToDecimal(number, CultureInfo.InvariantCulture) != 0; }
                    catch (Exception) { return false; }
                default: return false;
            }
        }

        public byte[] AsBytes()
        {
            return DataType.GetBytes(value);
        }

        public string AsDisplayedValue()
        {
            return DataType.Display(value);
        }

        public bool ChangeFrom(object sender, object newValue)
        {
            return ChangeFrom(sender, newValue, false);
        }

        public virtual bool ChangeFrom(object sender, object newValue, bool forceNotification)
        {
            object converted;
            try
            {
                converted = DataType.Convert(newValue);
            }
            catch (Exception)
            {
                return false;
            }
            if (!IsInRange(converted))
            {
                return false;
            }
            var changed = !Equals(converted, value);
            value = converted;
            if (changed) Modified = true;
            if (changed || forceNotification)
            {
                OnValueChanged(sender);
            }
            return true;
        }

        public bool ChangeFromDisplayedString(object sender, string displayedValue)
        {
            return ChangeFromDisplayedString(sender, displayedValue, false);
        }

        /// <summary>Sets the value from its displayed text (a label of an enumeration, or the number).</summary>
        public bool ChangeFromDisplayedString(object sender, string displayedValue, bool forceNotification)
        {
            return ChangeFromString(sender, displayedValue, forceNotification);
        }

        public bool ChangeFromString(object sender, string newValue)
        {
            return ChangeFromString(sender, newValue, false);
        }

        public bool ChangeFromString(object sender, string newValue, bool forceNotification)
        {
            object parsed;
            try
            {
                parsed = DataType.Parse(newValue);
            }
            catch (Exception)
            {
                return false;
            }
            return ChangeFrom(sender, parsed, forceNotification);
        }

        protected void OnValueChanged(object sender)
        {
            ValueChanged?.Invoke(sender, this);
        }

        /// <summary>A property of the attribute; one not described by the model starts empty.</summary>
        public IExtendedAttribute GetProperty(string propertyId)
        {
            if (propertyId == null) return null;
            if (propertyId.StartsWith("PPT#", StringComparison.Ordinal)) propertyId = propertyId.Substring(4);
            var property = FindChild("PPT", propertyId) as IExtendedAttribute;
            if (property == null)
            {
                var created = new PropertyElement(propertyId, new ObjectType(), null);
                AddChild(created);
                property = created;
            }
            return property;
        }

        protected override IElement ResolveSegment(string prefix, string id)
        {
            return prefix == "PPT" ? GetProperty(id) : base.ResolveSegment(prefix, id);
        }

        public override string ToString()
        {
            return AsString();
        }
    }
}

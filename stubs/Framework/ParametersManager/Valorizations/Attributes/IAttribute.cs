// Stand-in for the maker's DTM framework (parameter model): a typed value of the model.
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes
{
    public interface IAttribute : IElement
    {
        IDataType DataType { get; }

        event IAttributeValueChangedHandler ValueChanged;

        object AsObject();

        string AsString();

        bool AsBoolean();

        byte[] AsBytes();

        string AsDisplayedValue();

        /// <summary>Sets the value (converted to the data type, checked against its range); false when refused.</summary>
        bool ChangeFrom(object sender, object value);

        bool ChangeFrom(object sender, object value, bool forceNotification);

        bool ChangeFromString(object sender, string value);

        bool ChangeFromString(object sender, string value, bool forceNotification);

        bool ChangeFromDisplayedString(object sender, string displayedValue);

        bool ChangeFromDisplayedString(object sender, string displayedValue, bool forceNotification);

        /// <summary>True once the value changed since it was last applied (saved) or cleared.</summary>
        bool Modified { get; set; }

        void ApplyChanges();

        void CancelChanges();

        /// <summary>Sets the attribute's own range: "+[min;max]" intervals and "+{v1;v2}" sets.</summary>
        void UpdateRange(string range);

        string PersistedValueAsDisplayedValue();

        string PersistedValueAsString();

        /// <summary>The attribute's range (its own, else its data type's); null when it has none.</summary>
        Ranges.AttributeRange Range { get; }
    }
}

// Stand-in for the maker's DTM framework (parameter model): an attribute whose data type lists
// enumerated values (code, value, displayed label).
using System.Collections.Generic;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes.Enum;

namespace ParametersManager.ValorizationsImpl
{
    public class EnumAttributeElement : AttributeElement, ParametersManager.Valorizations.Attributes.Enum.IEnumAttribute
    {
        public EnumAttributeElement(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        private EnumeratedDataType Enumeration { get { return (EnumeratedDataType)DataType; } }

        public string GetDisplayedValueFromCode(string code)
        {
            return Enumeration.Find(code)?.DisplayedValue;
        }

        /// <summary>The value (as text) of the entry with this code; null when there is none.</summary>
        public string GetRawValueByCode(string code)
        {
            return Enumeration.Find(code)?.AsString();
        }

        public string GetCodeValueFromDisplayedValue(string displayedValue)
        {
            return Enumeration.GetCodeFromDisplayedValue(displayedValue);
        }

        public string GetCodeFromValue(object value)
        {
            return Enumeration.FindByValue(value)?.Code ?? string.Empty;
        }

        public IList<string> GetPossibleDisplayedValues()
        {
            return Enumeration.GetPossibleDisplayedValues();
        }
    }
}

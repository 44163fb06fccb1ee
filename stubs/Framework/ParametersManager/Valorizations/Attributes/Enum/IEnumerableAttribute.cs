// Stand-in for the maker's DTM framework (parameter model): an attribute whose values are enumerated (code and
// displayed label).
using System.Collections.Generic;

namespace ParametersManager.Valorizations.Attributes.Enum
{
    public interface IEnumerableAttribute : IExtendedAttribute
    {
        string GetDisplayedValueFromCode(string code);

        string GetCodeValueFromDisplayedValue(string displayedValue);

        string GetCodeFromValue(object value);

        string GetRawValueByCode(string code);

        IList<string> GetPossibleDisplayedValues();
    }
}

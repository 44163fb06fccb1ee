// Stand-in for the maker's DTM framework (parameter model): an attribute holding a list of strings.
using System.Collections.Generic;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Attributes
{
    public class ListOfStringsAttribute : AttributeElement
    {
        public ListOfStringsAttribute(string id, IDataType dataType, object initialValue = null)
            : base(id, dataType ?? new ListOfStringsType(), initialValue)
        {
        }

        public List<string> Value
        {
            get { return AsObject() as List<string>; }
            set { ChangeFrom(this, value, true); }
        }
    }
}

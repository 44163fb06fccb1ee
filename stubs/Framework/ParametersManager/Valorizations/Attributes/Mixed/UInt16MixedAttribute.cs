// Stand-in for the maker's DTM framework (parameter model): an attribute of a mixed type of UInt16 values.
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Mixed
{
    public class UInt16MixedAttribute : AbstractMixedAttribute
    {
        public UInt16MixedAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public ushort Value
        {
            get { return (ushort)System.Convert.ChangeType(AsObject() ?? default(ushort), typeof(ushort), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

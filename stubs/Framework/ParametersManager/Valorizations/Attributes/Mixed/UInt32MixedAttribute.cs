// Stand-in for the maker's DTM framework (parameter model): an attribute of a mixed type of UInt32 values.
using System.Globalization;
using ParametersManager.Descriptors.DataTypes;

namespace ParametersManager.Valorizations.Attributes.Mixed
{
    public class UInt32MixedAttribute : AbstractMixedAttribute
    {
        public UInt32MixedAttribute(string id, EnumeratedDataType dataType, object initialValue = null)
            : base(id, dataType, initialValue)
        {
        }

        public uint Value
        {
            get { return (uint)System.Convert.ChangeType(AsObject() ?? default(uint), typeof(uint), CultureInfo.InvariantCulture); }
            set { ChangeFrom(this, value); }
        }
    }
}

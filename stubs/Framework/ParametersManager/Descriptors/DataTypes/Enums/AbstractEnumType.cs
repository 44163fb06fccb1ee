// Stand-in for the maker's DTM framework (parameter model): an enumeration: only its listed values are accepted.
using System;

namespace ParametersManager.Descriptors.DataTypes.Enums
{
    public abstract class AbstractEnumType : EnumeratedDataType
    {
        protected AbstractEnumType(Type valueType)
            : base(valueType)
        {
        }

        public override bool IsInRange(object value)
        {
            return Values.Count == 0 || FindByValue(value) != null;
        }
    }
}

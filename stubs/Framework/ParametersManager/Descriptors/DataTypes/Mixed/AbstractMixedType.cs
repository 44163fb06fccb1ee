// Stand-in for the maker's DTM framework (parameter model): a number within its range, some of whose values have
// a label.
using System;

namespace ParametersManager.Descriptors.DataTypes.Mixed
{
    public abstract class AbstractMixedType : EnumeratedDataType
    {
        protected AbstractMixedType(Type valueType)
            : base(valueType)
        {
        }

        public override bool IsInRange(object value)
        {
            return FindByValue(value) != null || base.IsInRange(value);
        }

        public override object DefaultValue
        {
            get { return Activator.CreateInstance(ValueType); }
        }
    }
}

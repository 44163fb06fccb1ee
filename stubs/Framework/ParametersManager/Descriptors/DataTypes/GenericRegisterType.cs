// Stand-in for the maker's DTM framework (parameter model): base of the register (bit field) data types.
using System;

namespace ParametersManager.Descriptors.DataTypes
{
    public abstract class GenericRegisterType : DataType
    {
        protected GenericRegisterType(Type valueType)
            : base(valueType)
        {
        }
    }
}

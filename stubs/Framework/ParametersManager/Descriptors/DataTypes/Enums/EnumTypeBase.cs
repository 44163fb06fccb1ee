// Stand-in for the maker's DTM framework (parameter model): the direct base of EnumType<T> (the code tells an
// enumeration by its data type's base type name starting with "Enum").
using System;

namespace ParametersManager.Descriptors.DataTypes.Enums
{
    public abstract class EnumTypeBase : AbstractEnumType
    {
        protected EnumTypeBase(Type valueType)
            : base(valueType)
        {
        }
    }
}

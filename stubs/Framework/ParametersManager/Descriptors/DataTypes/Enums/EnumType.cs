// Stand-in for the maker's DTM framework (parameter model): an enumeration whose values are of type T.
namespace ParametersManager.Descriptors.DataTypes.Enums
{
    public class EnumType<T> : EnumTypeBase
    {
        public EnumType()
            : base(typeof(T))
        {
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): a mixed type whose values are of type T.
namespace ParametersManager.Descriptors.DataTypes.Mixed
{
    public class MixedType<T> : AbstractMixedType
    {
        public MixedType()
            : base(typeof(T))
        {
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): the ulong data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class UInt64Type : DataType
    {
        public UInt64Type()
            : base(typeof(ulong))
        {
        }
    }
}

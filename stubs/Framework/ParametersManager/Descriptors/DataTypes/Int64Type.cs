// Stand-in for the maker's DTM framework (parameter model): the long data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class Int64Type : DataType
    {
        public Int64Type()
            : base(typeof(long))
        {
        }
    }
}

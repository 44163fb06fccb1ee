// Stand-in for the maker's DTM framework (parameter model): the short data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class Int16Type : DataType
    {
        public Int16Type()
            : base(typeof(short))
        {
        }
    }
}

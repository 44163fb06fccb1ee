// Stand-in for the maker's DTM framework (parameter model): the int data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class Int32Type : DataType
    {
        public Int32Type()
            : base(typeof(int))
        {
        }
    }
}

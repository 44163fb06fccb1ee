// Stand-in for the maker's DTM framework (parameter model): the float data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class FloatType : DataType
    {
        public FloatType()
            : base(typeof(float))
        {
        }
    }
}

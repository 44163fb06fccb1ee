// Stand-in for the maker's DTM framework (parameter model): the double data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class DoubleType : DataType
    {
        public DoubleType()
            : base(typeof(double))
        {
        }
    }
}

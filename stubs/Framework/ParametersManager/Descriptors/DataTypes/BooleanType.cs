// Stand-in for the maker's DTM framework (parameter model): the bool data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class BooleanType : DataType
    {
        public BooleanType()
            : base(typeof(bool))
        {
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): the string data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class StringType : DataType
    {
        public StringType()
            : base(typeof(string))
        {
        }
    }
}

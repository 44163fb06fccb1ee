// Stand-in for the maker's DTM framework (parameter model): the uint data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class UInt32Type : DataType
    {
        public UInt32Type()
            : base(typeof(uint))
        {
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): the byte data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class ByteType : DataType
    {
        public ByteType()
            : base(typeof(byte))
        {
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): the ushort data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class UInt16Type : DataType
    {
        public UInt16Type()
            : base(typeof(ushort))
        {
        }
    }
}

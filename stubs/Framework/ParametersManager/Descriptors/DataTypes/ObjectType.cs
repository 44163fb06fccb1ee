// Stand-in for the maker's DTM framework (parameter model): the object data type.
namespace ParametersManager.Descriptors.DataTypes
{
    public class ObjectType : DataType
    {
        public ObjectType()
            : base(typeof(object))
        {
        }
    }
}

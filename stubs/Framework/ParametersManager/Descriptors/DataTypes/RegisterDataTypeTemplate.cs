// Stand-in for the maker's DTM framework (parameter model): a register (bit field) held as an integer of type T.
namespace ParametersManager.Descriptors.DataTypes
{
    public class RegisterDataTypeTemplate<T> : GenericRegisterType
    {
        public RegisterDataTypeTemplate()
            : base(typeof(T))
        {
        }
    }
}

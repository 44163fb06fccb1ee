// Stand-in for the maker's DTM framework: reads a parameter's current value from the interpreter.
namespace CommonDtmInterfaces
{
    public interface IDtmParameterValueHandler
    {
        long GetCurrentValue(string parameterId);
    }
}

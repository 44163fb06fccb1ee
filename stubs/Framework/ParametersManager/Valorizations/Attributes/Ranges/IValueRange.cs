// Stand-in for the maker's DTM framework (parameter model): one part of an attribute's range (an interval or a
// set of values).
namespace ParametersManager.Valorizations.Attributes.Ranges
{
    public interface IValueRange
    {
        bool Contains(decimal value);
    }
}

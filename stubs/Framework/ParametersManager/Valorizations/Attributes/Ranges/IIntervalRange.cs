// Stand-in for the maker's DTM framework (parameter model): an interval of an attribute's range.
namespace ParametersManager.Valorizations.Attributes.Ranges
{
    public interface IIntervalRange : IValueRange
    {
        decimal Min { get; }

        decimal Max { get; }
    }
}

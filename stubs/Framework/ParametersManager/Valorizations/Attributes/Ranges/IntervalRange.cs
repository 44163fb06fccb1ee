// Stand-in for the maker's DTM framework (parameter model): an interval of values ("[min;max]").
namespace ParametersManager.Valorizations.Attributes.Ranges
{
    public class IntervalRange : IIntervalRange
    {
        public IntervalRange(decimal min, decimal max)
        {
            Min = min;
            Max = max;
        }

        public decimal Min { get; }

        public decimal Max { get; }

        public bool Contains(decimal value)
        {
            return value >= Min && value <= Max;
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): a set of values of an attribute's range.
namespace ParametersManager.Valorizations.Attributes.Ranges
{
    public interface ISetRange : IValueRange
    {
        /// <summary>The values (a List&lt;object&gt;).</summary>
        object Values { get; }
    }
}

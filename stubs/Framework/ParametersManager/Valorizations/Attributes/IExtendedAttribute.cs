// Stand-in for the maker's DTM framework (parameter model): an attribute with properties ("PPT#ReadOnly",
// "PPT#ModifiedFS", ...).
namespace ParametersManager.Valorizations.Attributes
{
    public interface IExtendedAttribute : IAttribute
    {
        IExtendedAttribute GetProperty(string propertyId);

        /// <summary>The value as it is kept in the model (and saved), as text.</summary>
        string PersistedValueAsString();

        object PersistedValueAsObject();
    }
}

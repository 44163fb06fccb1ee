// Stand-in for the maker's DTM framework (parameter model): handler of an attribute's value change.
namespace ParametersManager.Valorizations.Attributes
{
    public delegate void IAttributeValueChangedHandler(object sender, IAttribute attribute);
}

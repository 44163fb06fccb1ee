// Stand-in for the maker's DTM framework (parameter templates): a device parameter's property changed.
namespace CommonParameterTemplates
{
    public delegate void AttributeChangedEventHandler(object sender, AttributeChangedEventArgs e);
}

// Stand-in for the maker's DTM framework (common parameters manager): a custom parameter of the
// Ethernet configuration (IP addresses, names, ...), telling when one of its attributes changes.
using CommonParameterTemplates;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Parameters;
using ParametersManager.ValorizationsImpl;

namespace CommonParametersManager.Valorizations.Parameters
{
    public class CustomEthernetParameter : Parameter
    {
        public CustomEthernetParameter(string id)
            : base(id)
        {
        }

        /// <summary>Raised with the attribute's id when an attribute's value changes.</summary>
        public event AttributeChangedEventHandler AttributeChanged;

        public override void AddChild(Element child)
        {
            base.AddChild(child);
            if (child is IAttribute attribute && child.Prefix == "ATB")
            {
                attribute.ValueChanged += (sender, changed) => AttributeChanged?.Invoke(this, new AttributeChangedEventArgs(changed.Id));
            }
        }
    }
}

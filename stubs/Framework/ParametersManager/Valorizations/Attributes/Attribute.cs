// Stand-in for the maker's DTM framework (parameter model): base class of the model's attribute classes
// (the code casts an attribute to it to set its value from text).
namespace ParametersManager.Valorizations.Attributes
{
    public abstract class Attribute : ParametersManager.ValorizationsImpl.Element
    {
        protected Attribute(string id)
            : base(id)
        {
        }

        public bool ChangeFromString(object sender, string value)
        {
            return ((IAttribute)this).ChangeFromString(sender, value);
        }

        public bool ChangeFromString(object sender, string value, bool forceNotification)
        {
            return ((IAttribute)this).ChangeFromString(sender, value, forceNotification);
        }

        public string AsString()
        {
            return ((IAttribute)this).AsString();
        }
    }
}

// Stand-in for the maker's DTM framework (parameter model): base class of the model's parameter
// classes (the code casts a parameter to it); its attributes ("Value", and others such as Address,
// Mnemonic, Conf0Value, ...) are read and written by id.
using System.Collections.Generic;
using ParametersManager.Descriptors.DataTypes;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.ValorizationsImpl;

namespace ParametersManager.Valorizations.Parameters
{
    public abstract class Parameter : Element, ICustomParameter
    {
        protected Parameter(string id)
            : base(id)
        {
        }

        public override string Prefix { get { return "PRM"; } }

        public IExtendedAttribute GetAttribute(string id)
        {
            return (id != null && id.Contains("#") ? GetChild(id) : FindChild("ATB", id)) as IExtendedAttribute;
        }

        public Dictionary<string, IExtendedAttribute> GetAttributes()
        {
            var attributes = new Dictionary<string, IExtendedAttribute>();
            foreach (var attribute in ChildrenOf<IExtendedAttribute>("ATB")) attributes[attribute.Id] = attribute;
            return attributes;
        }

        public bool Persisted { get; set; } = true;

        public string TemplateId { get; set; }

        /// <summary>Attributes linked to the same attribute of another parameter: attribute id, then that parameter's path from the model.</summary>
        public IDictionary<string, string> LinkedAttributes { get; } = new Dictionary<string, string>();

        public bool HasAttribute(string attributeId)
        {
            return GetAttribute(attributeId) != null;
        }

        public string GetAttributeValue(string attributeId)
        {
            return GetAttribute(attributeId)?.AsString();
        }

        public bool SetAttributeValue(string attributeId, string value)
        {
            return SetAttributeValue(attributeId, value, false);
        }

        public virtual bool SetAttributeValue(string attributeId, string value, bool createIfMissing)
        {
            var attribute = GetAttribute(attributeId);
            if (attribute == null)
            {
                if (!createIfMissing) return false;
                AddChild(new AttributeElement(attributeId, new StringType(), value ?? string.Empty));
                return true;
            }
            return attribute.ChangeFromString(this, value);
        }
    }
}

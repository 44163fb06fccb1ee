// Stand-in for the maker's DTM framework (parameter model): a parameter and its attributes.
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;

namespace ParametersManager.Valorizations.Parameters
{
    public interface IParameter : IElement
    {
        IExtendedAttribute GetAttribute(string id);

        /// <summary>The parameter's attributes by id.</summary>
        Dictionary<string, IExtendedAttribute> GetAttributes();

        /// <summary>Whether the parameter's values are kept when the project is saved.</summary>
        bool Persisted { get; set; }

        /// <summary>The template the parameter was made from ("displayed device parameter", ...).</summary>
        string TemplateId { get; }

        /// <summary>The attribute's value as a string, or null when the parameter has no such attribute.</summary>
        string GetAttributeValue(string attributeId);

        bool SetAttributeValue(string attributeId, string value);

        bool SetAttributeValue(string attributeId, string value, bool createIfMissing);
    }
}

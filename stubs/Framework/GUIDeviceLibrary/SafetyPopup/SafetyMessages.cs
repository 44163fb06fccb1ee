// Stand-in for the maker's DTM framework: the safety messages of the drive's hazardous parameters, read from the
// device model: configuration "SafetyMessages" holds one parameter per hazardous parameter code (attributes
// StatementOfHazard, StatementOfAvoidance, Category), configuration "SafetyCategories" one per category (attributes
// Title, Type, StatementOfConsequence). A parameter without an entry needs no safety popup.
using System;
using System.Collections.Generic;
using DD.FM.Architecture;
using ParametersManager.Valorizations.Model;

namespace GUIDeviceLibrary.SafetyPopup
{
    public class SafetyMessages
    {
        public class SafetyCategory
        {
            public string Title { get; set; }

            public SafetyParams.eSafetyType Type { get; set; }

            public string StatementOfConsequence { get; set; }
        }

        public class SafetyParameter
        {
            public string StatementOfHazard { get; set; }

            public string StatementOfAvoidance { get; set; }

            public SafetyCategory Category { get; set; }
        }

        /// <summary>The safety message of each hazardous parameter, by parameter code.</summary>
        public Dictionary<string, SafetyParameter> SafetyParameters { get; } = new Dictionary<string, SafetyParameter>();

        public void FillSafetyDictionaries(IModel model)
        {
            SafetyParameters.Clear();
            var categories = new Dictionary<string, SafetyCategory>();
            var categoryConfiguration = model?.GetConfiguration("SafetyCategories");
            if (categoryConfiguration != null)
            {
                foreach (var parameter in categoryConfiguration.GetParameters())
                {
                    SafetyParams.eSafetyType type;
                    Enum.TryParse(parameter.GetAttributeValue("Type"), true, out type);
                    categories[parameter.Id] = new SafetyCategory
                    {
                        Title = parameter.GetAttributeValue("Title"),
                        Type = type,
                        StatementOfConsequence = parameter.GetAttributeValue("StatementOfConsequence")
                    };
                }
            }
            var messageConfiguration = model?.GetConfiguration("SafetyMessages");
            if (messageConfiguration != null)
            {
                foreach (var parameter in messageConfiguration.GetParameters())
                {
                    SafetyCategory category;
                    categories.TryGetValue(parameter.GetAttributeValue("Category") ?? string.Empty, out category);
                    SafetyParameters[parameter.Id] = new SafetyParameter
                    {
                        StatementOfHazard = parameter.GetAttributeValue("StatementOfHazard"),
                        StatementOfAvoidance = parameter.GetAttributeValue("StatementOfAvoidance"),
                        Category = category ?? new SafetyCategory()
                    };
                }
            }
        }
    }
}

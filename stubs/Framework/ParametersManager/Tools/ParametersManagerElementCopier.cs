// Stand-in for the maker's DTM framework (parameter model): copies attributes of parameters
// (e.g. "Value" into a configuration slot "Conf0Value", or back), one parameter or a whole
// configuration, leaving out the parameters of an excluded group.
using System.Collections.Generic;
using System.Linq;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Tools
{
    public class ParametersManagerElementCopier
    {
        private readonly List<KeyValuePair<string, string>> attributesToCopy = new List<KeyValuePair<string, string>>();

        /// <summary>Parameters of this group (and its sub-groups) are not copied by CopyConfiguration.</summary>
        public IGroup groupToExclude;

        public void Reset()
        {
            attributesToCopy.Clear();
            groupToExclude = null;
        }

        public void AddAttributeToCopy(string sourceAttributeId, string targetAttributeId)
        {
            attributesToCopy.Add(new KeyValuePair<string, string>(sourceAttributeId, targetAttributeId));
        }

        /// <summary>Copies each registered attribute of the source into the target's (created as text when missing).</summary>
        public void CopyParameter(IParameter source, IParameter target, bool forceNotification = false)
        {
            if (source == null || target == null)
            {
                return;
            }
            foreach (var pair in attributesToCopy)
            {
                var sourceAttribute = source.GetAttribute(pair.Key);
                if (sourceAttribute == null)
                {
                    continue;
                }
                var value = sourceAttribute.AsString();
                var targetAttribute = target.GetAttribute(pair.Value);
                if (targetAttribute != null)
                {
                    targetAttribute.ChangeFromString(this, value, forceNotification);
                }
                else
                {
                    target.SetAttributeValue(pair.Value, value, true);
                }
            }
        }

        /// <summary>Copies every parameter of the source configuration (sub-configurations included) into the target's parameter of the same id.</summary>
        public void CopyConfiguration(IConfiguration source, IConfiguration target, bool forceNotification = false)
        {
            if (source == null || target == null)
            {
                return;
            }
            var excluded = new HashSet<string>();
            CollectExcluded(groupToExclude, excluded);
            foreach (var parameter in source.GetParameters().Where(p => !excluded.Contains(p.Id)))
            {
                CopyParameter(parameter, ReferenceEquals(source, target) ? parameter : target.GetParameter(parameter.Id), forceNotification);
            }
            foreach (var sub in source.GetConfigurations())
            {
                CopyConfiguration(sub, ReferenceEquals(source, target) ? sub : target.GetConfiguration(sub.Id), forceNotification);
            }
        }

        private static void CollectExcluded(IGroup group, HashSet<string> ids)
        {
            if (group == null)
            {
                return;
            }
            foreach (var parameter in group.GetParameters())
            {
                ids.Add(parameter.Id);
            }
            foreach (var sub in group.GetGroups())
            {
                CollectExcluded(sub, ids);
            }
        }
    }
}

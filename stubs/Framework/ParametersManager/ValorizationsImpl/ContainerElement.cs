// Stand-in for the maker's DTM framework (parameter model): an element that holds configurations,
// groups, parameters and attributes (models, configurations, groups).
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Configurations;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.ValorizationsImpl
{
    public abstract class ContainerElement : Element
    {
        protected ContainerElement(string id)
            : base(id)
        {
        }

        public IConfiguration GetConfiguration(string id)
        {
            return (id != null && id.Contains("#") ? GetChild(id) : FindChild("CFG", id)) as IConfiguration;
        }

        public IConfiguration GetSubConfiguration(string id)
        {
            return GetConfiguration(id);
        }

        public IGroup GetSubgroup(string id)
        {
            return GetGroup(id);
        }

        public IList<IConfiguration> GetConfigurations()
        {
            return ChildrenOf<IConfiguration>("CFG");
        }

        public IGroup GetGroup(string id)
        {
            return (id != null && id.Contains("#") ? GetChild(id) : FindChild("GRP", id)) as IGroup;
        }

        public IList<IGroup> GetGroups()
        {
            return ChildrenOf<IGroup>("GRP");
        }

        public virtual IParameter GetParameter(string id)
        {
            return (id != null && id.Contains("#") ? GetChild(id) : FindChild("PRM", id)) as IParameter;
        }

        public virtual IList<IParameter> GetParameters()
        {
            return ChildrenOf<IParameter>("PRM");
        }

        public IExtendedAttribute GetAttribute(string id)
        {
            return (id != null && id.Contains("#") ? GetChild(id) : FindChild("ATB", id)) as IExtendedAttribute;
        }
    }
}

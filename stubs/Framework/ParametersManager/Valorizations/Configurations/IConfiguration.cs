// Stand-in for the maker's DTM framework (parameter model): a configuration (nested configurations, parameters,
// attributes).
using System.Collections.Generic;
using ParametersManager.Valorizations.Attributes;
using ParametersManager.Valorizations.Groups;
using ParametersManager.Valorizations.Parameters;

namespace ParametersManager.Valorizations.Configurations
{
    public interface IConfiguration : IElement
    {
        IConfiguration GetConfiguration(string id);

        /// <summary>A configuration inside this one (the same as GetConfiguration).</summary>
        IConfiguration GetSubConfiguration(string id);

        IList<IConfiguration> GetConfigurations();

        IParameter GetParameter(string id);

        IList<IParameter> GetParameters();

        IGroup GetGroup(string id);

        IList<IGroup> GetGroups();

        IExtendedAttribute GetAttribute(string id);

        /// <summary>Whether the configuration's values are kept when the project is saved.</summary>
        bool IsPersistent { get; }

        /// <summary>Ids of the parameters' attributes the configuration keeps when saved (null: all).</summary>
        IList<string> PersistentParameterAttributes { get; }
    }
}

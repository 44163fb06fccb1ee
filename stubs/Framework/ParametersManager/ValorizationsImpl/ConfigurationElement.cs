// Stand-in for the maker's DTM framework (parameter model): a configuration.
using System.Collections.Generic;
using ParametersManager.Valorizations.Configurations;

namespace ParametersManager.ValorizationsImpl
{
    public class ConfigurationElement : ContainerElement, IConfiguration
    {
        public ConfigurationElement(string id)
            : base(id)
        {
        }

        public override string Prefix { get { return "CFG"; } }

        public bool IsPersistent { get; set; } = true;

        public IList<string> PersistentParameterAttributes { get; set; }
    }
}

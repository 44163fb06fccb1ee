using System.Collections.Generic;

namespace ValteLix.Common
{
    /// <summary>
    /// What a drive firmware or drive device module supports (the identification and topology services ask).
    /// </summary>
    public static class Utils
    {
        /// <summary>The firmwares that do not read the multi-link function activator (MLFA1) from the drive.</summary>
        private static readonly List<string> FirmwaresWithoutMultiLinkFunctionActivator = new List<string> { "V1.1IEXX", "V1.2IEXX", "V1.3IEXX", "V1.4IEXX", "V1.5IEXX" };

        /// <summary>The drive modules of the firmwares without Ethernet option card (V1.1 to V1.4).</summary>
        private static readonly List<string> ModulesWithoutEthernetCard = new List<string> { "Drive.V1", "Drive.V2", "Drive.V2+", "Drive.V3", "Drive.V4" };

        public static bool IsMultiLinkFunctionActivatorSupported(string firmwareVersion)
        {
            return !FirmwaresWithoutMultiLinkFunctionActivator.Contains(firmwareVersion);
        }

        /// <summary>The module as the topology names it ("data\Drive.V5", "{data\Drive.V5}").</summary>
        public static bool IsEthernetCardSupportedInModule(string moduleName)
        {
            if (string.IsNullOrEmpty(moduleName))
            {
                return true;
            }
            var name = moduleName.Trim('{', '}');
            name = name.Substring(name.LastIndexOf('\\') + 1);
            return !ModulesWithoutEthernetCard.Contains(name);
        }
    }
}

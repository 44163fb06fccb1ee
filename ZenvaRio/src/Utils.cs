using System;
using System.Collections.Generic;
using System.Linq;

namespace ZenvaRio
{
    public class Utils
    {
        /// <summary>
        /// Gets the Eth card support by Firmware collection .
        /// </summary>
        /// <param name="firmwareVersion">The firmware version number</param>
        public static bool IsEthernetCardSupported(string firmwareVersion)
        {
            // Firmware versions known not to support the Ethernet card. Matching is exact and
            // case-sensitive, so any other string counts as supported.
            List<string> unsupportedFirmwareCollections = new List<string>()
            { 
                "V1.1IEXX",
                "V1.2IEXX",
                "V1.3IEXX",
                "V1.4IEXX"
            };

            // Null, empty or unlisted versions return true; for example, "V1.5IEXX" is treated as
            // supported.
            return (!unsupportedFirmwareCollections.Contains(firmwareVersion));
        }
    }
}

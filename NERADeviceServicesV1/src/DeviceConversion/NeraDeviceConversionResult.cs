/*
 * Adds to the shared ConversionResult one settable dictionary, NonModifiedParametersdict, mapping
 * string keys to string lists.
 */
using System.Collections.Generic;
using CommonDtmShared.DeviceConversion.ConversionSummary;

namespace NERADeviceServicesV1.DeviceConversion
{
    public class NeraDeviceConversionResult : ConversionResult
    {
        public Dictionary<string, List<string>> NonModifiedParametersdict { get; set; }
    }
}

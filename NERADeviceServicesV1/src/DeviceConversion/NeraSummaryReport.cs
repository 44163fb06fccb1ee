/*
 * Adds to the shared SummaryReportInputs one settable dictionary, NonModifiedParametersdict,
 * mapping string keys to string lists.
 */
using System.Collections.Generic;
using CommonDtmShared.DeviceConversion.ConversionSummary;

namespace NERADeviceServicesV1.DeviceConversion
{
    public class NeraSummaryReport : SummaryReportInputs
    {
        public Dictionary<string, List<string>> NonModifiedParametersdict { get; set; }
    }
}

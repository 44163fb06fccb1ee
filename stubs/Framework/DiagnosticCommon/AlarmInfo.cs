// Stand-in for the maker's DTM framework: one alarm of the drive's alarm history, as the alarm history panel shows it.
using System;

namespace DiagnosticCommon
{
    [Serializable]
    public class AlarmInfo
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string LongLabel { get; set; }
        public string Date { get; set; }
        public string TimeStamp { get; set; }
        public string ProbableCauseForAlarm { get; set; }
        public string TroubleshootSection { get; set; }
    }
}
